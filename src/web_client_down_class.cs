/*
 * Downloads one URL to a file, sending the given page as Referer and, when http_post_class holds
 * one, the stored cookie. Failures are written to the result box and not thrown, so callers carry
 * on and have to check for the file themselves. The client is disposed on both paths.
 */
using System;
using System.Net;

namespace tinami
{
    //画像をファイルに保存する
    public class web_client_down_class
    {
        //デリゲート (リザルトウインドウのメッセージを書く)
        delegate void del_mes(string mes_del, int select);
        Form1 _Form1;

        public web_client_down_class(Form1 form1)
        {
            _Form1 = form1;
        }

        //urlをfilenameに保存 (リファラとログインのクッキーを付ける)
        public void web_client_down_kan(string url, string filename, string referer)
        {
            WebClient web_client_inst = new WebClient();
            try
            {
                web_client_inst.Headers.Add(HttpRequestHeader.Referer, referer);
                if (!string.IsNullOrEmpty(http_post_class.Cookie_st))
                {
                    web_client_inst.Headers.Add(HttpRequestHeader.Cookie, http_post_class.Cookie_st);
                }
                web_client_inst.DownloadFile(url, filename);
            }
            catch (System.Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), url + ":" + ex.Message, 2);
            }
            finally
            {
                web_client_inst.Dispose();
            }
        }
    }
}
