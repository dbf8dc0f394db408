using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The loops share stop_flag, end_flag, the cookie container and the working folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tinami.Tests
{
    static class form_test
    {
        // Clicks a start button as a user does and pumps the window's messages until the run
        // sets end_flag to "end".
        public static void click_and_wait(Form1 form, Button button)
        {
            form.end_flag = "";
            button.PerformClick();
            DateTime limit = DateTime.Now.AddSeconds(120);
            while (form.end_flag != "end")
            {
                Assert.True(DateTime.Now < limit, "the run did not end");
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Application.DoEvents();
        }
    }
}
