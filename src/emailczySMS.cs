using System;
using System.Windows.Forms;

namespace program
{
    public partial class emailczySMS : Form
    {
        /// <summary>
        /// "email" or "sms" by the button pressed; closed any other way it stays empty.
        /// </summary>
        public string rodzaj = "";

        public emailczySMS()
        {
            InitializeComponent();
        }

        private void btEmail_Click(object sender, EventArgs e)
        {
            rodzaj = "email";
            this.Close();
        }

        private void btSMS_Click(object sender, EventArgs e)
        {
            rodzaj = "sms";
            this.Close();
        }
    }
}
