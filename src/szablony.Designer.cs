namespace program
{
    partial class szablony
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvSzablony = new System.Windows.Forms.DataGridView();
            this.btDodaj = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btUsun = new System.Windows.Forms.Button();
            this.btZamknij = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSzablony)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSzablony
            // 
            this.dgvSzablony.AllowUserToAddRows = false;
            this.dgvSzablony.AllowUserToDeleteRows = false;
            this.dgvSzablony.BackgroundColor = System.Drawing.Color.White;
            this.dgvSzablony.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSzablony.Location = new System.Drawing.Point(12, 12);
            this.dgvSzablony.Name = "dgvSzablony";
            this.dgvSzablony.RowHeadersVisible = false;
            this.dgvSzablony.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSzablony.Size = new System.Drawing.Size(960, 400);
            this.dgvSzablony.TabIndex = 0;
            // 
            // btDodaj
            // 
            this.btDodaj.Location = new System.Drawing.Point(12, 420);
            this.btDodaj.Name = "btDodaj";
            this.btDodaj.Size = new System.Drawing.Size(120, 25);
            this.btDodaj.TabIndex = 1;
            this.btDodaj.Text = "Dodaj szablon";
            this.btDodaj.UseVisualStyleBackColor = true;
            this.btDodaj.Click += new System.EventHandler(this.btDodaj_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.Location = new System.Drawing.Point(138, 420);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(120, 25);
            this.btZapisz.TabIndex = 2;
            this.btZapisz.Text = "Zapisz zmiany";
            this.btZapisz.UseVisualStyleBackColor = true;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // btUsun
            // 
            this.btUsun.Location = new System.Drawing.Point(264, 420);
            this.btUsun.Name = "btUsun";
            this.btUsun.Size = new System.Drawing.Size(120, 25);
            this.btUsun.TabIndex = 3;
            this.btUsun.Text = "Usuń zaznaczone";
            this.btUsun.UseVisualStyleBackColor = true;
            this.btUsun.Click += new System.EventHandler(this.btUsun_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Location = new System.Drawing.Point(852, 420);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(120, 25);
            this.btZamknij.TabIndex = 4;
            this.btZamknij.Text = "Zapisz i zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // szablony
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 457);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.btUsun);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.btDodaj);
            this.Controls.Add(this.dgvSzablony);
            this.Name = "szablony";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Szablony wiadomości";
            this.Load += new System.EventHandler(this.szablony_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSzablony)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvSzablony;
        private System.Windows.Forms.Button btDodaj;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button btUsun;
        private System.Windows.Forms.Button btZamknij;
    }
}
