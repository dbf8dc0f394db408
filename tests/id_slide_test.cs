using System.Collections.Generic;
using System.Net;
using Xunit;

namespace tinami.Tests
{
    public class id_slide_test
    {
        [Fact]
        public void non_numeric_start_id_is_reported_and_nothing_is_fetched()
        {
            // Nothing listens on this port, so no request can leave the machine.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
            Form1 form = form_test.new_form();
            form.TextBox1.Text = "abc";
            form.TextBox6.Text = "10";
            form_test.click_and_wait(form, form.button2);
            Assert.Contains("開始数値が不正です。", form.kekka_box.Text);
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
                Assert.Equal(new List<string> { "2001", "2002", "2003", "2005", "2004", "2003" }, site.views());
                form.Close();
            }
        }
    }
}
