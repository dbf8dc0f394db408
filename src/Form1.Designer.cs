namespace tinami
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RadioButton4 = new System.Windows.Forms.RadioButton();
            this.RadioButton3 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TextBox6 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.RadioButton20 = new System.Windows.Forms.RadioButton();
            this.RadioButton21 = new System.Windows.Forms.RadioButton();
            this.RadioButton22 = new System.Windows.Forms.RadioButton();
            this.CheckBox22 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TextBox19 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TextBox28 = new System.Windows.Forms.TextBox();
            this.CheckBox18 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.CheckBox4 = new System.Windows.Forms.CheckBox();
            this.TextBox5 = new System.Windows.Forms.TextBox();
            this.checkBox24 = new System.Windows.Forms.CheckBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.RadioButton1 = new System.Windows.Forms.RadioButton();
            this.RadioButton2 = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.TextBox3 = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.CheckBox5 = new System.Windows.Forms.CheckBox();
            this.CheckBox16 = new System.Windows.Forms.CheckBox();
            this.CheckBox17 = new System.Windows.Forms.CheckBox();
            this.CheckBox9 = new System.Windows.Forms.CheckBox();
            this.CheckBox8 = new System.Windows.Forms.CheckBox();
            this.CheckBox7 = new System.Windows.Forms.CheckBox();
            this.CheckBox6 = new System.Windows.Forms.CheckBox();
            this.CheckBox10 = new System.Windows.Forms.CheckBox();
            this.CheckBox11 = new System.Windows.Forms.CheckBox();
            this.CheckBox12 = new System.Windows.Forms.CheckBox();
            this.CheckBox13 = new System.Windows.Forms.CheckBox();
            this.CheckBox14 = new System.Windows.Forms.CheckBox();
            this.CheckBox15 = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.RadioButton7 = new System.Windows.Forms.RadioButton();
            this.RadioButton8 = new System.Windows.Forms.RadioButton();
            this.RadioButton9 = new System.Windows.Forms.RadioButton();
            this.RadioButton10 = new System.Windows.Forms.RadioButton();
            this.RadioButton11 = new System.Windows.Forms.RadioButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.RadioButton12 = new System.Windows.Forms.RadioButton();
            this.RadioButton13 = new System.Windows.Forms.RadioButton();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.RadioButton14 = new System.Windows.Forms.RadioButton();
            this.RadioButton15 = new System.Windows.Forms.RadioButton();
            this.RadioButton16 = new System.Windows.Forms.RadioButton();
            this.RadioButton17 = new System.Windows.Forms.RadioButton();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.RadioButton24 = new System.Windows.Forms.RadioButton();
            this.RadioButton25 = new System.Windows.Forms.RadioButton();
            this.RadioButton26 = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.CheckBox1 = new System.Windows.Forms.CheckBox();
            this.CheckBox2 = new System.Windows.Forms.CheckBox();
            this.CheckBox3 = new System.Windows.Forms.CheckBox();
            this.CheckBox21 = new System.Windows.Forms.CheckBox();
            this.CheckBox23 = new System.Windows.Forms.CheckBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.RadioButton5 = new System.Windows.Forms.RadioButton();
            this.RadioButton6 = new System.Windows.Forms.RadioButton();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.RadioButton18 = new System.Windows.Forms.RadioButton();
            this.RadioButton19 = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.TextBox7 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.CheckBox19 = new System.Windows.Forms.CheckBox();
            this.CheckBox20 = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TextBox8 = new System.Windows.Forms.TextBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.TextBox9 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label_offset = new System.Windows.Forms.Label();
            this.kekka_box = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RadioButton4);
            this.groupBox1.Controls.Add(this.RadioButton3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.TextBox1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.TextBox6);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 104);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "検索方法";
            // 
            // RadioButton4
            // 
            this.RadioButton4.Checked = true;
            this.RadioButton4.Location = new System.Drawing.Point(10, 20);
            this.RadioButton4.Name = "RadioButton4";
            this.RadioButton4.Size = new System.Drawing.Size(104, 22);
            this.RadioButton4.TabIndex = 0;
            this.RadioButton4.TabStop = true;
            this.RadioButton4.Text = "キーワード";
            // 
            // RadioButton3
            // 
            this.RadioButton3.Location = new System.Drawing.Point(140, 20);
            this.RadioButton3.Name = "RadioButton3";
            this.RadioButton3.Size = new System.Drawing.Size(104, 22);
            this.RadioButton3.TabIndex = 1;
            this.RadioButton3.Text = "作者ID";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "キーワード";
            // 
            // TextBox1
            // 
            this.TextBox1.Location = new System.Drawing.Point(100, 47);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new System.Drawing.Size(190, 19);
            this.TextBox1.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "作者ID";
            // 
            // TextBox6
            // 
            this.TextBox6.Location = new System.Drawing.Point(100, 74);
            this.TextBox6.Name = "TextBox6";
            this.TextBox6.Size = new System.Drawing.Size(190, 19);
            this.TextBox6.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.RadioButton20);
            this.groupBox2.Controls.Add(this.RadioButton21);
            this.groupBox2.Controls.Add(this.RadioButton22);
            this.groupBox2.Controls.Add(this.CheckBox22);
            this.groupBox2.Location = new System.Drawing.Point(12, 122);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(300, 100);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "対象";
            // 
            // RadioButton20
            // 
            this.RadioButton20.Checked = true;
            this.RadioButton20.Location = new System.Drawing.Point(10, 20);
            this.RadioButton20.Name = "RadioButton20";
            this.RadioButton20.Size = new System.Drawing.Size(104, 22);
            this.RadioButton20.TabIndex = 0;
            this.RadioButton20.TabStop = true;
            this.RadioButton20.Text = "１つ指定";
            // 
            // RadioButton21
            // 
            this.RadioButton21.Location = new System.Drawing.Point(10, 46);
            this.RadioButton21.Name = "RadioButton21";
            this.RadioButton21.Size = new System.Drawing.Size(104, 22);
            this.RadioButton21.TabIndex = 1;
            this.RadioButton21.Text = "キーワード.txt";
            // 
            // RadioButton22
            // 
            this.RadioButton22.Location = new System.Drawing.Point(160, 46);
            this.RadioButton22.Name = "RadioButton22";
            this.RadioButton22.Size = new System.Drawing.Size(104, 22);
            this.RadioButton22.TabIndex = 2;
            this.RadioButton22.Text = "id.txt";
            // 
            // CheckBox22
            // 
            this.CheckBox22.Location = new System.Drawing.Point(10, 72);
            this.CheckBox22.Name = "CheckBox22";
            this.CheckBox22.Size = new System.Drawing.Size(150, 22);
            this.CheckBox22.TabIndex = 3;
            this.CheckBox22.Text = "キーワード・IDを保存する";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.TextBox19);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.TextBox28);
            this.groupBox3.Controls.Add(this.CheckBox18);
            this.groupBox3.Location = new System.Drawing.Point(12, 228);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(300, 104);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "ログイン";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "ユーザー名";
            // 
            // TextBox19
            // 
            this.TextBox19.Location = new System.Drawing.Point(100, 20);
            this.TextBox19.Name = "TextBox19";
            this.TextBox19.Size = new System.Drawing.Size(190, 19);
            this.TextBox19.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 16);
            this.label4.TabIndex = 2;
            this.label4.Text = "パスワード";
            // 
            // TextBox28
            // 
            this.TextBox28.Location = new System.Drawing.Point(100, 47);
            this.TextBox28.Name = "TextBox28";
            this.TextBox28.PasswordChar = '*';
            this.TextBox28.Size = new System.Drawing.Size(190, 19);
            this.TextBox28.TabIndex = 3;
            // 
            // CheckBox18
            // 
            this.CheckBox18.Location = new System.Drawing.Point(10, 74);
            this.CheckBox18.Name = "CheckBox18";
            this.CheckBox18.Size = new System.Drawing.Size(150, 22);
            this.CheckBox18.TabIndex = 4;
            this.CheckBox18.Text = "年齢制限の作品を表示";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.CheckBox4);
            this.groupBox4.Controls.Add(this.TextBox5);
            this.groupBox4.Controls.Add(this.checkBox24);
            this.groupBox4.Controls.Add(this.textBox10);
            this.groupBox4.Location = new System.Drawing.Point(12, 338);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(300, 76);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "範囲";
            // 
            // CheckBox4
            // 
            this.CheckBox4.Location = new System.Drawing.Point(10, 20);
            this.CheckBox4.Name = "CheckBox4";
            this.CheckBox4.Size = new System.Drawing.Size(150, 22);
            this.CheckBox4.TabIndex = 0;
            this.CheckBox4.Text = "開始位置";
            // 
            // TextBox5
            // 
            this.TextBox5.Location = new System.Drawing.Point(160, 18);
            this.TextBox5.Name = "TextBox5";
            this.TextBox5.Size = new System.Drawing.Size(100, 19);
            this.TextBox5.TabIndex = 1;
            this.TextBox5.Text = "0";
            // 
            // checkBox24
            // 
            this.checkBox24.Location = new System.Drawing.Point(10, 46);
            this.checkBox24.Name = "checkBox24";
            this.checkBox24.Size = new System.Drawing.Size(150, 22);
            this.checkBox24.TabIndex = 2;
            this.checkBox24.Text = "終了位置";
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(160, 44);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(100, 19);
            this.textBox10.TabIndex = 3;
            this.textBox10.Text = "100";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.RadioButton1);
            this.groupBox5.Controls.Add(this.RadioButton2);
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.TextBox3);
            this.groupBox5.Location = new System.Drawing.Point(12, 420);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(300, 76);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "ウエイト";
            // 
            // RadioButton1
            // 
            this.RadioButton1.Checked = true;
            this.RadioButton1.Location = new System.Drawing.Point(10, 20);
            this.RadioButton1.Name = "RadioButton1";
            this.RadioButton1.Size = new System.Drawing.Size(104, 22);
            this.RadioButton1.TabIndex = 0;
            this.RadioButton1.TabStop = true;
            this.RadioButton1.Text = "なし";
            // 
            // RadioButton2
            // 
            this.RadioButton2.Location = new System.Drawing.Point(10, 46);
            this.RadioButton2.Name = "RadioButton2";
            this.RadioButton2.Size = new System.Drawing.Size(60, 22);
            this.RadioButton2.TabIndex = 1;
            this.RadioButton2.Text = "あり";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(80, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 16);
            this.label5.TabIndex = 2;
            this.label5.Text = "ミリ秒";
            // 
            // TextBox3
            // 
            this.TextBox3.Location = new System.Drawing.Point(160, 46);
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.Size = new System.Drawing.Size(100, 19);
            this.TextBox3.TabIndex = 3;
            this.TextBox3.Text = "1000";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.CheckBox5);
            this.groupBox6.Controls.Add(this.CheckBox16);
            this.groupBox6.Controls.Add(this.CheckBox17);
            this.groupBox6.Controls.Add(this.CheckBox9);
            this.groupBox6.Controls.Add(this.CheckBox8);
            this.groupBox6.Controls.Add(this.CheckBox7);
            this.groupBox6.Controls.Add(this.CheckBox6);
            this.groupBox6.Controls.Add(this.CheckBox10);
            this.groupBox6.Controls.Add(this.CheckBox11);
            this.groupBox6.Controls.Add(this.CheckBox12);
            this.groupBox6.Controls.Add(this.CheckBox13);
            this.groupBox6.Controls.Add(this.CheckBox14);
            this.groupBox6.Controls.Add(this.CheckBox15);
            this.groupBox6.Location = new System.Drawing.Point(320, 12);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(330, 170);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "検索条件";
            // 
            // CheckBox5
            // 
            this.CheckBox5.Location = new System.Drawing.Point(10, 20);
            this.CheckBox5.Name = "CheckBox5";
            this.CheckBox5.Size = new System.Drawing.Size(150, 22);
            this.CheckBox5.TabIndex = 0;
            this.CheckBox5.Text = "ジャンル";
            // 
            // CheckBox16
            // 
            this.CheckBox16.Location = new System.Drawing.Point(170, 20);
            this.CheckBox16.Name = "CheckBox16";
            this.CheckBox16.Size = new System.Drawing.Size(150, 22);
            this.CheckBox16.TabIndex = 1;
            this.CheckBox16.Text = "ランキングのみ";
            // 
            // CheckBox17
            // 
            this.CheckBox17.Location = new System.Drawing.Point(10, 44);
            this.CheckBox17.Name = "CheckBox17";
            this.CheckBox17.Size = new System.Drawing.Size(150, 22);
            this.CheckBox17.TabIndex = 2;
            this.CheckBox17.Text = "お気に入りのみ";
            // 
            // CheckBox9
            // 
            this.CheckBox9.Location = new System.Drawing.Point(10, 68);
            this.CheckBox9.Name = "CheckBox9";
            this.CheckBox9.Size = new System.Drawing.Size(150, 22);
            this.CheckBox9.TabIndex = 3;
            this.CheckBox9.Text = "カテゴリ1";
            // 
            // CheckBox8
            // 
            this.CheckBox8.Location = new System.Drawing.Point(170, 68);
            this.CheckBox8.Name = "CheckBox8";
            this.CheckBox8.Size = new System.Drawing.Size(150, 22);
            this.CheckBox8.TabIndex = 4;
            this.CheckBox8.Text = "カテゴリ2";
            // 
            // CheckBox7
            // 
            this.CheckBox7.Location = new System.Drawing.Point(10, 92);
            this.CheckBox7.Name = "CheckBox7";
            this.CheckBox7.Size = new System.Drawing.Size(150, 22);
            this.CheckBox7.TabIndex = 5;
            this.CheckBox7.Text = "カテゴリ3";
            // 
            // CheckBox6
            // 
            this.CheckBox6.Location = new System.Drawing.Point(170, 92);
            this.CheckBox6.Name = "CheckBox6";
            this.CheckBox6.Size = new System.Drawing.Size(150, 22);
            this.CheckBox6.TabIndex = 6;
            this.CheckBox6.Text = "カテゴリ5";
            // 
            // CheckBox10
            // 
            this.CheckBox10.Location = new System.Drawing.Point(10, 116);
            this.CheckBox10.Name = "CheckBox10";
            this.CheckBox10.Size = new System.Drawing.Size(150, 22);
            this.CheckBox10.TabIndex = 7;
            this.CheckBox10.Text = "スタイル1";
            // 
            // CheckBox11
            // 
            this.CheckBox11.Location = new System.Drawing.Point(170, 116);
            this.CheckBox11.Name = "CheckBox11";
            this.CheckBox11.Size = new System.Drawing.Size(150, 22);
            this.CheckBox11.TabIndex = 8;
            this.CheckBox11.Text = "スタイル2";
            // 
            // CheckBox12
            // 
            this.CheckBox12.Location = new System.Drawing.Point(10, 140);
            this.CheckBox12.Name = "CheckBox12";
            this.CheckBox12.Size = new System.Drawing.Size(76, 22);
            this.CheckBox12.TabIndex = 9;
            this.CheckBox12.Text = "キャラ1";
            // 
            // CheckBox13
            // 
            this.CheckBox13.Location = new System.Drawing.Point(90, 140);
            this.CheckBox13.Name = "CheckBox13";
            this.CheckBox13.Size = new System.Drawing.Size(76, 22);
            this.CheckBox13.TabIndex = 10;
            this.CheckBox13.Text = "キャラ2";
            // 
            // CheckBox14
            // 
            this.CheckBox14.Location = new System.Drawing.Point(170, 140);
            this.CheckBox14.Name = "CheckBox14";
            this.CheckBox14.Size = new System.Drawing.Size(76, 22);
            this.CheckBox14.TabIndex = 11;
            this.CheckBox14.Text = "キャラ11";
            // 
            // CheckBox15
            // 
            this.CheckBox15.Location = new System.Drawing.Point(250, 140);
            this.CheckBox15.Name = "CheckBox15";
            this.CheckBox15.Size = new System.Drawing.Size(76, 22);
            this.CheckBox15.TabIndex = 12;
            this.CheckBox15.Text = "キャラ12";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.RadioButton7);
            this.groupBox7.Controls.Add(this.RadioButton8);
            this.groupBox7.Controls.Add(this.RadioButton9);
            this.groupBox7.Controls.Add(this.RadioButton10);
            this.groupBox7.Controls.Add(this.RadioButton11);
            this.groupBox7.Location = new System.Drawing.Point(320, 188);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(330, 76);
            this.groupBox7.TabIndex = 6;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "並び順";
            // 
            // RadioButton7
            // 
            this.RadioButton7.Checked = true;
            this.RadioButton7.Location = new System.Drawing.Point(10, 20);
            this.RadioButton7.Name = "RadioButton7";
            this.RadioButton7.Size = new System.Drawing.Size(104, 22);
            this.RadioButton7.TabIndex = 0;
            this.RadioButton7.TabStop = true;
            this.RadioButton7.Text = "新着";
            // 
            // RadioButton8
            // 
            this.RadioButton8.Location = new System.Drawing.Point(120, 20);
            this.RadioButton8.Name = "RadioButton8";
            this.RadioButton8.Size = new System.Drawing.Size(104, 22);
            this.RadioButton8.TabIndex = 1;
            this.RadioButton8.Text = "スコア";
            // 
            // RadioButton9
            // 
            this.RadioButton9.Location = new System.Drawing.Point(230, 20);
            this.RadioButton9.Name = "RadioButton9";
            this.RadioButton9.Size = new System.Drawing.Size(94, 22);
            this.RadioButton9.TabIndex = 2;
            this.RadioButton9.Text = "バリュー";
            // 
            // RadioButton10
            // 
            this.RadioButton10.Location = new System.Drawing.Point(10, 46);
            this.RadioButton10.Name = "RadioButton10";
            this.RadioButton10.Size = new System.Drawing.Size(104, 22);
            this.RadioButton10.TabIndex = 3;
            this.RadioButton10.Text = "閲覧数";
            // 
            // RadioButton11
            // 
            this.RadioButton11.Location = new System.Drawing.Point(120, 46);
            this.RadioButton11.Name = "RadioButton11";
            this.RadioButton11.Size = new System.Drawing.Size(104, 22);
            this.RadioButton11.TabIndex = 4;
            this.RadioButton11.Text = "ランダム";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.RadioButton12);
            this.groupBox8.Controls.Add(this.RadioButton13);
            this.groupBox8.Location = new System.Drawing.Point(320, 270);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(330, 50);
            this.groupBox8.TabIndex = 7;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "AND/OR";
            // 
            // RadioButton12
            // 
            this.RadioButton12.Checked = true;
            this.RadioButton12.Location = new System.Drawing.Point(10, 20);
            this.RadioButton12.Name = "RadioButton12";
            this.RadioButton12.Size = new System.Drawing.Size(104, 22);
            this.RadioButton12.TabIndex = 0;
            this.RadioButton12.TabStop = true;
            this.RadioButton12.Text = "AND";
            // 
            // RadioButton13
            // 
            this.RadioButton13.Location = new System.Drawing.Point(120, 20);
            this.RadioButton13.Name = "RadioButton13";
            this.RadioButton13.Size = new System.Drawing.Size(104, 22);
            this.RadioButton13.TabIndex = 1;
            this.RadioButton13.Text = "OR";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.RadioButton14);
            this.groupBox9.Controls.Add(this.RadioButton15);
            this.groupBox9.Controls.Add(this.RadioButton16);
            this.groupBox9.Controls.Add(this.RadioButton17);
            this.groupBox9.Location = new System.Drawing.Point(320, 326);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(330, 50);
            this.groupBox9.TabIndex = 8;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "期間";
            // 
            // RadioButton14
            // 
            this.RadioButton14.Checked = true;
            this.RadioButton14.Location = new System.Drawing.Point(10, 20);
            this.RadioButton14.Name = "RadioButton14";
            this.RadioButton14.Size = new System.Drawing.Size(76, 22);
            this.RadioButton14.TabIndex = 0;
            this.RadioButton14.TabStop = true;
            this.RadioButton14.Text = "全期間";
            // 
            // RadioButton15
            // 
            this.RadioButton15.Location = new System.Drawing.Point(90, 20);
            this.RadioButton15.Name = "RadioButton15";
            this.RadioButton15.Size = new System.Drawing.Size(76, 22);
            this.RadioButton15.TabIndex = 1;
            this.RadioButton15.Text = "1年";
            // 
            // RadioButton16
            // 
            this.RadioButton16.Location = new System.Drawing.Point(170, 20);
            this.RadioButton16.Name = "RadioButton16";
            this.RadioButton16.Size = new System.Drawing.Size(76, 22);
            this.RadioButton16.TabIndex = 2;
            this.RadioButton16.Text = "1ヶ月";
            // 
            // RadioButton17
            // 
            this.RadioButton17.Location = new System.Drawing.Point(250, 20);
            this.RadioButton17.Name = "RadioButton17";
            this.RadioButton17.Size = new System.Drawing.Size(76, 22);
            this.RadioButton17.TabIndex = 3;
            this.RadioButton17.Text = "1週間";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.RadioButton24);
            this.groupBox10.Controls.Add(this.RadioButton25);
            this.groupBox10.Controls.Add(this.RadioButton26);
            this.groupBox10.Controls.Add(this.label6);
            this.groupBox10.Location = new System.Drawing.Point(320, 382);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(330, 76);
            this.groupBox10.TabIndex = 9;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "IDスライド";
            // 
            // RadioButton24
            // 
            this.RadioButton24.Location = new System.Drawing.Point(10, 20);
            this.RadioButton24.Name = "RadioButton24";
            this.RadioButton24.Size = new System.Drawing.Size(104, 22);
            this.RadioButton24.TabIndex = 0;
            this.RadioButton24.Text = "下る";
            // 
            // RadioButton25
            // 
            this.RadioButton25.Checked = true;
            this.RadioButton25.Location = new System.Drawing.Point(120, 20);
            this.RadioButton25.Name = "RadioButton25";
            this.RadioButton25.Size = new System.Drawing.Size(104, 22);
            this.RadioButton25.TabIndex = 1;
            this.RadioButton25.TabStop = true;
            this.RadioButton25.Text = "上る";
            // 
            // RadioButton26
            // 
            this.RadioButton26.Location = new System.Drawing.Point(230, 20);
            this.RadioButton26.Name = "RadioButton26";
            this.RadioButton26.Size = new System.Drawing.Size(94, 22);
            this.RadioButton26.TabIndex = 2;
            this.RadioButton26.Text = "ランダム";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(314, 16);
            this.label6.TabIndex = 3;
            this.label6.Text = "開始(最低)ID：キーワード欄　終了(最高)ID：作者ID欄";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.CheckBox1);
            this.groupBox11.Controls.Add(this.CheckBox2);
            this.groupBox11.Controls.Add(this.CheckBox3);
            this.groupBox11.Controls.Add(this.CheckBox21);
            this.groupBox11.Controls.Add(this.CheckBox23);
            this.groupBox11.Location = new System.Drawing.Point(658, 12);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(330, 76);
            this.groupBox11.TabIndex = 10;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "保存する画像";
            // 
            // CheckBox1
            // 
            this.CheckBox1.Checked = true;
            this.CheckBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheckBox1.Location = new System.Drawing.Point(10, 20);
            this.CheckBox1.Name = "CheckBox1";
            this.CheckBox1.Size = new System.Drawing.Size(104, 22);
            this.CheckBox1.TabIndex = 0;
            this.CheckBox1.Text = "メイン画像";
            // 
            // CheckBox2
            // 
            this.CheckBox2.Location = new System.Drawing.Point(120, 20);
            this.CheckBox2.Name = "CheckBox2";
            this.CheckBox2.Size = new System.Drawing.Size(104, 22);
            this.CheckBox2.TabIndex = 1;
            this.CheckBox2.Text = "漫画";
            // 
            // CheckBox3
            // 
            this.CheckBox3.Location = new System.Drawing.Point(230, 20);
            this.CheckBox3.Name = "CheckBox3";
            this.CheckBox3.Size = new System.Drawing.Size(94, 22);
            this.CheckBox3.TabIndex = 2;
            this.CheckBox3.Text = "原寸画像";
            // 
            // CheckBox21
            // 
            this.CheckBox21.Location = new System.Drawing.Point(10, 46);
            this.CheckBox21.Name = "CheckBox21";
            this.CheckBox21.Size = new System.Drawing.Size(150, 22);
            this.CheckBox21.TabIndex = 3;
            this.CheckBox21.Text = "日時を投稿日に";
            // 
            // CheckBox23
            // 
            this.CheckBox23.Location = new System.Drawing.Point(170, 46);
            this.CheckBox23.Name = "CheckBox23";
            this.CheckBox23.Size = new System.Drawing.Size(150, 22);
            this.CheckBox23.TabIndex = 4;
            this.CheckBox23.Text = "EXIFを書き込む";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.RadioButton5);
            this.groupBox12.Controls.Add(this.RadioButton6);
            this.groupBox12.Location = new System.Drawing.Point(658, 94);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(330, 50);
            this.groupBox12.TabIndex = 11;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "既存のファイル";
            // 
            // RadioButton5
            // 
            this.RadioButton5.Checked = true;
            this.RadioButton5.Location = new System.Drawing.Point(10, 20);
            this.RadioButton5.Name = "RadioButton5";
            this.RadioButton5.Size = new System.Drawing.Size(104, 22);
            this.RadioButton5.TabIndex = 0;
            this.RadioButton5.TabStop = true;
            this.RadioButton5.Text = "スルー";
            // 
            // RadioButton6
            // 
            this.RadioButton6.Location = new System.Drawing.Point(120, 20);
            this.RadioButton6.Name = "RadioButton6";
            this.RadioButton6.Size = new System.Drawing.Size(104, 22);
            this.RadioButton6.TabIndex = 1;
            this.RadioButton6.Text = "上書き";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.RadioButton18);
            this.groupBox13.Controls.Add(this.RadioButton19);
            this.groupBox13.Controls.Add(this.label7);
            this.groupBox13.Controls.Add(this.TextBox7);
            this.groupBox13.Controls.Add(this.label8);
            this.groupBox13.Location = new System.Drawing.Point(658, 150);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(330, 100);
            this.groupBox13.TabIndex = 12;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "ファイル名";
            // 
            // RadioButton18
            // 
            this.RadioButton18.Checked = true;
            this.RadioButton18.Location = new System.Drawing.Point(10, 20);
            this.RadioButton18.Name = "RadioButton18";
            this.RadioButton18.Size = new System.Drawing.Size(104, 22);
            this.RadioButton18.TabIndex = 0;
            this.RadioButton18.TabStop = true;
            this.RadioButton18.Text = "URLのまま";
            // 
            // RadioButton19
            // 
            this.RadioButton19.Location = new System.Drawing.Point(140, 20);
            this.RadioButton19.Name = "RadioButton19";
            this.RadioButton19.Size = new System.Drawing.Size(104, 22);
            this.RadioButton19.TabIndex = 1;
            this.RadioButton19.Text = "テンプレート";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 49);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 16);
            this.label7.TabIndex = 2;
            this.label7.Text = "テンプレート";
            // 
            // TextBox7
            // 
            this.TextBox7.Location = new System.Drawing.Point(110, 46);
            this.TextBox7.Name = "TextBox7";
            this.TextBox7.Size = new System.Drawing.Size(210, 19);
            this.TextBox7.TabIndex = 3;
            this.TextBox7.Text = "%id%_%title%";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 75);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(314, 16);
            this.label8.TabIndex = 4;
            this.label8.Text = "%id% %title% %saku% %saku_id% %key%";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.CheckBox19);
            this.groupBox14.Controls.Add(this.CheckBox20);
            this.groupBox14.Controls.Add(this.label9);
            this.groupBox14.Controls.Add(this.TextBox8);
            this.groupBox14.Location = new System.Drawing.Point(658, 256);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(330, 76);
            this.groupBox14.TabIndex = 13;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "サブフォルダ";
            // 
            // CheckBox19
            // 
            this.CheckBox19.Location = new System.Drawing.Point(10, 20);
            this.CheckBox19.Name = "CheckBox19";
            this.CheckBox19.Size = new System.Drawing.Size(150, 22);
            this.CheckBox19.TabIndex = 0;
            this.CheckBox19.Text = "サブフォルダ";
            // 
            // CheckBox20
            // 
            this.CheckBox20.Location = new System.Drawing.Point(170, 20);
            this.CheckBox20.Name = "CheckBox20";
            this.CheckBox20.Size = new System.Drawing.Size(150, 22);
            this.CheckBox20.TabIndex = 1;
            this.CheckBox20.Text = "folder.jpg";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(84, 16);
            this.label9.TabIndex = 2;
            this.label9.Text = "フォルダ名";
            // 
            // TextBox8
            // 
            this.TextBox8.Location = new System.Drawing.Point(110, 46);
            this.TextBox8.Name = "TextBox8";
            this.TextBox8.Size = new System.Drawing.Size(210, 19);
            this.TextBox8.TabIndex = 3;
            this.TextBox8.Text = "%saku%";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.label10);
            this.groupBox15.Controls.Add(this.TextBox9);
            this.groupBox15.Location = new System.Drawing.Point(658, 338);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(330, 50);
            this.groupBox15.TabIndex = 14;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "保存先";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(84, 16);
            this.label10.TabIndex = 0;
            this.label10.Text = "フォルダ";
            // 
            // TextBox9
            // 
            this.TextBox9.Location = new System.Drawing.Point(110, 20);
            this.TextBox9.Name = "TextBox9";
            this.TextBox9.Size = new System.Drawing.Size(210, 19);
            this.TextBox9.TabIndex = 1;
            this.TextBox9.Text = "./";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(658, 396);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 30);
            this.button1.TabIndex = 15;
            this.button1.Text = "バッチ開始";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(764, 396);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(120, 30);
            this.button2.TabIndex = 16;
            this.button2.Text = "IDスライド開始";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(890, 396);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(98, 30);
            this.button3.TabIndex = 17;
            this.button3.Text = "停止";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(658, 440);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(84, 16);
            this.label11.TabIndex = 18;
            this.label11.Text = "取得位置";
            // 
            // label_offset
            // 
            this.label_offset.Location = new System.Drawing.Point(760, 440);
            this.label_offset.Name = "label_offset";
            this.label_offset.Size = new System.Drawing.Size(228, 16);
            this.label_offset.TabIndex = 19;
            this.label_offset.Text = "";
            // 
            // kekka_box
            // 
            this.kekka_box.Location = new System.Drawing.Point(12, 504);
            this.kekka_box.Multiline = true;
            this.kekka_box.Name = "kekka_box";
            this.kekka_box.ReadOnly = true;
            this.kekka_box.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.kekka_box.Size = new System.Drawing.Size(976, 170);
            this.kekka_box.TabIndex = 20;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 686);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox11);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.groupBox13);
            this.Controls.Add(this.groupBox14);
            this.Controls.Add(this.groupBox15);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label_offset);
            this.Controls.Add(this.kekka_box);
            this.Name = "Form1";
            this.Text = "tinami";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton RadioButton4;
        public System.Windows.Forms.RadioButton RadioButton3;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox TextBox1;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox TextBox6;
        public System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.RadioButton RadioButton20;
        public System.Windows.Forms.RadioButton RadioButton21;
        public System.Windows.Forms.RadioButton RadioButton22;
        public System.Windows.Forms.CheckBox CheckBox22;
        public System.Windows.Forms.GroupBox groupBox3;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox TextBox19;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox TextBox28;
        public System.Windows.Forms.CheckBox CheckBox18;
        public System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.CheckBox CheckBox4;
        public System.Windows.Forms.TextBox TextBox5;
        public System.Windows.Forms.CheckBox checkBox24;
        public System.Windows.Forms.TextBox textBox10;
        public System.Windows.Forms.GroupBox groupBox5;
        public System.Windows.Forms.RadioButton RadioButton1;
        public System.Windows.Forms.RadioButton RadioButton2;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox TextBox3;
        public System.Windows.Forms.GroupBox groupBox6;
        public System.Windows.Forms.CheckBox CheckBox5;
        public System.Windows.Forms.CheckBox CheckBox16;
        public System.Windows.Forms.CheckBox CheckBox17;
        public System.Windows.Forms.CheckBox CheckBox9;
        public System.Windows.Forms.CheckBox CheckBox8;
        public System.Windows.Forms.CheckBox CheckBox7;
        public System.Windows.Forms.CheckBox CheckBox6;
        public System.Windows.Forms.CheckBox CheckBox10;
        public System.Windows.Forms.CheckBox CheckBox11;
        public System.Windows.Forms.CheckBox CheckBox12;
        public System.Windows.Forms.CheckBox CheckBox13;
        public System.Windows.Forms.CheckBox CheckBox14;
        public System.Windows.Forms.CheckBox CheckBox15;
        public System.Windows.Forms.GroupBox groupBox7;
        public System.Windows.Forms.RadioButton RadioButton7;
        public System.Windows.Forms.RadioButton RadioButton8;
        public System.Windows.Forms.RadioButton RadioButton9;
        public System.Windows.Forms.RadioButton RadioButton10;
        public System.Windows.Forms.RadioButton RadioButton11;
        public System.Windows.Forms.GroupBox groupBox8;
        public System.Windows.Forms.RadioButton RadioButton12;
        public System.Windows.Forms.RadioButton RadioButton13;
        public System.Windows.Forms.GroupBox groupBox9;
        public System.Windows.Forms.RadioButton RadioButton14;
        public System.Windows.Forms.RadioButton RadioButton15;
        public System.Windows.Forms.RadioButton RadioButton16;
        public System.Windows.Forms.RadioButton RadioButton17;
        public System.Windows.Forms.GroupBox groupBox10;
        public System.Windows.Forms.RadioButton RadioButton24;
        public System.Windows.Forms.RadioButton RadioButton25;
        public System.Windows.Forms.RadioButton RadioButton26;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.GroupBox groupBox11;
        public System.Windows.Forms.CheckBox CheckBox1;
        public System.Windows.Forms.CheckBox CheckBox2;
        public System.Windows.Forms.CheckBox CheckBox3;
        public System.Windows.Forms.CheckBox CheckBox21;
        public System.Windows.Forms.CheckBox CheckBox23;
        public System.Windows.Forms.GroupBox groupBox12;
        public System.Windows.Forms.RadioButton RadioButton5;
        public System.Windows.Forms.RadioButton RadioButton6;
        public System.Windows.Forms.GroupBox groupBox13;
        public System.Windows.Forms.RadioButton RadioButton18;
        public System.Windows.Forms.RadioButton RadioButton19;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox TextBox7;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.GroupBox groupBox14;
        public System.Windows.Forms.CheckBox CheckBox19;
        public System.Windows.Forms.CheckBox CheckBox20;
        public System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox TextBox8;
        public System.Windows.Forms.GroupBox groupBox15;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox TextBox9;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button button2;
        public System.Windows.Forms.Button button3;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.Label label_offset;
        public System.Windows.Forms.TextBox kekka_box;
    }
}
