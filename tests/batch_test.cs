/*
 * Drives whole batch runs through Form1 as a user would. Each test starts a local site_stub, fills
 * form fields, clicks the batch button and waits, then checks which files were saved and which
 * requests reached the stub. The tests cover keyword and creator searches, paging limits, the
 * keyword and id list files, stopping, login and two failure paths. Several tests click more than
 * once on the same form, so settings carry over from one run to the next.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Xunit;

namespace tinami.Tests
{
    public class batch_test
    {
        static List<string> main_images(int first, int last)
        {
            // Both ends are included: main_images(1001, 1045) gives 45 names, 1001_main.jpg to
            // 1045_main.jpg.
            return Enumerable.Range(first, last - first + 1).Select(id => id + "_main.jpg").ToList();
        }

        [Fact]
        public void keyword_search_saves_every_match_over_all_pages()
        {
            using (site_stub site = new site_stub())
            {
                Form1 form = site.form();
                form.TextBox1.Text = "海";
                form_test.click_and_wait(form, form.button1);
                Assert.Equal(main_images(1001, 1045), site.files());
                // Pages hold 20 works, as the offset test shows, so 45 hits need three list
                // requests.
                Assert.Equal(3, site.log().Count(l => l.Contains("/search/list?")));
                form.Close();
            }
        }

        [Fact]
        public void search_options_narrow_the_keyword_search()
        {
            using (site_stub site = new site_stub())
            {
                Form1 form = site.form();
                form.TextBox1.Text = "山 昼";
                form_test.click_and_wait(form, form.button1);
                // Both words together match only work 2002.
                Assert.Equal(new List<string> { "2002_main.jpg" }, site.files());

                form.RadioButton13.Checked = true;
                form_test.click_and_wait(form, form.button1);
                // With RadioButton13 the same words match three works, one saved as png.
                Assert.Equal(new List<string> { "2001_main.jpg", "2002_main.jpg", "2005_main.png" }, site.files());

                form.CheckBox8.Checked = true;
                form.CheckBox2.Checked = true;
                form_test.click_and_wait(form, form.button1);
                // The search request must carry both option parameters. The six files include a
                // page named 2003_p3.jpg besides main images.
                Assert.Contains(site.log(), l => l.Contains("&search=or&") && l.Contains("&type[]=2&"));
                Assert.Equal(6, site.files().Count);
                Assert.Contains("2003_p3.jpg", site.files());

                // A & in the keyword stays in the keyword.
                form.TextBox1.Text = "山&昼";
                form_test.click_and_wait(form, form.button1);
                // The keyword is sent percent-encoded as UTF-8 with the & as %26, so it cannot
                // split the query.
                Assert.Contains(site.log(), l => l.Contains("keyword=%E5%B1%B1%26%E6%98%BC&"));
                form.Close();
            }
        }

        [Fact]
        public void creator_id_saves_only_that_creators_works()
        {
            using (site_stub site = new site_stub())
            {
                Form1 form = site.form();
                form.RadioButton3.Checked = true;
                form.TextBox6.Text = "8";
                form_test.click_and_wait(form, form.button1);
                Assert.Equal(new List<string> { "2001_main.jpg", "2002_main.jpg", "2005_main.png" }, site.files());
                form.Close();
            }
        }

        [Fact]
        public void start_offset_and_end_count_fetch_only_the_pages_between()
        {
            using (site_stub site = new site_stub())
            {
                Form1 form = site.form();
                form.TextBox1.Text = "海";
                form.CheckBox4.Checked = true;
                // Offset 20 skips the first page, and end count 20 stops after one page.
                form.TextBox5.Text = "20";
                form.checkBox24.Checked = true;
                form.textBox10.Text = "20";
                form_test.click_and_wait(form, form.button1);
                // Newest first: the page at offset 20 holds 1025 down to 1006.
                Assert.Equal(main_images(1006, 1025), site.files());
                form.Close();
            }
        }

        [Fact]
        public void keyword_and_id_are_kept_once_in_their_lists_and_each_line_is_searched()
        {
            using (site_stub site = new site_stub())
            {
                // Neither list is there at first: the first save makes it.
                Encoding sjis = Encoding.GetEncoding("shift_jis");
                Form1 form = site.form();
                form.TextBox1.Text = "山の昼";
                form.CheckBox22.Checked = true;
                form_test.click_and_wait(form, form.button1);
                form.TextBox1.Text = "山の朝";
                form.RadioButton21.Checked = true;
                form_test.click_and_wait(form, form.button1);
                form_test.click_and_wait(form, form.button1);
                // The list file is read as Shift_JIS. The second keyword appears once even though
                // the form was clicked twice with it.
                Assert.Equal(new[] { "山の昼", "山の朝" }, File.ReadAllLines("キーワード.txt", sjis));
                Assert.Equal(new List<string> { "2001_main.jpg", "2002_main.jpg" }, site.files());

                form.RadioButton3.Checked = true;
                form.TextBox6.Text = "08";
                form_test.click_and_wait(form, form.button1);
                form.TextBox6.Text = "8";
                form.RadioButton22.Checked = true;
                form_test.click_and_wait(form, form.button1);
                // The id is kept as typed, leading zero included, and the later 8 is not added.
                // The request below uses the line as written.
                Assert.Equal(new[] { "08" }, File.ReadAllLines("id.txt", sjis));
                Assert.Contains(site.log(), l => l.Contains("/search/list?prof_id=08&"));
                form.Close();
            }
        }

        [Fact]
        public void stop_ends_the_run_before_its_next_work()
        {
            using (site_stub site = new site_stub())
            {
                Form1 form = site.form();
                form.TextBox1.Text = "海";
                form.RadioButton2.Checked = true;
                form.TextBox3.Text = "1500";
                // The callback is polled until it returns true. It presses stop as soon as the
                // first file appears, and the 1500 wait set above gives stop time to land before a
                // second work.
                form_test.click_and_wait(form, form.button1, () =>
                {
                    if (site.files().Count == 0) return false;
                    form.button3.PerformClick();
                    return true;
                });
                // Results come newest first, so the one saved work is 1045.
                Assert.Equal(new List<string> { "1045_main.jpg" }, site.files());
                form.Close();
            }
        }

        [Fact]
        public void login_sends_the_session_cookie_only_with_the_right_password()
        {
            using (site_stub site = new site_stub())
            {
                Form1 form = site.form();
                form.TextBox1.Text = "山の昼";
                form.TextBox19.Text = "yamada";
                form.TextBox28.Text = "machigai";
                form_test.click_and_wait(form, form.button1);
                form.TextBox28.Text = "himitsu";
                form_test.click_and_wait(form, form.button1);
                // Work 2002 is viewed once per run, and only the run with the right password
                // carries the session cookie.
                List<string> views = site.log().Where(l => l.StartsWith("GET http://www.tinami.com/view/2002")).ToList();
                Assert.Equal(2, views.Count);
                Assert.DoesNotContain("session=", views[0]);
                Assert.Contains("session=", views[1]);
                // Each run posts the login once, always over https.
                Assert.Equal(2, site.log().Count(l => l.StartsWith("POST https://www.tinami.com/ ")));
                Assert.DoesNotContain(site.log(), l => l.StartsWith("POST http://www.tinami.com/ "));
                form.Close();
            }
        }

        [Fact]
        public void non_numeric_wait_stops_the_batch_before_any_fetch()
        {
            using (site_stub site = new site_stub())
            {
                Form1 form = site.form();
                form.TextBox1.Text = "海";
                form.TextBox3.Text = "1秒";
                form_test.click_and_wait(form, form.button1);
                // A wait that is not a number ends the run with this message before any GET.
                Assert.Contains("ウエイトが不正です。", form.kekka_box.Text);
                Assert.DoesNotContain(site.log(), l => l.StartsWith("GET"));
                form.Close();
            }
        }

        [Fact]
        public void failed_fetch_is_reported_and_the_run_ends()
        {
            using (site_stub site = new site_stub())
            {
                // Nothing listens on this port.
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
                Form1 form = site.form();
                form.TextBox1.Text = "海";
                form_test.click_and_wait(form, form.button1);
                // The failure is reported, the run ends, and no file is saved.
                Assert.Contains("エラー", form.kekka_box.Text);
                Assert.Contains("終了します。", form.kekka_box.Text);
                Assert.Empty(site.files());
                form.Close();
            }
        }
    }
}
