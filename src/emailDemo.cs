using System;
using System.Windows.Forms;

namespace program
{
    /// <summary>
    /// Asks for the e-mail address when the sender field is empty; ok is true only when the OK
    /// button closed it.
    /// </summary>
    public partial class emailDemo : Form
    {
        public bool ok = false;

        public emailDemo()
        {
            InitializeComponent();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            ok = true;
            this.Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
