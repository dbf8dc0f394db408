/*
 * Runs one batch from the form's inputs. It checks two fields for non-digits, posts the login
 * credentials, and may append the current keyword or creator ID to a Shift_JIS list file. It then
 * calls main_loop_class.main_loop for the single keyword/ID pair when RadioButton20 is checked,
 * and once per stored line when RadioButton21 or RadioButton22 is checked. Every control is read
 * through the _Form1 reference, and every message goes through _Form1.Invoke to mes1_kansu.
 * hokanb_st reads both list files, first for the duplicate check and then for the rows the loop
 * walks.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;


namespace tinami
{
	//バッチ処理ループ
  public class batch_loop_class
  {

     //デリゲート
     delegate void del_mes(string mes_del, int select);//エラー表示用

     //Form1クラスを参照
     Form1 _Form1;

     //コンストラクタ
     public batch_loop_class(Form1 form1)
     {

        // Every control read and every Invoke call below goes through this stored form.
        this._Form1 = form1;
     }//public batch_loop()


     //バッチループ
     public void batch_loop()
     {

       //Form1のインスタンス生成
       Form1 form1_inst = new Form1();
      
      
      
      //バッチ動作フラグ
      form1_inst.stop_flag = "start";

      //処理終了チェック
      Form1 form1_inst2 = new Form1();
      form1_inst2.end_flag = "start";

      ////////////////////
      //\Dにあれば数字以外
      ////////////////////
      if(Regex.IsMatch(_Form1.TextBox3.Text, @"\D",RegexOptions.IgnoreCase))
      {
         // \D matches any single non-digit character, so "12a" raises this message, while an empty
         // box has nothing to match and passes.
         _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "ウエイトが不正です。数字以外の文字列が入っています。",2);
         form1_inst.stop_flag = "stop";
      }

      if (Regex.IsMatch(_Form1.TextBox5.Text, @"\D", RegexOptions.IgnoreCase))
      {
         _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "開始数値が不正です。数字以外の文字列が入っています", 2);
         form1_inst.stop_flag = "stop";
      }


      //ログイン情報取得
      string username_str = _Form1.TextBox19.Text;
      string pass_str = _Form1.TextBox28.Text;

      // EscapeDataString percent-encodes reserved characters, so a password such as "a&b" becomes
      // "a%26b" and cannot split the form fields.
      string post_login_str = "action_login=true&username=" + Uri.EscapeDataString(username_str) + "&password=" + Uri.EscapeDataString(pass_str) + "&rem=1";

    
    
    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "ログイン認証にポストしてクッキーを取得します。", 2);
    //ログイン認証にポスト、クッキー取得
    http_post_class http_post_inst = new http_post_class(_Form1);
    // The login POST runs before any main_loop call below.
    http_post_inst.http_post("https://www.tinami.com/", post_login_str, "https://www.tinami.com/login", "");


    //キーワードも指定されていればキーワードを取得
       string keyword_str = "";
       // When the box is empty, keyword_str stays "" and main_loop later receives "".
       if (!string.IsNullOrEmpty(_Form1.TextBox1.Text))
       {
          keyword_str = _Form1.TextBox1.Text;
       }

       //IDを記憶
        string creator_id = null;

                 // The creator ID is taken as raw text and may be "".
                 creator_id = _Form1.TextBox6.Text;



        // Any block that sets this to "off" blocks the append. The flag is shared by the keyword
        // and ID blocks, so an "off" set in the keyword block also stops the ID append.
        string flag_kousin = "";

        //保管する
        //id、キーワード貯める
        if (_Form1.CheckBox22.Checked) //キーワード、IDをファイルに保存
        {
          if (_Form1.RadioButton4.Checked)//キーワードをファイルに保存
          {
            //貯める
            if (!string.IsNullOrEmpty(_Form1.TextBox1.Text))
            {

            // The empty array is the fallback when the file is missing or unreadable, so the
            // foreach below simply finds no match.
            string[] keyword_array = new string[0];

            if (File.Exists("キーワード.txt"))
            {
              keyword_array = hokanb_st("キーワード.txt", keyword_array);
            }

          

                try
                {
                  foreach (string row_st in keyword_array)
                  {
                     // This is an exact, case-sensitive comparison against each stored line.
                     if (keyword_str == row_st) //もし配列に同じものがあったら、ファイルを更新しない
                     {
                     flag_kousin = "off";
                     }
                 }


                }
                catch (System.Exception _e)
                {
                   _Form1.Invoke(new del_mes(_Form1.mes1_kansu), _e.Message, 2);
                }

                //null、1文字はファイルを更新しない
                if (string.IsNullOrEmpty(keyword_str))
                {
                flag_kousin = "off";
                }

                // Single-character keywords are never stored: "a" is skipped, while "ab" is
                // appended.
                if (keyword_str.Length == 1)
                {
                flag_kousin = "off";
                }


                //ファイルを更新します
                if (flag_kousin != "off")
                {

                try
                {

                  // Append mode adds the keyword as a new last line, and it uses the same
                  // Shift_JIS encoding that hokanb_st reads with.
                  StreamWriter stream_inst = new StreamWriter("キーワード.txt", true, System.Text.Encoding.GetEncoding("shift_jis"));
                  stream_inst.WriteLine(keyword_str);
                  stream_inst.Close();
                

                }
                catch (System.Exception _e)
                {
                   _Form1.Invoke(new del_mes(_Form1.mes1_kansu), _e.Message, 2);
                }

                }

            }
          }

          if (_Form1.RadioButton3.Checked)//IDをファイルに保存
          {
            //貯める
            if (!string.IsNullOrEmpty(_Form1.TextBox6.Text))
            {

            string[] id_array = new string[0];

            if (File.Exists("id.txt"))
            {
              id_array = hokanb_st("id.txt", id_array);
            }

          

                try
                {
                  foreach (string row_st in id_array)
                  {
                     // IDs are compared as integers, so a stored "007" matches a box value of "7".
                     // A non-numeric entry throws, and the catch below ends the scan at that row.
                     if (int.Parse(creator_id) == int.Parse(row_st)) //もし配列に同じものがあったら、ファイルを更新しない
                     {
                     flag_kousin = "off";
                     }
                 }


                }
                catch (System.Exception _e)
                {
                   _Form1.Invoke(new del_mes(_Form1.mes1_kansu), _e.Message, 2);
                }


                //null
                if (string.IsNullOrEmpty(creator_id))
                {
                // An empty ID is never written.
                flag_kousin = "off";
                }


                //ファイルを更新します
                if (flag_kousin != "off")
                {

                try
                {

                  // The ID is appended as one Shift_JIS line, in the same format as the keyword
                  // file.
                  StreamWriter stream_inst = new StreamWriter("id.txt", true, System.Text.Encoding.GetEncoding("shift_jis"));
                  stream_inst.WriteLine(creator_id);
                  stream_inst.Close();
                

                }
                catch (System.Exception _e)
                {
                   _Form1.Invoke(new del_mes(_Form1.mes1_kansu), _e.Message, 2);
                }

                }

            }
          }
        }//if (_Form1.CheckBox22.Checked) //キーワード、IDをファイルに保存



       //保管したのを読んでループに使用するか
       string[] tempfile_read = null;
       // If the chosen file is absent, tempfile_read stays null and the stored-list loop does
       // nothing.
       if (_Form1.RadioButton21.Checked)//キーワードをファイルから呼ぶ
       {
         if (File.Exists("キーワード.txt"))
         {
           tempfile_read = hokanb_st("キーワード.txt", tempfile_read);
         }
       }
       if (_Form1.RadioButton22.Checked)//IDをファイルから呼ぶ
       {
         if (File.Exists("id.txt"))
         {
           tempfile_read = hokanb_st("id.txt", tempfile_read);
         }
       }

       // This single run uses the box values and does not depend on the file loop below.
       if (_Form1.RadioButton20.Checked)//キーワードとIDを１つ指定
       {
         //メインメソッド呼び出し
         main_loop_class main_loop_inst = new main_loop_class(_Form1);
         main_loop_inst.main_loop(keyword_str, creator_id);
       }




    //保管したのでループ
    int loop_idou = 0;   
       loop_idou = 0;
       // This stays 0 when no list was read, so the while loop never starts.
       int file_hairetu_length = 0;
       if (tempfile_read != null)
       {
         try
         {
         file_hairetu_length = tempfile_read.Length;
         }
         catch (System.Exception _e)
         {
           _Form1.Invoke(new del_mes(_Form1.mes1_kansu), _e.Message, 2);
         }
       }

       if (_Form1.RadioButton21.Checked || _Form1.RadioButton22.Checked)//ファイルからの情報でループ
       {
        if (tempfile_read != null)
        {

         try
         {

          if (_Form1.RadioButton21.Checked)
          {
             // On an empty file, index 0 is out of range; the exception is reported, and the zero
             // length keeps the loop from running.
             keyword_str = tempfile_read[loop_idou];
          }

          if (_Form1.RadioButton22.Checked)
          {
            creator_id = tempfile_read[loop_idou];
          }

         }
         catch (System.Exception _e)
         {
           _Form1.Invoke(new del_mes(_Form1.mes1_kansu), _e.Message, 2);
         }
        }


         // With rows "a", "b", "c" in keyword mode, main_loop is called with "a", then "b", then
         // "c", while creator_id keeps the box value; ID mode works the other way round.
         while (file_hairetu_length > loop_idou)
         {


                     try
                     {

                      if (_Form1.RadioButton21.Checked)
                      {
                         keyword_str = tempfile_read[loop_idou];
                      }

                      if (_Form1.RadioButton22.Checked)
                      {
                        creator_id = tempfile_read[loop_idou];
                      }


                     }
                     catch (System.Exception _e)
                     {
                       _Form1.Invoke(new del_mes(_Form1.mes1_kansu), _e.Message, 2);
                     }

                      //メインメソッド呼び出し
                       main_loop_class main_loop_inst = new main_loop_class(_Form1);
                       // A fresh main_loop_class is built for each row.
                       main_loop_inst.main_loop(keyword_str, creator_id);
                       

                   
           //次の行へ
           if (file_hairetu_length > loop_idou)
           { 
               // Each pass advances one row, and the loop exits after the last index.
               loop_idou = loop_idou + 1;
           }



         }



       }



       // This message is shown whichever path the batch took.
       _Form1.Invoke(new del_mes(_Form1.mes1_kansu), "終了します。",2);

       //処理終了
       form1_inst2.end_flag = "end";

    }//public void batch_loop()




     //キーワードファイルの保管呼び出し
     string[] hokanb_st(string uketori, string[] watashi)
     {
       // Returns the file's lines, or, if reading fails, the array passed in unchanged after the
       // error message is shown; callers therefore pass their fallback value.
       string file_name = uketori;
       try
       {
       System.Text.Encoding enc = System.Text.Encoding.GetEncoding("shift_jis");
       // Each line becomes one element, blank lines included, and the file is decoded with the
       // same Shift_JIS encoding the writers use.
       watashi = System.IO.File.ReadAllLines(file_name, enc);
       }
       catch (System.Exception _e)
       {
           _Form1.Invoke(new del_mes(_Form1.mes1_kansu), _e.Message,2);
       }

       return watashi;
     }




  }//public class batch_loop
}
