/*
 * Downloads the images of one work page, given its id. It fetches the view page and pulls the
 * title, author, author profile id and description out of the HTML by regex. Then, depending on
 * the form's options, it saves the comic pages, hands the main image to shou_down_class, and saves
 * the full-size images that come back after posting the page's CSRF token to the same URL. Each
 * file path joins the target folder from TextBox9 with either the URL file name or, when
 * RadioButton19 is on, a name template from TextBox7 whose placeholders are filled from the page.
 * An optional TextBox8 subfolder can also receive a folder.jpg icon. Status messages go to the
 * form's thread through Invoke, and stop_flag is checked between steps.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections;


namespace tinami
{
    /// <summary>
    /// Keeps the form whose controls supply every path and option; all the work happens in
    /// down_kansu.
    /// </summary>
    public class down_class
    {
        /// <summary>
        /// Set once by the constructor; it is read for control states and used to post status
        /// messages through Invoke.
        /// </summary>
        Form1 _Form1;
        public down_class(Form1 form1)
        {
            this._Form1 = form1;
        }
        /// <summary>
        /// Matches mes1_kansu so that it can be handed to Control.Invoke; every call in this class
        /// passes 2 as select.
        /// </summary>
        private delegate void del_mes(string mes_del, int select);
        /// <summary>
        /// gazo_id is appended to the view URL and fills %id%; keyword fills %key% only when
        /// RadioButton4 is on. Nothing is returned, and the results are files on disk.
        /// </summary>
        public void down_kansu(string gazo_id, string keyword)
        {

            // This is a separate new Form1 instance, not _Form1; every stop_flag check in this
            // method reads this instance.
            Form1 form1 = new Form1();
            // No separator is inserted when names are appended to this folder. For example,
            // "C:\dl\" plus "abc.jpg" gives "C:\dl\abc.jpg", but without the trailing separator
            // the name would run into the folder's last segment.
            string down_targetfolder = _Form1.TextBox9.Text;
            string view_url = "http://www.tinami.com/view/" + gazo_id;
            string get_data = "";
            // View URL plus "を取得します" (fetching), posted before the request starts.
            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), (view_url + "を取得します"), 2);
            http_get_class http_get_class_instance = new http_get_class(_Form1);
            // The fetched HTML replaces the empty get_data, and every later extraction and the
            // timestamp step work on this single copy.
            get_data = http_get_class_instance.http_get_kansu(view_url, get_data);
            if (form1.stop_flag == "stop")
            {
                return;
            }
            string kanzen_filename = "";
            string saku_name = "";
            string sakusha_name = "";
            string prof_id = "";
            reg_chu_st_class reg_chu_instance = new reg_chu_st_class(_Form1);
            // Regex "." does not match a newline and ".*" is greedy, so the title runs to the last
            // "</title>" on the same line. It is passed through kinshi_kansu before it is used in
            // any name.
            saku_name = reg_chu_instance.reg_chu_kan(get_data, "<title>TINAMI - (.*)<\\/title>", saku_name);
            kinshi_class kinshi_kansu_class = new kinshi_class();
            saku_name = kinshi_kansu_class.kinshi_kansu(saku_name, saku_name);
            // The author name is the text just before "さんの投稿作品一覧", the label of the link to the
            // author's list of works.
            sakusha_name = reg_chu_instance.reg_chu_kan(get_data, ">(.*)さんの投稿作品一覧", sakusha_name);
            sakusha_name = kinshi_kansu_class.kinshi_kansu(sakusha_name, sakusha_name);
            // Only digits are captured, so prof_id goes into templates without passing through
            // kinshi_kansu.
            prof_id = reg_chu_instance.reg_chu_kan(get_data, "list\\?prof_id=([0-9]+).>.*さんの投稿作品一覧<\\/a>", prof_id);


            string description = "";
            // The lazy (.*?) stops at the first closing quote, so the description is only the
            // og:description attribute value, empty when that is.
            description = reg_chu_instance.reg_chu_kan_single(get_data, "og:description\" content=\"(.*?)\"", description);
            // The page counter starts at 1 and cv_zoku_number is its string form; only the comic
            // loop advances them.
            int zoku_number = 1;
            string cv_zoku_number = zoku_number.ToString();
            // Declared outside the loops, so after them it still holds the last file name used, or
            // "" if none, and that value goes to shou_down_kansu.
            string coma_filename = "";
            if (_Form1.CheckBox2.Checked)
            {
                // A page is treated as a comic when its HTML contains an
                // "/img<digits>/view/page/…gif" path; with CheckBox2 off this whole branch is
                // skipped.
                if (System.Text.RegularExpressions.Regex.IsMatch(get_data, @"\/img[0-9]+\/view/page\/.*gif", RegexOptions.IgnoreCase))
                {
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ("漫画です。"), 2);
                    ArrayList coma_array = new System.Collections.ArrayList();
                    reg_chu_Array_class reg_chu_Array_class_instance = new reg_chu_Array_class(_Form1);
                    // The list holds the page-image URLs in page order: tinami.com URLs ending in
                    // jpg, png, gif or jpeg that are followed two characters later by "width". The
                    // unescaped dots match any character.
                    coma_array = reg_chu_Array_class_instance.reg_chu_kan_Array(get_data, @"(http://[-_./a-z0-9A-Z]+tinami.com/[-_./a-z0-9A-Z]+.(jpg|png|gif|jpeg))..width", coma_array);
                    foreach (string coma in coma_array)
                    {
                        // The default name is the URL's last segment; for example ".../x/abc.jpg"
                        // gives "abc.jpg".
                        coma_filename = System.IO.Path.GetFileName(coma);
                        string ext_coma_filename = "";
                        string coma_ext = System.IO.Path.GetExtension(coma);
                        // This gives "_p1" for the first page, "_p2" for the second, and so on.
                        ext_coma_filename = ("_p" + cv_zoku_number);
                        // Without a template, the page keeps its URL file name and gets no _p
                        // suffix.
                        kanzen_filename = (down_targetfolder + coma_filename);
                        string down_targetfolder_coma = "";
                        if (_Form1.RadioButton19.Checked)
                        {
                            down_targetfolder_coma = _Form1.TextBox7.Text;
                            down_targetfolder_coma = kinshi_kansu_class.kinshi_kansu(down_targetfolder_coma, down_targetfolder_coma);
                            // The template is sanitised before the placeholders are filled in, so
                            // the substituted values are never re-sanitised here. Because "%saku%"
                            // needs a "%" right after "saku", it does not consume "%saku_id%". A "$" in
                            // the title or author is doubled so that Regex.Replace keeps it as it is.
                            down_targetfolder_coma = System.Text.RegularExpressions.Regex.Replace(down_targetfolder_coma, "%id%", gazo_id);
                            down_targetfolder_coma = System.Text.RegularExpressions.Regex.Replace(down_targetfolder_coma, "%title%", saku_name.Replace("$", "$$"));
                            down_targetfolder_coma = System.Text.RegularExpressions.Regex.Replace(down_targetfolder_coma, "%saku%", sakusha_name.Replace("$", "$$"));
                            down_targetfolder_coma = System.Text.RegularExpressions.Regex.Replace(down_targetfolder_coma, "%saku_id%", prof_id);
                            if (_Form1.RadioButton4.Checked)
                            {
                                // keyword is overwritten with its sanitised form, so later
                                // templates and shou_down_kansu receive that form.
                                keyword = kinshi_kansu_class.kinshi_kansu(keyword, keyword);
                                down_targetfolder_coma = System.Text.RegularExpressions.Regex.Replace(down_targetfolder_coma, "%key%", keyword);
                            }
                            // Example: template "%id%_%title%", id 123, title "foo", page 2 and
                            // extension ".jpg" give the target folder plus "123_foo_p2.jpg".
                            kanzen_filename = (down_targetfolder + down_targetfolder_coma + ext_coma_filename + coma_ext);
                        }
                        string down_targetfolder_icon = "";
                        // The subfolder applies only when the template option is also on, as in
                        // the original-size loop.
                        if (_Form1.CheckBox19.Checked && _Form1.RadioButton19.Checked)
                        {
                            // The subfolder template takes the same placeholders as the file-name
                            // template.
                            down_targetfolder_icon = _Form1.TextBox8.Text;
                            down_targetfolder_icon = kinshi_kansu_class.kinshi_kansu(down_targetfolder_icon, down_targetfolder_icon);
                            down_targetfolder_icon = System.Text.RegularExpressions.Regex.Replace(down_targetfolder_icon, "%id%", gazo_id);
                            down_targetfolder_icon = System.Text.RegularExpressions.Regex.Replace(down_targetfolder_icon, "%title%", saku_name.Replace("$", "$$"));
                            down_targetfolder_icon = System.Text.RegularExpressions.Regex.Replace(down_targetfolder_icon, "%saku%", sakusha_name.Replace("$", "$$"));
                            down_targetfolder_icon = System.Text.RegularExpressions.Regex.Replace(down_targetfolder_icon, "%saku_id%", prof_id);
                            if (_Form1.RadioButton4.Checked)
                            {
                                keyword = kinshi_kansu_class.kinshi_kansu(keyword, keyword);
                                down_targetfolder_icon = System.Text.RegularExpressions.Regex.Replace(down_targetfolder_icon, "%key%", keyword);
                            }
                            // CreateDirectory also creates missing parent folders and does nothing
                            // when the folder already exists.
                            System.IO.Directory.CreateDirectory(down_targetfolder + down_targetfolder_icon);
                            // The page goes inside the subfolder under its template name and
                            // _p suffix.
                            kanzen_filename = (down_targetfolder + down_targetfolder_icon + @"/" + down_targetfolder_coma + ext_coma_filename + coma_ext);
                            if (_Form1.CheckBox20.Checked)
                            {
                                // The icon is fetched only while the subfolder has no folder.jpg,
                                // so each subfolder gets it once.
                                if (System.IO.File.Exists(down_targetfolder + down_targetfolder_icon + @"/folder.jpg") == false)
                                {
                                    string icon = "";
                                    reg_chu_st_class reg_chu_st_instance_2 = new reg_chu_st_class(_Form1);
                                    // Matches the profile image URL that sits just before
                                    // class="prof_img".
                                    icon = reg_chu_st_instance_2.reg_chu_kan(get_data, @"(http:\/\/[\-_.0-9a-zA-Z]+tinami.com\/[\/\-_.0-9a-zA-Z]+.(jpg|jpeg|png|gif)). class=.prof_img", icon);
                                    // If no absolute icon URL is found, a site-relative path is
                                    // tried and the site root is prepended to it, when there is one.
                                    if (string.IsNullOrEmpty(icon))
                                    {
                                        icon = reg_chu_st_instance_2.reg_chu_kan(get_data, @"<img src=./([\/\-_.0-9a-zA-Z]+.(jpg|jpeg|png|gif)). class=.prof_img", icon);
                                        if (!string.IsNullOrEmpty(icon))
                                        {
                                            icon = "http://www.tinami.com/" + icon;
                                        }
                                    }
                                    if (!(string.IsNullOrEmpty(icon)))
                                    {
                                        web_client_down_class web_client_down_class_instance = new web_client_down_class(_Form1);
                                        // The icon is saved as folder.jpg whatever its real
                                        // extension, and view_url is passed along as for every
                                        // other download.
                                        web_client_down_class_instance.web_client_down_kan(icon, down_targetfolder + down_targetfolder_icon + @"/folder.jpg", view_url);
                                    }
                                }
                            }
                        }
                        // With RadioButton5 on, an existing target file is skipped with a status
                        // message; otherwise the download is always started.
                        if (_Form1.RadioButton5.Checked)
                        {//重複を無視する
                            if (System.IO.File.Exists(kanzen_filename))
                            {//ファイルがすでに存在すれば
                                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), (coma_filename + ":重複をスルーします。"), 2);
                            }
                            else
                            {
                                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), (coma_filename + "をダウンロードしてます。"), 2);
                                web_client_down_class web_client_down_class_instance_2 = new web_client_down_class(_Form1);
                                web_client_down_class_instance_2.web_client_down_kan(coma, kanzen_filename, view_url);
                            }
                        }
                        else
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), (coma_filename + "をダウンロードしてます。"), 2);
                            web_client_down_class web_client_down_class_instance_3 = new web_client_down_class(_Form1);
                            web_client_down_class_instance_3.web_client_down_kan(coma, kanzen_filename, view_url);
                        }

                        // The existence check means metadata is written only when a file is
                        // actually present at the path. The title is passed for both of the first
                        // two text arguments.
                        if (_Form1.CheckBox23.Checked)
                        {//EXIF情報を埋め込む
                            if (System.IO.File.Exists(kanzen_filename))
                            {
                                exif_write exif_write_instance = new exif_write(_Form1);
                                exif_write_instance.exif_write_sub(kanzen_filename, saku_name, saku_name, description, sakusha_name);
                            }

                        }
                        // mod_stamp receives the whole page HTML together with the file path.
                        if (_Form1.CheckBox21.Checked)
                        {
                            if (System.IO.File.Exists(kanzen_filename))
                            {
                                mod_stamp_class mod_stamp_class_instance = new mod_stamp_class(_Form1);
                                mod_stamp_class_instance.mod_stamp(get_data, kanzen_filename);
                            }
                        }
                        // The counter also advances for skipped duplicates, so each page number
                        // follows the page's position in coma_array.
                        zoku_number++;
                        cv_zoku_number = (zoku_number.ToString());
                        // A stop between pages leaves the remaining pages undone and also skips
                        // the main-image and full-size steps.
                        if (form1.stop_flag == "stop")
                        {
                            return;
                        }
                    }
                }
            }
            //メイン画像のダウンロード

            if (_Form1.CheckBox1.Checked)
            {
                // The main image is handled entirely by shou_down_class, which receives the same
                // extracted values and keyword.
                shou_down_class shou_down_class_instance = new shou_down_class(_Form1);
                shou_down_class_instance.shou_down_kansu(saku_name, sakusha_name, gazo_id, coma_filename, get_data, view_url, prof_id, keyword);
            }
            if (form1.stop_flag == "stop")
            {
                return;
            }

            if (_Form1.CheckBox3.Checked)
            {//大きい画像をダウンロードするために
                // Full-size images are attempted only when the page has the "open_original_content
                // … submit" form; otherwise the else branch falls back to shou_down_kansu.
                if (System.Text.RegularExpressions.Regex.IsMatch(get_data, @"open_original_content.*submit", RegexOptions.IgnoreCase))
                {
                    string token = "";
                    reg_chu_st_class reg_chu_st_instance = new reg_chu_st_class(_Form1);
                    // The token is the value of the ethna_csrf hidden field; it stays "" when that
                    // field is not found.
                    token = reg_chu_st_instance.reg_chu_kan(get_data, @"ethna_csrf..value=.([-_.0-9a-zA-Z]+)../>", token);
                    if (form1.stop_flag == "stop")
                    {
                        return;
                    }
                    string post_data = "";
                    // Values are inserted without URL encoding. The token pattern allows only
                    // letters, digits, "-", "_" and ".", which form encoding leaves unchanged.
                    string dataString = "action_view_original=true&cont_id=" + gazo_id + "&ethna_csrf=" + token;
                    _Form1.Invoke(new del_mes(_Form1.mes1_kansu), ("ポストして大きい画像を取得します。。"), 2);
                    http_post_class http_post_class_instance = new http_post_class(_Form1);
                    // The form is posted back to the view page, with view_url also given as the
                    // third argument, and the response HTML replaces post_data.
                    post_data = http_post_class_instance.http_post(view_url, dataString, view_url, post_data);
                    if (form1.stop_flag == "stop")
                    {
                        return;
                    }
                    System.Collections.ArrayList big_array = new System.Collections.ArrayList();
                    reg_chu_Array_class reg_chu_Array_class_instance_2 = new reg_chu_Array_class(_Form1);
                    // Unlike the comic pattern, this one takes every tinami.com image URL in the
                    // response, with no "width" condition.
                    big_array = reg_chu_Array_class_instance_2.reg_chu_kan_Array(post_data, @"(http:\/\/[\-_.0-9a-zA-Z]+tinami.com\/[\/\-_.a-z0-9A-Z]+.(jpg|png|gif|jpeg))", big_array);
                    foreach (string big in big_array)
                    {
                        string big_ext = System.IO.Path.GetExtension(big);
                        coma_filename = System.IO.Path.GetFileName(big);
                        string down_targetfolder_big = "";
                        // Without a template, the original keeps its URL file name.
                        kanzen_filename = (down_targetfolder + coma_filename);
                        if (_Form1.RadioButton19.Checked)
                        {
                            down_targetfolder_big = _Form1.TextBox7.Text;
                            down_targetfolder_big = kinshi_kansu_class.kinshi_kansu(down_targetfolder_big, down_targetfolder_big);
                            down_targetfolder_big = System.Text.RegularExpressions.Regex.Replace(down_targetfolder_big, "%id%", gazo_id);
                            down_targetfolder_big = System.Text.RegularExpressions.Regex.Replace(down_targetfolder_big, "%title%", saku_name.Replace("$", "$$"));
                            down_targetfolder_big = System.Text.RegularExpressions.Regex.Replace(down_targetfolder_big, "%saku%", sakusha_name.Replace("$", "$$"));
                            down_targetfolder_big = System.Text.RegularExpressions.Regex.Replace(down_targetfolder_big, "%saku_id%", prof_id);
                            if (_Form1.RadioButton4.Checked)
                            {
                                keyword = kinshi_kansu_class.kinshi_kansu(keyword, keyword);
                                down_targetfolder_big = System.Text.RegularExpressions.Regex.Replace(down_targetfolder_big, "%key%", keyword);
                            }
                            // With more than one original, each takes the _p page suffix, as comic pages do.
                            if (big_array.Count > 1)
                            {
                                // IndexOf returns the first equal entry, so three distinct URLs
                                // get "_p1", "_p2" and "_p3", while a repeated URL reuses the
                                // suffix of its first occurrence.
                                down_targetfolder_big = down_targetfolder_big + "_p" + (big_array.IndexOf(big) + 1);
                            }
                            kanzen_filename = (down_targetfolder + down_targetfolder_big + big_ext);
                        }

                        string down_targetfolder_icon_big = "";
                        // The icon subfolder applies only when the template option is also on, as
                        // in the comic loop.
                        if (_Form1.CheckBox19.Checked && _Form1.RadioButton19.Checked)
                        {
                            down_targetfolder_icon_big = _Form1.TextBox8.Text;
                            down_targetfolder_icon_big = kinshi_kansu_class.kinshi_kansu(down_targetfolder_icon_big, down_targetfolder_icon_big);
                            down_targetfolder_icon_big = System.Text.RegularExpressions.Regex.Replace(down_targetfolder_icon_big, "%id%", gazo_id);
                            down_targetfolder_icon_big = System.Text.RegularExpressions.Regex.Replace(down_targetfolder_icon_big, "%title%", saku_name.Replace("$", "$$"));
                            down_targetfolder_icon_big = System.Text.RegularExpressions.Regex.Replace(down_targetfolder_icon_big, "%saku%", sakusha_name.Replace("$", "$$"));
                            down_targetfolder_icon_big = System.Text.RegularExpressions.Regex.Replace(down_targetfolder_icon_big, "%saku_id%", prof_id);
                            if (_Form1.RadioButton4.Checked)
                            {
                                keyword = kinshi_kansu_class.kinshi_kansu(keyword, keyword);
                                down_targetfolder_icon_big = System.Text.RegularExpressions.Regex.Replace(down_targetfolder_icon_big, "%key%", keyword);
                            }
                            System.IO.Directory.CreateDirectory(down_targetfolder + down_targetfolder_icon_big);
                            // Inside the subfolder the file keeps its template name, with any _p
                            // suffix, and the URL's extension.
                            kanzen_filename = (down_targetfolder + down_targetfolder_icon_big + @"/" + down_targetfolder_big + big_ext);
                            if (_Form1.CheckBox20.Checked)
                            {
                                if (System.IO.File.Exists(down_targetfolder + down_targetfolder_icon_big + @"/folder.jpg") == false)
                                {
                                    string icon = "";
                                    // Only the absolute-URL pattern is tried here, unlike the
                                    // comic loop, which also tries a site-relative path.
                                    icon = reg_chu_instance.reg_chu_kan(get_data, @"(http:\/\/[\-_.0-9a-zA-Z]+tinami.com\/[\/\-_.0-9a-zA-Z]+.(jpg|jpeg|png|gif)). class=.prof_img", icon);
                                    web_client_down_class web_client_down_class_instance = new web_client_down_class(_Form1);
                                    web_client_down_class_instance.web_client_down_kan(icon, down_targetfolder + down_targetfolder_icon_big + @"/folder.jpg", view_url);
                                }
                            }
                        }

                        if (_Form1.RadioButton5.Checked)
                        {//重複を無視する
                            if (System.IO.File.Exists(kanzen_filename))
                            {//ファイルがすでに存在すれば
                                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), (coma_filename + ":重複をスルーします。"), 2);
                            }
                            else
                            {
                                _Form1.Invoke(new del_mes(_Form1.mes1_kansu), (coma_filename + "をダウンロードしてます。"), 2);
                                web_client_down_class web_client_down_class_instance = new web_client_down_class(_Form1);
                                web_client_down_class_instance.web_client_down_kan(big, kanzen_filename, view_url);
                            }
                        }
                        else
                        {
                            _Form1.Invoke(new del_mes(_Form1.mes1_kansu), (coma_filename + "をダウンロードしてます。"), 2);
                            web_client_down_class web_client_down_class_instance = new web_client_down_class(_Form1);
                            web_client_down_class_instance.web_client_down_kan(big, kanzen_filename, view_url);
                        }
                        if (_Form1.CheckBox23.Checked)
                        {//EXIF情報を埋め込む
                            if (System.IO.File.Exists(kanzen_filename))
                            {
                                exif_write exif_write_instance = new exif_write(_Form1);
                                exif_write_instance.exif_write_sub(kanzen_filename, saku_name, saku_name, description, sakusha_name);
                            }
                        }
                        // This check comes before the timestamp step, so a stop here leaves the
                        // current file without its timestamp.
                        if (form1.stop_flag == "stop")
                        {
                            return;
                        }
                        if (_Form1.CheckBox21.Checked)
                        {
                            if (System.IO.File.Exists(kanzen_filename))
                            {
                                mod_stamp_class mod_stamp_class_instance = new mod_stamp_class(_Form1);
                                mod_stamp_class_instance.mod_stamp(get_data, kanzen_filename);
                            }
                        }
                    }

                }

                else
                {
                    // When there is no full-size form, the main image is fetched through
                    // shou_down_class instead; with CheckBox1 also on, shou_down_kansu then runs a
                    // second time for this work.
                    shou_down_class shou_down_class_instance = new shou_down_class(_Form1);
                    shou_down_class_instance.shou_down_kansu(saku_name, sakusha_name, gazo_id, coma_filename, get_data, view_url, prof_id, keyword);
                }
            }
        }
    }
}
