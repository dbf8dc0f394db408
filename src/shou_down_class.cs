/*
 * Saves the main image of one work page. It takes the image URL from the page HTML, builds the
 * target path from the folder, the file name template and the optional subfolder settings on the
 * form, then downloads unless an existing file is to be skipped. EXIF data and the modified time
 * are applied afterwards, and only when the file is there. Messages go to the result box through
 * Invoke on the form.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace tinami
{
    //メイン画像のダウンロード
    public class shou_down_class
    {
        //デリゲート (リザルトウインドウのメッセージを書く)
        delegate void del_mes(string mes_del, int select);
        Form1 _Form1;

        public shou_down_class(Form1 form1)
        {
            _Form1 = form1;
        }

        public void shou_down_kansu(string saku_name, string sakusha_name, string gazo_id, string coma_filename, string get_data, string view_url, string prof_id, string keyword)
        {
            string down_targetfolder = _Form1.TextBox9.Text;
            reg_chu_st_class reg_chu_instance = new reg_chu_st_class(_Form1);
            // Only the image marked class="main_img" is the main image. Comic pages carry a width
            // attribute instead, so they are not taken again here.
            string shou = "";
            shou = reg_chu_instance.reg_chu_kan(get_data, @"(http:\/\/[\-_.0-9a-zA-Z]+tinami.com\/[\/\-_.0-9a-zA-Z]+.(jpg|jpeg|png|gif)). class=.main_img", shou);
            // With no main image nothing is saved for this work, not even the folder icon.
            if (string.IsNullOrEmpty(shou))
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), (view_url + ":メイン画像がありません。"), 2);
                return;
            }
            string description = "";
            description = reg_chu_instance.reg_chu_kan_single(get_data, "og:description\" content=\"(.*?)\"", description);
            // Both Path calls work on the URL text, so .../123_main.jpg gives .jpg and
            // 123_main.jpg. The coma_filename passed in is replaced here, so the messages below
            // show the URL file name even when a template names the file.
            string shou_ext = Path.GetExtension(shou);
            coma_filename = Path.GetFileName(shou);
            // Without a template, the main image keeps its URL file name, as the original-size image
            // does in down_class.
            string kanzen_filename = (down_targetfolder + coma_filename);
            string down_targetfolder_shou = "";
            if (_Form1.RadioButton19.Checked)
            {
                down_targetfolder_shou = template_kansu(_Form1.TextBox7.Text, saku_name, sakusha_name, gazo_id, prof_id, keyword);
                // The template gives only the name, and the URL extension is appended: if it
                // expands to a_123 and the URL ends in .png, the name is a_123.png. The folder
                // text is joined without a separator, so it must end with one.
                kanzen_filename = (down_targetfolder + down_targetfolder_shou + shou_ext);
            }
            // The subfolder applies only with the template on, as in down_class.
            if (_Form1.CheckBox19.Checked && _Form1.RadioButton19.Checked)
            {
                string down_targetfolder_icon = template_kansu(_Form1.TextBox8.Text, saku_name, sakusha_name, gazo_id, prof_id, keyword);
                // CreateDirectory does nothing when the folder already exists, so repeated calls
                // are harmless.
                Directory.CreateDirectory(down_targetfolder + down_targetfolder_icon);
                kanzen_filename = (down_targetfolder + down_targetfolder_icon + @"/" + down_targetfolder_shou + shou_ext);
                // folder.jpg is fetched once per subfolder from the image marked prof_img on the
                // same page. A failed icon fetch is only reported, and the main image is still
                // downloaded.
                if (_Form1.CheckBox20.Checked && File.Exists(down_targetfolder + down_targetfolder_icon + @"/folder.jpg") == false)
                {
                    string icon = "";
                    icon = reg_chu_instance.reg_chu_kan(get_data, @"(http:\/\/[\-_.0-9a-zA-Z]+tinami.com\/[\/\-_.0-9a-zA-Z]+.(jpg|jpeg|png|gif)). class=.prof_img", icon);
                    web_client_down_class web_client_down_class_instance = new web_client_down_class(_Form1);
                    web_client_down_class_instance.web_client_down_kan(icon, down_targetfolder + down_targetfolder_icon + @"/folder.jpg", view_url);
                }
            }

            // With RadioButton5 an existing file is left as it is. Otherwise the image is
            // downloaded again over the same path.
            if (_Form1.RadioButton5.Checked && File.Exists(kanzen_filename))
            {//重複を無視する
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), (coma_filename + ":重複をスルーします。"), 2);
            }
            else
            {
                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), (coma_filename + "をダウンロードしてます。"), 2);
                web_client_down_class web_client_down_class_instance_2 = new web_client_down_class(_Form1);
                web_client_down_class_instance_2.web_client_down_kan(shou, kanzen_filename, view_url);
            }
            // Checking for the file here means a failed fetch skips this step. A skipped duplicate
            // still gets it.
            if (_Form1.CheckBox23.Checked && File.Exists(kanzen_filename))
            {//EXIF情報を埋め込む
                exif_write exif_write_instance = new exif_write(_Form1);
                exif_write_instance.exif_write_sub(kanzen_filename, saku_name, saku_name, description, sakusha_name);
            }
            if (_Form1.CheckBox21.Checked && File.Exists(kanzen_filename))
            {
                mod_stamp_class mod_stamp_class_instance = new mod_stamp_class(_Form1);
                mod_stamp_class_instance.mod_stamp(get_data, kanzen_filename);
            }
        }

        //テンプレートの %id% %title% %saku% %saku_id% %key% を置き換える
        string template_kansu(string template, string saku_name, string sakusha_name, string gazo_id, string prof_id, string keyword)
        {
            kinshi_class kinshi_kansu_class = new kinshi_class();
            // Only the template text itself goes through kinshi_kansu. The title and creator name
            // are inserted as they are, and the keyword is filtered separately below.
            string watashi = kinshi_kansu_class.kinshi_kansu(template, template);
            watashi = Regex.Replace(watashi, "%id%", gazo_id);
            // In a Regex.Replace replacement, $ starts a substitution, so it is doubled to stay
            // literal: a title a$1 becomes a$$1 and is inserted as a$1.
            watashi = Regex.Replace(watashi, "%title%", saku_name.Replace("$", "$$"));
            watashi = Regex.Replace(watashi, "%saku%", sakusha_name.Replace("$", "$$"));
            // %saku% above cannot match inside %saku_id%, because the character after saku there
            // is an underscore.
            watashi = Regex.Replace(watashi, "%saku_id%", prof_id);
            // Without RadioButton4, any %key% stays in the name as literal text.
            if (_Form1.RadioButton4.Checked)
            {
                keyword = kinshi_kansu_class.kinshi_kansu(keyword, keyword);
                watashi = Regex.Replace(watashi, "%key%", keyword);
            }
            return watashi;
        }
    }
}
