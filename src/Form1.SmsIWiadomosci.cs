/*
 * Sends payment-reminder SMS messages through `_client`, and handles the grids, filters,
 * selection, colouring and company list that go with them. A send button walks the rows of
 * `dgvWiadomosciSMS` and skips rows whose subject or phone holds a placeholder text. For each
 * remaining row it calls `wyslijWezwaniaSMS`, which fills in the template, checks the account
 * credits and message length, sends the SMS and updates that row in `nex_email_wiadomosci`.
 * `WiadomosciFiltrSMS` and `WiadomosciFiltr` hold the current folder filter, which is passed to
 * `wiadomosciSMS` and `wiadomosci` whenever a grid is reloaded. Every database write opens its own
 * connection from `ZrobTestConnString`.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Drawing;


namespace program
{
    public partial class Form1 : Form
    {

//========================================================SMS===================================================================


        private void wyslijWezwaniaSMS(DataGridViewRow r, int wyslano)
        {
            // Sends one reminder for one grid row and records the result on that row in the
            // database. A failure, either `IsSent` false or an exception, only adds one to
            // `wia_IloscProb`. A success also sets `wia_status` to `'W'` and `wia_dataWyslania` to
            // today's date. `wyslano` is the number sent before this row; it is a value parameter,
            // so incrementing it below only changes the progress text, and the caller keeps its
            // own count.
            string temat = r.Cells["temat"].Value.ToString();
            // A row missing any of these columns throws here, outside the try below, and ends the
            // whole send loop.
            string message = r.Cells["wia_wiadomosc"].Value.ToString().
                Replace("{WartoscRazem}", r.Cells["Do zapłaty"].Value.ToString()).
                Replace("{Nr}", r.Cells["wia_id"].Value.ToString()).
                Replace("{DataWystawienia}", r.Cells["dodano"].FormattedValue.ToString()).
                Replace("{Platnik}", r.Cells["Nazwa"].Value.ToString()).
                Replace("{Miasto}", r.Cells["miasto"].Value.ToString()).
                Replace("{Ulica}", r.Cells["ulica"].Value.ToString());

            // These credentials come from saved settings, not from the login text boxes used by
            // `btTestSMS_Click`. They are assigned again inside the try before `SendSms`.
            _client.RegistrationData = new RegistrationData
            {
                UserName = program.Properties.Settings.Default.loginSMS,  // potrzebujesz aktywnego konta na SmsApi.pl
                Password = program.Properties.Settings.Default.hasloSMS   // hasło do Twojego konta SmsApi.pl
            };
            // A result of -1 is treated as missing account settings. A result from 0 to 100 only
            // shows a low-balance warning, and sending continues. For example, with 50 credits the
            // warning appears and the SMS is still sent if the message needs at most 50 parts.
            int credits = _client.GetCredits();

            if (credits <= 100 && credits > -1)
            {
                MessageBox.Show("Uwaga niski stan SMS!!!\r\nPozostało : " + credits + " Pojedynczych SMS\r\nZapraszamy na www.shop.example menu Pakiety SMS\r\nlub tel.: 000 000 000", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (credits == -1)
            {
                MessageBox.Show("Błąd ustawień SMS brak konta\r\nZapraszamy na www.shop.example menu Pakiety SMS\r\nlub tel.: 000 000 000", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Strips dashes, spaces, parentheses and the other listed character from the number.
            // For example, `(12) 345-67 89` becomes `123456789`.
            string phone = r.Cells["telefon"].Value.ToString().Replace("-", "").Replace(" ", "").Replace("​", "").Replace("(", "").Replace(")", "");
            // In test mode every reminder goes to the single number in textTelSMS, and the
            // database row stays unsent.
            if (chTestSMS.Checked)
            {
                // The test number is trimmed first and then cleaned the same way as a row's
                // number.
                phone = textTelSMS.Text.Trim().Replace("-", "").Replace(" ", "").Replace("​", "").Replace("(", "").Replace(")", "");
            }

            var smsItem = new SMSItem
            {
                Message = message,   // treść wiadomości
                Phone = phone    // numery odbiorców
            };
            // RetrieveLength is called three times on the same text here and below; its value is
            // the number of SMS parts this message costs.
            if (_client.RetrieveLength(smsItem.Message) > 3)
            {
                // This warning is informational only. A 4-part message shows it and is still sent
                // if the credits cover 4 parts.
                MessageBox.Show("Uwaga długość wiadomości wygenerowałaby " + _client.RetrieveLength(smsItem.Message) + " SMS,\r\n\r\n max długość może generować 3 sms proszę skrócić długość wiadomości i/lub pozbawiśc go polskich znaków\r\npolskie znaki generują dłuższe wiadomości\r\nwięcej info w zakładce Aktualności/Pakiety SMS lub na www.shop.example zakładka Pakiety SMS\r\n\r\n");
            }

            // Sending needs credits at least equal to the part count. When credits fall short,
            // nothing is sent and the database row is left untouched.
            if (credits < _client.RetrieveLength(smsItem.Message))
            {
                MessageBox.Show("Stan konta za mały do wysłania SMS\r\nZapraszamy na www.shop.example menu Pakiety SMS\r\nlub tel.: 000 000 000", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                var collection = new List<SMSItem> { smsItem };
                try
                {
                    _client.RegistrationData = new RegistrationData
                    {
                        UserName = program.Properties.Settings.Default.loginSMS,  // potrzebujesz aktywnego konta na SmsApi.pl
                        Password = program.Properties.Settings.Default.hasloSMS   // hasło do Twojego konta SmsApi.pl
                    };
                    // `SendSms` returns the items it processed. If any returned item is not sent,
                    // the whole row counts as failed.
                    List<SMSItem> result = _client.SendSms(collection);
                    foreach (SMSItem si in result)
                    {
                        if (!si.IsSent)
                        {
                            // On the failure path only the attempt counter rises. `wia_status` and
                            // `wia_dataWyslania` are not changed.
                            SqlConnection dbc = new SqlConnection(ZrobTestConnString());
                            dbc.Open();

                            string sql = "  update  [nex_email_wiadomosci] set  [wia_IloscProb] = [wia_IloscProb]+1 where wia_id=@id";
                            SqlCommand command = new SqlCommand(sql, dbc);
                            command.Parameters.AddWithValue("@id", r.Cells["wia_id"].Value);
                            command.ExecuteNonQuery();
                            dbc.Close();


                            MessageBox.Show("Nie udało się wysłać wiadomości" , Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); // wiadomość zwrotna
                            // Returning here skips the progress display and the status update
                            // below.
                            return;
                        }
                    }

                    // This is reached only when every returned item has `IsSent` true.
                    wyslano++;
                    postep frmpostep = new postep();
                    // The total is every row in the grid, including rows the caller skipped. For
                    // example, arriving with 2 and 10 rows gives `Wysłano: 3 z 10` and a button
                    // caption of `3/10`.
                    frmpostep.Text = "Wysłano: " + wyslano + " z " + dgvWiadomosciSMS.Rows.Count;
                    btWyslijSMS.Text = wyslano + "/" + dgvWiadomosciSMS.Rows.Count;
                    // Repaints the form so the new button caption shows before the modal progress
                    // dialog takes over.
                    this.Refresh();
                    frmpostep.lb1.Text = wyslano.ToString();
                    frmpostep.lb2.Text = dgvWiadomosciSMS.Rows.Count.ToString();
                    // When `trybAuto` is empty, the progress dialog is modal, so each sent SMS
                    // waits for the user to close it before the next row. Otherwise no dialog is
                    // shown.
                    if (trybAuto == "")
                    {
                        frmpostep.ShowDialog();
                    }
                    if (chTestSMS.Checked)
                    {
                        // In test mode a successful send returns here, so the row keeps its status
                        // and send date.
                        return;
                    }

                    SqlConnection dbo2 = new SqlConnection(ZrobTestConnString());
                    dbo2.Open();
                    // The send date is local time stored as `yyyyMMdd` text.
                    DateTime localDate = DateTime.Now;
                    var dataWys = localDate.ToString("yyyyMMdd");
                    string newstatus = "W";
                    // The success update sets status, date and attempt count in one statement for
                    // the row's `wia_id`.
                    string sql2 = "  update  [nex_email_wiadomosci] set   [wia_status] =@status,[wia_dataWyslania]=@data,[wia_IloscProb] = [wia_IloscProb]+1 where wia_id=@id";
                    SqlCommand command2 = new SqlCommand(sql2, dbo2);
                    command2.Parameters.AddWithValue("@status", newstatus);
                    command2.Parameters.AddWithValue("@data", dataWys);
                    command2.Parameters.AddWithValue("@id", r.Cells["wia_id"].Value);
                    command2.ExecuteNonQuery();
                    dbo2.Close();
                }
                catch (Exception ex)
                {

                    // Exceptions from `SendSms` and from the database statements inside the try
                    // both end up here. Each adds one attempt on a fresh connection and then shows
                    // the exception text. If this update itself throws, the exception leaves the
                    // method.
                    SqlConnection dbo2 = new SqlConnection(ZrobTestConnString());
                    dbo2.Open();
                    string sql2 = "  update  [nex_email_wiadomosci] set  [wia_IloscProb] = [wia_IloscProb]+1 where wia_id=@id";
                    SqlCommand command2 = new SqlCommand(sql2, dbo2);
                    command2.Parameters.AddWithValue("@id", r.Cells["wia_id"].Value);
                    command2.ExecuteNonQuery();
                    dbo2.Close();


                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
        }
        private void btWyslijSMS_Click(object sender, EventArgs e)
        {
            // Reloads the grid with the `"nowe"` filter first, so only the rows loaded for that
            // folder are sent.
            int wyslano = 0;
            wiadomosciSMS("nowe");
            foreach (DataGridViewRow r in dgvWiadomosciSMS.Rows)
            {

                // A row is skipped when `temat` holds the no-template text, or `telefon` holds the
                // bad-phone text or is empty. These comparisons are exact string matches.
                if (r.Cells["temat"].Value.ToString() != "Brak szablonu dla zakresu przeterminowania. Wiadomość nie zostanie wysłana" && r.Cells["telefon"].Value.ToString() != "Brak lub zły tel." && r.Cells["telefon"].Value.ToString() != "")
                {

                    wyslijWezwaniaSMS(r, wyslano);
                    // Counts every row passed to the sender, including failed ones, because
                    // `wyslijWezwaniaSMS` returns nothing.
                    wyslano++;

                }
            }
            // Reloads the `"nowe"` view so rows whose status changed drop out of it.
            WiadomosciFiltrSMS = "nowe";
            wiadomosciSMS(WiadomosciFiltrSMS);
        }
        private void dgvNaglowki_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Negative indices come from header clicks, which are ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // The dialog sets `rodzaj`. Any value other than `"email"` or `"sms"` leaves both
                // handlers uncalled.
                emailczySMS frm = new emailczySMS();
                frm.ShowDialog();
                if(frm.rodzaj =="email")
                {
                    button3_Click(null, null);
                }
                if (frm.rodzaj == "sms")
                {
                    btUtworzSMSjeden_Click(null, null);
                }
             }

        }
        private void liWypiszZaznaczonym_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            // `tabelaDokumentowRecznie` is true only while the dialog and the chosen handler run,
            // and is reset afterwards.
            tabelaDokumentowRecznie = true;
            emailczySMS frm = new emailczySMS();
            frm.ShowDialog();
            if (frm.rodzaj == "email")
            {
                button3_Click(null, null);
            }
            if (frm.rodzaj == "sms")
            {
                btUtworzSMSjeden_Click(null, null);
            }
            tabelaDokumentowRecznie = false;
        }
        private void btUtworzSMSzaznaczone_Click(object sender, EventArgs e)
        {
            // `nr` counts the checked header rows. Each checked row is passed to `dodajWezwanie`
            // with `"sms"`.
            int nr=0;
            foreach (DataGridViewRow r in dgvNaglowki.Rows)
            {
                // The checkbox cell is compared by its string form, so only a boolean true value
                // matches.
                if (r.Cells["Wybrane"].Value.ToString() == "True")
                {
                     dodajWezwanie(r,"sms");
                      nr++;
                }
            }
            // The hint appears only when no row was checked. Both message grids are reloaded
            // either way.
            if (nr == 0)
            {
                MessageBox.Show("Zaznacz firmy którym wygenerować wezwania");
            }
            WiadomosciFiltr = "nowe";
            wiadomosci(WiadomosciFiltr);
            WiadomosciFiltrSMS = "nowe";
            wiadomosciSMS(WiadomosciFiltrSMS);
        }

        private void dgvWiadomosciSMS_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Builds the same text as the send path, plus `{TabelaDokumentow}` filled from
            // `wia_dokumenty`, a placeholder the send path does not replace.
            Podgląd frm = new Podgląd();
            string mess = dgvWiadomosciSMS.CurrentRow.Cells["wia_wiadomosc"].Value.ToString().
                Replace("{TabelaDokumentow}", dgvWiadomosciSMS.CurrentRow.Cells["wia_dokumenty"].Value.ToString()).
                Replace("{WartoscRazem}", dgvWiadomosciSMS.CurrentRow.Cells["Do zapłaty"].Value.ToString()).
                Replace("{Nr}", dgvWiadomosciSMS.CurrentRow.Cells["wia_id"].Value.ToString()).
                Replace("{DataWystawienia}", dgvWiadomosciSMS.CurrentRow.Cells["dodano"].FormattedValue.ToString()).
                Replace("{Platnik}", dgvWiadomosciSMS.CurrentRow.Cells["Nazwa"].Value.ToString()).
                Replace("{Miasto}", dgvWiadomosciSMS.CurrentRow.Cells["miasto"].Value.ToString()).
                Replace("{Ulica}", dgvWiadomosciSMS.CurrentRow.Cells["ulica"].Value.ToString());
            frm.dokument = mess;
            // The preview title shows the row's phone and subject.
            frm.Text = "Tel: " + dgvWiadomosciSMS.CurrentRow.Cells["telefon"].Value.ToString() + " / Temat: " + dgvWiadomosciSMS.CurrentRow.Cells["temat"].Value.ToString();
            frm.ShowDialog();
        }
        private void button11_Click(object sender, EventArgs e)
        {
            // The `"nowe"` folder; the filter is stored so later reloads keep this view.
            WiadomosciFiltrSMS = "nowe";
            wiadomosciSMS(WiadomosciFiltrSMS);
        }
        private void button10_Click(object sender, EventArgs e)
        {
            // The `"wyslane"` folder, stored for later reloads the same way.
            WiadomosciFiltrSMS = "wyslane";
            wiadomosciSMS(WiadomosciFiltrSMS);
        }
        private void button9_Click(object sender, EventArgs e)
        {
            // The `"all"` view, stored for later reloads the same way.
            WiadomosciFiltrSMS = "all";
            wiadomosciSMS(WiadomosciFiltrSMS);

        }
        private void button12_Click(object sender, EventArgs e)
        {
            // Deletes each checked row by `wia_id`, opening a new connection per row. The grid is
            // then reloaded with the current filter.
            foreach (DataGridViewRow r in dgvWiadomosciSMS.Rows)
            {

                if (r.Cells["Wybrane"].Value.ToString() == "True")
                {

                    SqlConnection dbc = new SqlConnection(ZrobTestConnString());
                    dbc.Open();
                    string sql = "delete from [nex_email_wiadomosci] where wia_id=@id  ";
                    SqlCommand command = new SqlCommand(sql, dbc);
                    command.Parameters.AddWithValue("@id", r.Cells["wia_id"].Value);
                    command.ExecuteNonQuery();
                    dbc.Close();

                }
            }
            wiadomosciSMS(WiadomosciFiltrSMS);

        }
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            zaznacz(dgvWiadomosciSMS);
        }
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            odznacz(dgvWiadomosciSMS);
        }
        private void btWyslijSMSWybrane_Click(object sender, EventArgs e)
        {
            // Sending selected rows works only in the `"nowe"` folder. In other views it shows a
            // hint and does nothing else.
            if (WiadomosciFiltrSMS != "nowe")
            {
                MessageBox.Show("Przejdź do folderu \"Do wysłania\" i tam zaznacz wiadomości");
            }
            else
            {
                // Uses the same skip rules as sending all, but only for checked rows. Unlike
                // `btWyslijSMS_Click`, it does not reload the grid before looping.
                int wyslano = 0;
                foreach (DataGridViewRow r in dgvWiadomosciSMS.Rows)
                {

                    if (r.Cells["Wybrane"].Value.ToString() == "True")
                    {
                        if (r.Cells["temat"].Value.ToString() != "Brak szablonu dla zakresu przeterminowania. Wiadomość nie zostanie wysłana" && r.Cells["telefon"].Value.ToString() != "Brak lub zły tel." && r.Cells["telefon"].Value.ToString() != "")
                        {
                            wyslijWezwaniaSMS(r, wyslano);
                            wyslano++;
                        }
                    }
                }
                WiadomosciFiltrSMS = "nowe";
                wiadomosciSMS(WiadomosciFiltrSMS);
            }
        }

        private void btUtworzSMSjeden_Click(object sender, EventArgs e)
        {
            // Creates one SMS reminder for the current header row and then shows the `"nowe"`
            // folder.
            dodajWezwanie(dgvNaglowki.CurrentRow, "sms");

            WiadomosciFiltrSMS = "nowe";
            wiadomosciSMS(WiadomosciFiltrSMS);
        }

        private void chTestSMS_CheckedChanged(object sender, EventArgs e)
        {
            // The notice appears only while the checkbox is enabled, so changes made while it is
            // disabled show nothing.
            if (chTestSMS.Checked && chTestSMS.Enabled)
            {
                MessageBox.Show("Poczta zostanie wysłana tylko do nadawcy na nr: " + textTelSMS.Text);
            }
            if (!chTestSMS.Checked && chTestSMS.Enabled)
            {
                MessageBox.Show(" Poczta zostanie wysłana tylko do wszystkich");
            }
        }
        private void btTestSMS_Click(object sender, EventArgs e)
        {
            // The test uses the login and password as typed in the text boxes, not the saved
            // settings.
            _client.RegistrationData = new RegistrationData
            {
                UserName = textLoginSMS.Text.Trim(),
                Password = textHasloSMS.Text.Trim()
            };
            int credits = _client.GetCredits();
            if (credits <= 100 && credits > -1)
            {
                MessageBox.Show("Uwaga niski stan SMS!!!\r\nPozostało : " + credits + " Pojedynczych SMS\r\nZapraszamy na www.shop.example menu Pakiety SMS\r\nlub tel.: 000 000 000", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if (credits == -1)
            {
                MessageBox.Show("Błąd ustawień SMS brak konta\r\nZapraszamy na www.shop.example menu Pakiety SMS\r\nlub tel.: 000 000 000", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }


            // The test number is only trimmed; it is not stripped of separators like a row's
            // number.
            string phone = textTelSMS.Text.Trim();
            var smsItem = new SMSItem
            {
                Message = "Test wiadomości SMS. Wezwania do zapłaty.",   // treść wiadomości
                Phone = phone    // numery odbiorców
            };
            if (_client.RetrieveLength(smsItem.Message) > 3)
            {
                MessageBox.Show("Uwaga długość wiadomości wygenerowałaby " + _client.RetrieveLength(smsItem.Message) + " SMS,\r\n\r\n max długość może generować 3 sms proszę skrócić długość wiadomości i/lub pozbawiśc go polskich znaków\r\npolskie znaki generują dłuższe wiadomości\r\nwięcej info w zakładce Aktualności/Pakiety SMS lub na www.shop.example zakładka Pakiety SMS\r\n\r\n");
            }

            if (credits < _client.RetrieveLength(smsItem.Message))
            {
                MessageBox.Show("Stan konta za mały do wysłania SMS\r\nZapraszamy na www.shop.example menu Pakiety SMS\r\nlub tel.: 000 000 000", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                var collection = new List<SMSItem> { smsItem };
                try
                {
                    _client.RegistrationData = new RegistrationData
                    {
                        UserName = textLoginSMS.Text.Trim(),
                        Password = textHasloSMS.Text.Trim()
                    };
                    // A test send shows the result and writes nothing to the database.
                    List<SMSItem> result = _client.SendSms(collection);
                    foreach (SMSItem si in result)
                    {
                        if (!si.IsSent)
                        {
                            MessageBox.Show("Nie udało się wysłać wiadomości", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning); // wiadomość zwrotna
                            return;
                        }
                    }

                    MessageBox.Show("Wiadomość wysłana", Text, MessageBoxButtons.OK, MessageBoxIcon.Information); // wiadomość zwrotna
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
        }

//========================================================================================================================================




        private void btSzukajNAL_Click(object sender, EventArgs e)
        {
            // Searching simply reruns the list load.
            btLista_Click(null, null);
        }
        private void textSzukajNAL_TextChanged(object sender, EventArgs e)
        {
            // Emptying the box reloads the list; typing alone does not search until the button is
            // pressed.
            if (textSzukajNAL.Text.Length == 0) {
                btLista_Click(null, null);
            }
        }
        private void btSzukajEmail_Click(object sender, EventArgs e)
        {
            
            wiadomosci(WiadomosciFiltr);
        }
        private void textSzukajEmail_TextChanged(object sender, EventArgs e)
        {
            if (textSzukajEmail.Text.Length == 0)
            {
                // Same rule for the e-mail grid: only an empty box triggers a reload.
                wiadomosci(WiadomosciFiltr);
            }
        }
        private void btSzukajSMS_Click(object sender, EventArgs e)
        {
            wiadomosciSMS(WiadomosciFiltrSMS);
        }
        private void textSzukajSMS_TextChanged(object sender, EventArgs e)
        {
        }

        private void chKFS_MouseClick(object sender, MouseEventArgs e)
        {
            // The checkbox state is saved to settings before the list reloads, so the reload and
            // later runs both use it.
            program.Properties.Settings.Default.odejmujKFS = chKFS.Checked;
            program.Properties.Settings.Default.Save();
            btLista_Click(null, null);
        }

        private void kolorowanieZlemeile(DataGridView dgv)
        {
             // Colours a row's e-mail cell Tomato when it holds the missing-email text or is
             // empty, and its phone cell GreenYellow when it holds the bad-phone text or is empty.
             // Each check has its own empty catch, so a grid lacking one column still gets the
             // other check.
             foreach(DataGridViewRow row in dgv.Rows)
            {
                try
                {
                    if(row.Cells["e-mail"].Value.ToString() == "Brak e-maila" || row.Cells["E-mail"].Value.ToString() == "")
                    {
                        row.Cells["e-mail"].Style.BackColor = System.Drawing.Color.Tomato;
                    }

                }
                catch { }
                try{
                    if(row.Cells["telefon"].Value.ToString() == "Brak lub zły tel." || row.Cells["telefon"].Value.ToString() == "")
                    {
                        row.Cells["telefon"].Style.BackColor = System.Drawing.Color.GreenYellow;
                    }

                 }
                catch { }
            }

        }
        private void dgvNaglowki_Sorted(object sender, EventArgs e)
        {
            // Colouring is run again after each sort of the grid.
            kolorowanieZlemeile(dgvNaglowki);
        }
        private void dgvWiadomosciSMS_Sorted(object sender, EventArgs e)
        {
            kolorowanieZlemeile(dgvWiadomosciSMS);
        }
        private void dgvWiadomosci_Sorted(object sender, EventArgs e)
        {
            kolorowanieZlemeile(dgvWiadomosci);
        }

        //========= Wiadomości

       

       
        private void btNowaWiadomosc_Click(object sender, EventArgs e)
        {
            // The new message type comes from the dialog. When it is neither `"email"` nor
            // `"sms"`, no template row is inserted, but both grids are still reloaded.
            string typnowej = "";
            emailczySMS frm = new emailczySMS();
            frm.ShowDialog();
            if(frm.rodzaj == "email")
            {
                typnowej = "email";
            }
            if(frm.rodzaj == "sms")
            {
                typnowej = "sms";
            }

            if(typnowej == "email" || typnowej == "sms")
            {
                NowaWiadomosc frm2 = new NowaWiadomosc();
                // The template id is a string built from the current local time and becomes
                // `sz_id` in the insert below.
                frm2.id = DateTime.Now.ToString("yyyyMMddHHmmssms");
                frm2.Text = "Nowa wiadomość zbiorcza: "+typnowej;
                frm2.typ = typnowej;
                frm2.polacz = ZrobTestConnString();


                // Inserts a template row holding only the id and type, with every other column an
                // empty string. This happens before the editor dialog opens.
                SqlConnection dbc2 = new SqlConnection(ZrobTestConnString());
                dbc2.Open();
                string sql5 = "INSERT INTO  [nex_email_szablony] ([sz_id] ,[sz_status],sz_typ ,[sz_priorytet] ,[sz_dni],sz_dniDO ,[sz_nazwa],sz_temat,[sz_wiadomosc],[sz_inne1] ,[sz_inne2] ,[sz_inne3] ,[sz_inne4]) VALUES(@id,'',@typ,'','','','','','','','','','' )";
                SqlCommand command5 = new SqlCommand(sql5, dbc2);
                command5.Parameters.AddWithValue("@id", frm2.id);
                command5.Parameters.AddWithValue("@typ", typnowej);
                command5.ExecuteNonQuery();
                dbc2.Close();

                frm2.ShowDialog();


            }
            wiadomosci(WiadomosciFiltr);
            wiadomosciSMS(WiadomosciFiltrSMS);

        }

        private void chMojeSMS_Click(object sender, EventArgs e)
        {
            wiadomosciSMS(WiadomosciFiltrSMS);
        }

        private void chMojeEmail_MouseClick(object sender, MouseEventArgs e)
        {
            wiadomosci(WiadomosciFiltr);
        }

        private void liKupSMS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.shop.example/index.php?route=product/category&path=245");
        }

        private void liKupSMS2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Uses the saved credentials. Any negative credit value shows the settings-error text,
            // whereas the send paths test for -1 exactly.
            _client.RegistrationData = new RegistrationData
            {
                UserName = program.Properties.Settings.Default.loginSMS,
                Password = program.Properties.Settings.Default.hasloSMS
            };
            int credits = _client.GetCredits();
            string messg = "";
            if (credits >= 0)
            {
                messg = "Pozostało : " + credits + " Pojedynczych SMS";
            }
            else
            {
                messg = "Błąd ustawień " ;
            }
            MessageBox.Show(messg);
        }

        private void liStanSMS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.shop.example/index.php?route=product/category&path=245");
        }

        private void liZaznaczPozycje_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            zaznacz(dgvPozycje);
        }
        private void liOdznaczPozycje_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            odznacz(dgvPozycje);
        }


        private void cbWspolpraca_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Connection and query errors are shown; the company list then stays empty or
            // unchanged.
            try { 
            cbFirmaWfmag.Enabled = true;
            // Only this one option loads the company list. Any other selection disables the combo.
            if (cbWspolpraca.Text == "WF-MAG")
            {

                    SqlConnection dbc = new SqlConnection(ZrobTestConnString());
                    dbc.Open();



                    // The `using` disposes the connection even if `Fill` throws.
                    using (dbc)
                    using (SqlDataAdapter da5 = new SqlDataAdapter("SELECT ID_FIRMY id,NAZWA nazwa FROM FIRMA  ", dbc))
                    {
                        DataTable dtb = new DataTable();
                        // A `CommandTimeout` of 0 makes the query wait without a time limit.
                        da5.SelectCommand.CommandTimeout = 0;
                        da5.Fill(dtb);

                        // `ValueMember` and `DisplayMember` are set before `DataSource` so the
                        // bound table's `id` and `nazwa` columns are used.
                        cbFirmaWfmag.ValueMember = "id";
                        cbFirmaWfmag.DisplayMember = "nazwa";
                        cbFirmaWfmag.DataSource = dtb;

                        // Preselects the company id stored in settings.
                        cbFirmaWfmag.SelectedValue=program.Properties.Settings.Default.WfMagFirma;
                     }

            }
            else
            {
                cbFirmaWfmag.Enabled = false;
            }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            // `components` is disposed only on explicit disposal, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
       
    }
}
