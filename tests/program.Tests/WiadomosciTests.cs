/*
 * Tests the e-mail and SMS message lists, the template manager, the collective message and the
 * contractor picker. Utworz sets idWiadomosci before creating messages, and the "mine" checkboxes
 * later filter on that value. Tests change wia_status directly in SQL to move rows into another
 * folder. Dialogs the program opens (szablony, emailczySMS, kontrahenci, NowaWiadomosc) are
 * scripted through Odpowiedzi. Nested dialogs also work, because the timer keeps ticking inside
 * each modal loop.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace program.Tests
{
    /// <summary>Message lists, templates and the collective message.</summary>
    public class WiadomosciTests
    {
        /// <summary>
        /// symbole.Contains is a substring test on one space-separated string, so a row is checked
        /// when its symbol appears anywhere in that string.
        /// </summary>
        static void Utworz(UruchomionyProgram p, string przycisk, string symbole, string idWiadomosci)
        {
            program.Properties.Settings.Default.idWiadomosci = idWiadomosci;
            p.Zaznacz("dgvNaglowki", r => symbole.Contains(r.Cells["Symbol"].Value.ToString()));
            p.Klik(przycisk);
        }

        [Fact]
        public void Lista_e_maili_filtry_szukanie_moje_zaznaczanie_usuwanie_podglad()
        {
            using (var p = new UruchomionyProgram().Start())
            {
                // Two e-mails are created under "ja" and one under "inny". GAMMA's message is then
                // put into status W through SQL.
                Utworz(p, "button1", "ALFA GAMMA", "ja");
                Utworz(p, "button1", "LIPA", "inny");
                UruchomionyProgram.Sql("update nex_email_wiadomosci set wia_status='W' where wia_nazwa like 'Gamma%'");
                var dgv = p.Pole<DataGridView>("dgvWiadomosci");
                // btNowe shows the two messages still in status N, with the later-created LIPA
                // message first. The label counts them.
                p.Klik("btNowe");
                Assert.Equal(new[] { "Sklep Pod Lipą O'Neil", "Alfa Sp. z o.o." }, UruchomionyProgram.Kolumna(dgv, "Nazwa"));
                Assert.Equal("2", p.Pole<Label>("lbIloscEmail").Text);
                // button5 shows only GAMMA's message, the one moved to W.
                p.Klik("button5");
                Assert.Equal(new[] { "Gamma Jan Kowalski" }, UruchomionyProgram.Kolumna(dgv, "Nazwa"));
                // button6 shows all three messages regardless of status.
                p.Klik("button6");
                Assert.Equal(3, dgv.Rows.Count);
                var moje = p.Pole<CheckBox>("chMojeEmail");
                moje.Checked = true;
                // idWiadomosci is changed to "ja" before the click, so the filter keeps the two
                // rows created under that value.
                program.Properties.Settings.Default.idWiadomosci = "ja";
                UruchomionyProgram.Zdarzenie(moje, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal(2, dgv.Rows.Count);
                moje.Checked = false;
                // Two words, one with an apostrophe and one with Polish letters, must both match
                // the same message.
                p.Pole<TextBox>("textSzukajEmail").Text = "O'Neil Łódź";
                p.Klik("btSzukajEmail");
                Assert.Equal(new[] { "Sklep Pod Lipą O'Neil" }, UruchomionyProgram.Kolumna(dgv, "Nazwa"));
                // Clearing the search box restores all three rows without clicking the search
                // button.
                p.Pole<TextBox>("textSzukajEmail").Text = "";
                Assert.Equal(3, dgv.Rows.Count);

                dgv.CurrentCell = UruchomionyProgram.Wiersz(dgv, "Nazwa", "Alfa Sp. z o.o.").Cells["Nazwa"];
                // A double-click shows the message's e-mail address and subject in a message box.
                UruchomionyProgram.Zdarzenie(dgv, "OnCellDoubleClick", new DataGridViewCellEventArgs(6, dgv.CurrentCell.RowIndex));
                Assert.Equal("E-mail: biuro@alfa.example / Temat: Wezwanie do zapłaty", p.Komunikaty.Last());

                p.Link("liZaznaczWiad");
                Assert.All(UruchomionyProgram.Kolumna(dgv, "Wybrane"), v => Assert.Equal("True", v));
                p.Link("liOdznaczWiad");
                UruchomionyProgram.Wiersz(dgv, "Nazwa", "Gamma Jan Kowalski").Cells["Wybrane"].Value = true;
                // Only the checked GAMMA row is deleted, from both the table and the grid.
                p.Klik("bt_usun");
                Assert.Equal(2, UruchomionyProgram.Tabela("select * from nex_email_wiadomosci").Rows.Count);
                Assert.DoesNotContain("Gamma Jan Kowalski", UruchomionyProgram.Kolumna(dgv, "Nazwa"));

                p.Link("liZaznaczWiad");
                // While all folders are listed, sending the checked messages only shows a hint,
                // and nothing moves to W.
                p.Klik("btWyslijWybrane");
                Assert.Equal("Przejdź do folderu \"Do wysłania\" i tam zaznacz wiadomości", p.Komunikaty.Last());
                Assert.Equal(0, UruchomionyProgram.Tabela("select * from nex_email_wiadomosci where wia_status='W'").Rows.Count);
                // From btNowe's list, the one checked message is moved to status W.
                p.Klik("btNowe");
                UruchomionyProgram.Wiersz(dgv, "Nazwa", "Alfa Sp. z o.o.").Cells["Wybrane"].Value = true;
                p.Klik("btWyslijWybrane");
                Assert.Equal("Alfa Sp. z o.o.", UruchomionyProgram.Tabela("select wia_nazwa from nex_email_wiadomosci where wia_status='W'").Rows.Cast<System.Data.DataRow>().Single()[0]);
            }
        }

        [Fact]
        public void Lista_SMS_filtry_szukanie_moje_zaznaczanie_usuwanie_podglad()
        {
            using (var p = new UruchomionyProgram().Start())
            {
                // Same setup as the e-mail test with the SMS button; BETA's SMS is moved to W
                // instead.
                Utworz(p, "btUtworzSMSzaznaczone", "ALFA BETA", "ja");
                Utworz(p, "btUtworzSMSzaznaczone", "LIPA", "inny");
                UruchomionyProgram.Sql("update nex_email_wiadomosci set wia_status='W' where wia_nazwa like 'Beta%'");
                var dgv = p.Pole<DataGridView>("dgvWiadomosciSMS");
                p.Klik("button11");
                Assert.Equal(new[] { "Sklep Pod Lipą O'Neil", "Alfa Sp. z o.o." }, UruchomionyProgram.Kolumna(dgv, "Nazwa"));
                Assert.Equal("2", p.Pole<Label>("lbIloscSMS").Text);
                p.Klik("button10");
                Assert.Equal(new[] { "Beta S.A." }, UruchomionyProgram.Kolumna(dgv, "Nazwa"));
                p.Klik("button9");
                program.Properties.Settings.Default.idWiadomosci = "ja";
                // Here the checkbox itself is clicked instead of raising OnMouseClick, and the
                // filter keeps the two rows created under "ja".
                p.Klik("chMojeSMS");
                Assert.Equal(2, dgv.Rows.Count);
                p.Pole<CheckBox>("chMojeSMS").Checked = false;
                // Both words must match the LIPA message for it to be the only row left.
                p.Pole<TextBox>("textSzukajSMS").Text = "Łódź 511";
                p.Klik("btSzukajSMS");
                Assert.Equal(new[] { "Sklep Pod Lipą O'Neil" }, UruchomionyProgram.Kolumna(dgv, "Nazwa"));

                // Row 0 is the only row left after the search, and its phone number and subject
                // are shown.
                UruchomionyProgram.Zdarzenie(dgv, "OnCellDoubleClick", new DataGridViewCellEventArgs(6, 0));
                Assert.Equal("Tel: 511222333 / Temat: SMS", p.Komunikaty.Last());

                p.Pole<TextBox>("textSzukajSMS").Text = "";
                // button9 brings back all rows before linkLabel1 checks them and linkLabel2
                // unchecks them again.
                p.Klik("button9");
                p.Link("linkLabel1");
                Assert.All(UruchomionyProgram.Kolumna(dgv, "Wybrane"), v => Assert.Equal("True", v));
                p.Link("linkLabel2");
                UruchomionyProgram.Wiersz(dgv, "Nazwa", "Beta S.A.").Cells["Wybrane"].Value = true;
                // button12 deletes the checked BETA SMS, leaving two rows in the table.
                p.Klik("button12");
                Assert.Equal(2, UruchomionyProgram.Tabela("select * from nex_email_wiadomosci").Rows.Count);
                p.Klik("btWyslijSMSWybrane");
                Assert.Equal("Przejdź do folderu \"Do wysłania\" i tam zaznacz wiadomości", p.Komunikaty.Last());
            }
        }

        [Fact]
        public void Szablon_dodany_w_menedzerze_trafia_do_listy_i_do_wezwania()
        {
            using (var p = new UruchomionyProgram().Start())
            {
                // The szablony dialog adds a row with btDodaj, fills the new last grid row and
                // closes with btZamknij. The reminder for ALFA below then uses this template's
                // subject.
                p.Odpowiedzi["szablony"] = f =>
                {
                    UruchomionyProgram.Klik(UruchomionyProgram.Pole<Button>(f, "btDodaj"));
                    var g = UruchomionyProgram.Pole<DataGridView>(f, "dgvSzablony");
                    var r = g.Rows[g.Rows.Count - 1];
                    r.Cells["sz_status"].Value = true;
                    r.Cells["sz_priorytet"].Value = 99;
                    r.Cells["sz_nazwa"].Value = "Mój szablon";
                    r.Cells["sz_temat"].Value = "Mój temat";
                    r.Cells["sz_wiadomosc"].Value = "<p>{Platnik}</p>";
                    UruchomionyProgram.Klik(UruchomionyProgram.Pole<Button>(f, "btZamknij"));
                };
                p.Klik("button2");
                var cb = p.Pole<ComboBox>("cbSzablony");
                Assert.Contains("Mój szablon", cb.Items.Cast<System.Data.DataRowView>().Select(r => r["nazwa"].ToString()));
                // After the template list is reloaded, " Automat" is still the selected entry.
                Assert.Equal(" Automat", cb.Text);
                Utworz(p, "button1", "ALFA", "");
                Assert.Equal("Mój temat", UruchomionyProgram.Tabela("select wia_temat from nex_email_wiadomosci").Rows[0][0]);

                // On the second visit the last row is selected, deleted with btUsun, and the form
                // is closed directly. The template then disappears from cbSzablony.
                p.Odpowiedzi["szablony"] = f =>
                {
                    var g = UruchomionyProgram.Pole<DataGridView>(f, "dgvSzablony");
                    g.ClearSelection();
                    g.Rows[g.Rows.Count - 1].Selected = true;
                    UruchomionyProgram.Klik(UruchomionyProgram.Pole<Button>(f, "btUsun"));
                    f.Close();
                };
                p.Klik("button2");
                Assert.DoesNotContain("Mój szablon", cb.Items.Cast<System.Data.DataRowView>().Select(r => r["nazwa"].ToString()));
            }
        }

        [Fact]
        public void Wiadomosc_zbiorcza_SMS_dla_wybranej_grupy_kontrahentow()
        {
            using (var p = new UruchomionyProgram().Start())
            {
                // The dialogs are chained: btNowaWiadomosc opens emailczySMS (answered with SMS),
                // then NowaWiadomosc, whose lbKontrahentDodaj opens kontrahenci. There group 1 is
                // searched, every row is checked, and button1 confirms. btDodajWiadomosci then
                // writes one SMS per chosen contractor.
                p.Odpowiedzi["emailczySMS"] = f => UruchomionyProgram.Klik(UruchomionyProgram.Pole<Button>(f, "btSMS"));
                p.Odpowiedzi["kontrahenci"] = f =>
                {
                    UruchomionyProgram.Pole<ComboBox>(f, "cbGrupa").SelectedValue = 1;
                    UruchomionyProgram.Klik(UruchomionyProgram.Pole<Button>(f, "btSzukaj"));
                    UruchomionyProgram.Link(UruchomionyProgram.Pole<LinkLabel>(f, "liZaznacz"));
                    UruchomionyProgram.Klik(UruchomionyProgram.Pole<Button>(f, "button1"));
                };
                p.Odpowiedzi["NowaWiadomosc"] = f =>
                {
                    UruchomionyProgram.Pole<TextBox>(f, "textBox1").Text = "Komunikat";
                    UruchomionyProgram.Pole<TextBox>(f, "textBox5").Text = "Zmiana numeru konta";
                    UruchomionyProgram.Link(UruchomionyProgram.Pole<LinkLabel>(f, "lbKontrahentDodaj"));
                    UruchomionyProgram.Klik(UruchomionyProgram.Pole<Button>(f, "btDodajWiadomosci"));
                };
                p.Klik("btNowaWiadomosc");
                var w = UruchomionyProgram.Tabela("select wia_typ, wia_status, wia_nazwa, wia_tel, wia_temat, wia_wiadomosc from nex_email_wiadomosci order by wia_nazwa");
                // Collective messages use wia_typ "sms" in lower case, unlike the "S" of reminder
                // SMS. The typed title and text become subject and body.
                Assert.Equal(new object[] { "sms", "N", "Alfa Sp. z o.o.", "500100200", "Komunikat", "Zmiana numeru konta" }, w.Rows[0].ItemArray);
                Assert.Equal(new object[] { "Gamma Jan Kowalski", "123" }, new[] { w.Rows[1]["wia_nazwa"], w.Rows[1]["wia_tel"] });
                Assert.Equal(2, w.Rows.Count);
                Assert.Equal(2, p.Pole<DataGridView>("dgvWiadomosciSMS").Rows.Count);
                // Skip(1) drops the first recorded window, the emailczySMS choice. The next two
                // are the captions of NowaWiadomosc and kontrahenci.
                Assert.Equal(new[] { "Nowa wiadomość zbiorcza: sms", "Kontrahenci" }, p.Komunikaty.Skip(1));
            }
        }

        [Theory]
        [InlineData("Subiekt NEXO lub Rewizor NEXO", 1, "Nexo Hurt Sp. z o.o.")]
        [InlineData("WF-MAG", 1, "Odbiorca Pierwszy|Odbiorca Drugi")]
        public void Kontrahenci_w_innych_programach(string wspolpraca, int grupa, string nazwy)
        {
            // The kontrahenci form is created directly, without Form1. The harness here only
            // resets the settings and records modal windows.
            using (var p = new UruchomionyProgram())
            {
                program.Properties.Settings.Default.wspolpraca = wspolpraca;
                // polacz is set before Show, so the form has its connection string before the
                // search runs.
                var k = new kontrahenci { polacz = UruchomionyProgram.Polaczenie };
                k.Show();
                UruchomionyProgram.Pole<ComboBox>(k, "cbGrupa").SelectedValue = grupa;
                UruchomionyProgram.Klik(UruchomionyProgram.Pole<Button>(k, "btSzukaj"));
                // Split('|') turns the InlineData string into the expected names in grid order.
                Assert.Equal(nazwy.Split('|'), UruchomionyProgram.Kolumna(k.dgvKontrahenci, "Nazwa"));
                Assert.Empty(p.Komunikaty);
            }
        }
    }
}
