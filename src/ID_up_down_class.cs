/*
 * Walks through work IDs and hands each one to down_class for download. It first logs in with the
 * user name and password from the form, so the shared cookie container holds a session. The wait,
 * start and end fields are checked for non-digit characters and then parsed. Any failure sets
 * stop_flag on a local Form1 to "stop", which skips the loop but not the login. In the loop, the
 * next ID is either random within the range or the previous one plus or minus one, and the form's
 * open_url is set before each download.
 */
using System;
using System.Text.RegularExpressions;



namespace tinami
{
    public class id_up_down_class
    {

        //デリゲート (リザルトウインドウのメッセージを書く)
        delegate void del_mes(string mes_del, int select);
        Form1 _Form1;

        public id_up_down_class(Form1 form1)
        {
            _Form1 = form1;

        }

        //＊＊＊＊＊＊＊ID スライドメソッド＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊

        public void id_up_down()
        {

            // Both forms are new instances that serve only as holders for the flags read below.
            Form1 frm_wait = new Form1();
            frm_wait.stop_flag = "start";
            Form1 frmEnd = new Form1();
            frmEnd.end_flag = "start";
            // \D matches any non-digit, so a minus sign or a space also fails this check.
            if (Regex.IsMatch(_Form1.TextBox3.Text, @"\D", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "ウエイトが不正です。数字以外の文字列が入ってます。", 1);
                frm_wait.stop_flag = "stop";
            }
            if (Regex.IsMatch(_Form1.TextBox1.Text, @"\D", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                if (_Form1.RadioButton26.Checked)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "最低数値が不正です。数字以外の文字列が入っています。", 1);
                }
                else
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "開始数値が不正です。数字以外の文字列が入っています。", 1);
                }
                frm_wait.stop_flag = "stop";
            }
            if (Regex.IsMatch(_Form1.TextBox6.Text, @"\D", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                if (_Form1.RadioButton26.Checked)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "最大数値が不正です。数字以外の文字列が入っています。", 1);
                }
                else
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終了数値が不正です。数字以外の文字列が入っています。", 1);
                }
                frm_wait.stop_flag = "stop";
            }

            //    ''クッキー取得
            string u_name;
            u_name = _Form1.TextBox19.Text;
            string u_pass;
            u_pass = _Form1.TextBox28.Text;
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "ログイン認証にポストしてクッキーを取得します。", 2);
            String postdata_st;
            // Both values are percent-escaped, so characters such as & or = in a password do not
            // split the form fields.
            postdata_st = "action_login=true&username=" + Uri.EscapeDataString(u_name) + "&password=" + Uri.EscapeDataString(u_pass) + "&rem=1";
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "ログイン認証にポストしてクッキーを取得します。", 2);
            http_post_class my_http_post = new http_post_class(_Form1);
            // The response body is ignored; what matters is the cookies the login leaves in
            // http_post_class.cc.
            my_http_post.http_post("https://www.tinami.com/", postdata_st,"https://www.tinami.com/login","");
            string kaishi_st;
            kaishi_st = "";
            int kaishi;
            kaishi = 0;
            int syuryou;
            syuryou = 0;
            int mini;
            mini = 0;
            int maxi;
            maxi = 0;
            // If parsing fails (an empty field passes the checks above), the run stops like them.
            try
            {
                syuryou = int.Parse(_Form1.TextBox6.Text);
                kaishi = int.Parse(_Form1.TextBox1.Text);
                mini = int.Parse(_Form1.TextBox1.Text);
                maxi = int.Parse(_Form1.TextBox6.Text);
                kaishi_st = kaishi.ToString();
            }
            catch (System.Exception ex1)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex1.Message, 2);
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "開始ID、終了IDに数字以外の文字列があると思われます。", 2);
                frm_wait.stop_flag = "stop";
            }

            while(frm_wait.stop_flag == "start"){
                if(_Form1.RadioButton26.Checked){
                  // Random.Next excludes its upper bound, so with 1 and 100 the ID is 1 to 99. A
                  // new Random is created on each pass.
                  kaishi_st= new Random().Next(mini, maxi).ToString();
                }
                if (frm_wait.stop_flag == "stop")
                {
                    break;
                }
                    
                //URLを開く   
                _Form1.open_url = "http://www.tinami.com/view/" + kaishi_st;
                //画像のダウンロード
                down_class my_down = new down_class(_Form1);
                // The empty second argument takes the place of the keyword that main_loop passes
                // in its own calls.
                my_down.down_kansu(kaishi_st, "");
                if (_Form1.RadioButton25.Checked)
                {
                    kaishi = kaishi + 1;
                    kaishi_st= kaishi.ToString();
                }
                if (_Form1.RadioButton24.Checked)
                {
                    kaishi = kaishi - 1;
                    kaishi_st = kaishi.ToString();
                }

                // The check comes after the step, so the end ID itself is not downloaded. For
                // example, start 5 and end 7 counting up fetches 5 and 6, then kaishi becomes 7
                // and the loop ends. In random mode, kaishi changes only if an up or down radio is
                // also checked.
                if (kaishi == syuryou || frm_wait.stop_flag == "stop")
                {
                    break;
                }
                    
            }

            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終了します。" , 2);
            //閉鎖処理
            frmEnd.end_flag = "end";

        }

    }


}
