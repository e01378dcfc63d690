/*
 * Loads and saves the settings behind this form and fills its combo boxes and grids from SQL
 * Server. ZrobTestConnString builds every connection string from the server text boxes, and
 * szablony, wiadomosci, wiadomosciSMS and btLista_Click use it to bind query results. Column
 * widths survive reloads through a save-then-restore pair: tabela_Zapisz writes the current widths
 * to a semicolon list in application settings before a grid is rebound, and tabela_odczyt applies
 * that list after the new columns are set up. Several save handlers persist Properties.Settings
 * and then exit the application, so the new values take effect on the next start.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Net.Mail;

namespace program
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Binds both template combo boxes. Each query puts a row with id 0 and the name ' Automat'
        /// ahead of the active templates (sz_status 'true') of one type: 'E' for cbSzablony and 'S'
        /// for cbSzablonySMS. The leading space sorts that row first under the usual collations.
        /// ValueMember is id, so a selected value of 0 means the ' Automat' row.
        /// </summary>
        private void szablony()
        {
            SqlConnection conn;
            SqlDataAdapter da;
            DataTable dt;
            conn = new SqlConnection(ZrobTestConnString());
            string zap = "select 0 id, ' Automat' nazwa union select sz_id,sz_nazwa from nex_email_szablony where sz_status='true' and sz_typ='E' order by nazwa";
            da = new SqlDataAdapter(zap, conn);
            dt = new DataTable();
            // SqlDataAdapter.Fill opens the closed connection itself and closes it again, so the
            // query has already run before conn.Open on the next line.
            da.Fill(dt);
            conn.Open();
            cbSzablony.DataSource = dt;
            cbSzablony.ValueMember = "id";
            cbSzablony.DisplayMember = "nazwa";
            conn.Close();

            string zap1 = "select 0 id, ' Automat' nazwa union select sz_id,sz_nazwa from nex_email_szablony where sz_status='true' and sz_typ='S' order by nazwa";
            // The same connection object is reused with a second adapter, and each query gets a
            // new DataTable, so the two combo boxes never share a data source.
            da = new SqlDataAdapter(zap1, conn);
            dt = new DataTable();
            da.Fill(dt);
            conn.Open();
            cbSzablonySMS.DataSource = dt;
            cbSzablonySMS.ValueMember = "id";
            cbSzablonySMS.DisplayMember = "nazwa";
            conn.Close();
        }
        /// <summary>
        /// Persists the current column widths of one of four named grids, each to its own setting
        /// chosen by dgv.Name. A grid with any other name, or with no columns yet, saves nothing.
        /// Callers run this just before rebinding a grid, so widths the user dragged are kept.
        /// </summary>
        private void tabela_Zapisz(DataGridView dgv)
        {
            
            if (dgv.Columns.Count > 0)
            {
                if (dgv.Name == "dgvNaglowki")
                {
                try
                {
                    int i = 0; 
                    program.Properties.Settings.Default.TabelaNaglowki = "";
                    foreach (DataGridViewColumn col in dgv.Columns)
                    {
                        // Each width is followed by a semicolon, in column index order including
                        // hidden columns. Three columns of 25, 100 and 80 pixels are stored as
                        // "25;100;80;".
                        program.Properties.Settings.Default.TabelaNaglowki += dgv.Columns[i].Width.ToString() + ";";
                        i++;
                    }
                    program.Properties.Settings.Default.TabelaNaglowki.TrimEnd(new char[] { ';' });
                    // Save writes the user settings at once. Any exception in this block is
                    // swallowed.
                    program.Properties.Settings.Default.Save();
                }
                catch { }
                }
                // The three blocks below repeat the same steps for the other grids, each with its
                // own setting.
                if (dgv.Name == "dgvPozycje")
                {
                    try
                    {
                        int i = 0;
                        program.Properties.Settings.Default.TabelaDokumenty = "";
                        foreach (DataGridViewColumn col in dgv.Columns)
                        {
                            program.Properties.Settings.Default.TabelaDokumenty += dgv.Columns[i].Width.ToString() + ";";
                            i++;
                        }
                        program.Properties.Settings.Default.TabelaDokumenty.TrimEnd(new char[] { ';' });
                        program.Properties.Settings.Default.Save();
                    }
                    catch { }
                }
                if (dgv.Name == "dgvWiadomosci")
                {
                    try
                    {
                        int i = 0;
                        program.Properties.Settings.Default.TabelaWiadomosci = "";
                        foreach (DataGridViewColumn col in dgv.Columns)
                        {
                            program.Properties.Settings.Default.TabelaWiadomosci += dgv.Columns[i].Width.ToString() + ";";
                            i++;
                        }
                        program.Properties.Settings.Default.TabelaWiadomosci.TrimEnd(new char[] { ';' });
                        program.Properties.Settings.Default.Save();
                    }
                    catch { }
                }
                if (dgv.Name == "dgvWiadomosciSMS")
                {
                    try
                    {
                        int i = 0;
                        program.Properties.Settings.Default.TabelaWiadomosciSMS = "";
                        foreach (DataGridViewColumn col in dgv.Columns)
                        {
                            program.Properties.Settings.Default.TabelaWiadomosciSMS += dgv.Columns[i].Width.ToString() + ";";
                            i++;
                        }
                        program.Properties.Settings.Default.TabelaWiadomosciSMS.TrimEnd(new char[] { ';' });
                        program.Properties.Settings.Default.Save();
                    }
                    catch { }
                }

            }
            
        }
        /// <summary>
        /// Applies stored widths back to a grid, picking the list by dgv.Name the same way
        /// tabela_Zapisz stores it. Widths are matched by column index, so a stored list only fits
        /// a grid that has the same columns in the same order as when it was saved.
        /// </summary>
        private void tabela_odczyt(DataGridView dgv)
        {
           
            try {
                // The header list is the default, so a grid whose name is not tested below
                // receives the dgvNaglowki widths.
                string[] rozmiar = program.Properties.Settings.Default.TabelaNaglowki.Split(new char[] { ';' });
                if (dgv.Name == "dgvNaglowki")
                {
                    rozmiar = program.Properties.Settings.Default.TabelaNaglowki.Split(new char[] { ';' });
                }
                if (dgv.Name == "dgvPozycje")
                {
                    rozmiar = program.Properties.Settings.Default.TabelaDokumenty.Split(new char[] { ';' });
                }
                if (dgv.Name == "dgvWiadomosci")
                {
                    rozmiar = program.Properties.Settings.Default.TabelaWiadomosci.Split(new char[] { ';' });
                }
                if (dgv.Name == "dgvWiadomosciSMS")
                {
                    rozmiar = program.Properties.Settings.Default.TabelaWiadomosciSMS.Split(new char[] { ';' });
                }
                int i = 0; 
                foreach (DataGridViewColumn col in dgv.Columns)
                {   
                    // With "25;100;80;", Split gives "25", "100", "80" and a trailing empty
                    // string, and three columns take the first three entries. If the list is
                    // shorter than the column count, or an entry is empty, not a number or above
                    // 32767 for Convert.ToInt16, the exception ends the loop and is swallowed.
                    // Earlier columns then keep their restored widths and later ones keep what
                    // they had.
                    dgv.Columns[i].Width = Convert.ToInt16(rozmiar[i]);
                    i++;
                }
                dgv.Refresh();
                }
                catch { }
        }
        /// <summary>
        /// Tries to open a connection with the current text box values and reports either success
        /// or the server's error message. Only SqlException is caught.
        /// </summary>
        private void txtPolacz_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection();

            try
            {
                Conn.ConnectionString = ZrobTestConnString();
                Conn.Open();
                System.Windows.Forms.MessageBox.Show("Połączenie do serwera SQL zakończone sukcesem!", "Połączono");
                Conn.Close();
            }
            catch (SqlException ex)
            {
                MessageBox.Show("Błąd połączenia ..." + ex.Message, "Błąd w ustawieniach");
            }
        }
        /// <summary>
        /// Builds the connection string from the form's text boxes, not from the saved settings, so
        /// it reflects unsaved edits. checkBox1 selects Windows integrated security instead of
        /// txtUser and txtPassword. An empty txtbaza leaves InitialCatalog unset, so the login's
        /// default database is used. Every branch sets a 22-second connect timeout.
        /// </summary>
        private string ZrobTestConnString()
        {

            if (this.checkBox1.Checked)
            {

                if (this.txtbaza.Text != "")
                {
                    return new SqlConnectionStringBuilder { IntegratedSecurity = true, PersistSecurityInfo = false, DataSource = this.txtserver1.Text, InitialCatalog = this.txtbaza.Text, ConnectTimeout = 22 }.ConnectionString;

                }
                else
                {
                    return new SqlConnectionStringBuilder { IntegratedSecurity = true, PersistSecurityInfo = false, DataSource = this.txtserver1.Text, ConnectTimeout = 22 }.ConnectionString;
                }
            }
            else
            {
                if (this.txtbaza.Text != "")
                {
                    return new SqlConnectionStringBuilder { PersistSecurityInfo = true, UserID = this.txtUser.Text, Password = this.txtPassword.Text, DataSource = this.txtserver1.Text, InitialCatalog = this.txtbaza.Text, ConnectTimeout = 22 }.ConnectionString;
                }
                else
                {
                    return new SqlConnectionStringBuilder { PersistSecurityInfo = true, UserID = this.txtUser.Text, Password = this.txtPassword.Text, DataSource = this.txtserver1.Text, ConnectTimeout = 22 }.ConnectionString;

                }
            }

        }
        /// <summary>
        /// Copies every setting field from the form into Properties.Settings, saves, and exits the
        /// application so the next start reads the new values. The first message box appears before
        /// anything is saved.
        /// </summary>
        private void buttonZapisz_Click_1(object sender, EventArgs e)
        {
            program.Properties.Settings.Default.User = txtUser.Text;
            program.Properties.Settings.Default.Password = txtPassword.Text;
            program.Properties.Settings.Default.server1 = txtserver1.Text;
            program.Properties.Settings.Default.Autoryzacja = checkBox1.Checked;
            program.Properties.Settings.Default.baza = txtbaza.Text;
            MessageBox.Show("wybrano serwer: " + txtserver1.Text + " baza " + txtbaza.Text, "Ustawienia serwera");
 
            // Each setting below takes the control on its own line. Setting names and control
            // names do not follow a single pattern, so match them by this list when adding or
            // moving a field.
            program.Properties.Settings.Default.user2 = txtserwer.Text;
            program.Properties.Settings.Default.password2 = txtlogin.Text;
            program.Properties.Settings.Default.server2 = txtemail.Text;
            program.Properties.Settings.Default.autoryzacja2 = checkedwymaga.Checked;
            program.Properties.Settings.Default.baza2 = txthaslo.Text;
            program.Properties.Settings.Default.server3 = txtport.Text;
            program.Properties.Settings.Default.autoryzacja3 = checkssl.Checked;
            program.Properties.Settings.Default.kopiaWiadomosci = chKopiaWiadomosci.Checked;
            // The SMS login, password, phone and message id are trimmed before saving, unlike the
            // mail fields above.
            program.Properties.Settings.Default.loginSMS = textLoginSMS.Text.Trim();
            program.Properties.Settings.Default.hasloSMS = textHasloSMS.Text.Trim();
            program.Properties.Settings.Default.telSMS = textTelSMS.Text.Trim();
            program.Properties.Settings.Default.skype = chSkype.Checked;
            program.Properties.Settings.Default.wspolpraca = cbWspolpraca.Text;             
            program.Properties.Settings.Default.idWiadomosci = textIdWiadomosci.Text.Trim();
            try
            {
                // A null or non-numeric SelectedValue throws here, and the empty catch then keeps
                // the previously stored WfMagFirma.
                program.Properties.Settings.Default.WfMagFirma = Convert.ToInt32(cbFirmaWfmag.SelectedValue.ToString());
            }
            catch { }
            program.Properties.Settings.Default.Save();
            System.Windows.Forms.MessageBox.Show("Uruchom ponownie program");

            System.Windows.Forms.Application.Exit();

        }
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btWylicz_Click(object sender, EventArgs e)
        {
      }

      private void bt_czyscokno_Click(object sender, EventArgs e)
      {
        // Only clears the form's ilosc_s field; no control is updated here.
        ilosc_s = "";
      }
      private void btkoniec_Click(object sender, EventArgs e)
      {
        System.Windows.Forms.Application.Exit();
      }

      private void btstart_Click(object sender, EventArgs e)
      {
       
      }

      private void btstop_Click(object sender, EventArgs e)
      {
        // Disabling timer1 stops further Tick events; timer1_Tick itself is empty.
        timer1.Enabled = false;
      }

      private void timer1_Tick(object sender, EventArgs e)
      {

      }
        private void buttonzapisz2_Click(object sender, EventArgs e)
        {
            
        }

        private void bt_zapisztemat_Click(object sender, EventArgs e)
        {
            // NumericUpDown.Value is a decimal, and the cast to int drops any fraction, so 7.9
            // becomes 7. This setting is saved on its own, without the other fields.
            program.Properties.Settings.Default.liczbadni_s = (int)liczbadni.Value;
            program.Properties.Settings.Default.Save();
            MessageBox.Show("Zapisano");
        }

        /// <summary>
        /// Shows a notice about who receives mail whenever the box is toggled, but only while it is
        /// enabled, so changes made while it is disabled stay silent. When checked, the notice
        /// names the address in txtemail.
        /// </summary>
        private void checktest_CheckedChanged(object sender, EventArgs e)
        {
            if (checktest.Checked && checktest.Enabled)
            { 
                MessageBox.Show("Poczta zostanie wysłana tylko do nadawcy na email: " + this.txtemail.Text);
            }
            if (!checktest.Checked && checktest.Enabled)
            {
                MessageBox.Show(" Poczta zostanie wysłana tylko do wszystkich");            
            }
        }
        /// <summary>
        /// The text goes into licencja_s before it is validated, and Save runs only after it parses
        /// as a long. On failure, nipliczba is set to 1 and the box is cleared, while the rejected
        /// text stays in the in-memory licencja_s setting. long.Parse with its default style also
        /// accepts surrounding spaces and a leading sign, and rejects values beyond the long range.
        /// </summary>
        private void btZapiszLic_Click(object sender, EventArgs e)
        {
            program.Properties.Settings.Default.licencja_s = licencja.Text;
            try
            {
                 nipliczba = long.Parse(licencja.Text);
                program.Properties.Settings.Default.Save();

                MessageBox.Show("Uruchom ponownie program", "Licencja");

                System.Windows.Forms.Application.Exit();
            }
            catch
            {
                MessageBox.Show("Tylko Cyfry");
                nipliczba = 1;
                licencja.Text = "";
            }
        }

        /// <summary>
        /// Runs on every tab switch. If the server or database box differs from its saved setting,
        /// only those two settings are saved and the application exits; other edited fields are not
        /// saved on this path.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
       {
            if ((txtbaza.Text != program.Properties.Settings.Default.baza) || (txtserver1.Text != program.Properties.Settings.Default.server1))
            {
                program.Properties.Settings.Default.baza = txtbaza.Text;
                program.Properties.Settings.Default.server1 = txtserver1.Text;
                program.Properties.Settings.Default.Save();
                MessageBox.Show("Dane zostały zmienione, Uruchom program ponownie");
                System.Windows.Forms.Application.Exit();
            }
        }
        /// <summary>
        /// Reloads the SMS grid with rows of type 'S' or 'sms' from nex_email_wiadomosci, newest id
        /// first. A filtr of "nowe" keeps status 'N', "wyslane" keeps 'W', and any other value,
        /// including null, applies no status filter. tabela_Zapisz runs first, so the old columns'
        /// widths are saved before DataSource replaces them.
        /// </summary>
        private void wiadomosciSMS(string filtr)
        {
            btWyslijSMS.Text = "Wyślij wszystkie";
            string ws = "";
            if (chMojeSMS.Checked)
            {
                // The @idWiadomosci placeholder is in the SQL only when chMojeSMS is checked, and
                // the parameter is added under the same test below. The two must stay in step, or
                // the query fails on an undeclared variable.
                ws = " and wia_idWiadomosci=@idWiadomosci";
            }
            tabela_Zapisz(dgvWiadomosciSMS);
            try
            {
                // CONVERT(bit, 0) adds an unchecked Wybrane column, which the grid shows as a
                // check box for picking rows. The aliases here are the column names hidden and
                // formatted below. Renaming one makes Columns[...] return null, and the resulting
                // exception lands in the catch.
                string zapytanie = " SELECT CONVERT(bit, 0) AS Wybrane, [wia_id] ,[wia_status] Status ,[wia_dataUtworzenia] Dodano,[wia_dataWyslania] Wysłano,[wia_IloscProb] [Prób],[wia_nazwa] [Nazwa],wia_miasto miasto,wia_ulica ulica,wia_tel [Telefon] ,wia_temat [Temat],[wia_wiadomosc] ,[wia_dokumenty] ,[wia_doZaplaty] [Do zapłaty] ,[wia_inne1] ,[wia_inne2] ,[wia_inne3] ,[wia_inne4]  FROM nex_email_wiadomosci where wia_id>0 and (wia_typ='S' or wia_typ='sms')  ";
                if (filtr == "nowe")
                {
                    zapytanie = zapytanie + " and wia_status='N'";
                }
                if (filtr == "wyslane")
                {
                    zapytanie = zapytanie + " and wia_status='W'";
                }
                // Quotes in the search text are doubled and spaces become wildcards. "ab cd" turns
                // into LIKE '%ab%cd%', which matches both parts in that order anywhere in the
                // name, city, street and phone joined by spaces.
                zapytanie = zapytanie + " and [wia_nazwa]+' '+wia_miasto +' '+ wia_ulica +' '+ wia_tel like '%" + textSzukajSMS.Text.Trim().Replace("'", "''").Replace(" ", "%") + "%'";
                zapytanie = zapytanie + ws;
                zapytanie = zapytanie + " order by wia_id desc" ;
                using (SqlConnection cn = new SqlConnection(this.ZrobTestConnString()))
                {
                    cn.Open();
                    using (SqlDataAdapter sda = new SqlDataAdapter(zapytanie, cn) )
                    {
                        DataTable dt = new DataTable();
                        // A CommandTimeout of 0 lets the query run with no time limit.
                        sda.SelectCommand.CommandTimeout = 0;
                        if (chMojeSMS.Checked)
                        {
                            sda.SelectCommand.Parameters.AddWithValue("@idWiadomosci", program.Properties.Settings.Default.idWiadomosci ?? "");
                        }
                        sda.Fill(dt);
                        dgvWiadomosciSMS.DataSource = dt;
                        dgvWiadomosciSMS.Columns["wia_id"].Visible = false;
                        dgvWiadomosciSMS.Columns["wia_wiadomosc"].Visible = false;
                        dgvWiadomosciSMS.Columns["wia_dokumenty"].Visible = false;
                        dgvWiadomosciSMS.Columns["miasto"].Visible = false;
                        dgvWiadomosciSMS.Columns["ulica"].Visible = false;
                        dgvWiadomosciSMS.Columns["wia_inne1"].Visible = false;
                        dgvWiadomosciSMS.Columns["wia_inne2"].Visible = false;
                        dgvWiadomosciSMS.Columns["wia_inne3"].Visible = false;
                        dgvWiadomosciSMS.Columns["wia_inne4"].Visible = false;
                        dgvWiadomosciSMS.Columns["Do zapłaty"].Visible = false;
                        // "Do zapłaty" is hidden but still gets right alignment and the "n2"
                        // format (two decimals with group separators). These take effect if the
                        // column is shown; "Prób" below gets whole numbers with "n0".
                        dgvWiadomosciSMS.Columns["Do zapłaty"].DefaultCellStyle.Alignment =DataGridViewContentAlignment.MiddleRight;
                        dgvWiadomosciSMS.Columns["Do zapłaty"].DefaultCellStyle.Format ="n2";
                        dgvWiadomosciSMS.Columns["Prób"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgvWiadomosciSMS.Columns["Prób"].DefaultCellStyle.Format = "n0";
                        // Saved widths are applied after the visibility changes, so they override
                        // whatever widths binding produced.
                        tabela_odczyt(dgvWiadomosciSMS);
                        // Coloring depends on the form's WiadomosciFiltrSMS field, not on the
                        // filtr argument.
                        if (WiadomosciFiltrSMS == "nowe")
                        {
                        kolorowanieZlemeile(dgvWiadomosciSMS);
                        }
                        // The count shown is the grid's row count after binding.
                        lbIloscSMS.Text = dgvWiadomosciSMS.Rows.Count.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// E-mail counterpart of wiadomosciSMS, with the same steps and column setup on
        /// dgvWiadomosci for rows of type 'E' or 'email'. The e-mail address takes the phone's
        /// place in both the E-mail column and the search text. chMojeEmail, textSzukajEmail,
        /// WiadomosciFiltr and lbIloscEmail stand in for their SMS counterparts.
        /// </summary>
        private void wiadomosci(string filtr)
        {
            btWyslij.Text = "Wyślij wszystkie";
            string ws = "";
            if (chMojeEmail.Checked)
            {
                ws= " and wia_idWiadomosci=@idWiadomosci";
            }
            tabela_Zapisz(dgvWiadomosci);
            try
            {
                string zapytanie = " SELECT CONVERT(bit, 0) AS Wybrane, [wia_id] ,[wia_status] Status ,[wia_dataUtworzenia] Dodano,[wia_dataWyslania] Wysłano,[wia_IloscProb] [Prób],[wia_nazwa] [Nazwa],wia_miasto miasto,wia_ulica ulica,[wia_email][E-mail] ,wia_temat [Temat],[wia_wiadomosc] ,[wia_dokumenty] ,[wia_doZaplaty] [Do zapłaty] ,[wia_inne1] ,[wia_inne2] ,[wia_inne3] ,[wia_inne4]  FROM nex_email_wiadomosci where wia_id>0  and (wia_typ='E' or wia_typ='email') ";
                if (filtr == "nowe")
                {
                    zapytanie = zapytanie + " and wia_status='N'";
                }
                if (filtr == "wyslane")
                {
                    zapytanie = zapytanie + " and wia_status='W'";
                }
                zapytanie = zapytanie + " and [wia_nazwa]+' '+wia_miasto +' '+ wia_ulica +' '+ [wia_email] like '%" + textSzukajEmail.Text.Trim().Replace("'", "''").Replace(" ", "%") + "%'";
                 zapytanie = zapytanie + ws ;
                zapytanie = zapytanie + " order by wia_id desc" ;

                using (SqlConnection cn = new SqlConnection(this.ZrobTestConnString()))
                {
                    cn.Open();
                    using (SqlDataAdapter sda = new SqlDataAdapter(zapytanie, cn) )
                    {
                        DataTable dt = new DataTable();
                        sda.SelectCommand.CommandTimeout = 0;
                        if (chMojeEmail.Checked)
                        {
                            sda.SelectCommand.Parameters.AddWithValue("@idWiadomosci", program.Properties.Settings.Default.idWiadomosci ?? "");
                        }
                        sda.Fill(dt);
                        dgvWiadomosci.DataSource = dt;
                        dgvWiadomosci.Columns["wia_id"].Visible = false;
                        dgvWiadomosci.Columns["wia_wiadomosc"].Visible = false;
                        dgvWiadomosci.Columns["wia_dokumenty"].Visible = false;
                        dgvWiadomosci.Columns["miasto"].Visible = false;
                        dgvWiadomosci.Columns["ulica"].Visible = false;
                        dgvWiadomosci.Columns["wia_inne1"].Visible = false;
                        dgvWiadomosci.Columns["wia_inne2"].Visible = false;
                        dgvWiadomosci.Columns["wia_inne3"].Visible = false;
                        dgvWiadomosci.Columns["wia_inne4"].Visible = false;
                        dgvWiadomosci.Columns["Do zapłaty"].Visible = false;
                        dgvWiadomosci.Columns["Do zapłaty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgvWiadomosci.Columns["Do zapłaty"].DefaultCellStyle.Format = "n2";
                        dgvWiadomosci.Columns["Prób"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgvWiadomosci.Columns["Prób"].DefaultCellStyle.Format = "n0";
                        tabela_odczyt(dgvWiadomosci);
                        if (WiadomosciFiltr == "nowe")
                        { kolorowanieZlemeile(dgvWiadomosci); }
                        lbIloscEmail.Text = dgvWiadomosci.Rows.Count.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills dgvNaglowki with counterparties that have unpaid amounts, then selects its first
        /// row. The query built here is the default; for either of the two cbWspolpraca values
        /// tested below, a template replaces it. The results always bind through the same steps.
        /// </summary>
        private void btLista_Click(object sender, EventArgs e)
        {
            // The default contact column is the primary address (am_podstawowy = 1) from
            // adr_Email, or 'Brak e-maila' if there is none. With chSkype checked, it is kh_Skype
            // instead, with empty or null mapped to the same text.
            string pole = " , isnull((select adr_Email.am_Email from adr_Email where am_email is not null and am_podstawowy=1 and  adr_Email.am_IdAdres=adr__ewid.adr_Id ),'Brak e-maila') ";
            if (chSkype.Checked)
                pole = "  ,case when kh_Skype='' then'Brak e-maila'  else isnull(kh_Skype,'Brak e-maila') end ";
            string kfs = "";
            // chKFS adds type 40 to the document types; otherwise only type 39 is read.
            if (chKFS.Checked) 
                kfs = ", 40 ";
            tabela_Zapisz(dgvNaglowki);
            try
            {
                // Type 40 rows count negatively in both sums. A type 39 row is kept only if its
                // due date is at least liczbadni days and less than liczbadniDo days back: with 7
                // and 60, due dates between 60 and 7 days ago. Type 40 rows get bounds 9999 days
                // either side of today. Counterparties whose remarks contain "(wysyłka)" are
                // skipped, and HAVING keeps only groups whose remaining sum is above zero. MAX dni
                // is the number of days since the group's earliest due date.
                string zapytanie = " SELECT  adr__ewid.adr_Id id,  CONVERT(bit, 0) AS Wybrane,  kh_symbol Symbol, adr__ewid.adr_NazwaPelna Nazwa,adr__ewid.adr_NIP NIP,sum(case when nzf_Typ=40 then nz__Finanse.nzf_WartoscPierwotna*(-1) else nz__Finanse.nzf_WartoscPierwotna end)as [Wartość z dokumentu], sum(case when nzf_Typ=40 then nz__Finanse.nzf_Wartosc*(-1) else nz__Finanse.nzf_Wartosc end )as [Pozostało do zapłaty], DATEDIFF(day,MIN(nzf_terminplatnosci),GETDATE())  [MAX dni]    " + pole + "  [E-mail]  ,case when len(adr__ewid.adr_Telefon)<9 then 'Brak lub zły tel.' else adr__ewid.adr_Telefon end  Telefon ,adr__ewid.adr_Kod+' '+adr__ewid.adr_Miejscowosc Miasto, adr__ewid.adr_Ulica+' '+adr__ewid.adr_NrDomu+ case when adr_NrLokalu <>'' then '/'+adr__ewid.adr_NrLokalu else ''end ulica    FROM         nz__Finanse INNER JOIN adr__ewid ON nz__Finanse.nzf_IdAdresu = adr__ewid.adr_Id  inner join kh__kontrahent on kh_symbol=adr_symbol   where nzf_typ in (39" + kfs + ") and nzf_wartosc>0  and ( CASE WHEN nzf_Typ = 40 THEN nzf_terminplatnosci END <=(GETDATE()-(-9999)) or CASE WHEN nzf_Typ = 39 THEN nzf_terminplatnosci END <=(GETDATE()-("+liczbadni.Value.ToString()+ ")))  and ( CASE WHEN nzf_Typ = 40 THEN nzf_terminplatnosci END >(GETDATE()-(9999)) or CASE WHEN nzf_Typ = 39 THEN nzf_terminplatnosci END >(GETDATE()-(" + liczbadniDo.Value.ToString() + ")))  and kh_uwagi not like '%(wysyłka)%' and kh_symbol +' ' + adr__ewid.adr_NazwaPelna  +' ' + adr__ewid.adr_NIP like '%" + textSzukajNAL.Text.Trim().Replace("'", "''").Replace(" ", "%") + "%'    group by  adr__ewid.adr_Telefon, adr__ewid.adr_Id ,  kh_symbol, adr__ewid.adr_NazwaPelna, adr__ewid.adr_NIP,adr__ewid.adr_Kod+' '+adr__ewid.adr_Miejscowosc,adr__ewid.adr_Ulica+' '+adr__ewid.adr_NrDomu+ case when adr_NrLokalu <>'' then '/'+adr__ewid.adr_NrLokalu else ''end {email} having sum(case when nzf_Typ=40 then nz__Finanse.nzf_Wartosc*(-1) else nz__Finanse.nzf_Wartosc end )>0";

                // With chSkype checked, the contact column is a plain expression over kh_Skype, so
                // it must also appear in GROUP BY. The default subquery depends only on the
                // grouped adr_Id, so {email} is replaced with nothing.
                if (chSkype.Checked)
                {
                    zapytanie = zapytanie.Replace("{email}", "  ,case when kh_Skype='' then'Brak e-maila'  else isnull(kh_Skype,'Brak e-maila') end ");
                }
                else
                {
                    zapytanie = zapytanie.Replace("{email}", "");
                }
                if (cbWspolpraca.Text == "Subiekt NEXO lub Rewizor NEXO")
                {
                    string pole2 = "3";
                    if (chSkype.Checked)
                        pole2 = "6";
                    string kfs2 = "";
                    if (chKFS.Checked)
                        kfs2 = ", 2 ";
             // The template in richNaglowki fully replaces the query built above. It receives "3"
             // or "6" for {@pole@} depending on chSkype, ", 2 " for {@kfs@} when chKFS is checked,
             // both day limits, and the same escaped search text.
             zapytanie = richNaglowki.Text.Replace("{@pole@}", pole2).Replace("{@kfs@}", kfs2).Replace("{@od@}", liczbadni.Value.ToString()).Replace("{@do@}", liczbadniDo.Value.ToString()).Replace("{@szukaj@}", textSzukajNAL.Text.Trim().Replace("'", "''").Replace(" ", "%"));

                    }
                if (cbWspolpraca.Text == "WF-MAG")
                {
                    string kfs2 = "";
                    if (chKFS.Checked)
                        kfs2 = " ,'z'";
                    // The richNaglowkiWfmag template gets the SQL contact expression from pole
                    // itself, " ,'z'" for {@kfs@} when chKFS is checked, and the stored WfMagFirma
                    // number for {@firma@}.
                    zapytanie = richNaglowkiWfmag.Text.Replace("{@pole@}", pole).Replace("{@kfs@}", kfs2).Replace("{@od@}", liczbadni.Value.ToString()).Replace("{@do@}", liczbadniDo.Value.ToString()).Replace("{@szukaj@}", textSzukajNAL.Text.Trim().Replace("'", "''").Replace(" ", "%")).Replace("{@firma@}",program.Properties.Settings.Default.WfMagFirma.ToString());

                }
                using (SqlConnection cn = new SqlConnection(this.ZrobTestConnString()))
                {
                    cn.Open();
                    using (SqlDataAdapter sda = new SqlDataAdapter(zapytanie, cn))
                    {
                        DataTable dt = new DataTable();
                        sda.SelectCommand.CommandTimeout = 0;
                        sda.Fill(dt);
                        dgvNaglowki.DataSource = dt;
                        // Every column except Wybrane is read-only, so only the selection check
                        // box can be edited.
                        foreach (DataGridViewColumn dtcol in this.dgvNaglowki.Columns)
                        {
                            if (dtcol.Name != "Wybrane")
                                dtcol.ReadOnly = true;
                        }
                        dgvNaglowki.Refresh();
                    }
                }
                // These lookups assume the result has id, Miasto, ulica, Wybrane and the other
                // columns named below. A template missing any of them throws, and the catch shows
                // the message.
                dgvNaglowki.Columns["id"].Visible = false;
                dgvNaglowki.Columns["Miasto"].Visible = false;
                dgvNaglowki.Columns["ulica"].Visible = false;
                    
                // Wybrane is set to 25 pixels, but tabela_odczyt runs afterwards and replaces this
                // with the stored width when one exists.
                dgvNaglowki.Columns["Wybrane"].Width = 25;
                dgvNaglowki.Columns["Wartość z dokumentu"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvNaglowki.Columns["Pozostało do zapłaty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvNaglowki.Columns["Wartość z dokumentu"].DefaultCellStyle.Format = "n2";
                dgvNaglowki.Columns["Pozostało do zapłaty"].DefaultCellStyle.Format = "n2";
                dgvNaglowki.Columns["MAX dni"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                tabela_odczyt(dgvNaglowki);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // This runs even if loading failed, using whatever rows the grid holds at that point.
            if (this.dgvNaglowki.Rows.Count > 0)
            {
                // Cell 1 is used because column 0 is the id column hidden above, and a hidden cell
                // cannot become the current cell. The cell-click handler is then called as if row
                // 0 had been clicked, and dgvPozycje is refreshed.
                this.dgvNaglowki.CurrentCell = this.dgvNaglowki.Rows[0].Cells[1];
                dgvNaglowki_CellClick(this.dgvNaglowki, new DataGridViewCellEventArgs(0, 0));
                this.dgvPozycje.Refresh();
            }
            else 
            {
                // With no rows, dgvPozycje is unbound.
                this.dgvPozycje.DataSource = null;
            }

            // kolorowanieZlemeile runs on dgvNaglowki whether or not rows were found.
            kolorowanieZlemeile(dgvNaglowki);
            
        }
    }
}
