using System;
using System.Windows.Forms;

namespace program
{
    /// <summary>
    /// Message preview: shows dokument (HTML or SMS text, placeholders already filled by the caller).
    /// </summary>
    public partial class Podgląd : Form
    {
        public string dokument = "";

        public Podgląd()
        {
            InitializeComponent();
        }

        private void Podgląd_Load(object sender, EventArgs e)
        {
            webBrowser1.DocumentText = dokument;
        }
    }
}
