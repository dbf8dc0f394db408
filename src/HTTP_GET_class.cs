/*
 * Downloads a page body as a string with a GET request. The request carries the static cookie
 * container shared with http_post_class, so a session cookie stored by an earlier login POST goes
 * with it. When the form's CheckBox18 is ticked, an age-level cookie is added to that shared
 * container first. Failures are reported to the form through mes1_kansu, and the method returns
 * the caller's fallback string instead of throwing.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace tinami
{
    public class http_get_class
    {
        Form1 _Form1;
        public http_get_class(Form1 form1)
        {
            _Form1 = form1;
        }


    //通常のWebページの取得
    public string http_get_kansu(string uketori, string watashi) {
        //URI形式チェック
        if (!Regex.IsMatch(uketori, "^https?.*", RegexOptions.IgnoreCase))
        {
            return "";
        }
        StreamReader streamReader = null;
        Stream resStrm = null;
        WebResponse res = null;
        try
        {
            //リクエストの作成
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(uketori);
            //    '18禁チェックが出たとき
            if (_Form1.CheckBox18.Checked)
            {
                // The cookie goes into the static container, so it stays for every later request
                // to that host, GET or POST alike.
                http_post_class.cc.SetCookies(req.RequestUri, "  PermitAgeLevel=5");
            }
            req.CookieContainer = http_post_class.cc;
            //レスポンスの取得
            res = req.GetResponse();
            resStrm = res.GetResponseStream();
            //エンコード方式の取得
            // The body is always decoded as UTF-8, whatever charset the response declares.
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("utf-8");
            streamReader = new StreamReader(resStrm, enc);
            watashi = streamReader.ReadToEnd();
            //文字列watashiに返す
            return watashi;
        }
        catch (WebException we)
        {
            //エラーの場合
            if (we.Status == WebExceptionStatus.ProtocolError)
            {
                HttpWebResponse response = (HttpWebResponse)we.Response;
                // For HTTP error statuses the status name is shown. This error response is closed
                // here because res was never assigned and the finally block cannot reach it.
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "エラー" + response.StatusCode.ToString(), 2);
                response.Close();
            }
            else
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "エラー" + we.Message, 2);
            }
            // watashi is still the caller's second argument at this point, so each caller chooses
            // what an error returns.
            return watashi;
        }
        catch (System.Exception ex)
        {
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
            return watashi;
        }
        finally
        {
            ////必ずDisposeかCloseすること!!!
            if (res != null)
            {
                // The finally block runs after success and after each catch, so the response and
                // streams are released whichever step failed.
                res.Close();
            }
            if (streamReader != null)
            {
                streamReader.Close();
            }
            if (resStrm != null)
            {
                resStrm.Close();
            }
        }
    }




        //デリゲート (リザルトウインドウのメッセージを書く)
        delegate void del_mes(string mes_del, int select);


    }

}
