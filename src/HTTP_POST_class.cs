/*
 * Sends form-encoded POST requests and keeps the cookies they return in one static
 * CookieContainer. http_get_class reuses that container for its GET requests, so a login POST has
 * to come before any download that needs the session. After a successful POST, the cookie header
 * for the posted URI, with an age-level pair appended, is stored in the static Cookie_st. Errors
 * are reported to the form, and the caller's fallback string is returned.
 */
using System;
using System.Text;
using System.IO;
using System.Net;

namespace tinami
{
    public class http_post_class
    {
        /// <summary>
        /// Static and created once, so every instance of this class and of http_get_class shares
        /// one cookie jar for the life of the process.
        /// </summary>
        static System.Net.CookieContainer _cc = new System.Net.CookieContainer();
        static string _Cookie_st;
        Form1 _Form1;

        public static System.Net.CookieContainer cc
        {
            get { return _cc; }
            set { _cc = value; }
        }
        public static string Cookie_st
        {
            get { return _Cookie_st; }
            set { _Cookie_st = value; }
        }

        public http_post_class(Form1 form1)
        {
            _Form1 = form1;
        }

        public string http_post(string posturl, string param, string ref_url,string watashi)
        {

            try
            {
                //パラメータをバイト型配列に格納
                byte[] buf = System.Text.Encoding.ASCII.GetBytes(param);

                //WebRequestの作成
                System.Net.HttpWebRequest webReq =
                    (System.Net.HttpWebRequest)System.Net.WebRequest.Create(posturl);

                //POST送信する設定をする
                webReq.Method = "POST";
                // The body is encoded as ASCII, so param must already be percent-escaped; any
                // other character would be sent as a question mark.
                webReq.ContentType = "application/x-www-form-urlencoded";
                // ContentLength must equal the number of bytes written below; both come from buf.
                webReq.ContentLength = buf.Length;
                webReq.Referer = ref_url;
                if (_Form1.CheckBox18.Checked)
                {
                    cc.SetCookies(webReq.RequestUri, "  PermitAgeLevel=5");
                }
                webReq.CookieContainer = cc;
                //データをPOST送信するためのStreamを取得
                Stream reqStrm = webReq.GetRequestStream();
                //送信するデータを書き込む
                reqStrm.Write(buf, 0, buf.Length);
                // The request stream is closed before GetResponse so the request body is complete
                // when the response is requested.
                reqStrm.Close();

                //HttpWebResponseの取得
                System.Net.HttpWebResponse webRes =
                    (System.Net.HttpWebResponse)webReq.GetResponse();
                //応答データを受信するためのStreamを取得 
                Stream resStrm = webRes.GetResponseStream();
                //受信して表示
                System.Text.Encoding enc2 = System.Text.Encoding.GetEncoding("UTF-8");
                StreamReader sr = new System.IO.StreamReader(resStrm, enc2);
                watashi = sr.ReadToEnd();
                sr.Close();
                resStrm.Close();

                // This line runs only when the whole exchange succeeded. The age-level pair is
                // appended whether or not CheckBox18 is ticked.
                Cookie_st = cc.GetCookieHeader(webReq.RequestUri) + "; PermitAgeLevel = 5";
            }
            catch (WebException webex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), webex.Message, 2);
                if (webex.Response != null)
                {
                    webex.Response.Close();
                }
            }
            catch (System.Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
            }
            // After any failure, watashi still holds the caller's fourth argument, because the
            // assignment above was never reached.
            return watashi;
        }


        //デリゲート (リザルトウインドウのメッセージを書く)
        delegate void del_mes(string mes_del, int select);

    }
}
