using System;
using System.Windows.Forms;

namespace program
{
    /// <summary>
    /// Progress window shown after each sent message: "Wysłano lb1 z lb2". The caller sets the
    /// title and both counts.
    /// </summary>
    public partial class postep : Form
    {
        public postep()
        {
            InitializeComponent();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
