/*
 * Holds the main window: it restores its check boxes, radio buttons and editable text boxes from
 * an ini file beside the program on load and writes them back on closing, and starts the batch run
 * or the ID slide, each on its own background thread. Worker code reports back through mes1_kansu,
 * which touches controls and so has to run on the UI thread; the download classes reach it by
 * Invoke. The stop and end flags are static, so every Form1 instance reads and writes the same
 * pair.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace tinami
{
    public partial class Form1 : Form
    {
        //バッチ・IDスライドの動作フラグ (ループは new Form1() で読み書きするので、全てのForm1で共有)
        static string _stop_flag = "";
        static string _end_flag = "";
        string _open_url = "";

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These instance properties wrap the static fields, so a value set through one form is
        /// seen through any other.
        /// </summary>
        public string stop_flag
        {
            get { return _stop_flag; }
            set { _stop_flag = value; }
        }
        public string end_flag
        {
            get { return _end_flag; }
            set { _end_flag = value; }
        }
        public string open_url
        {
            get { return _open_url; }
            set { _open_url = value; }
        }

        //リザルトウインドウのメッセージを書く (1,2:行を足す 3:取得位置 4:書き換え)
        public void mes1_kansu(string mes_del, int select)
        {
            // Select 1 and 2 behave the same, and any other value changes nothing.
            if (select == 1 || select == 2)
            {
                kekka_box.AppendText(mes_del + Environment.NewLine);
            }
            if (select == 3)
            {
                label_offset.Text = mes_del;
            }
            if (select == 4)
            {
                kekka_box.Text = mes_del;
            }
        }

        //設定を読む
        private void Form1_Load(object sender, EventArgs e)
        {
            settei_kansu(this, false);
        }

        //設定を書く
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            settei_kansu(this, true);
        }

        //チェックボックス・ラジオボタン・テキストボックスを、名前をキーにしてプログラムの横の tinami.ini に読み書きする
        void settei_kansu(Control oya, bool kaku)
        {
            string ini_path = Path.Combine(Application.StartupPath, "tinami.ini");
            bool_to_text bool_to_text_inst = new bool_to_text();
            // Recursing into each child first reaches controls inside group boxes and panels too.
            // Each control is stored under its Name alone in the Form1 section, so two controls
            // with the same Name share one key.
            foreach (Control ko in oya.Controls)
            {
                settei_kansu(ko, kaku);
                string watashi = null;
                if (ko is CheckBox)
                {
                    watashi = bool_to_text_inst.to_st(((CheckBox)ko).Checked);
                }
                if (ko is RadioButton)
                {
                    watashi = bool_to_text_inst.to_st(((RadioButton)ko).Checked);
                }
                if (ko is TextBox && !((TextBox)ko).ReadOnly)//リザルトボックスは除く
                {
                    watashi = ko.Text;
                }
                if (watashi == null)
                {
                    continue;
                }
                if (kaku)
                {
                    IniFileHandler.WritePrivateProfileString("Form1", ko.Name, watashi, ini_path);
                    continue;
                }
                //キーが無いか値が空ならデザイナーの値のまま
                StringBuilder uketori = new StringBuilder(1024);
                // GetPrivateProfileString returns the number of characters copied, so 0 covers
                // both a missing key and an empty value. The 1024-character buffer caps how much
                // of a saved text is read back.
                if (IniFileHandler.GetPrivateProfileString("Form1", ko.Name, "", uketori, uketori.Capacity, ini_path) == 0)
                {
                    continue;
                }
                // Setting an auto-check radio button to true unchecks its siblings in the same
                // container, so the restored states of a group depend on the stored values
                // agreeing.
                if (ko is CheckBox)
                {
                    ((CheckBox)ko).Checked = bool_to_text_inst.to_bool(uketori.ToString());
                }
                else if (ko is RadioButton)
                {
                    ((RadioButton)ko).Checked = bool_to_text_inst.to_bool(uketori.ToString());
                }
                else
                {
                    ko.Text = uketori.ToString();
                }
            }
        }

        //バッチ開始
        private void button1_Click(object sender, EventArgs e)
        {
            batch_loop_class batch_loop_inst = new batch_loop_class(this);
            Thread batch_thread = new Thread(new ThreadStart(batch_loop_inst.batch_loop));
            // As a background thread, an unfinished run does not keep the process alive after the
            // window closes. Each click starts another thread.
            batch_thread.IsBackground = true;
            batch_thread.Start();
        }

        //IDスライド開始
        private void button2_Click(object sender, EventArgs e)
        {
            id_up_down_class id_up_down_inst = new id_up_down_class(this);
            Thread id_thread = new Thread(new ThreadStart(id_up_down_inst.id_up_down));
            id_thread.IsBackground = true;
            id_thread.Start();
        }

        //停止
        private void button3_Click(object sender, EventArgs e)
        {
            // This only sets the shared flag; nothing here waits for a running thread to end.
            stop_flag = "stop";
        }
    }
}
