namespace program
{
    partial class NowaWiadomosc
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NowaWiadomosc));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btEdytuj = new System.Windows.Forms.Button();
            this.lbKontrahentDodaj = new System.Windows.Forms.LinkLabel();
            this.dgvNaglowki = new System.Windows.Forms.DataGridView();
            this.gbEmail = new System.Windows.Forms.GroupBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.gbSMS = new System.Windows.Forms.GroupBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.btDodajWiadomosci = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaglowki)).BeginInit();
            this.gbEmail.SuspendLayout();
            this.gbSMS.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBox4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBox3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBox2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.btEdytuj);
            this.groupBox1.Controls.Add(this.lbKontrahentDodaj);
            this.groupBox1.Controls.Add(this.dgvNaglowki);
            this.groupBox1.Location = new System.Drawing.Point(12, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(960, 214);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Nagłówek";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(572, 139);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 13);
            this.label4.TabIndex = 63;
            this.label4.Text = "UDW:";
            this.label4.Visible = false;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(618, 136);
            this.textBox4.Multiline = true;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(336, 45);
            this.textBox4.TabIndex = 62;
            this.textBox4.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(572, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 61;
            this.label3.Text = "DW:";
            this.label3.Visible = false;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(618, 85);
            this.textBox3.Multiline = true;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(336, 45);
            this.textBox3.TabIndex = 60;
            this.textBox3.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(572, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 13);
            this.label2.TabIndex = 59;
            this.label2.Text = "Do:";
            this.label2.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(618, 34);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(336, 45);
            this.textBox2.TabIndex = 58;
            this.textBox2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(115, 190);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 57;
            this.label1.Text = "Temat:";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(161, 187);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(793, 20);
            this.textBox1.TabIndex = 56;
            // 
            // btEdytuj
            // 
            this.btEdytuj.Location = new System.Drawing.Point(6, 185);
            this.btEdytuj.Name = "btEdytuj";
            this.btEdytuj.Size = new System.Drawing.Size(103, 23);
            this.btEdytuj.TabIndex = 0;
            this.btEdytuj.Text = "Edytuj wiadomość";
            this.btEdytuj.UseVisualStyleBackColor = true;
            this.btEdytuj.Click += new System.EventHandler(this.btEdytuj_Click);
            // 
            // lbKontrahentDodaj
            // 
            this.lbKontrahentDodaj.AutoSize = true;
            this.lbKontrahentDodaj.Location = new System.Drawing.Point(6, 16);
            this.lbKontrahentDodaj.Name = "lbKontrahentDodaj";
            this.lbKontrahentDodaj.Size = new System.Drawing.Size(145, 13);
            this.lbKontrahentDodaj.TabIndex = 0;
            this.lbKontrahentDodaj.TabStop = true;
            this.lbKontrahentDodaj.Text = "Dodaj kontrahentów zbiorczo";
            this.lbKontrahentDodaj.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbKontrahentDodaj_LinkClicked);
            // 
            // dgvNaglowki
            // 
            this.dgvNaglowki.AllowUserToAddRows = false;
            this.dgvNaglowki.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvNaglowki.BackgroundColor = System.Drawing.Color.White;
            this.dgvNaglowki.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNaglowki.Location = new System.Drawing.Point(3, 34);
            this.dgvNaglowki.Name = "dgvNaglowki";
            this.dgvNaglowki.RowHeadersVisible = false;
            this.dgvNaglowki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNaglowki.Size = new System.Drawing.Size(951, 147);
            this.dgvNaglowki.TabIndex = 53;
            this.dgvNaglowki.Sorted += new System.EventHandler(this.dgvNaglowki_Sorted);
            // 
            // gbEmail
            // 
            this.gbEmail.Controls.Add(this.webBrowser1);
            this.gbEmail.Location = new System.Drawing.Point(12, 223);
            this.gbEmail.Name = "gbEmail";
            this.gbEmail.Size = new System.Drawing.Size(960, 399);
            this.gbEmail.TabIndex = 1;
            this.gbEmail.TabStop = false;
            this.gbEmail.Text = "Treść e-mail";
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(3, 16);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(954, 380);
            this.webBrowser1.TabIndex = 0;
            // 
            // gbSMS
            // 
            this.gbSMS.Controls.Add(this.textBox5);
            this.gbSMS.Location = new System.Drawing.Point(12, 217);
            this.gbSMS.Name = "gbSMS";
            this.gbSMS.Size = new System.Drawing.Size(960, 399);
            this.gbSMS.TabIndex = 2;
            this.gbSMS.TabStop = false;
            this.gbSMS.Text = "Treść SMS";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(9, 16);
            this.textBox5.Multiline = true;
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(557, 170);
            this.textBox5.TabIndex = 0;
            // 
            // btDodajWiadomosci
            // 
            this.btDodajWiadomosci.Location = new System.Drawing.Point(835, 628);
            this.btDodajWiadomosci.Name = "btDodajWiadomosci";
            this.btDodajWiadomosci.Size = new System.Drawing.Size(137, 23);
            this.btDodajWiadomosci.TabIndex = 3;
            this.btDodajWiadomosci.Text = "Utwórz wiadomości";
            this.btDodajWiadomosci.UseVisualStyleBackColor = true;
            this.btDodajWiadomosci.Click += new System.EventHandler(this.btDodajWiadomosci_Click);
            // 
            // NowaWiadomosc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 654);
            this.Controls.Add(this.btDodajWiadomosci);
            this.Controls.Add(this.gbSMS);
            this.Controls.Add(this.gbEmail);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NowaWiadomosc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NowaWiadomosc";
            this.Load += new System.EventHandler(this.NowaWiadomosc_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNaglowki)).EndInit();
            this.gbEmail.ResumeLayout(false);
            this.gbSMS.ResumeLayout(false);
            this.gbSMS.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gbEmail;
        private System.Windows.Forms.Button btEdytuj;
        private System.Windows.Forms.LinkLabel lbKontrahentDodaj;
        private System.Windows.Forms.DataGridView dgvNaglowki;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.GroupBox gbSMS;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Button btDodajWiadomosci;
    }
}
