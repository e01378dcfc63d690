// Stand-in for the external HTML editor edit.exe (a stub, not the real editor). NowaWiadomosc runs it
// with: connection string, form name, template id, "email". It loads sz_wiadomosc of that template,
// lets the user change the text and saves it back.
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace edit
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string polacz = args[0], id = args[2];
            var tekst = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
            var zapisz = new Button { Text = "Zapisz", Dock = DockStyle.Bottom };
            var okno = new Form { Text = "Edycja wiadomości", ClientSize = new Size(800, 500) };
            okno.Controls.Add(tekst);
            okno.Controls.Add(zapisz);
            using (var cn = new SqlConnection(polacz))
            {
                cn.Open();
                var cmd = new SqlCommand("select sz_wiadomosc from nex_email_szablony where sz_id=@id", cn);
                cmd.Parameters.AddWithValue("@id", id);
                tekst.Text = Convert.ToString(cmd.ExecuteScalar());
            }
            zapisz.Click += (s, e) =>
            {
                using (var cn = new SqlConnection(polacz))
                {
                    cn.Open();
                    var cmd = new SqlCommand("update nex_email_szablony set sz_wiadomosc=@tekst where sz_id=@id", cn);
                    cmd.Parameters.AddWithValue("@tekst", tekst.Text);
                    cmd.Parameters.AddWithValue("@id", id);
                    cmd.ExecuteNonQuery();
                }
                okno.Close();
            };
            Application.Run(okno);
        }
    }
}
