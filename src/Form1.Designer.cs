namespace program
{
    partial class Form1
    {
        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label26 = new System.Windows.Forms.Label();
            this.liczbadni = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.liczbadniDo = new System.Windows.Forms.NumericUpDown();
            this.chKFS = new System.Windows.Forms.CheckBox();
            this.btLista = new System.Windows.Forms.Button();
            this.label37 = new System.Windows.Forms.Label();
            this.textSzukajNAL = new System.Windows.Forms.TextBox();
            this.btSzukajNAL = new System.Windows.Forms.Button();
            this.liZaznacz = new System.Windows.Forms.LinkLabel();
            this.liOdznacz = new System.Windows.Forms.LinkLabel();
            this.dgvNaglowki = new System.Windows.Forms.DataGridView();
            this.liZaznaczPozycje = new System.Windows.Forms.LinkLabel();
            this.liOdznaczPozycje = new System.Windows.Forms.LinkLabel();
            this.liWypiszZaznaczonym = new System.Windows.Forms.LinkLabel();
            this.dgvPozycje = new System.Windows.Forms.DataGridView();
            this.label12 = new System.Windows.Forms.Label();
            this.cbSzablony = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label39 = new System.Windows.Forms.Label();
            this.cbSzablonySMS = new System.Windows.Forms.ComboBox();
            this.btUtworzSMSzaznaczone = new System.Windows.Forms.Button();
            this.btUtworzSMSjeden = new System.Windows.Forms.Button();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.btNowe = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.textSzukajEmail = new System.Windows.Forms.TextBox();
            this.btSzukajEmail = new System.Windows.Forms.Button();
            this.chMojeEmail = new System.Windows.Forms.CheckBox();
            this.btNowaWiadomosc = new System.Windows.Forms.Button();
            this.liZaznaczWiad = new System.Windows.Forms.LinkLabel();
            this.liOdznaczWiad = new System.Windows.Forms.LinkLabel();
            this.lbIloscEmail = new System.Windows.Forms.Label();
            this.dgvWiadomosci = new System.Windows.Forms.DataGridView();
            this.btWyslij = new System.Windows.Forms.Button();
            this.btWyslijWybrane = new System.Windows.Forms.Button();
            this.bt_usun = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.label40 = new System.Windows.Forms.Label();
            this.textSzukajSMS = new System.Windows.Forms.TextBox();
            this.btSzukajSMS = new System.Windows.Forms.Button();
            this.chMojeSMS = new System.Windows.Forms.CheckBox();
            this.liKupSMS = new System.Windows.Forms.LinkLabel();
            this.liStanSMS = new System.Windows.Forms.LinkLabel();
            this.liKupSMS2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.lbIloscSMS = new System.Windows.Forms.Label();
            this.dgvWiadomosciSMS = new System.Windows.Forms.DataGridView();
            this.btWyslijSMS = new System.Windows.Forms.Button();
            this.btWyslijSMSWybrane = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtserver1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtbaza = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.txtPolacz = new System.Windows.Forms.Button();
            this.buttonZapisz = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtserwer = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtport = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtemail = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtlogin = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txthaslo = new System.Windows.Forms.TextBox();
            this.checkedwymaga = new System.Windows.Forms.CheckBox();
            this.checkssl = new System.Windows.Forms.CheckBox();
            this.checktest = new System.Windows.Forms.CheckBox();
            this.chKopiaWiadomosci = new System.Windows.Forms.CheckBox();
            this.button4 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.textLoginSMS = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.textHasloSMS = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.textTelSMS = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.chTestSMS = new System.Windows.Forms.CheckBox();
            this.btTestSMS = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbWspolpraca = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbFirmaWfmag = new System.Windows.Forms.ComboBox();
            this.chSkype = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textIdWiadomosci = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.richNaglowki = new System.Windows.Forms.RichTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.richPozycje = new System.Windows.Forms.RichTextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.richNaglowkiWfmag = new System.Windows.Forms.RichTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.richPozycjeWfmag = new System.Windows.Forms.RichTextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.licencja = new System.Windows.Forms.TextBox();
            this.btZapiszLic = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.lbNipPodmiotu = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.liczbadni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.liczbadniDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaglowki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPozycje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWiadomosci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWiadomosciSMS)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1100, 700);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label26);
            this.tabPage1.Controls.Add(this.liczbadni);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.liczbadniDo);
            this.tabPage1.Controls.Add(this.chKFS);
            this.tabPage1.Controls.Add(this.btLista);
            this.tabPage1.Controls.Add(this.label37);
            this.tabPage1.Controls.Add(this.textSzukajNAL);
            this.tabPage1.Controls.Add(this.btSzukajNAL);
            this.tabPage1.Controls.Add(this.liZaznacz);
            this.tabPage1.Controls.Add(this.liOdznacz);
            this.tabPage1.Controls.Add(this.dgvNaglowki);
            this.tabPage1.Controls.Add(this.liZaznaczPozycje);
            this.tabPage1.Controls.Add(this.liOdznaczPozycje);
            this.tabPage1.Controls.Add(this.liWypiszZaznaczonym);
            this.tabPage1.Controls.Add(this.dgvPozycje);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.cbSzablony);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.button3);
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.label39);
            this.tabPage1.Controls.Add(this.cbSzablonySMS);
            this.tabPage1.Controls.Add(this.btUtworzSMSzaznaczone);
            this.tabPage1.Controls.Add(this.btUtworzSMSjeden);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1092, 674);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Należności";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tabControl2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1092, 674);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Wiadomości";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Controls.Add(this.groupBox5);
            this.tabPage3.Controls.Add(this.groupBox6);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1092, 674);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Ustawienia";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(6, 10);
            this.label26.AutoSize = true;
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(106, 13);
            this.label26.TabIndex = 0;
            this.label26.Text = "Dni po terminie od:";
            // 
            // liczbadni
            // 
            this.liczbadni.Location = new System.Drawing.Point(115, 7);
            this.liczbadni.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.liczbadni.Name = "liczbadni";
            this.liczbadni.Size = new System.Drawing.Size(60, 20);
            this.liczbadni.TabIndex = 1;
            this.liczbadni.ValueChanged += new System.EventHandler(this.liczbadni_ValueChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(181, 10);
            this.label5.AutoSize = true;
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "do:";
            // 
            // liczbadniDo
            // 
            this.liczbadniDo.Location = new System.Drawing.Point(206, 7);
            this.liczbadniDo.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.liczbadniDo.Name = "liczbadniDo";
            this.liczbadniDo.Size = new System.Drawing.Size(60, 20);
            this.liczbadniDo.TabIndex = 3;
            this.liczbadniDo.ValueChanged += new System.EventHandler(this.liczbadniDo_ValueChanged);
            // 
            // chKFS
            // 
            this.chKFS.Location = new System.Drawing.Point(278, 9);
            this.chKFS.AutoSize = true;
            this.chKFS.Name = "chKFS";
            this.chKFS.Size = new System.Drawing.Size(120, 17);
            this.chKFS.TabIndex = 4;
            this.chKFS.Text = "Odejmuj korekty (KFS)";
            this.chKFS.UseVisualStyleBackColor = true;
            this.chKFS.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chKFS_MouseClick);
            // 
            // btLista
            // 
            this.btLista.Location = new System.Drawing.Point(420, 5);
            this.btLista.Name = "btLista";
            this.btLista.Size = new System.Drawing.Size(90, 23);
            this.btLista.TabIndex = 5;
            this.btLista.Text = "Lista";
            this.btLista.UseVisualStyleBackColor = true;
            this.btLista.Click += new System.EventHandler(this.btLista_Click);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(525, 10);
            this.label37.AutoSize = true;
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(43, 13);
            this.label37.TabIndex = 6;
            this.label37.Text = "Szukaj:";
            // 
            // textSzukajNAL
            // 
            this.textSzukajNAL.Location = new System.Drawing.Point(571, 7);
            this.textSzukajNAL.Name = "textSzukajNAL";
            this.textSzukajNAL.Size = new System.Drawing.Size(220, 20);
            this.textSzukajNAL.TabIndex = 7;
            this.textSzukajNAL.TextChanged += new System.EventHandler(this.textSzukajNAL_TextChanged);
            // 
            // btSzukajNAL
            // 
            this.btSzukajNAL.Location = new System.Drawing.Point(797, 5);
            this.btSzukajNAL.Name = "btSzukajNAL";
            this.btSzukajNAL.Size = new System.Drawing.Size(75, 23);
            this.btSzukajNAL.TabIndex = 8;
            this.btSzukajNAL.Text = "Szukaj";
            this.btSzukajNAL.UseVisualStyleBackColor = true;
            this.btSzukajNAL.Click += new System.EventHandler(this.btSzukajNAL_Click);
            // 
            // liZaznacz
            // 
            this.liZaznacz.Location = new System.Drawing.Point(6, 34);
            this.liZaznacz.AutoSize = true;
            this.liZaznacz.Name = "liZaznacz";
            this.liZaznacz.Size = new System.Drawing.Size(48, 13);
            this.liZaznacz.TabIndex = 9;
            this.liZaznacz.TabStop = true;
            this.liZaznacz.Text = "Zaznacz";
            this.liZaznacz.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liZaznacz_LinkClicked);
            // 
            // liOdznacz
            // 
            this.liOdznacz.Location = new System.Drawing.Point(60, 34);
            this.liOdznacz.AutoSize = true;
            this.liOdznacz.Name = "liOdznacz";
            this.liOdznacz.Size = new System.Drawing.Size(49, 13);
            this.liOdznacz.TabIndex = 10;
            this.liOdznacz.TabStop = true;
            this.liOdznacz.Text = "Odznacz";
            this.liOdznacz.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liOdznacz_LinkClicked);
            // 
            // dgvNaglowki
            // 
            this.dgvNaglowki.Location = new System.Drawing.Point(6, 50);
            this.dgvNaglowki.AllowUserToAddRows = false;
            this.dgvNaglowki.AllowUserToDeleteRows = false;
            this.dgvNaglowki.BackgroundColor = System.Drawing.Color.White;
            this.dgvNaglowki.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNaglowki.Name = "dgvNaglowki";
            this.dgvNaglowki.RowHeadersVisible = false;
            this.dgvNaglowki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNaglowki.Size = new System.Drawing.Size(1078, 300);
            this.dgvNaglowki.TabIndex = 11;
            this.dgvNaglowki.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNaglowki_CellClick);
            this.dgvNaglowki.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNaglowki_CellDoubleClick);
            this.dgvNaglowki.Sorted += new System.EventHandler(this.dgvNaglowki_Sorted);
            // 
            // liZaznaczPozycje
            // 
            this.liZaznaczPozycje.Location = new System.Drawing.Point(6, 356);
            this.liZaznaczPozycje.AutoSize = true;
            this.liZaznaczPozycje.Name = "liZaznaczPozycje";
            this.liZaznaczPozycje.Size = new System.Drawing.Size(48, 13);
            this.liZaznaczPozycje.TabIndex = 12;
            this.liZaznaczPozycje.TabStop = true;
            this.liZaznaczPozycje.Text = "Zaznacz";
            this.liZaznaczPozycje.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liZaznaczPozycje_LinkClicked);
            // 
            // liOdznaczPozycje
            // 
            this.liOdznaczPozycje.Location = new System.Drawing.Point(60, 356);
            this.liOdznaczPozycje.AutoSize = true;
            this.liOdznaczPozycje.Name = "liOdznaczPozycje";
            this.liOdznaczPozycje.Size = new System.Drawing.Size(49, 13);
            this.liOdznaczPozycje.TabIndex = 13;
            this.liOdznaczPozycje.TabStop = true;
            this.liOdznaczPozycje.Text = "Odznacz";
            this.liOdznaczPozycje.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liOdznaczPozycje_LinkClicked);
            // 
            // liWypiszZaznaczonym
            // 
            this.liWypiszZaznaczonym.Location = new System.Drawing.Point(120, 356);
            this.liWypiszZaznaczonym.AutoSize = true;
            this.liWypiszZaznaczonym.Name = "liWypiszZaznaczonym";
            this.liWypiszZaznaczonym.Size = new System.Drawing.Size(200, 13);
            this.liWypiszZaznaczonym.TabIndex = 14;
            this.liWypiszZaznaczonym.TabStop = true;
            this.liWypiszZaznaczonym.Text = "Utwórz wezwanie z zaznaczonych pozycji";
            this.liWypiszZaznaczonym.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liWypiszZaznaczonym_LinkClicked);
            // 
            // dgvPozycje
            // 
            this.dgvPozycje.Location = new System.Drawing.Point(6, 372);
            this.dgvPozycje.AllowUserToAddRows = false;
            this.dgvPozycje.AllowUserToDeleteRows = false;
            this.dgvPozycje.BackgroundColor = System.Drawing.Color.White;
            this.dgvPozycje.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPozycje.Name = "dgvPozycje";
            this.dgvPozycje.RowHeadersVisible = false;
            this.dgvPozycje.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPozycje.Size = new System.Drawing.Size(1078, 220);
            this.dgvPozycje.TabIndex = 15;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(6, 604);
            this.label12.AutoSize = true;
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(84, 13);
            this.label12.TabIndex = 16;
            this.label12.Text = "Szablon e-mail:";
            // 
            // cbSzablony
            // 
            this.cbSzablony.Location = new System.Drawing.Point(96, 600);
            this.cbSzablony.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSzablony.FormattingEnabled = true;
            this.cbSzablony.Name = "cbSzablony";
            this.cbSzablony.Size = new System.Drawing.Size(200, 21);
            this.cbSzablony.TabIndex = 17;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(302, 598);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(190, 23);
            this.button1.TabIndex = 18;
            this.button1.Text = "Utwórz e-mail dla zaznaczonych";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(498, 598);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(190, 23);
            this.button3.TabIndex = 19;
            this.button3.Text = "Utwórz e-mail dla bieżącego";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(694, 598);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(120, 23);
            this.button2.TabIndex = 20;
            this.button2.Text = "Szablony";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(6, 634);
            this.label39.AutoSize = true;
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(72, 13);
            this.label39.TabIndex = 21;
            this.label39.Text = "Szablon SMS:";
            // 
            // cbSzablonySMS
            // 
            this.cbSzablonySMS.Location = new System.Drawing.Point(96, 630);
            this.cbSzablonySMS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSzablonySMS.FormattingEnabled = true;
            this.cbSzablonySMS.Name = "cbSzablonySMS";
            this.cbSzablonySMS.Size = new System.Drawing.Size(200, 21);
            this.cbSzablonySMS.TabIndex = 22;
            // 
            // btUtworzSMSzaznaczone
            // 
            this.btUtworzSMSzaznaczone.Location = new System.Drawing.Point(302, 628);
            this.btUtworzSMSzaznaczone.Name = "btUtworzSMSzaznaczone";
            this.btUtworzSMSzaznaczone.Size = new System.Drawing.Size(190, 23);
            this.btUtworzSMSzaznaczone.TabIndex = 23;
            this.btUtworzSMSzaznaczone.Text = "Utwórz SMS dla zaznaczonych";
            this.btUtworzSMSzaznaczone.UseVisualStyleBackColor = true;
            this.btUtworzSMSzaznaczone.Click += new System.EventHandler(this.btUtworzSMSzaznaczone_Click);
            // 
            // btUtworzSMSjeden
            // 
            this.btUtworzSMSjeden.Location = new System.Drawing.Point(498, 628);
            this.btUtworzSMSjeden.Name = "btUtworzSMSjeden";
            this.btUtworzSMSjeden.Size = new System.Drawing.Size(190, 23);
            this.btUtworzSMSjeden.TabIndex = 24;
            this.btUtworzSMSjeden.Text = "Utwórz SMS dla bieżącego";
            this.btUtworzSMSjeden.UseVisualStyleBackColor = true;
            this.btUtworzSMSjeden.Click += new System.EventHandler(this.btUtworzSMSjeden_Click);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(3, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(1086, 668);
            this.tabControl2.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.btNowe);
            this.tabPage5.Controls.Add(this.button5);
            this.tabPage5.Controls.Add(this.button6);
            this.tabPage5.Controls.Add(this.label31);
            this.tabPage5.Controls.Add(this.textSzukajEmail);
            this.tabPage5.Controls.Add(this.btSzukajEmail);
            this.tabPage5.Controls.Add(this.chMojeEmail);
            this.tabPage5.Controls.Add(this.btNowaWiadomosc);
            this.tabPage5.Controls.Add(this.liZaznaczWiad);
            this.tabPage5.Controls.Add(this.liOdznaczWiad);
            this.tabPage5.Controls.Add(this.lbIloscEmail);
            this.tabPage5.Controls.Add(this.dgvWiadomosci);
            this.tabPage5.Controls.Add(this.btWyslij);
            this.tabPage5.Controls.Add(this.btWyslijWybrane);
            this.tabPage5.Controls.Add(this.bt_usun);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1078, 642);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "E-mail";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.button11);
            this.tabPage6.Controls.Add(this.button10);
            this.tabPage6.Controls.Add(this.button9);
            this.tabPage6.Controls.Add(this.label40);
            this.tabPage6.Controls.Add(this.textSzukajSMS);
            this.tabPage6.Controls.Add(this.btSzukajSMS);
            this.tabPage6.Controls.Add(this.chMojeSMS);
            this.tabPage6.Controls.Add(this.liKupSMS);
            this.tabPage6.Controls.Add(this.liStanSMS);
            this.tabPage6.Controls.Add(this.liKupSMS2);
            this.tabPage6.Controls.Add(this.linkLabel1);
            this.tabPage6.Controls.Add(this.linkLabel2);
            this.tabPage6.Controls.Add(this.lbIloscSMS);
            this.tabPage6.Controls.Add(this.dgvWiadomosciSMS);
            this.tabPage6.Controls.Add(this.btWyslijSMS);
            this.tabPage6.Controls.Add(this.btWyslijSMSWybrane);
            this.tabPage6.Controls.Add(this.button12);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(1078, 642);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "SMS";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // btNowe
            // 
            this.btNowe.Location = new System.Drawing.Point(6, 6);
            this.btNowe.Name = "btNowe";
            this.btNowe.Size = new System.Drawing.Size(90, 23);
            this.btNowe.TabIndex = 0;
            this.btNowe.Text = "Do wysłania";
            this.btNowe.UseVisualStyleBackColor = true;
            this.btNowe.Click += new System.EventHandler(this.btNowe_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(102, 6);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(90, 23);
            this.button5.TabIndex = 1;
            this.button5.Text = "Wysłane";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(198, 6);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(90, 23);
            this.button6.TabIndex = 2;
            this.button6.Text = "Wszystkie";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(300, 11);
            this.label31.AutoSize = true;
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(43, 13);
            this.label31.TabIndex = 3;
            this.label31.Text = "Szukaj:";
            // 
            // textSzukajEmail
            // 
            this.textSzukajEmail.Location = new System.Drawing.Point(349, 8);
            this.textSzukajEmail.Name = "textSzukajEmail";
            this.textSzukajEmail.Size = new System.Drawing.Size(200, 20);
            this.textSzukajEmail.TabIndex = 4;
            this.textSzukajEmail.TextChanged += new System.EventHandler(this.textSzukajEmail_TextChanged);
            // 
            // btSzukajEmail
            // 
            this.btSzukajEmail.Location = new System.Drawing.Point(555, 6);
            this.btSzukajEmail.Name = "btSzukajEmail";
            this.btSzukajEmail.Size = new System.Drawing.Size(75, 23);
            this.btSzukajEmail.TabIndex = 5;
            this.btSzukajEmail.Text = "Szukaj";
            this.btSzukajEmail.UseVisualStyleBackColor = true;
            this.btSzukajEmail.Click += new System.EventHandler(this.btSzukajEmail_Click);
            // 
            // chMojeEmail
            // 
            this.chMojeEmail.Location = new System.Drawing.Point(640, 10);
            this.chMojeEmail.AutoSize = true;
            this.chMojeEmail.Name = "chMojeEmail";
            this.chMojeEmail.Size = new System.Drawing.Size(80, 17);
            this.chMojeEmail.TabIndex = 6;
            this.chMojeEmail.Text = "Tylko moje";
            this.chMojeEmail.UseVisualStyleBackColor = true;
            this.chMojeEmail.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chMojeEmail_MouseClick);
            // 
            // btNowaWiadomosc
            // 
            this.btNowaWiadomosc.Location = new System.Drawing.Point(740, 6);
            this.btNowaWiadomosc.Name = "btNowaWiadomosc";
            this.btNowaWiadomosc.Size = new System.Drawing.Size(140, 23);
            this.btNowaWiadomosc.TabIndex = 7;
            this.btNowaWiadomosc.Text = "Nowa wiadomość zbiorcza";
            this.btNowaWiadomosc.UseVisualStyleBackColor = true;
            this.btNowaWiadomosc.Click += new System.EventHandler(this.btNowaWiadomosc_Click);
            // 
            // liZaznaczWiad
            // 
            this.liZaznaczWiad.Location = new System.Drawing.Point(6, 36);
            this.liZaznaczWiad.AutoSize = true;
            this.liZaznaczWiad.Name = "liZaznaczWiad";
            this.liZaznaczWiad.Size = new System.Drawing.Size(48, 13);
            this.liZaznaczWiad.TabIndex = 8;
            this.liZaznaczWiad.TabStop = true;
            this.liZaznaczWiad.Text = "Zaznacz";
            this.liZaznaczWiad.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liZaznaczWiad_LinkClicked);
            // 
            // liOdznaczWiad
            // 
            this.liOdznaczWiad.Location = new System.Drawing.Point(60, 36);
            this.liOdznaczWiad.AutoSize = true;
            this.liOdznaczWiad.Name = "liOdznaczWiad";
            this.liOdznaczWiad.Size = new System.Drawing.Size(49, 13);
            this.liOdznaczWiad.TabIndex = 9;
            this.liOdznaczWiad.TabStop = true;
            this.liOdznaczWiad.Text = "Odznacz";
            this.liOdznaczWiad.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liOdznaczWiad_LinkClicked);
            // 
            // lbIloscEmail
            // 
            this.lbIloscEmail.Location = new System.Drawing.Point(130, 36);
            this.lbIloscEmail.AutoSize = true;
            this.lbIloscEmail.Name = "lbIloscEmail";
            this.lbIloscEmail.Size = new System.Drawing.Size(13, 13);
            this.lbIloscEmail.TabIndex = 10;
            this.lbIloscEmail.Text = "0";
            // 
            // dgvWiadomosci
            // 
            this.dgvWiadomosci.Location = new System.Drawing.Point(6, 54);
            this.dgvWiadomosci.AllowUserToAddRows = false;
            this.dgvWiadomosci.AllowUserToDeleteRows = false;
            this.dgvWiadomosci.BackgroundColor = System.Drawing.Color.White;
            this.dgvWiadomosci.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWiadomosci.Name = "dgvWiadomosci";
            this.dgvWiadomosci.RowHeadersVisible = false;
            this.dgvWiadomosci.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvWiadomosci.Size = new System.Drawing.Size(1066, 540);
            this.dgvWiadomosci.TabIndex = 11;
            this.dgvWiadomosci.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvWiadomosci_CellDoubleClick);
            this.dgvWiadomosci.Sorted += new System.EventHandler(this.dgvWiadomosci_Sorted);
            // 
            // btWyslij
            // 
            this.btWyslij.Location = new System.Drawing.Point(6, 604);
            this.btWyslij.Name = "btWyslij";
            this.btWyslij.Size = new System.Drawing.Size(140, 23);
            this.btWyslij.TabIndex = 12;
            this.btWyslij.Text = "Wyślij wszystkie";
            this.btWyslij.UseVisualStyleBackColor = true;
            this.btWyslij.Click += new System.EventHandler(this.btWyslij_Click);
            // 
            // btWyslijWybrane
            // 
            this.btWyslijWybrane.Location = new System.Drawing.Point(152, 604);
            this.btWyslijWybrane.Name = "btWyslijWybrane";
            this.btWyslijWybrane.Size = new System.Drawing.Size(140, 23);
            this.btWyslijWybrane.TabIndex = 13;
            this.btWyslijWybrane.Text = "Wyślij zaznaczone";
            this.btWyslijWybrane.UseVisualStyleBackColor = true;
            this.btWyslijWybrane.Click += new System.EventHandler(this.btWyslijWybrane_Click);
            // 
            // bt_usun
            // 
            this.bt_usun.Location = new System.Drawing.Point(298, 604);
            this.bt_usun.Name = "bt_usun";
            this.bt_usun.Size = new System.Drawing.Size(140, 23);
            this.bt_usun.TabIndex = 14;
            this.bt_usun.Text = "Usuń zaznaczone";
            this.bt_usun.UseVisualStyleBackColor = true;
            this.bt_usun.Click += new System.EventHandler(this.bt_usun_Click);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(6, 6);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(90, 23);
            this.button11.TabIndex = 0;
            this.button11.Text = "Do wysłania";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(102, 6);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(90, 23);
            this.button10.TabIndex = 1;
            this.button10.Text = "Wysłane";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(198, 6);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(90, 23);
            this.button9.TabIndex = 2;
            this.button9.Text = "Wszystkie";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(300, 11);
            this.label40.AutoSize = true;
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(43, 13);
            this.label40.TabIndex = 3;
            this.label40.Text = "Szukaj:";
            // 
            // textSzukajSMS
            // 
            this.textSzukajSMS.Location = new System.Drawing.Point(349, 8);
            this.textSzukajSMS.Name = "textSzukajSMS";
            this.textSzukajSMS.Size = new System.Drawing.Size(200, 20);
            this.textSzukajSMS.TabIndex = 4;
            this.textSzukajSMS.TextChanged += new System.EventHandler(this.textSzukajSMS_TextChanged);
            // 
            // btSzukajSMS
            // 
            this.btSzukajSMS.Location = new System.Drawing.Point(555, 6);
            this.btSzukajSMS.Name = "btSzukajSMS";
            this.btSzukajSMS.Size = new System.Drawing.Size(75, 23);
            this.btSzukajSMS.TabIndex = 5;
            this.btSzukajSMS.Text = "Szukaj";
            this.btSzukajSMS.UseVisualStyleBackColor = true;
            this.btSzukajSMS.Click += new System.EventHandler(this.btSzukajSMS_Click);
            // 
            // chMojeSMS
            // 
            this.chMojeSMS.Location = new System.Drawing.Point(640, 10);
            this.chMojeSMS.AutoSize = true;
            this.chMojeSMS.Name = "chMojeSMS";
            this.chMojeSMS.Size = new System.Drawing.Size(80, 17);
            this.chMojeSMS.TabIndex = 6;
            this.chMojeSMS.Text = "Tylko moje";
            this.chMojeSMS.UseVisualStyleBackColor = true;
            this.chMojeSMS.Click += new System.EventHandler(this.chMojeSMS_Click);
            // 
            // liKupSMS
            // 
            this.liKupSMS.Location = new System.Drawing.Point(740, 11);
            this.liKupSMS.AutoSize = true;
            this.liKupSMS.Name = "liKupSMS";
            this.liKupSMS.Size = new System.Drawing.Size(54, 13);
            this.liKupSMS.TabIndex = 7;
            this.liKupSMS.TabStop = true;
            this.liKupSMS.Text = "Kup SMS";
            this.liKupSMS.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liKupSMS_LinkClicked);
            // 
            // liStanSMS
            // 
            this.liStanSMS.Location = new System.Drawing.Point(810, 11);
            this.liStanSMS.AutoSize = true;
            this.liStanSMS.Name = "liStanSMS";
            this.liStanSMS.Size = new System.Drawing.Size(70, 13);
            this.liStanSMS.TabIndex = 8;
            this.liStanSMS.TabStop = true;
            this.liStanSMS.Text = "Pakiety SMS";
            this.liStanSMS.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liStanSMS_LinkClicked);
            // 
            // liKupSMS2
            // 
            this.liKupSMS2.Location = new System.Drawing.Point(900, 11);
            this.liKupSMS2.AutoSize = true;
            this.liKupSMS2.Name = "liKupSMS2";
            this.liKupSMS2.Size = new System.Drawing.Size(90, 13);
            this.liKupSMS2.TabIndex = 9;
            this.liKupSMS2.TabStop = true;
            this.liKupSMS2.Text = "Stan konta SMS";
            this.liKupSMS2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liKupSMS2_LinkClicked);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Location = new System.Drawing.Point(6, 36);
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(48, 13);
            this.linkLabel1.TabIndex = 10;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Zaznacz";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // linkLabel2
            // 
            this.linkLabel2.Location = new System.Drawing.Point(60, 36);
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(49, 13);
            this.linkLabel2.TabIndex = 11;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "Odznacz";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // lbIloscSMS
            // 
            this.lbIloscSMS.Location = new System.Drawing.Point(130, 36);
            this.lbIloscSMS.AutoSize = true;
            this.lbIloscSMS.Name = "lbIloscSMS";
            this.lbIloscSMS.Size = new System.Drawing.Size(13, 13);
            this.lbIloscSMS.TabIndex = 12;
            this.lbIloscSMS.Text = "0";
            // 
            // dgvWiadomosciSMS
            // 
            this.dgvWiadomosciSMS.Location = new System.Drawing.Point(6, 54);
            this.dgvWiadomosciSMS.AllowUserToAddRows = false;
            this.dgvWiadomosciSMS.AllowUserToDeleteRows = false;
            this.dgvWiadomosciSMS.BackgroundColor = System.Drawing.Color.White;
            this.dgvWiadomosciSMS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWiadomosciSMS.Name = "dgvWiadomosciSMS";
            this.dgvWiadomosciSMS.RowHeadersVisible = false;
            this.dgvWiadomosciSMS.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvWiadomosciSMS.Size = new System.Drawing.Size(1066, 540);
            this.dgvWiadomosciSMS.TabIndex = 13;
            this.dgvWiadomosciSMS.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvWiadomosciSMS_CellDoubleClick);
            this.dgvWiadomosciSMS.Sorted += new System.EventHandler(this.dgvWiadomosciSMS_Sorted);
            // 
            // btWyslijSMS
            // 
            this.btWyslijSMS.Location = new System.Drawing.Point(6, 604);
            this.btWyslijSMS.Name = "btWyslijSMS";
            this.btWyslijSMS.Size = new System.Drawing.Size(140, 23);
            this.btWyslijSMS.TabIndex = 14;
            this.btWyslijSMS.Text = "Wyślij wszystkie";
            this.btWyslijSMS.UseVisualStyleBackColor = true;
            this.btWyslijSMS.Click += new System.EventHandler(this.btWyslijSMS_Click);
            // 
            // btWyslijSMSWybrane
            // 
            this.btWyslijSMSWybrane.Location = new System.Drawing.Point(152, 604);
            this.btWyslijSMSWybrane.Name = "btWyslijSMSWybrane";
            this.btWyslijSMSWybrane.Size = new System.Drawing.Size(140, 23);
            this.btWyslijSMSWybrane.TabIndex = 15;
            this.btWyslijSMSWybrane.Text = "Wyślij zaznaczone";
            this.btWyslijSMSWybrane.UseVisualStyleBackColor = true;
            this.btWyslijSMSWybrane.Click += new System.EventHandler(this.btWyslijSMSWybrane_Click);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(298, 604);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(140, 23);
            this.button12.TabIndex = 16;
            this.button12.Text = "Usuń zaznaczone";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtserver1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtbaza);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtUser);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.txtPolacz);
            this.groupBox1.Controls.Add(this.buttonZapisz);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(360, 230);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Serwer SQL";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 25);
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Serwer:";
            // 
            // txtserver1
            // 
            this.txtserver1.Location = new System.Drawing.Point(110, 22);
            this.txtserver1.Name = "txtserver1";
            this.txtserver1.Size = new System.Drawing.Size(240, 20);
            this.txtserver1.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 51);
            this.label3.AutoSize = true;
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Baza:";
            // 
            // txtbaza
            // 
            this.txtbaza.Location = new System.Drawing.Point(110, 48);
            this.txtbaza.Name = "txtbaza";
            this.txtbaza.Size = new System.Drawing.Size(240, 20);
            this.txtbaza.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 77);
            this.label4.AutoSize = true;
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Użytkownik:";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(110, 74);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(240, 20);
            this.txtUser.TabIndex = 5;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(10, 103);
            this.label16.AutoSize = true;
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(39, 13);
            this.label16.TabIndex = 6;
            this.label16.Text = "Hasło:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(110, 100);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(240, 20);
            this.txtPassword.TabIndex = 7;
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(110, 126);
            this.checkBox1.AutoSize = true;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(140, 17);
            this.checkBox1.TabIndex = 8;
            this.checkBox1.Text = "Autoryzacja Windows";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // txtPolacz
            // 
            this.txtPolacz.Location = new System.Drawing.Point(110, 152);
            this.txtPolacz.Name = "txtPolacz";
            this.txtPolacz.Size = new System.Drawing.Size(240, 23);
            this.txtPolacz.TabIndex = 9;
            this.txtPolacz.Text = "Testuj połączenie";
            this.txtPolacz.UseVisualStyleBackColor = true;
            this.txtPolacz.Click += new System.EventHandler(this.txtPolacz_Click);
            // 
            // buttonZapisz
            // 
            this.buttonZapisz.Location = new System.Drawing.Point(110, 188);
            this.buttonZapisz.Name = "buttonZapisz";
            this.buttonZapisz.Size = new System.Drawing.Size(240, 30);
            this.buttonZapisz.TabIndex = 10;
            this.buttonZapisz.Text = "Zapisz wszystkie ustawienia";
            this.buttonZapisz.UseVisualStyleBackColor = true;
            this.buttonZapisz.Click += new System.EventHandler(this.buttonZapisz_Click_1);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtserwer);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txtport);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.txtemail);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.txtlogin);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.txthaslo);
            this.groupBox2.Controls.Add(this.checkedwymaga);
            this.groupBox2.Controls.Add(this.checkssl);
            this.groupBox2.Controls.Add(this.checktest);
            this.groupBox2.Controls.Add(this.chKopiaWiadomosci);
            this.groupBox2.Controls.Add(this.button4);
            this.groupBox2.Location = new System.Drawing.Point(372, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(360, 300);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Poczta SMTP";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 25);
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Serwer SMTP:";
            // 
            // txtserwer
            // 
            this.txtserwer.Location = new System.Drawing.Point(120, 22);
            this.txtserwer.Name = "txtserwer";
            this.txtserwer.Size = new System.Drawing.Size(230, 20);
            this.txtserwer.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 51);
            this.label10.AutoSize = true;
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Port:";
            // 
            // txtport
            // 
            this.txtport.Location = new System.Drawing.Point(120, 48);
            this.txtport.Name = "txtport";
            this.txtport.Size = new System.Drawing.Size(80, 20);
            this.txtport.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 77);
            this.label11.AutoSize = true;
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(86, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "E-mail nadawcy:";
            // 
            // txtemail
            // 
            this.txtemail.Location = new System.Drawing.Point(120, 74);
            this.txtemail.Name = "txtemail";
            this.txtemail.Size = new System.Drawing.Size(230, 20);
            this.txtemail.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 103);
            this.label13.AutoSize = true;
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(36, 13);
            this.label13.TabIndex = 6;
            this.label13.Text = "Login:";
            // 
            // txtlogin
            // 
            this.txtlogin.Location = new System.Drawing.Point(120, 100);
            this.txtlogin.Name = "txtlogin";
            this.txtlogin.Size = new System.Drawing.Size(230, 20);
            this.txtlogin.TabIndex = 7;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 129);
            this.label14.AutoSize = true;
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(39, 13);
            this.label14.TabIndex = 8;
            this.label14.Text = "Hasło:";
            // 
            // txthaslo
            // 
            this.txthaslo.Location = new System.Drawing.Point(120, 126);
            this.txthaslo.Name = "txthaslo";
            this.txthaslo.PasswordChar = '*';
            this.txthaslo.Size = new System.Drawing.Size(230, 20);
            this.txthaslo.TabIndex = 9;
            // 
            // checkedwymaga
            // 
            this.checkedwymaga.Location = new System.Drawing.Point(120, 152);
            this.checkedwymaga.AutoSize = true;
            this.checkedwymaga.Name = "checkedwymaga";
            this.checkedwymaga.Size = new System.Drawing.Size(180, 17);
            this.checkedwymaga.TabIndex = 10;
            this.checkedwymaga.Text = "Serwer wymaga uwierzytelnienia";
            this.checkedwymaga.UseVisualStyleBackColor = true;
            // 
            // checkssl
            // 
            this.checkssl.Location = new System.Drawing.Point(120, 175);
            this.checkssl.AutoSize = true;
            this.checkssl.Name = "checkssl";
            this.checkssl.Size = new System.Drawing.Size(80, 17);
            this.checkssl.TabIndex = 11;
            this.checkssl.Text = "SSL";
            this.checkssl.UseVisualStyleBackColor = true;
            // 
            // checktest
            // 
            this.checktest.Location = new System.Drawing.Point(120, 198);
            this.checktest.AutoSize = true;
            this.checktest.Name = "checktest";
            this.checktest.Size = new System.Drawing.Size(200, 17);
            this.checktest.TabIndex = 12;
            this.checktest.Text = "Tryb testowy (tylko do nadawcy)";
            this.checktest.UseVisualStyleBackColor = true;
            this.checktest.CheckedChanged += new System.EventHandler(this.checktest_CheckedChanged);
            // 
            // chKopiaWiadomosci
            // 
            this.chKopiaWiadomosci.Location = new System.Drawing.Point(120, 221);
            this.chKopiaWiadomosci.AutoSize = true;
            this.chKopiaWiadomosci.Name = "chKopiaWiadomosci";
            this.chKopiaWiadomosci.Size = new System.Drawing.Size(200, 17);
            this.chKopiaWiadomosci.TabIndex = 13;
            this.chKopiaWiadomosci.Text = "Kopia wiadomości do nadawcy";
            this.chKopiaWiadomosci.UseVisualStyleBackColor = true;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(120, 250);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(230, 30);
            this.button4.TabIndex = 14;
            this.button4.Text = "Wyślij wiadomość testową";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label35);
            this.groupBox3.Controls.Add(this.label32);
            this.groupBox3.Controls.Add(this.textLoginSMS);
            this.groupBox3.Controls.Add(this.label33);
            this.groupBox3.Controls.Add(this.textHasloSMS);
            this.groupBox3.Controls.Add(this.label34);
            this.groupBox3.Controls.Add(this.textTelSMS);
            this.groupBox3.Controls.Add(this.label36);
            this.groupBox3.Controls.Add(this.chTestSMS);
            this.groupBox3.Controls.Add(this.btTestSMS);
            this.groupBox3.Location = new System.Drawing.Point(738, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(340, 230);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "SMS (SmsApi.pl)";
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(10, 22);
            this.label35.AutoSize = true;
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(120, 13);
            this.label35.TabIndex = 0;
            this.label35.Text = "Konto w bramce SmsApi.pl";
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(10, 47);
            this.label32.AutoSize = true;
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(36, 13);
            this.label32.TabIndex = 1;
            this.label32.Text = "Login:";
            // 
            // textLoginSMS
            // 
            this.textLoginSMS.Location = new System.Drawing.Point(110, 44);
            this.textLoginSMS.Name = "textLoginSMS";
            this.textLoginSMS.Size = new System.Drawing.Size(220, 20);
            this.textLoginSMS.TabIndex = 2;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(10, 73);
            this.label33.AutoSize = true;
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(39, 13);
            this.label33.TabIndex = 3;
            this.label33.Text = "Hasło:";
            // 
            // textHasloSMS
            // 
            this.textHasloSMS.Location = new System.Drawing.Point(110, 70);
            this.textHasloSMS.Name = "textHasloSMS";
            this.textHasloSMS.PasswordChar = '*';
            this.textHasloSMS.Size = new System.Drawing.Size(220, 20);
            this.textHasloSMS.TabIndex = 4;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(10, 99);
            this.label34.AutoSize = true;
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(90, 13);
            this.label34.TabIndex = 5;
            this.label34.Text = "Telefon testowy:";
            // 
            // textTelSMS
            // 
            this.textTelSMS.Location = new System.Drawing.Point(110, 96);
            this.textTelSMS.Name = "textTelSMS";
            this.textTelSMS.Size = new System.Drawing.Size(220, 20);
            this.textTelSMS.TabIndex = 6;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(110, 119);
            this.label36.AutoSize = true;
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(150, 13);
            this.label36.TabIndex = 7;
            this.label36.Text = "np. 48500100200";
            // 
            // chTestSMS
            // 
            this.chTestSMS.Location = new System.Drawing.Point(110, 140);
            this.chTestSMS.AutoSize = true;
            this.chTestSMS.Name = "chTestSMS";
            this.chTestSMS.Size = new System.Drawing.Size(220, 17);
            this.chTestSMS.TabIndex = 8;
            this.chTestSMS.Text = "Tryb testowy (tylko na telefon testowy)";
            this.chTestSMS.UseVisualStyleBackColor = true;
            this.chTestSMS.CheckedChanged += new System.EventHandler(this.chTestSMS_CheckedChanged);
            // 
            // btTestSMS
            // 
            this.btTestSMS.Location = new System.Drawing.Point(110, 168);
            this.btTestSMS.Name = "btTestSMS";
            this.btTestSMS.Size = new System.Drawing.Size(220, 30);
            this.btTestSMS.TabIndex = 9;
            this.btTestSMS.Text = "Test SMS";
            this.btTestSMS.UseVisualStyleBackColor = true;
            this.btTestSMS.Click += new System.EventHandler(this.btTestSMS_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.cbWspolpraca);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.cbFirmaWfmag);
            this.groupBox4.Controls.Add(this.chSkype);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.textIdWiadomosci);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.richNaglowki);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.richPozycje);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.richNaglowkiWfmag);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.richPozycjeWfmag);
            this.groupBox4.Location = new System.Drawing.Point(6, 312);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(726, 330);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Współpraca";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 25);
            this.label7.AutoSize = true;
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Program:";
            // 
            // cbWspolpraca
            // 
            this.cbWspolpraca.Location = new System.Drawing.Point(110, 22);
            this.cbWspolpraca.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWspolpraca.FormattingEnabled = true;
            this.cbWspolpraca.Items.AddRange(new object[] {
            "Subiekt GT",
            "Subiekt NEXO lub Rewizor NEXO",
            "WF-MAG"});
            this.cbWspolpraca.Name = "cbWspolpraca";
            this.cbWspolpraca.Size = new System.Drawing.Size(240, 21);
            this.cbWspolpraca.TabIndex = 1;
            this.cbWspolpraca.SelectedIndexChanged += new System.EventHandler(this.cbWspolpraca_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(360, 25);
            this.label8.AutoSize = true;
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Firma WF-MAG:";
            // 
            // cbFirmaWfmag
            // 
            this.cbFirmaWfmag.Location = new System.Drawing.Point(450, 22);
            this.cbFirmaWfmag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFirmaWfmag.FormattingEnabled = true;
            this.cbFirmaWfmag.Name = "cbFirmaWfmag";
            this.cbFirmaWfmag.Size = new System.Drawing.Size(260, 21);
            this.cbFirmaWfmag.TabIndex = 3;
            // 
            // chSkype
            // 
            this.chSkype.Location = new System.Drawing.Point(110, 50);
            this.chSkype.AutoSize = true;
            this.chSkype.Name = "chSkype";
            this.chSkype.Size = new System.Drawing.Size(180, 17);
            this.chSkype.TabIndex = 4;
            this.chSkype.Text = "Adres e-mail z pola Skype";
            this.chSkype.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(360, 51);
            this.label6.AutoSize = true;
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Id wiadomości:";
            // 
            // textIdWiadomosci
            // 
            this.textIdWiadomosci.Location = new System.Drawing.Point(450, 48);
            this.textIdWiadomosci.Name = "textIdWiadomosci";
            this.textIdWiadomosci.Size = new System.Drawing.Size(260, 20);
            this.textIdWiadomosci.TabIndex = 6;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(10, 78);
            this.label17.AutoSize = true;
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(150, 13);
            this.label17.TabIndex = 7;
            this.label17.Text = "NEXO - zapytanie nagłówków:";
            // 
            // richNaglowki
            // 
            this.richNaglowki.Location = new System.Drawing.Point(10, 94);
            this.richNaglowki.Name = "richNaglowki";
            this.richNaglowki.Size = new System.Drawing.Size(345, 100);
            this.richNaglowki.TabIndex = 8;
            this.richNaglowki.Text = "";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(360, 78);
            this.label18.AutoSize = true;
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(150, 13);
            this.label18.TabIndex = 9;
            this.label18.Text = "NEXO - zapytanie pozycji:";
            // 
            // richPozycje
            // 
            this.richPozycje.Location = new System.Drawing.Point(365, 94);
            this.richPozycje.Name = "richPozycje";
            this.richPozycje.Size = new System.Drawing.Size(345, 100);
            this.richPozycje.TabIndex = 10;
            this.richPozycje.Text = "";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(10, 202);
            this.label19.AutoSize = true;
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(160, 13);
            this.label19.TabIndex = 11;
            this.label19.Text = "WF-MAG - zapytanie nagłówków:";
            // 
            // richNaglowkiWfmag
            // 
            this.richNaglowkiWfmag.Location = new System.Drawing.Point(10, 218);
            this.richNaglowkiWfmag.Name = "richNaglowkiWfmag";
            this.richNaglowkiWfmag.Size = new System.Drawing.Size(345, 100);
            this.richNaglowkiWfmag.TabIndex = 12;
            this.richNaglowkiWfmag.Text = "";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(360, 202);
            this.label20.AutoSize = true;
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(160, 13);
            this.label20.TabIndex = 13;
            this.label20.Text = "WF-MAG - zapytanie pozycji:";
            // 
            // richPozycjeWfmag
            // 
            this.richPozycjeWfmag.Location = new System.Drawing.Point(365, 218);
            this.richPozycjeWfmag.Name = "richPozycjeWfmag";
            this.richPozycjeWfmag.Size = new System.Drawing.Size(345, 100);
            this.richPozycjeWfmag.TabIndex = 14;
            this.richPozycjeWfmag.Text = "";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label28);
            this.groupBox5.Controls.Add(this.licencja);
            this.groupBox5.Controls.Add(this.btZapiszLic);
            this.groupBox5.Controls.Add(this.label29);
            this.groupBox5.Controls.Add(this.lbNipPodmiotu);
            this.groupBox5.Location = new System.Drawing.Point(738, 242);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(340, 120);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Licencja";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(10, 25);
            this.label28.AutoSize = true;
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(90, 13);
            this.label28.TabIndex = 0;
            this.label28.Text = "Numer licencji:";
            // 
            // licencja
            // 
            this.licencja.Location = new System.Drawing.Point(110, 22);
            this.licencja.Name = "licencja";
            this.licencja.Size = new System.Drawing.Size(220, 20);
            this.licencja.TabIndex = 1;
            // 
            // btZapiszLic
            // 
            this.btZapiszLic.Location = new System.Drawing.Point(110, 48);
            this.btZapiszLic.Name = "btZapiszLic";
            this.btZapiszLic.Size = new System.Drawing.Size(220, 23);
            this.btZapiszLic.TabIndex = 2;
            this.btZapiszLic.Text = "Zapisz licencję";
            this.btZapiszLic.UseVisualStyleBackColor = true;
            this.btZapiszLic.Click += new System.EventHandler(this.btZapiszLic_Click);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(10, 83);
            this.label29.AutoSize = true;
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(75, 13);
            this.label29.TabIndex = 3;
            this.label29.Text = "NIP podmiotu:";
            // 
            // lbNipPodmiotu
            // 
            this.lbNipPodmiotu.Location = new System.Drawing.Point(110, 83);
            this.lbNipPodmiotu.AutoSize = true;
            this.lbNipPodmiotu.Name = "lbNipPodmiotu";
            this.lbNipPodmiotu.Size = new System.Drawing.Size(10, 13);
            this.lbNipPodmiotu.TabIndex = 4;
            this.lbNipPodmiotu.Text = "";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label21);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this.label30);
            this.groupBox6.Location = new System.Drawing.Point(738, 368);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(340, 140);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Znaczniki";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(10, 22);
            this.label21.AutoSize = true;
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(150, 13);
            this.label21.TabIndex = 0;
            this.label21.Text = "W szablonach wiadomości:";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(10, 40);
            this.label22.AutoSize = true;
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(300, 13);
            this.label22.TabIndex = 1;
            this.label22.Text = "{TabelaDokumentow} {WartoscRazem} {Nr}";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(10, 58);
            this.label23.AutoSize = true;
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(300, 13);
            this.label23.TabIndex = 2;
            this.label23.Text = "{DataWystawienia} {Platnik} {Miasto} {Ulica}";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(10, 82);
            this.label27.AutoSize = true;
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(150, 13);
            this.label27.TabIndex = 3;
            this.label27.Text = "W zapytaniach NEXO / WF-MAG:";
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(10, 100);
            this.label30.AutoSize = true;
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(320, 26);
            this.label30.TabIndex = 4;
            this.label30.Text = "{@pole@} {@kfs@} {@od@} {@do@} {@szukaj@}\r\n{@id@} {@firma@}";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.tabControl1);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wezwania do zapłaty";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.liczbadni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.liczbadniDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaglowki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPozycje)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWiadomosci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWiadomosciSMS)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
