using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace tinami.Tests
{
    public class save_test
    {
        [Fact]
        public void comic_pages_take_the_template_name_with_a_page_suffix()
        {
            using (site_stub site = new site_stub())
            {
                Form1 form = site.form();
                form.CheckBox2.Checked = true;
                form.RadioButton19.Checked = true;
                form.TextBox7.Text = "%title%";
                // The end ID is exclusive, so only comic 2003 is fetched. Under the %title%
                // template its three pages become the title plus _p1 to _p3.
                form_test.id_slide(form, "2003", "2004");
                Assert.Equal(new List<string> { "山の漫画_p1.jpg", "山の漫画_p2.jpg", "山の漫画_p3.jpg" }, site.files());
                form.Close();
            }
        }

        [Fact]
        public void original_size_is_saved_and_a_work_without_one_falls_back_to_its_main_image()
        {
            using (site_stub site = new site_stub())
            {
                Form1 form = site.form();
                form.CheckBox1.Checked = false;
                form.CheckBox3.Checked = true;
                // The catalogue gives 2001 an original, so it is saved as 2001_original.jpg. 2002
                // has none and falls back to 2002_main.jpg. 2003 sits at the exclusive end.
                form_test.id_slide(form, "2001", "2003");
                Assert.Equal(new List<string> { "2001_original.jpg", "2002_main.jpg" }, site.files());

                // A comic's originals take the template name with a page suffix.
                form.RadioButton19.Checked = true;
                form.TextBox7.Text = "%title%";
                form_test.id_slide(form, "2001", "2004");
                // The two earlier files remain. Under the template, 2001's original is named by
                // its title alone, without the _original suffix.
                Assert.Equal(new List<string> { "2001_original.jpg", "2002_main.jpg", "山の昼.jpg", "山の朝.jpg",
                    "山の漫画_p1.jpg", "山の漫画_p2.jpg", "山の漫画_p3.jpg" }, site.files());
                form.Close();
            }
        }

        [Fact]
        public void subfolder_with_folder_icon_only_with_the_template()
        {
            using (site_stub site = new site_stub())
            {
                Form1 form = site.form();
                form.CheckBox2.Checked = true;
                form.CheckBox19.Checked = true;
                form.CheckBox20.Checked = true;
                form.TextBox8.Text = "%saku%";
                // Without RadioButton19, CheckBox19 and CheckBox20 leave everything in the folder
                // root and write no folder.jpg.
                form_test.id_slide(form, "2002", "2004");
                Assert.Equal(new List<string> { "2002_main.jpg", "2003_p1.jpg", "2003_p2.jpg", "2003_p3.jpg" }, site.files());

                form.RadioButton19.Checked = true;
                form.TextBox7.Text = "%id%_%saku_id%";
                // With the template, %saku% names the subfolder after the creator, 作者8.
                // %id%_%saku_id% gives 2002_8.jpg for creator 8, and the comic's page suffix
                // follows it.
                form_test.id_slide(form, "2002", "2004");
                Assert.Contains(Path.Combine("作者8", "2002_8.jpg"), site.files());
                Assert.Contains(Path.Combine("作者8", "2003_8_p3.jpg"), site.files());
                Assert.Contains(Path.Combine("作者8", "folder.jpg"), site.files());
                form.Close();
            }
        }

        [Fact]
        public void existing_file_is_skipped_or_overwritten()
        {
            using (site_stub site = new site_stub())
            {
                Form1 form = site.form();
                File.WriteAllText("2002_main.jpg", "old");
                form_test.id_slide(form, "2002", "2003");
                Assert.Equal("old", File.ReadAllText("2002_main.jpg"));
                Assert.Contains("2002_main.jpg:重複をスルーします。", form.kekka_box.Text);

                // RadioButton6 switches to overwriting. The new file starts with 0xFF 0xD8, the
                // JPEG start-of-image marker, instead of the text written above.
                form.RadioButton6.Checked = true;
                form_test.id_slide(form, "2002", "2003");
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, new List<byte>(File.ReadAllBytes("2002_main.jpg")).GetRange(0, 2));
                form.Close();
            }
        }

        [Fact]
        public void age_restricted_work_is_saved_only_with_the_age_option()
        {
            using (site_stub site = new site_stub())
            {
                Form1 form = site.form();
                // 2004 is age-restricted in the catalogue, so nothing is saved without CheckBox18.
                form_test.id_slide(form, "2004", "2005");
                Assert.Empty(site.files());

                form.CheckBox18.Checked = true;
                form_test.id_slide(form, "2004", "2005");
                Assert.Equal(new List<string> { "2004_main.jpg" }, site.files());
                form.Close();
            }
        }

        /// <summary>
        /// Returns the tag value that exiftool prints with -s3, trimmed, or an empty string when
        /// the file lacks the tag. The file name is passed unquoted.
        /// </summary>
        static string exif(string file, string tag)
        {
            ProcessStartInfo info = new ProcessStartInfo("exiftool", "-s3 -" + tag + " " + file);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            Process process = Process.Start(info);
            string watashi = process.StandardOutput.ReadToEnd().Trim();
            process.WaitForExit();
            return watashi;
        }

        [Fact]
        public void exif_holds_title_and_author_in_a_jpeg_only_and_needs_exif_write_exe()
        {
            using (site_stub site = new site_stub())
            {
                Form1 form = site.form();
                form.CheckBox23.Checked = true;
                form_test.id_slide(form, "2002", "2003");
                // The image is still saved, but without metadata.
                Assert.Contains("exif_write.exeが無いです。", form.kekka_box.Text);
                Assert.Equal("", exif("2002_main.jpg", "Artist"));

                // The copy goes into the working folder. RadioButton6 then saves 2002 again with
                // metadata, and CheckBox2 adds the comic pages.
                File.Copy(Path.Combine(site_stub.top, "stubs", "exif_write.exe"), "exif_write.exe");
                form.RadioButton6.Checked = true;
                form.CheckBox2.Checked = true;
                form_test.id_slide(form, "2002", "2006");
                // Title, creator and description become XPTitle, Artist and XPComment. 2003 has no
                // description, so its comment is empty, and the PNG 2005 gets no title.
                Assert.Equal("山の昼", exif("2002_main.jpg", "XPTitle"));
                Assert.Equal("作者8", exif("2002_main.jpg", "Artist"));
                Assert.Equal("昼の山", exif("2002_main.jpg", "XPComment"));
                Assert.Equal("山の漫画", exif("2003_p2.jpg", "XPTitle"));
                Assert.Equal("", exif("2003_p2.jpg", "XPComment"));
                Assert.Equal("", exif("2005_main.png", "XPTitle"));
                form.Close();
            }
        }

        [Fact]
        public void file_date_becomes_the_post_date()
        {
            using (site_stub site = new site_stub())
            {
                Form1 form = site.form();
                form.CheckBox21.Checked = true;
                form_test.id_slide(form, "2002", "2003");
                // CheckBox21 sets the last write time to work 2002's post date from the catalogue.
                Assert.Equal(DateTime.Parse("2026-02-02 12:00:00"), File.GetLastWriteTime("2002_main.jpg"));
                form.Close();
            }
        }
    }
}
