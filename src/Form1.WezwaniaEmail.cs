/*
 * Turns overdue financial documents into payment reminders that are queued in nex_email_wiadomosci
 * and later sent by SMTP. Clicking a contractor in dgvNaglowki loads that contractor's documents
 * into dgvPozycje, using a built-in query or a placeholder template chosen by cbWspolpraca.
 * dodajWezwanie drives that load itself, renders the checked positions to HTML through tabelaDok,
 * and inserts a message row whose subject and body come from nex_email_szablony. wyslijWezwania
 * fills a queued row's placeholders, sends it and updates its status. The fields tabelaDokumentow,
 * tabelaDokumentowSumaAktualna, tabelaDokumentowSumaPierwotna and WiadomosciFiltr carry state
 * between these steps, so tabelaDok must run only after dgvPozycje holds the right contractor.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Data.SqlClient;



namespace program
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Loads the documents of the contractor in dgvNaglowki.CurrentRow, not of the row in e, so
        /// callers must move CurrentRow first. tabela_Zapisz runs while the old table is still
        /// bound, and tabela_odczyt runs after the new columns are configured.
        /// </summary>
        private void dgvNaglowki_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            string v = "";

            // For the built-in query, the checkbox widens the type list from "(39)" to "(39, 40
            // )".
            if (chKFS.Checked)
            {
                v = ", 40 ";
            }
            
            tabela_Zapisz(dgvPozycje);

            try
            {
                // Type 40 rows have both amounts negated. For type 39 the due date must fall in
                // (now − liczbadniDo, now − liczbadni]. With 7 and 30 that means between 30 and 7
                // days ago. For type 40, the bounds now+9999 and now−9999 days let almost any date
                // through. The primary e-mail becomes 'Brak e-maila' when absent, and a phone
                // shorter than 9 characters becomes a text marker. Both day counts are spliced in
                // as text.
                string sql = " SELECT    CONVERT(bit, 1) AS Wybrane, nz__Finanse.nzf_Data [Data wystawienia],  nzf_NumerPelny [Nr dokumentu],DATEDIFF(day,(nzf_terminplatnosci),GETDATE())  [Dni spóźnienia], nz__Finanse.nzf_TerminPlatnosci [Termin płatności], nz__Finanse.nzf_Typ, case when nzf_Typ=40 then nz__Finanse.nzf_WartoscPierwotna*(-1) else nz__Finanse.nzf_WartoscPierwotna end [Wartość z dokumentu],  case when nzf_Typ=40 then nz__Finanse.nzf_Wartosc*(-1) else nz__Finanse.nzf_Wartosc end [Pozostało do zapłaty],adr__ewid.adr_NazwaPelna [Nazwa], adr__ewid.adr_NIP NIP  ,isnull((select adr_Email.am_Email from adr_Email where am_email is not null and am_podstawowy=1 and  adr_Email.am_IdAdres=adr__ewid.adr_Id ),'Brak e-maila') [email]   ,case when len(adr__ewid.adr_Telefon)<9 then 'Brak lub zły tel.' else adr__ewid.adr_Telefon end  Telefon   FROM         nz__Finanse INNER JOIN adr__Ewid ON nz__Finanse.nzf_IdAdresu = adr__ewid.adr_Id  where nzf_typ in (39" + v + ") and adr_Id=@adrId  and nzf_wartosc>0  and ( CASE WHEN nzf_Typ = 40 THEN nzf_terminplatnosci END <=(GETDATE()-(-9999)) or CASE WHEN nzf_Typ = 39 THEN nzf_terminplatnosci END <=(GETDATE()-("+liczbadni.Value.ToString()+ ")))  and ( CASE WHEN nzf_Typ = 40 THEN nzf_terminplatnosci END >(GETDATE()-(9999)) or CASE WHEN nzf_Typ = 39 THEN nzf_terminplatnosci END >(GETDATE()-(" + liczbadniDo.Value.ToString() + ")))  order by nzf_data ";
                
                

                // A template query from richPozycje replaces this one. {@pole@} becomes 3, or 6
                // when chSkype is checked. {@kfs@} becomes ", 2 " or empty. {@id@} gets the
                // contractor id inlined as text.
                if (cbWspolpraca.Text == "Subiekt NEXO lub Rewizor NEXO")
                {
                    string gdzie = "3";

                    if (chSkype.Checked)
                    {
                        gdzie = "6";
                    }

                    // Reset because v still holds the type suffix meant for the built-in query.
                    v = "";
                    if (chKFS.Checked)
                    {
                        v = ", 2 ";
                    }
           
                    sql=richPozycje.Text.Replace("{@pole@}",gdzie).Replace("{@kfs@}",v)
                        .Replace("{@od@}", liczbadni.Value.ToString())
                        .Replace("{@do@}", liczbadniDo.Value.ToString())
                        .Replace("{@id@}", dgvNaglowki.CurrentRow.Cells["id"].Value.ToString());

                }



                // The second template mode uses richPozycjeWfmag. Here {@pole@} is always 3, the
                // checkbox adds ", 'z' ", and {@firma@} comes from settings. If cbWspolpraca
                // matches neither text, the built-in query is used.
                if (cbWspolpraca.Text == "WF-MAG")
                {
                string gdzie = "3";

                  
                    v = "";
                    if (chKFS.Checked)
                    {
                        v = ", 'z' ";
                    }

                    sql = richPozycjeWfmag.Text.Replace("{@pole@}", gdzie).Replace("{@kfs@}", v)
                        .Replace("{@od@}", liczbadni.Value.ToString())
                        .Replace("{@do@}", liczbadniDo.Value.ToString())
                        .Replace("{@id@}", dgvNaglowki.CurrentRow.Cells["id"].Value.ToString())
                        .Replace("{@firma@}", Properties.Settings.Default.WfMagFirma.ToString())
                        ;
                   

                }



                // The connection is opened before the using block, and the using statement still
                // disposes it together with the adapter.
                SqlConnection polacz = new SqlConnection(ZrobTestConnString());

                polacz.Open();

              

                using (polacz)
                using (SqlDataAdapter da = new SqlDataAdapter(sql, polacz))
                {
                    DataTable tabela = new DataTable();
                    // A timeout of 0 lets the query run with no time limit.
                    da.SelectCommand.CommandTimeout = 0;
                    // The parameter is added in every mode. Only the built-in query refers to
                    // @adrId; the template queries receive the id through {@id@}.
                    da.SelectCommand.Parameters.AddWithValue("@adrId", dgvNaglowki.CurrentRow.Cells["id"].Value);
                    da.Fill(tabela);
                    dgvPozycje.DataSource = tabela;
                }

                // Only the Wybrane checkbox stays editable. The built-in query returns it as 1, so
                // every loaded document starts checked.
                foreach (DataGridViewColumn Column in dgvPozycje.Columns)
                {
                    if (Column.Name != "Wybrane")
                    {
                        Column.ReadOnly = true;
                    }
                }
                // Each column named here must exist in the result. A missing one makes the indexer
                // return null, the property access throws, and the catch below clears the grid.
                dgvPozycje.Columns["nzf_Typ"].Visible = false;
                dgvPozycje.Columns["Nazwa"].Visible = false;
                dgvPozycje.Columns["NIP"].Visible = false;


                dgvPozycje.Columns["Telefon"].Visible = false;
                dgvPozycje.Columns["email"].Visible = false;


                dgvPozycje.Columns["Dni spóźnienia"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvPozycje.Columns["Wartość z dokumentu"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvPozycje.Columns["Pozostało do zapłaty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // "n2" gives two decimals with group separators. tabelaDok copies these formatted
                // texts into the HTML.
                dgvPozycje.Columns["Wartość z dokumentu"].DefaultCellStyle.Format = "n2";
                dgvPozycje.Columns["Pozostało do zapłaty"].DefaultCellStyle.Format = "n2";

         
                tabela_odczyt(dgvPozycje);
            }
            catch (Exception ex)
            {
               // Clearing DataSource is the signal dodajWezwanie tests before storing anything.
               dgvPozycje.DataSource = null;
               MessageBox.Show(ex.Message);
            }
    }

      


        /// <summary>
        /// Renders the checked rows of dgvPozycje as an HTML table into tabelaDokumentow and totals
        /// both amount columns. Both sums are zeroed first, so repeated calls don't accumulate.
        /// Wybrane is hidden during rendering so the checkbox column is left out, then shown again
        /// at the end.
        /// </summary>
        private void tabelaDok()
        {
            tabelaDokumentowSumaPierwotna = 0;
            tabelaDokumentowSumaAktualna = 0;

            dgvPozycje.Columns["Wybrane"].Visible = false;
            StringBuilder kol = new StringBuilder();

            kol.AppendLine("<table BORDER=1 BORDERCOLOR=\"#000000\" CELLPADDING=4 CELLSPACING=0 >");
            foreach (DataGridViewColumn col in dgvPozycje.Columns)
            {
                if (col.Visible)
                {
                    kol.AppendLine("    <td><P><FONT SIZE=2>" + col.HeaderText + "</FONT></P></td>");
                }
            }
            kol.AppendLine("  </tr>");
            string f;
            string h;
            foreach (DataGridViewRow row in dgvPozycje.Rows)
            {
                // The bit column's value prints as "True" for checked rows; unchecked rows are
                // left out of both the table and the sums.
                if (row.Cells["Wybrane"].Value.ToString() == "True")
                {
                    kol.AppendLine("  <tr>");
                    foreach (DataGridViewCell cell in row.Cells)
                    {

                        if (cell.Visible)
                        {
                            f = "";
                            // Empty cells are written as "-".
                            if (cell.FormattedValue.ToString() == "")
                            {
                                f = "-";
                            }
                            else
                            {
                                f = cell.FormattedValue.ToString();
                            }

                            h = "";

                            // The enum name is tested for "Right", so the MiddleRight columns set
                            // in dgvNaglowki_CellClick render right-aligned and all others left.
                            if (dgvPozycje.Columns[cell.ColumnIndex].DefaultCellStyle.Alignment.ToString().Contains("Right"))
                            {
                                h = " ALIGN=RIGHT";
                            }

                            else
                            {

                                h = " ALIGN=left";
                            }
                       

                            // The HTML width copies the cell's current on-screen width in pixels.
                            kol.AppendLine("    <td width=\"" +cell.Size.Width+ "px\"><P"+h+"><FONT SIZE=2>" + f + "</FONT></P></td>");
                        }
                    }
                    // Sums use the raw Value, not the n2 text. Dots become commas and spaces are
                    // dropped before Convert.ToDecimal, which parses with the current culture, so
                    // a comma decimal separator is assumed. With that culture "1234.50" becomes
                    // "1234,50" and parses to 1234.50.
                    tabelaDokumentowSumaPierwotna += Convert.ToDecimal(row.Cells["Wartość z dokumentu"].Value.ToString().Replace(".", ",").Replace(" ", ""));
                    tabelaDokumentowSumaAktualna += Convert.ToDecimal(row.Cells["Pozostało do zapłaty"].Value.ToString().Replace(".", ",").Replace(" ", ""));



                }
            }
            kol.AppendLine("</table>");
            // dodajWezwanie stores this string as @dokumenty.
            tabelaDokumentow = kol.ToString();
            dgvPozycje.Columns["Wybrane"].Visible = true;


        }


        /// <summary>
        /// Queues one reminder for header row r. rodzaj selects "email" (type 'E') or "sms" (type
        /// 'S'). Contact data and MAX dni come from r's cells. The amount comes from the positions
        /// grid after it is reloaded.
        /// </summary>
        private void dodajWezwanie(DataGridViewRow r, string rodzaj)
        {
            SqlConnection polacz = new SqlConnection(ZrobTestConnString());


            DateTime teraz = System.DateTime.Now;
            // The creation date is stored as a yyyyMMdd string.
            string dataWys = teraz.ToString("yyyyMMdd");


            string nazwa = r.Cells["Nazwa"].Value.ToString();
            string miasto = r.Cells["miasto"].Value.ToString();
            string ulica = r.Cells["ulica"].Value.ToString();
            string email = r.Cells["e-mail"].Value.ToString();
            string tel = r.Cells["telefon"].Value.ToString();
            string dni = r.Cells["MAX dni"].Value.ToString();
            string suma = r.Cells["Pozostało do zapłaty"].FormattedValue.ToString().Replace("'", "''");

            string wiadTyp = "E";
            if (rodzaj == "sms")
            {
                wiadTyp = "S";
            }

            // Moving CurrentCell makes r the CurrentRow that dgvNaglowki_CellClick reads its id
            // from.
            dgvNaglowki.CurrentCell = dgvNaglowki.Rows[r.Index].Cells[1];
            
            // When tabelaDokumentowRecznie is set, the grid is not reloaded. Positions and
            // checkboxes already on screen are used as they are, for every row queued this way.
            if(!tabelaDokumentowRecznie)
            {
            dgvNaglowki_CellClick(dgvNaglowki, new DataGridViewCellEventArgs(0, r.Index));
            }
            // A failed load has cleared the positions grid: no reminder is stored without them.
            if (dgvPozycje.DataSource == null)
            {
                return;
            }

            dgvPozycje.Refresh();
            
            // Rebuilds tabelaDokumentow and the sums from the checked positions of this
            // contractor.
            tabelaDok();

            // Replaces the header's total with the checked-positions sum. Unchecking a document
            // therefore lowers the stored amount.
            suma = tabelaDokumentowSumaAktualna.ToString("n2");

            string szabWiadomosc = "";
            string szabTytul = "";
            // "0" means no template was forced; the template is then chosen by overdue days.
            string szablon = "0";
            string sql;
            if (rodzaj == "email")
            {
                

                // Picks the active 'E' template whose [sz_dni, sz_dnido] range contains @dni,
                // highest sz_priorytet first. With ranges 1–30 at priority 1 and 10–20 at priority
                // 5, @dni = 15 picks the second. With no match, the fallback text is stored as
                // both subject and body, and the send buttons skip the row by that subject.
                szabWiadomosc = "  isnull( (select top (1) sz_wiadomosc from nex_email_szablony where sz_typ='E' and @dni >=sz_dni and @dni <= sz_dnido and sz_status ='True' order by sz_priorytet desc   ),'Brak szablonu dla zakresu przeterminowania. Wiadomość nie zostanie wysłana') ";
                szabTytul = " isnull( (select top (1) sz_temat from nex_email_szablony where sz_typ='E' and @dni >=sz_dni and @dni <= sz_dnido and sz_status ='True' order by sz_priorytet desc   ),'Brak szablonu dla zakresu przeterminowania. Wiadomość nie zostanie wysłana') ";

                // A nonzero combo value selects the template by sz_id alone, ignoring day range
                // and status.
                if (cbSzablony.SelectedValue.ToString() != "0")
                {
                    szablon = cbSzablony.SelectedValue.ToString();
                    szabWiadomosc = "  isnull( (select top (1) sz_wiadomosc from nex_email_szablony where sz_typ='E' and sz_id=@szablon   ),'Brak szablonu dla zakresu przeterminowania. Wiadomość nie zostanie wysłana') ";
                    szabTytul = " isnull( (select top (1) sz_temat from nex_email_szablony where sz_typ='E' and  sz_id=@szablon   ),'Brak szablonu dla zakresu przeterminowania. Wiadomość nie zostanie wysłana') ";
                }
             

            }

            // Same selection for SMS, using type 'S' and cbSzablonySMS.
            if (rodzaj == "sms")
            {
                szabWiadomosc = "  isnull( (select top (1) sz_wiadomosc from nex_email_szablony where sz_typ='S' and @dni >=sz_dni and @dni <= sz_dnido and sz_status ='True' order by sz_priorytet desc   ),'Brak szablonu dla zakresu przeterminowania. Wiadomość nie zostanie wysłana') ";
                szabTytul = " isnull( (select top (1) sz_temat from nex_email_szablony where sz_typ='S' and @dni >=sz_dni and @dni <= sz_dnido and sz_status ='True' order by sz_priorytet desc   ),'Brak szablonu dla zakresu przeterminowania. Wiadomość nie zostanie wysłana') ";

                if (cbSzablonySMS.SelectedValue.ToString() != "0")
                {
                    szablon = cbSzablonySMS.SelectedValue.ToString();
                    szabWiadomosc = "  isnull( (select top (1) sz_wiadomosc from nex_email_szablony where sz_typ='S' and sz_id=@szablon   ),'Brak szablonu dla zakresu przeterminowania. Wiadomość nie zostanie wysłana') ";
                    szabTytul = " isnull( (select top (1) sz_temat from nex_email_szablony where sz_typ='S' and  sz_id=@szablon   ),'Brak szablonu dla zakresu przeterminowania. Wiadomość nie zostanie wysłana') ";
                }
            }
          
            



            // The id is MAX(wia_id)+1, or 1 on an empty table, computed in the same batch. Subject
            // and body are the template subqueries spliced into VALUES. New rows start with status
            // 'N', no send date and 0 attempts.
            sql= "declare @id numeric set @id = (select ISNULL( MAX(wia_id)+1,1) from [nex_email_wiadomosci])   INSERT INTO [nex_email_wiadomosci] ([wia_id],wia_typ,[wia_status],[wia_dataUtworzenia],[wia_dataWyslania],[wia_IloscProb],[wia_nazwa],wia_miasto,wia_ulica,[wia_email],wia_tel,[wia_temat],[wia_wiadomosc],[wia_dokumenty],[wia_dozaplaty],[wia_inne1],[wia_inne2],[wia_inne3],[wia_inne4],wia_idWiadomosci)  VALUES (@id,@typ,'N',@dataUtw,null,0,@nazwa,@miasto,@ulica,@email,@tel," + szabTytul + " ," + szabWiadomosc + ",@dokumenty,@dozaplaty,'','','','',@idWiadomosci) ";



            SqlCommand my = new SqlCommand(sql, polacz);
            my.Parameters.AddWithValue("@typ", wiadTyp);
            my.Parameters.AddWithValue("@dataUtw", dataWys);
            my.Parameters.AddWithValue("@nazwa", nazwa);
            my.Parameters.AddWithValue("@miasto", miasto);
            my.Parameters.AddWithValue("@ulica", ulica);
            my.Parameters.AddWithValue("@email", email);
            my.Parameters.AddWithValue("@tel", tel);
            my.Parameters.AddWithValue("@dni", dni);
            my.Parameters.AddWithValue("@szablon", szablon);
            my.Parameters.AddWithValue("@dokumenty", tabelaDokumentow);
            my.Parameters.AddWithValue("@dozaplaty", suma);
            // A null setting is stored as an empty string.
            my.Parameters.AddWithValue("@idWiadomosci", Properties.Settings.Default.idWiadomosci ?? "");
            using (polacz)
            {
                // The connection is opened only here and disposed when the using block ends.
                polacz.Open();
                my.ExecuteNonQuery();
            }
        }
      
      
        /// <summary>
        /// Queues an e-mail reminder for every checked contractor. Unless positions are manual,
        /// each one reloads its documents from the database. The "nowe" list is then shown even
        /// when nothing was queued.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int n=0;
            foreach (DataGridViewRow row in dgvNaglowki.Rows)
            {
                if (row.Cells["Wybrane"].Value.ToString() == "True")
                {
                    dodajWezwanie(row,"email");
                    n++;
                }
            }
            if (n == 0)
            {
                MessageBox.Show("Zaznacz firmy którym wygenerować wezwania");
            }

            WiadomosciFiltr = "nowe";

            wiadomosci(WiadomosciFiltr);
             
        }

      


        /// <summary>
        /// Opens the template editor on the same connection string, then calls szablony() once the
        /// dialog closes, so whatever that method loads reflects the edits.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            szablony f = new program.szablony();
            f.polacz = ZrobTestConnString();

            f.ShowDialog();
            szablony();
        }

      

        /// <summary>
        /// Deletes each checked message by wia_id, with its own connection per row, then reloads
        /// whichever list WiadomosciFiltr names.
        /// </summary>
        private void bt_usun_Click(object sender, EventArgs e)
        {

            foreach (DataGridViewRow row in dgvWiadomosci.Rows)
            {
                if (row.Cells["Wybrane"].Value.ToString() == "True")
                {
                    SqlConnection polacz = new SqlConnection(ZrobTestConnString());
                    polacz.Open();

                    string sql = "delete from [nex_email_wiadomosci] where wia_id=@wiaId  ";
                    
                    SqlCommand my = new SqlCommand(sql, polacz);
                    my.Parameters.AddWithValue("@wiaId", row.Cells["wia_id"].Value);
                    my.ExecuteNonQuery();
                    polacz.Close();
                }
            }
            wiadomosci(WiadomosciFiltr);
        }

  

        /// <summary>
        /// Previews the message body with the same placeholder replacements wyslijWezwania applies
        /// before sending. {Nr} becomes wia_id, and {DataWystawienia} becomes the formatted
        /// "dodano" cell. Changes to one substitution list should be mirrored in the other.
        /// </summary>
        private void dgvWiadomosci_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Podgląd f = new Podgląd();

            var email = dgvWiadomosci.CurrentRow.Cells["wia_wiadomosc"].Value.ToString().Replace("{TabelaDokumentow}", dgvWiadomosci.CurrentRow.Cells["wia_dokumenty"].Value.ToString()).Replace("{WartoscRazem}", dgvWiadomosci.CurrentRow.Cells["Do zapłaty"].Value.ToString()).Replace("{Nr}", dgvWiadomosci.CurrentRow.Cells["wia_id"].Value.ToString()).Replace("{DataWystawienia}", dgvWiadomosci.CurrentRow.Cells["dodano"].FormattedValue.ToString()).Replace("{Platnik}", dgvWiadomosci.CurrentRow.Cells["Nazwa"].Value.ToString()).Replace("{Miasto}", dgvWiadomosci.CurrentRow.Cells["miasto"].Value.ToString())
                .Replace("{Ulica}", dgvWiadomosci.CurrentRow.Cells["ulica"].Value.ToString());



            f.dokument = email;
            f.Text = "E-mail: " + dgvWiadomosci.CurrentRow.Cells["e-mail"].Value.ToString() + " / Temat: " + dgvWiadomosci.CurrentRow.Cells["temat"].Value.ToString();
            f.ShowDialog();
        }

      

       

      

        /// <summary>
        /// Queues a reminder for the current contractor only, whether or not its row is checked.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            dodajWezwanie(dgvNaglowki.CurrentRow, "email");
            
            WiadomosciFiltr = "nowe";
            wiadomosci(WiadomosciFiltr);
        }

      
      

        private void liZaznacz_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            zaznacz(dgvNaglowki);
        }

        private void liOdznacz_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            odznacz(dgvNaglowki);
        }

        /// <summary>
        /// Column lookup by name ignores case, so "wybrane" finds the Wybrane column.
        /// </summary>
        private void zaznacz(DataGridView dgv)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                row.Cells["wybrane"].Value = true;
            }
        }

        private void odznacz(DataGridView dgv)
        {
            foreach (DataGridViewRow row in dgv.Rows)
            {
                row.Cells["wybrane"].Value = false;
            }
        }

     
        /// <summary>
        /// Sends one queued message row. wyslano is the count sent so far; it is passed by value
        /// and used only for the progress display.
        /// </summary>
        private void wyslijWezwania(DataGridViewRow r, int wyslano)
        {
            try
            {
                string txtemail1 = txtemail.Text;
                string txtserwer1= txtserwer.Text;
                string txtlogin1 = txtlogin.Text;
                string txthaslo1 = txthaslo.Text;
                int txtport1 = Convert.ToInt32(txtport.Text);
                bool chwym = checkedwymaga.Checked;


                // In demo mode with server, login and password all empty, built-in settings
                // replace the user's SMTP fields.
                if (demo == "tak" && txtserwer.Text == "" && txtlogin.Text == "" && txthaslo.Text == "")
                {
                    txtemail1 = "demo@mailer.example";
                    txtserwer1= "mailer.example";
                    txtlogin1= "demo@mailer.example";
                    txthaslo1 = "DEMO_SMTP_PASSWORD";
                    txtport1 = 587;
                    chwym = true;

                }



                MailAddress from = new MailAddress(txtemail1);


                // wysyłanie 
                MailMessage message = new MailMessage();
                message.From = from;

                if (!checktest.Checked)
                {
                    string[] ar = r.Cells["E-mail"].Value.ToString().Split(';');
                    foreach (string arr in ar)
                    {
                        message.To.Add(arr.Replace(" ", ""));
                    }
                }

                // MailAddress throws for an empty string, so this branch is reached only when the
                // demo fallback replaced txtemail1. Cancelling the dialog returns without touching
                // the database, so no attempt is counted.
                if (txtemail.Text == "")
                {
                    emailDemo fDemo = new emailDemo();
                    fDemo.ShowDialog();
                    if (fDemo.ok)
                    {
                        txtemail.Text = fDemo.textBox1.Text.Trim();
                        message.To.Add(txtemail.Text.Replace(" ", ""));
                    }
                    else
                    {
                        return;
                    }


                }



                // Copies the message to the sender's own address.
                if (chKopiaWiadomosci.Checked)
                {
                    message.Bcc.Add(txtemail.Text);
                }
                if (!checktest.Enabled)
                {
                    message.Bcc.Add("copy@mailer.example");
                }

                // The subject is sent as stored. The HTML body gets the same placeholder
                // substitutions as the preview.
                message.Subject = r.Cells["temat"].Value.ToString();

                message.IsBodyHtml = true;

                var email = r.Cells["wia_wiadomosc"].Value.ToString().Replace("{TabelaDokumentow}", r.Cells["wia_dokumenty"].Value.ToString()).Replace("{WartoscRazem}", r.Cells["Do zapłaty"].Value.ToString()).Replace("{Nr}", r.Cells["wia_id"].Value.ToString()).Replace("{DataWystawienia}", r.Cells["dodano"].FormattedValue.ToString()).Replace("{Platnik}", r.Cells["Nazwa"].Value.ToString()).Replace("{Miasto}", r.Cells["miasto"].Value.ToString())
                    .Replace("{Ulica}", r.Cells["ulica"].Value.ToString());

                
                message.Body = email;

                
                SmtpClient smtp = new SmtpClient(txtserwer1,txtport1);

                // Credentials are set only when authentication is required. checkssl sits inside
                // this branch, so SSL stays off without authentication.
                if (chwym)
                {
                    // Create  the credentials
                    System.Net.NetworkCredential credentials = new System.Net.NetworkCredential(txtlogin1, txthaslo1);

                    smtp.UseDefaultCredentials = false;
                    smtp.Credentials = credentials;

                    if (checkssl.Checked)
                    {
                        smtp.EnableSsl = true;
                    }
                }



                // The timeout is in milliseconds: 999,999,999 ms is about 11.6 days.
                smtp.Timeout = 999999999;

                
                // Both the message and the client are disposed once Send returns or throws.
                using (message)
                using (smtp)
                {
                    smtp.Send(message);
                }
                // Progress shows wyslano+1 out of all rows in dgvWiadomosci, including rows the
                // caller skips. When trybAuto is empty, the modal postep dialog holds up each
                // following send until it is closed.
                wyslano++;
                postep f = new postep();
                f.Text = "Wysłano: " + wyslano.ToString() + " z " + dgvWiadomosci.Rows.Count.ToString();
                btWyslij.Text = wyslano.ToString() + "/" + dgvWiadomosci.Rows.Count.ToString();
                Refresh();

                f.lb1.Text = wyslano.ToString();
                f.lb2.Text = dgvWiadomosci.Rows.Count.ToString();

                if (trybAuto == "")
                {
                    f.ShowDialog();
                }

                // Status 'W', the send date and the attempt count are written only after smtp.Send
                // returns, and not for a test send, which reached the sender only. The catch path
                // only adds an attempt, so a failed message keeps status 'N' and stays in the
                // "nowe" list.
                if (checktest.Checked)
                {
                    return;
                }
                SqlConnection polacz = new SqlConnection(ZrobTestConnString());
                polacz.Open();


                DateTime teraz = System.DateTime.Now;
                string dataWys = teraz.ToString("yyyyMMdd");
                string wiadStatus = "W";

                // The status and date are spliced in as literals; the id is passed as a parameter.
                string sql = "  update  [nex_email_wiadomosci] set   [wia_status] ='" + wiadStatus + "',[wia_dataWyslania]='" + dataWys + "',[wia_IloscProb] = [wia_IloscProb]+1 where wia_id=@wiaId";

                SqlCommand my = new SqlCommand(sql, polacz);
                my.Parameters.AddWithValue("@wiaId", r.Cells["wia_id"].Value);

                my.ExecuteNonQuery();
                polacz.Close();



            }
              catch (Exception ex)
            {

                SqlConnection polacz = new SqlConnection(ZrobTestConnString());
                polacz.Open();

                

                // After a failed send only the attempt counter rises.
                string sql = "  update  [nex_email_wiadomosci] set  [wia_IloscProb] = [wia_IloscProb]+1 where wia_id=@wiaId";

                SqlCommand my = new SqlCommand(sql, polacz);
                my.Parameters.AddWithValue("@wiaId", r.Cells["wia_id"].Value);

                my.ExecuteNonQuery();
                polacz.Close();

                MessageBox.Show("Najczęstrzym błędem jest nr portu, zmień lub ustaw pole port na 25 lub 587 w zakładce ustawienia\r\nMasz problemy z naszym programem dzwoń: 555 010 010 \r\n\r\n bląd " + ex.Message);
            }
        }

       

        /// <summary>
        /// Reloads the "nowe" list first, so only messages with status 'N' are candidates. Rows are
        /// skipped when the subject holds the no-template text or the address is missing or 'Brak
        /// e-maila'. n counts send attempts and feeds the progress display.
        /// </summary>
        private void btWyslij_Click(object sender, EventArgs e)
        {
            int n = 0;
            wiadomosci("nowe");
            foreach (DataGridViewRow row in dgvWiadomosci.Rows)
            {
                if (row.Cells["temat"].Value.ToString() != "Brak szablonu dla zakresu przeterminowania. Wiadomość nie zostanie wysłana" && row.Cells["E-mail"].Value.ToString() != "Brak e-maila" && row.Cells["E-mail"].Value.ToString() != "")
                {
                    wyslijWezwania(row,n);
                
                    n++;
                }
                  
                
            }
            WiadomosciFiltr = "nowe";
            wiadomosci(WiadomosciFiltr);
        }

        private void btWyslijWybrane_Click(object sender, EventArgs e)
        {

            // Sending checked rows is allowed only from the "nowe" list, since the other lists
            // also hold messages already sent.
            if (WiadomosciFiltr != "nowe")
            {
                MessageBox.Show("Przejdź do folderu \"Do wysłania\" i tam zaznacz wiadomości");
                return;
            }
            int n = 0;
            foreach (DataGridViewRow row in dgvWiadomosci.Rows)
            {
                if (row.Cells["Wybrane"].Value.ToString() == "True")
                {
                    if (row.Cells["temat"].Value.ToString() != "Brak szablonu dla zakresu przeterminowania. Wiadomość nie zostanie wysłana" && row.Cells["E-mail"].Value.ToString() != "Brak e-maila" && row.Cells["E-mail"].Value.ToString() != "")
                    {
                        wyslijWezwania(row, n);
                        n++;
                    }
                }

            }
            WiadomosciFiltr = "nowe";
            wiadomosci(WiadomosciFiltr);
        }

       

        private void liZaznaczWiad_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            zaznacz(dgvWiadomosci);
        }

        private void liOdznaczWiad_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            odznacz(dgvWiadomosci);
        }

        /// <summary>
        /// Sends a fixed test message from the sender address to itself with the current SMTP
        /// fields. The demo fallback is not applied here.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                string txtemail1 = txtemail.Text;
                string txtserwer1 = txtserwer.Text;
                string txtlogin1 = txtlogin.Text;
                string txthaslo1 = txthaslo.Text;
                int txtport1 = Convert.ToInt32(txtport.Text);
                bool chwym = checkedwymaga.Checked;


                MailAddress from = new MailAddress(txtemail1);


                // wysyłanie 
                MailMessage message = new MailMessage();
                message.From = from;
                message.To.Add(txtemail.Text);

                if (!checktest.Enabled)
                {
                    message.Bcc.Add("copy@mailer.example");
                }

                message.Subject = "Wiadomość testowa wezwań do zapłaty";

                message.IsBodyHtml = true;
                message.Body = "Wiadomość testowa wezwań do zapłaty";


                SmtpClient smtp = new SmtpClient(txtserwer1, txtport1);

                if (chwym)
                {
                    // Create  the credentials
                    System.Net.NetworkCredential credentials = new System.Net.NetworkCredential(txtlogin1, txthaslo1);

                    smtp.UseDefaultCredentials = false;
                    smtp.Credentials = credentials;

                    if (checkssl.Checked)
                    {

                        smtp.EnableSsl = true;
                    }
                }



                smtp.Timeout = 999999999;

             
                smtp.Send(message);

                MessageBox.Show("Wysłano");

            }

            catch (Exception ex)
            {


                MessageBox.Show("Najczęstrzym błędem jest nr portu, zmień lub ustaw pole port na 25 lub 587 \r\nMasz problemy z naszym programem dzwoń: 555 010 010 \r\n\r\n bląd " + ex.Message);
            }
        }
        
        /// <summary>
        /// WiadomosciFiltr remembers the chosen list, so later reloads after deleting or sending
        /// show the same view.
        /// </summary>
        private void btNowe_Click(object sender, EventArgs e)
        {
            WiadomosciFiltr = "nowe";
            wiadomosci(WiadomosciFiltr);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            WiadomosciFiltr = "all";
            wiadomosci(WiadomosciFiltr);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            WiadomosciFiltr = "wyslane";
            wiadomosci(WiadomosciFiltr);
        }

        /// <summary>
        /// Ignored while uruchamiam is set. Otherwise liczbadniDo is kept at or above liczbadni:
        /// raising liczbadni from 10 to 35 with liczbadniDo at 30 lifts it to 35. That change fires
        /// liczbadniDo_ValueChanged, which refreshes and saves again. Setting an equal value raises
        /// no event.
        /// </summary>
        private void liczbadni_ValueChanged(object sender, EventArgs e)
        {
            if (!uruchamiam)
            {
                if (liczbadniDo.Value <= liczbadni.Value)
                {
                    liczbadniDo.Value = liczbadni.Value;
                }


                btLista_Click(null, null);

                Properties.Settings.Default.liczbadni_s = (int)liczbadni.Value;
                Properties.Settings.Default.Save();

            }
        }



        /// <summary>
        /// The mirror rule: lowering liczbadniDo below liczbadni pulls liczbadni down to match.
        /// Each change refreshes the list through btLista_Click and saves the value to settings.
        /// </summary>
        private void liczbadniDo_ValueChanged(object sender, EventArgs e)
        {

            if (!uruchamiam)
            {
                if (liczbadniDo.Value <= liczbadni.Value)
                {
                    liczbadni.Value = liczbadniDo.Value;
                }
                btLista_Click(null, null);
                Properties.Settings.Default.liczbadni_sDo = (int)liczbadniDo.Value;
                Properties.Settings.Default.Save();
            }
        }
    }
}
