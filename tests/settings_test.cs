/*
 * Checks that Form1 writes its options and texts to tinami.ini when closed and restores them at
 * the next Show. A key with an empty value leaves the designer's value in place.
 */
using System.IO;
using Xunit;

namespace tinami.Tests
{
    public class settings_test
    {
        [Fact]
        public void options_and_texts_come_back_in_the_next_window()
        {
            Form1 form = form_test.new_form();
            form.CheckBox1.Checked = false;
            form.CheckBox23.Checked = true;
            form.RadioButton3.Checked = true;
            form.RadioButton26.Checked = true;
            form.TextBox1.Text = "夏の海 波";
            form.TextBox9.Text = "/tmp/保存/";
            // Closing the form is what writes the settings file.
            form.Close();

            // The file is not deleted here, so this window reads what Close wrote.
            Form1 again = new Form1();
            again.Show();
            Assert.False(again.CheckBox1.Checked);
            Assert.True(again.CheckBox23.Checked);
            Assert.True(again.RadioButton3.Checked);
            Assert.False(again.RadioButton4.Checked);
            Assert.True(again.RadioButton26.Checked);
            Assert.False(again.RadioButton25.Checked);
            Assert.Equal("夏の海 波", again.TextBox1.Text);
            Assert.Equal("/tmp/保存/", again.TextBox9.Text);
            Assert.Contains("TextBox1=夏の海 波", File.ReadAllText(form_test.ini));
            again.Dispose();
            File.Delete(form_test.ini);
        }

        [Fact]
        public void key_with_no_value_keeps_the_designers_value()
        {
            // The empty values for CheckBox1 and TextBox7 are ignored, so the checked box and the
            // %id%_%title% template stay. CheckBox2=1 reads as checked.
            File.WriteAllText(form_test.ini, "[Form1]\nCheckBox1=\nTextBox7=\nCheckBox2=1\n");
            Form1 form = new Form1();
            form.Show();
            Assert.True(form.CheckBox1.Checked);
            Assert.Equal("%id%_%title%", form.TextBox7.Text);
            Assert.True(form.CheckBox2.Checked);
            form.Dispose();
            File.Delete(form_test.ini);
        }
    }
}
