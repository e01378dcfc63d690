namespace program
{
    partial class emailczySMS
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
            this.label1 = new System.Windows.Forms.Label();
            this.btEmail = new System.Windows.Forms.Button();
            this.btSMS = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Utworzyć wiadomość e-mail czy SMS?";
            // 
            // btEmail
            // 
            this.btEmail.Location = new System.Drawing.Point(15, 40);
            this.btEmail.Name = "btEmail";
            this.btEmail.Size = new System.Drawing.Size(100, 30);
            this.btEmail.TabIndex = 1;
            this.btEmail.Text = "E-mail";
            this.btEmail.UseVisualStyleBackColor = true;
            this.btEmail.Click += new System.EventHandler(this.btEmail_Click);
            // 
            // btSMS
            // 
            this.btSMS.Location = new System.Drawing.Point(125, 40);
            this.btSMS.Name = "btSMS";
            this.btSMS.Size = new System.Drawing.Size(100, 30);
            this.btSMS.TabIndex = 2;
            this.btSMS.Text = "SMS";
            this.btSMS.UseVisualStyleBackColor = true;
            this.btSMS.Click += new System.EventHandler(this.btSMS_Click);
            // 
            // emailczySMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 85);
            this.Controls.Add(this.btSMS);
            this.Controls.Add(this.btEmail);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "emailczySMS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "E-mail czy SMS";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btEmail;
        private System.Windows.Forms.Button btSMS;
    }
}
