/*
 * Builds outgoing email or SMS records for a chosen set of contractors and inserts one row per
 * contractor into nex_email_wiadomosci. The caller sets polacz (connection string), id (template
 * id) and typ before showing the form. Load then shows the matching body area and binds an empty
 * recipient table to the grid. Recipients come from the kontrahenci dialog, and the email body is
 * edited in edit.exe and then reloaded from nex_email_szablony. The create button writes each grid
 * row through dodajWiadomosc, and kolorwanie highlights missing contact data after each add or
 * sort.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace program
{
    public partial class NowaWiadomosc : Form
    {
        public NowaWiadomosc()
        {
            InitializeComponent();
        }
        public string polacz = "";
        public string id = "";
        public string typ = "";

        /// <summary>
        /// Recipient rows shown in dgvNaglowki; Load adds its columns, and rows added later must
        /// give their values in that column order.
        /// </summary>
        DataTable kh = new DataTable();
        private void btEdytuj_Click(object sender, EventArgs e)
        {

            // The editor gets four quoted arguments: the connection string, the form name, the
            // template id and "email"; the quotes keep values with spaces as one argument.
            ProcessStartInfo ProcessInfo = new ProcessStartInfo();
            ProcessInfo.FileName = Application.StartupPath + "\\edit.exe";
            String arg = "\"" + polacz + "\"";
            arg += " \"NowaWiadomosc\"";
            arg += " \"" + id + "\"";
            arg += " \"email\"";

            ProcessInfo.Arguments = arg;
            Process proc = Process.Start(ProcessInfo);
            // Blocks the form until the editor exits, so the template is read back only after the
            // editor is done.
            proc.WaitForExit();
            try
            {

                string cmd = " SELECT  [sz_id] ,[sz_status] ,[sz_priorytet] ,[sz_dni],sz_dnido ,[sz_nazwa] ,[sz_wiadomosc],sz_temat ,[sz_inne1] ,[sz_inne2] ,[sz_inne3] ,[sz_inne4]" +
                                          " FROM nex_email_szablony where sz_id=@id";
                SqlConnection conn = new SqlConnection(polacz);
                conn.Open();
                using (conn)
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd, conn))
                {
                    DataTable dt = new DataTable();
                    adapter.SelectCommand.CommandTimeout = 0;
                    adapter.SelectCommand.Parameters.AddWithValue("@id", id);
                    adapter.Fill(dt);
                    // Rows[0] throws when no template has this id; the catch then shows the error and
                    // the browser keeps its previous content.
                    webBrowser1.DocumentText = dt.Rows[0]["sz_wiadomosc"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void NowaWiadomosc_Load(object sender, EventArgs e)
        {
            // Both body group boxes sit in nearly the same place, so hiding one leaves the other
            // showing; if typ is neither value, both stay visible.
            if (typ=="sms")
            {
                gbEmail.Visible=false;
                btEdytuj.Enabled = false;
            }
            if (typ == "email")
            {
                gbSMS.Visible = false;
                

            }
            // The bound grid generates its columns from these names, and kolorwanie and
            // dodajWiadomosc look cells up by them.
            kh.Columns.Add("Nazwa");
            kh.Columns.Add("Miasto");
            kh.Columns.Add("Ulica");
            kh.Columns.Add("E-mail");
            kh.Columns.Add("Telefon");
            dgvNaglowki.DataSource = kh;
        }

        private void lbKontrahentDodaj_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This local kh is the contractor dialog; this.kh below is the recipient table field.
            kontrahenci kh = new kontrahenci();
            kh.polacz = polacz;
            kh.ShowDialog();
            // Rows are copied only when the dialog reports wykonano; a cancelled dialog still
            // reaches kolorwanie.
            if (kh.wykonano)
            {
                foreach (DataGridViewRow row in kh.dgvKontrahenci.Rows)
                {
                    // A checked selection cell prints as "True". Repeated adds can append the same
                    // contractor twice.
                    if (row.Cells["Wybrane"].Value.ToString() == "True")
                    {
                        this.kh.Rows.Add(row.Cells["nazwa"].Value.ToString(), row.Cells["miasto"].Value.ToString(), row.Cells["ulica"].Value.ToString(), row.Cells["e-mail"].Value.ToString(), row.Cells["telefon"].Value.ToString());
                        dgvNaglowki.Refresh();       
                    }

                }

            }
            kolorwanie();
            
            
        }
        /// <summary>
        /// Highlights unreachable recipients: an e-mail of "Brak e-maila" or empty turns tomato,
        /// and a phone of "Brak lub zły tel." or empty turns green-yellow. Each check has its own
        /// try, so a null cell value makes ToString throw and skips only that check.
        /// </summary>
        private void kolorwanie()
        {
            foreach (DataGridViewRow row in  dgvNaglowki.Rows)
            {
                try
                {
                    if (row.Cells["e-mail"].Value.ToString()=="Brak e-maila" ||
                        row.Cells["E-mail"].Value.ToString() == "")
                    {
                        row.Cells["e-mail"].Style.BackColor= Color.Tomato;                        
                    }
                }
                catch
                {
                    
                }
                try
                {
                    if (row.Cells["telefon"].Value.ToString() == "Brak lub zły tel." ||
                            row.Cells["telefon"].Value.ToString() == "")
                    {
                        row.Cells["telefon"].Style.BackColor = Color.GreenYellow; 
                    }
                }
                catch
                {
                    
                }
            }
        }

        private void btDodajWiadomosci_Click(object sender, EventArgs e)
        {
            int licznik = 0;
            foreach (DataGridViewRow row in dgvNaglowki.Rows)
            {               
                dodajWiadomosc(row,"email");
                licznik++;
         
            }
            
        }
        /// <summary>
        /// The body comes from the browser page for email or from textBox5 for SMS; the subject
        /// comes from textBox1, trimmed.
        /// </summary>
        private void dodajWiadomosc(DataGridViewRow r,string rodzaj)
        {   
            SqlConnection conProg = new SqlConnection(polacz);

            DateTime dt = DateTime.Now;
            string data = dt.ToString("yyyyMMdd");
            string nazwa = r.Cells["Nazwa"].Value.ToString();
            string Miasto = r.Cells["miasto"].Value.ToString();
            string ulica = r.Cells["ulica"].Value.ToString();
            string email = r.Cells["e-mail"].Value.ToString();
            string tel = r.Cells["telefon"].Value.ToString();
            string cmd = "";
            string tresc = "";

            if (typ=="email")
            {
                 // The id is computed in the same batch as MAX(wia_id)+1, or 1 when the table is
                 // empty because MAX is then null. For example, with a highest id of 41 the new
                 // row gets 42. New rows start with status 'N', no send date and 0 attempts.
                 cmd = "declare @id numeric set @id = (select ISNULL( MAX(wia_id)+1,1) from [nex_email_wiadomosci]) "
                    + "  INSERT INTO [nex_email_wiadomosci] ([wia_id],wia_typ,[wia_status],[wia_dataUtworzenia],[wia_dataWyslania],[wia_IloscProb],[wia_nazwa],wia_miasto,wia_ulica,[wia_email],wia_tel,[wia_temat],[wia_wiadomosc],[wia_dokumenty],[wia_dozaplaty],[wia_inne1],[wia_inne2],[wia_inne3],[wia_inne4],wia_idWiadomosci) " +
                " VALUES (@id,@typ,'N',@data,null,0,@nazwa" +
                ",@miasto,@ulica,@email,@tel,@temat ,@wiadomosc"
                  + ",'','','','','','',@idWiadomosci) ";
                 tresc = webBrowser1.DocumentText;
            }
            if (typ == "sms")
            {
                 cmd = "declare @id numeric set @id = (select ISNULL( MAX(wia_id)+1,1) from [nex_email_wiadomosci]) "
                      + "  INSERT INTO [nex_email_wiadomosci] ([wia_id],wia_typ,[wia_status],[wia_dataUtworzenia],[wia_dataWyslania],[wia_IloscProb],[wia_nazwa],wia_miasto,wia_ulica,[wia_email],wia_tel,[wia_temat],[wia_wiadomosc],[wia_dokumenty],[wia_dozaplaty],[wia_inne1],[wia_inne2],[wia_inne3],[wia_inne4],wia_idWiadomosci) " +
                     " VALUES (@id,@typ,'N',@data,null,0,@nazwa" +
                     ",@miasto,@ulica,@email,@tel,@temat ,@wiadomosc"
                      + ",'','','','','','',@idWiadomosci) ";
                 tresc = this.textBox5.Text;
            }

            SqlCommand Zap = new SqlCommand(cmd, conProg);
            Zap.Parameters.AddWithValue("@typ", typ ?? "");
            Zap.Parameters.AddWithValue("@data", data);
            Zap.Parameters.AddWithValue("@nazwa", nazwa);
            Zap.Parameters.AddWithValue("@miasto", Miasto);
            Zap.Parameters.AddWithValue("@ulica", ulica);
            Zap.Parameters.AddWithValue("@email", email);
            Zap.Parameters.AddWithValue("@tel", tel);
            Zap.Parameters.AddWithValue("@temat", textBox1.Text.Trim());
            Zap.Parameters.AddWithValue("@wiadomosc", tresc ?? "");
            // Uses idWiadomosci from the application settings, or an empty string when that
            // setting is null.
            Zap.Parameters.AddWithValue("@idWiadomosci", program.Properties.Settings.Default.idWiadomosci ?? "");
            using (conProg)
            {
                conProg.Open();
                Zap.ExecuteNonQuery();
            }
            this.Close();          
        }

        /// <summary>
        /// Re-applies the highlighting after a sort so the colours match the rows as they now
        /// stand.
        /// </summary>
        private void dgvNaglowki_Sorted(object sender, EventArgs e)
        {
            kolorwanie();
        }

    }
}
