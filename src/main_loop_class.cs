/*
 * Pages through search results and downloads every work they list. The form's check boxes and
 * radio buttons are first turned into query fragments. Each pass then builds either a profile
 * listing URL (RadioButton3) or a keyword search URL (RadioButton4) at the current offset and
 * fetches it with http_get_class. Work IDs are pulled from the page's links with
 * reg_chu_Array_class, and each is passed to down_class together with the keyword. The offset
 * grows by 20 per page. The run ends when a page lacks a next-page marker, when the optional
 * maximum is reached, or when stop_flag reads "stop".
 */
using System;
using System.Threading;
using System.Text.RegularExpressions;

namespace tinami
{
    public class main_loop_class
    {
        Form1 _Form1;

        public main_loop_class(Form1 form1)
        {
            _Form1 = form1;

        }
        //デリゲート (リザルトウインドウのメッセージを書く)
        delegate void del_mes(string mes_del, int select);

        //＊＊＊＊＊＊＊　メインループ　＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊

        public void main_loop(String keyword,String usr_id)
        {
            // A new Form1 whose stop_flag is read at each checkpoint below.
            Form1 frm_RESULT = new Form1(); //生成する
            String open_status;

            open_status = "";
            int offset_int;
            offset_int = 0;
            if (_Form1.CheckBox4.Checked)
            {
                try
                {
                    // The starting result offset stays 0 when the box is unchecked
                    // or its text is not a number.
                    offset_int = int.Parse(_Form1.TextBox5.Text);
                }
                catch (System.Exception ex1)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex1.Message, 2);
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "開始画像数に数字以外の文字列があると思われます。", 2);

                }
            }

            String kensaku_szoku1;
            kensaku_szoku1 = "&genrekey=";
            // Without CheckBox5, the genre parameter is still sent, with an empty value.
            if (_Form1.CheckBox5.Checked)
            {
                kensaku_szoku1 = "&genrekey=1";
            }
            
            string offset_st;
            offset_st = offset_int.ToString();

            string kensaku_db;
            //検索方法
            kensaku_db = "&sort=new";
            // With none of these radios checked, the sort stays "new".
            if (_Form1.RadioButton8.Checked)
            {
                kensaku_db = "&sort=score";
            }
            if (_Form1.RadioButton9.Checked)
            {
                kensaku_db = "&sort=value";
            }
            if (_Form1.RadioButton10.Checked)
            {
                kensaku_db = "&sort=view";
            }
            if (_Form1.RadioButton11.Checked)
            {
                kensaku_db = "&sort=rand";
            }
            //                'カテゴリ
            String kensaku_kate1;
            kensaku_kate1 = "";
            // Each category box adds its own type[] entry, so several ticked boxes give repeated
            // keys such as &type[]=5&type[]=3.
            if (_Form1.CheckBox6.Checked)
            {
                kensaku_kate1 = "&type[]=5";
            }
            String kensaku_kate2;
            kensaku_kate2 = "";
            if (_Form1.CheckBox7.Checked)
            {
                kensaku_kate2 = "&type[]=3";
            }
            String kensaku_kate3;
            kensaku_kate3 = "";
            if (_Form1.CheckBox8.Checked)
            {
                kensaku_kate3 = "&type[]=2";
            }
            String kensaku_kate4;
            kensaku_kate4 = "";
            if (_Form1.CheckBox9.Checked)
            {
                kensaku_kate4 = "&type[]=1";
            }

            //                'and or
            String kensaku_bool;
            kensaku_bool = "&search=and";
            if (_Form1.RadioButton13.Checked)
            {
                kensaku_bool = "&search=or";
            }
            //                'cont_stile
            String kensaku_toke;
            kensaku_toke = "";
            String kensaku_toke2;
            kensaku_toke2 = "";
            if (_Form1.CheckBox10.Checked )
            {
                kensaku_toke = "&cont_style[]=1";
            }
            if (_Form1.CheckBox11.Checked )
            {
                kensaku_toke2 = "&cont_style[]=2";
            }
            //                'character_type

            String kensaku_cate;
            kensaku_cate = "";
            String kensaku_cate2;
            kensaku_cate2 = "";
            String kensaku_cate3;
            kensaku_cate3 = "";
            String kensaku_cate4;
            kensaku_cate4 = "";
            if (_Form1.CheckBox12.Checked)
                {
                    kensaku_cate = "&character_type[]=1";
                }
            if (_Form1.CheckBox13.Checked )
                {
                    kensaku_cate2 = "&character_type[]=2";
                }
            if (_Form1.CheckBox14.Checked )
                {
                    kensaku_cate3 = "&character_type[]=11";
                }
            if (_Form1.CheckBox15.Checked )
                {
                    kensaku_cate4 = "&character_type[]=12";
                }
            //                'period

            String kensaku_period;
            kensaku_period = "&period=";
            // As with genre, an empty period is sent when no period radio is checked.
            if (_Form1.RadioButton15.Checked)
            {
                kensaku_period = "&period=1y";
            }
            if (_Form1.RadioButton16.Checked )
            {
                kensaku_period = "&period=1m";
            }
            if (_Form1.RadioButton17.Checked )
            {
                kensaku_period = "&period=1w";
            }
            //                'ranking

            String kensaku_ranking;
            kensaku_ranking = "";
            if (_Form1.CheckBox16.Checked)
            {
                kensaku_ranking = "&ranking_only=1";
            }
            //' favorite_only
            String kensaku_favorite;
            kensaku_favorite = "";
            if (_Form1.CheckBox17.Checked)
            {
                kensaku_favorite = "&favorite=1"; //ここまで検索条件の設定
            }

            while (frm_RESULT.stop_flag == "start") //検索ループの始まり
            {
                // If neither radio is checked, open_status stays empty. http_get_kansu then
                // rejects it and returns an empty page, and the method returns at the next-page
                // check.
                if (_Form1.RadioButton3.Checked)
                {
                    // The profile listing uses only usr_id and the offset; none of the search
                    // filters built above are applied.
                    open_status = "http://www.tinami.com/search/list?prof_id=" + usr_id + "&keyword=&search=&genrekey=&period=&offset=" + offset_st;
                }
                if (_Form1.RadioButton4.Checked)
                {
                    // Every filter piece begins with & and unselected ones are empty strings, so
                    // they join without gaps or stray separators. The keyword is escaped, so a & or
                    // + in it stays part of it.
                    open_status = "http://www.tinami.com/search/list?prof_id=&keyword=" + Uri.EscapeDataString(keyword) + kensaku_bool + kensaku_szoku1 + kensaku_period + kensaku_db + kensaku_kate4 + kensaku_kate3 + kensaku_kate2 + kensaku_kate1 + kensaku_toke + kensaku_toke2 + kensaku_cate + kensaku_cate2 + kensaku_cate3 + kensaku_cate4 + kensaku_ranking + kensaku_favorite + "&offset=" + offset_st;
                }

                _Form1.open_url = open_status;
                // The offset goes to the form with code 3 and the URL with code 2; mes1_kansu
                // decides how each code is shown.
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), offset_st, 3);
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), open_status + "を取得します", 2);

            //***************************************




                string kekka = "";

                http_get_class my_http_get = new http_get_class(_Form1);
                // kekka is passed as the fallback, so a failed fetch yields an empty page with no
                // IDs.
                kekka = my_http_get.http_get_kansu(open_status, kekka);

           //アクセス不能の時
            if (frm_RESULT.stop_flag == "stop")
            {
                break;
            }
  
            //***************************************************************
            //検索ループの２番目
            //***************************************************************
            //画像取得
            System.Collections.ArrayList gazou1;
            gazou1 = new System.Collections.ArrayList();
            String chu;
            
            //正規表現の使用
            reg_chu_Array_class my_reg_chu_Array = new reg_chu_Array_class(_Form1);
            // Captures the digits after each /view/ link in page order, dropping duplicates; for
            // example links to /view/12, /view/12 and /view/7 give "12" and "7".
            gazou1 = my_reg_chu_Array.reg_chu_kan_Array(kekka, "/view/([0-9]+)", gazou1);
           
            foreach (var items in gazou1)
            {
                chu = (string)items;

             //       ''----------------------------------------------
             //       ''ダウンロードのメインルーチン
             //       ''------------------------------
                down_class my_down = new down_class(_Form1);
                my_down.down_kansu(chu, keyword);
                //''-----------------------------------
                if (frm_RESULT.stop_flag == "stop")
                {
                    break;
                }
    
                // The pause in milliseconds from TextBox3 is taken only when RadioButton2 is
                // checked. An unreadable number skips the pause for that item and is reported.
                if (_Form1.RadioButton2.Checked)
                    {
                        _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "wait開始", 2);
                        try
                        {
                            Thread.Sleep(int.Parse(_Form1.TextBox3.Text));
                        }
                        catch (System.Exception ex2)
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex2.Message, 2);
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "waitに数字以外の文字列があると思われます。", 2);
                        }
                    }
                    //close
                    if (frm_RESULT.stop_flag == "stop")
                    {
                    break;
                    }
            }//foreach
            

            //********************************
            
            //メインループで止める

            if (frm_RESULT.stop_flag == "stop")
            {
                break;
            }

            //^^^^^^^^^^^^^^^^^^^^^^^
            //ここでループで回している間にframe_RESULTで変化したかどうか調べる

            try
            {
                // The dots in the pattern match any character, so the marker is found with either
                // quote style. Without a marker the method returns at once, so the page lacking it
                // is the last one processed.
                if (!Regex.IsMatch(kekka, @"id=.next-page.>", RegexOptions.IgnoreCase))
                {
                    return;
                }
            }
            catch (System.Exception ex3)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex3.Message, 2);
            }
            //'マックスでも終了
            if (_Form1.checkBox24.Checked)
            {
                int max_int;
                //マックス数値チェック
                max_int = 0;
                try
                {
                    max_int = int.Parse(_Form1.textBox10.Text);
                } 
                catch (System.Exception ex4)
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex4.Message, 2);
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終了画像数に数字以外の文字列があると思われます。", 2);
                }

                // The limit is compared before the offset grows, so the page at the limit is still
                // processed: with a limit of 40, the pages at offsets 0, 20 and 40 are fetched. An
                // unreadable limit stays 0 and stops the run after the current page.
                if (max_int <= offset_int)
                 {
                 //終了
                    break;
                 }
               
            }
            //''マックスで終了ここまで

          offset_int = offset_int + 20;
          // Each page advances the offset by 20, and offset_st carries the new value into the next
          // URL.
          offset_st= offset_int.ToString();
            // An empty message with code 4 is sent once per finished page.
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "", 4);

        }// do

    }

}
}
