using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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
        // sets end_flag to "end"; when_running is called while it runs.
        public static void click_and_wait(Form1 form, Button button, Func<bool> when_running = null)
        {
            form.end_flag = "";
            button.PerformClick();
            DateTime limit = DateTime.Now.AddSeconds(120);
            while (form.end_flag != "end")
            {
                Assert.True(DateTime.Now < limit, "the run did not end");
                if (when_running != null && when_running())
                {
                    when_running = null;
                }
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Application.DoEvents();
        }

        // The settings file that Form1 reads when shown and writes when closed.
        public static readonly string ini = Path.Combine(Application.StartupPath, "tinami.ini");

        // A new window with the designer's values, as at a first start.
        public static Form1 new_form()
        {
            File.Delete(ini);
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        public static void id_slide(Form1 form, string start, string end)
        {
            form.TextBox1.Text = start;
            form.TextBox6.Text = end;
            click_and_wait(form, form.button2);
        }
    }

    // The site stand-in stubs/site_server.py on a free port with a catalogue of the test's works,
    // the program's proxy pointed at it, and a fresh working folder as the current directory.
    sealed class site_stub : IDisposable
    {
        readonly Process _process;
        readonly List<string> _log = new List<string>();
        readonly string _root = Path.Combine(Path.GetTempPath(), "tinami_test_" + Guid.NewGuid().ToString("N"));
        readonly string _cwd = Environment.CurrentDirectory;
        public readonly string folder;

        public static readonly string top = find_top();

        // Where the stand-in keeps its https certificate, and Mono, in this process, its trusted roots.
        static readonly string trust = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "trust");

        static string find_top()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "site_server.py")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }

        // One work of the catalogue; extra holds further JSON fields, such as "pages": 3.
        public static string work(int id, string title, int creator_id, string date, string tags, string extra = "")
        {
            return "{\"id\": " + id + ", \"title\": \"" + title + "\", \"creator\": \"作者" + creator_id + "\", \"creator_id\": " + creator_id
                + ", \"date\": \"" + date + "\", \"tags\": [" + tags + "]" + extra + "}";
        }

        // 45 works of the keyword 海 by creator 7 (1001 oldest to 1045 newest), and five of 山 by creator 8.
        public static string catalogue()
        {
            List<string> works = new List<string>();
            for (int n = 1; n <= 45; n++)
            {
                works.Add(work(1000 + n, "海" + n, 7, "2026-01-01 10:" + n.ToString("00") + ":00", "\"海\""));
            }
            works.Add(work(2001, "山の朝", 8, "2026-02-01 06:00:00", "\"山\"", ", \"original\": true"));
            works.Add(work(2002, "山の昼", 8, "2026-02-02 12:00:00", "\"山\", \"昼\"", ", \"description\": \"昼の山\""));
            works.Add(work(2003, "山の漫画", 8, "2026-02-03 15:00:00", "\"山\"", ", \"type\": 2, \"pages\": 3, \"original\": true"));
            works.Add(work(2004, "山の夜", 8, "2026-02-04 22:00:00", "\"山\"", ", \"age\": true"));
            works.Add(work(2005, "山の絵", 8, "2026-02-05 09:30:00", "\"山\"", ", \"ext\": \"png\""));
            return "[" + string.Join(",\n", works) + "]";
        }

        public site_stub()
        {
            folder = Path.Combine(_root, "work");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(_root, "works.json"), catalogue());
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            ProcessStartInfo info = new ProcessStartInfo("python3", "-u \"" + Path.Combine(top, "stubs", "site_server.py") + "\" " + port
                + " --works \"" + Path.Combine(_root, "works.json") + "\" --user yamada --password himitsu --trust \"" + trust + "\"");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", trust);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            _process = Process.Start(info);
            _process.OutputDataReceived += (sender, e) => { if (e.Data != null) lock (_log) { _log.Add(e.Data); } };
            _process.BeginOutputReadLine();
            DateTime limit = DateTime.Now.AddSeconds(20);
            while (log().Count == 0)
            {
                Assert.True(DateTime.Now < limit, "the stand-in did not start");
                Thread.Sleep(20);
            }
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            http_post_class.cc = new CookieContainer();
            http_post_class.Cookie_st = null;
            Environment.CurrentDirectory = folder;
        }

        public List<string> log()
        {
            lock (_log) { return new List<string>(_log); }
        }

        // The work pages fetched, in order.
        public List<string> views()
        {
            return log().Where(l => l.StartsWith("GET http://www.tinami.com/view/"))
                .Select(l => l.Split(' ')[1].Substring("http://www.tinami.com/view/".Length)).ToList();
        }

        // The files in the working folder, as paths relative to it.
        public List<string> files()
        {
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                .Select(f => f.Substring(folder.Length + 1)).Where(f => !f.EndsWith(".txt")).OrderBy(f => f).ToList();
        }

        public Form1 form()
        {
            return form_test.new_form();
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _cwd;
            _process.Kill();
            _process.WaitForExit();
            Directory.Delete(_root, true);
        }
    }
}
