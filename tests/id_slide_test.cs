using System.Collections.Generic;
using System.Net;
using Xunit;

namespace tinami.Tests
{
    public class id_slide_test
    {
        [Fact]
        public void non_numeric_or_empty_id_is_reported_and_nothing_is_fetched()
        {
            // Nothing listens on this port, so no request can leave the machine.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
            Form1 form = form_test.new_form();
            form.TextBox1.Text = "abc";
            form.TextBox6.Text = "10";
            form_test.click_and_wait(form, form.button2);
            Assert.Contains("開始数値が不正です。", form.kekka_box.Text);
            // An empty end ID gives a different message from a non-numeric start ID.
            form_test.id_slide(form, "10", "");
            Assert.Contains("開始ID、終了IDに数字以外の文字列があると思われます。", form.kekka_box.Text);
            Assert.DoesNotContain("/view/", form.kekka_box.Text);
            form.Close();
        }

        [Fact]
        public void slide_up_and_down_fetch_each_id_from_the_start_in_order()
        {
            using (site_stub site = new site_stub())
            {
                Form1 form = site.form();
                form_test.id_slide(form, "2001", "2004");
                form.RadioButton24.Checked = true;
                form_test.id_slide(form, "2005", "2002");
                // The end ID is never fetched. 2001 to 2004 gives 2001, 2002 and 2003. After
                // RadioButton24 turns the slide downward, 2005 to 2002 gives 2005, 2004 and 2003.
                // Both runs add to the same log.
                Assert.Equal(new List<string> { "2001", "2002", "2003", "2005", "2004", "2003" }, site.views());
                form.Close();
            }
        }

        [Fact]
        public void random_slide_fetches_ids_between_lowest_and_highest_until_stopped()
        {
            using (site_stub site = new site_stub())
            {
                Form1 form = site.form();
                form.RadioButton26.Checked = true;
                form.TextBox1.Text = "2001";
                form.TextBox6.Text = "2003";
                form_test.click_and_wait(form, form.button2, () =>
                {
                    if (site.views().Count < 5) return false;
                    // Returning true after clicking button3 makes click_and_wait stop calling this
                    // check.
                    form.button3.PerformClick();
                    return true;
                });
                // Random IDs stay at or above the start and below the end, so 2003 never appears.
                Assert.All(site.views(), id => Assert.Contains(id, new[] { "2001", "2002" }));
                form.Close();
            }
        }
    }
}
