/*
 * Finds the last date-and-time text shaped like digits-digits-digits digits:digits:digits in
 * ukeire. When it reads as a date and a file exists at path ukeire2, that file's last write and
 * creation times are set to it. Parsing and file errors are reported to the form rather than
 * thrown.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;//すでに日時が入っているかどうかを調べるのに必要

namespace tinami
{
    public class mod_stamp_class
    {
        //デリゲート・リザルトウインドウに表示するときはソースを書く
        delegate void del_mes(string mes_del, int select);
        Form1 _Form1;

        public mod_stamp_class(Form1 form1)
        {
            _Form1 = form1;

        }
        //＊＊＊＊＊＊＊＊＊＊＊＊日時変更メソッド＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊＊
        public void mod_stamp(string ukeire,string ukeire2)
        {
            try
            {
                //日時表示
                String sample;
                sample = "";

                reg_chu_st_class my_reg_chu = new reg_chu_st_class(_Form1);
                // reg_chu_kan returns the last match, so when the text holds two timestamps the
                // later one is used. Without any match, sample stays empty.
                sample = my_reg_chu.reg_chu_kan(ukeire, @"([0-9]+\-[0-9]+\-[0-9]+ [0-9]+:[0-9]+:[0-9]+)", sample);

                //***************************************
                //日時変更がアドレスの時


                DateTime josho;
                josho = new DateTime() ; //DateTime構造体 ついでに初期化
                if (!String.IsNullOrEmpty(sample))
                {
                    // An out-of-range value such as month 13 makes DateTime.Parse throw, and the
                    // general catch reports it.
                    josho = DateTime.Parse(sample);
                }

                //日時の属性変更
                if (Information.IsDate(sample))
                {
                    // This is reached only when sample passed IsDate. An empty sample fails that
                    // check, so the default DateTime set above is never written to the file.
                    if (File.Exists(ukeire2))
                    {
                        Directory.SetLastWriteTime(ukeire2, josho);
                        Directory.SetCreationTime(ukeire2, josho);
                    }
                }
                //******


            }
        
            catch (WebException we)
            {
                //エラーの場合
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), we.Message, 2); 
            }
            catch (System.Exception ex)
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ex.Message, 2);
            }

     }
        
        }

}
