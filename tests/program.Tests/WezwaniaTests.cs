/*
 * Tests reminder creation from the debtor grid dgvNaglowki. Reminders are made by double-click,
 * from checked rows via button1, or from checked documents. The tests also cover template choice
 * by overdue range and priority, list filters and failure paths. The email-or-SMS choice is
 * scripted through Odpowiedzi keyed by the dialog type name emailczySMS, answered by clicking
 * btEmail or btSMS. Results are read straight from nex_email_wiadomosci with Tabela, so each check
 * covers what Form1 stored, not only what it displays.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace program.Tests
{
    /// <summary>Debtors, their documents and the reminders created from them.</summary>
    public class WezwaniaTests
    {
        /// <summary>
        /// The answer must be registered before the event is raised, because the dialog opens
        /// inside the double-click handler. The current cell is moved to the debtor's row first,
        /// and column 2 is passed as the clicked column.
        /// </summary>
        static void Dwuklik(UruchomionyProgram p, string symbol, string odpowiedz)
        {
            var dgv = p.Pole<DataGridView>("dgvNaglowki");
            var r = UruchomionyProgram.Wiersz(dgv, "Symbol", symbol);
            p.Odpowiedzi["emailczySMS"] = f => UruchomionyProgram.Klik(UruchomionyProgram.Pole<Button>(f, odpowiedz));
            dgv.CurrentCell = r.Cells["Symbol"];
            UruchomionyProgram.Zdarzenie(dgv, "OnCellDoubleClick", new DataGridViewCellEventArgs(2, r.Index));
        }

        [Fact]
        public void Dwuklik_na_dluzniku_tworzy_e_mail_lub_sms_wedlug_odpowiedzi()
        {
            using (var p = new UruchomionyProgram().Start())
            {
                Dwuklik(p, "ALFA", "btEmail");
                Dwuklik(p, "ALFA", "btSMS");
                var w = UruchomionyProgram.Tabela("select wia_typ, wia_status, wia_nazwa, wia_email, wia_tel, wia_temat, wia_dokumenty, wia_doZaplaty from nex_email_wiadomosci order by wia_id");
                // Exactly one row per double-click: the first was answered with e-mail, the second
                // with SMS.
                Assert.Equal(2, w.Rows.Count);
                // These are the first six columns of the e-mail row: type E, status N, the
                // debtor's name, the contact fields and the subject.
                Assert.Equal(new object[] { "E", "N", "Alfa Sp. z o.o.", "biuro@alfa.example", "500100200", "Wezwanie do zapłaty" }, w.Rows[0].ItemArray.Take(6));
                Assert.Contains("FS 1/2026", (string)w.Rows[0]["wia_dokumenty"]);
                // The amount is stored as text formatted with "n2" in the current culture. The
                // expected value is formatted the same way, so the check does not depend on the
                // decimal separator.
                Assert.Equal(1430.50m.ToString("n2"), w.Rows[0]["wia_doZaplaty"]);
                Assert.Equal(new object[] { "S", "N", "SMS" }, new[] { w.Rows[1]["wia_typ"], w.Rows[1]["wia_status"], w.Rows[1]["wia_temat"] });
                Assert.Equal(new[] { "Alfa Sp. z o.o." }, UruchomionyProgram.Kolumna(p.Pole<DataGridView>("dgvWiadomosci"), "Nazwa"));
                Assert.Equal(new[] { "Alfa Sp. z o.o." }, UruchomionyProgram.Kolumna(p.Pole<DataGridView>("dgvWiadomosciSMS"), "Nazwa"));

                // closed without an answer: nothing is created
                p.Odpowiedzi.Remove("emailczySMS");
                var dgv = p.Pole<DataGridView>("dgvNaglowki");
                // With no answer registered, the timer just closes emailczySMS. The row count
                // stays at two, so closing the dialog creates nothing.
                UruchomionyProgram.Zdarzenie(dgv, "OnCellDoubleClick", new DataGridViewCellEventArgs(2, 0));
                Assert.Equal(2, UruchomionyProgram.Tabela("select * from nex_email_wiadomosci").Rows.Count);
            }
        }

        [Fact]
        public void Lista_dluznikow_wedlug_dni_szukania_KFS_i_Skype()
        {
            using (var p = new UruchomionyProgram().Start())
            {
                var dgv = p.Pole<DataGridView>("dgvNaglowki");
                // The symbols are sorted before comparing, because grid order is not checked here.
                // All four debtors appear with the default range of 0 to 9999 days.
                Assert.Equal(new[] { "ALFA", "BETA", "GAMMA", "LIPA" }, UruchomionyProgram.Kolumna(dgv, "Symbol").OrderBy(s => s));
                // Cell background colours are part of the expected output: Tomato on BETA's E-mail
                // cell and GreenYellow on GAMMA's Telefon cell.
                Assert.Equal(System.Drawing.Color.Tomato, UruchomionyProgram.Wiersz(dgv, "Symbol", "BETA").Cells["E-mail"].Style.BackColor);
                Assert.Equal(System.Drawing.Color.GreenYellow, UruchomionyProgram.Wiersz(dgv, "Symbol", "GAMMA").Cells["Telefon"].Style.BackColor);

                // Changing the two NumericUpDown values is enough to refresh the list, and both
                // values are stored in liczbadni_s and liczbadni_sDo.
                p.Pole<NumericUpDown>("liczbadniDo").Value = 50;
                p.Pole<NumericUpDown>("liczbadni").Value = 30;
                Assert.Equal(new[] { "ALFA", "LIPA" }, UruchomionyProgram.Kolumna(dgv, "Symbol").OrderBy(s => s));
                // Within the 30 to 50 day range, ALFA's remaining amount is 1230.5, not the
                // 1430.50 stored for it in the first test, which used the full range.
                Assert.Equal(1230.5, System.Convert.ToDouble(UruchomionyProgram.Wiersz(dgv, "Symbol", "ALFA").Cells["Pozostało do zapłaty"].Value));
                Assert.Equal(30, program.Properties.Settings.Default.liczbadni_s);
                Assert.Equal(50, program.Properties.Settings.Default.liczbadni_sDo);

                p.Pole<NumericUpDown>("liczbadni").Value = 0;
                p.Pole<NumericUpDown>("liczbadniDo").Value = 9999;
                var kfs = p.Pole<CheckBox>("chKFS");
                kfs.Checked = true;
                // OnMouseClick is raised after Checked is set. The reduced amount for GAMMA and
                // the saved odejmujKFS are checked only after that click.
                UruchomionyProgram.Zdarzenie(kfs, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal(250.25, System.Convert.ToDouble(UruchomionyProgram.Wiersz(dgv, "Symbol", "GAMMA").Cells["Pozostało do zapłaty"].Value));
                Assert.True(program.Properties.Settings.Default.odejmujKFS);

                // The search text mixes a Polish letter with an apostrophe, and only LIPA is
                // expected to match it.
                p.Pole<TextBox>("textSzukajNAL").Text = "Lipą O'Neil";
                p.Klik("btSzukajNAL");
                Assert.Equal(new[] { "LIPA" }, UruchomionyProgram.Kolumna(dgv, "Symbol"));

                p.Pole<TextBox>("textSzukajNAL").Text = "";
                // With chSkype checked and the list reloaded, ALFA's E-mail cell holds a different
                // address. A debtor with no such address shows "Brak e-maila".
                p.Pole<CheckBox>("chSkype").Checked = true;
                p.Klik("btLista");
                Assert.Equal("skype@alfa.example", UruchomionyProgram.Wiersz(dgv, "Symbol", "ALFA").Cells["E-mail"].Value);
                Assert.Equal("Brak e-maila", UruchomionyProgram.Wiersz(dgv, "Symbol", "LIPA").Cells["E-mail"].Value);
                // No modal window appeared during any of these refreshes.
                Assert.Empty(p.Komunikaty);
            }
        }

        [Fact]
        public void Dokumenty_dluznika_i_wezwanie_z_zaznaczonych_pozycji()
        {
            using (var p = new UruchomionyProgram().Start())
            {
                var dgv = p.Pole<DataGridView>("dgvNaglowki");
                var pozycje = p.Pole<DataGridView>("dgvPozycje");
                var r = UruchomionyProgram.Wiersz(dgv, "Symbol", "ALFA");
                dgv.CurrentCell = r.Cells["Symbol"];
                // A single click on a debtor row loads its documents into dgvPozycje.
                UruchomionyProgram.Zdarzenie(dgv, "OnCellClick", new DataGridViewCellEventArgs(2, r.Index));
                Assert.Equal(new[] { "FS 1/2026", "FS 2/2026" }, UruchomionyProgram.Kolumna(pozycje, "Nr dokumentu"));
                p.Link("liOdznaczPozycje");
                Assert.All(UruchomionyProgram.Kolumna(pozycje, "Wybrane"), v => Assert.Equal("False", v));
                p.Link("liZaznaczPozycje");
                // After all documents are checked, the second is unchecked, so the reminder is
                // built from the first only.
                UruchomionyProgram.Wiersz(pozycje, "Nr dokumentu", "FS 2/2026").Cells["Wybrane"].Value = false;
                p.Odpowiedzi["emailczySMS"] = f => UruchomionyProgram.Klik(UruchomionyProgram.Pole<Button>(f, "btEmail"));
                p.Link("liWypiszZaznaczonym");
                var w = UruchomionyProgram.Tabela("select wia_dokumenty, wia_doZaplaty from nex_email_wiadomosci").Rows[0];
                Assert.Contains("FS 1/2026", (string)w[0]);
                Assert.DoesNotContain("FS 2/2026", (string)w[0]);
                // The amount is the sum of the checked document alone, formatted as "n2" like the
                // stored text.
                Assert.Equal(1230.50m.ToString("n2"), w[1]);
                // tabelaDokumentowRecznie is expected to be false after the reminder is written.
                Assert.False(p.Pole<bool>("tabelaDokumentowRecznie"));

                // documents that fail to load give no reminder made of the previous debtor's ones
                UruchomionyProgram.Sql("ALTER TABLE nz__Finanse RENAME TO nz__Finanse_x");
                // Komunikaty is cleared so the count below covers only this double-click. The
                // table rename is undone in finally, so later tests see the original name even if
                // the call throws.
                p.Komunikaty.Clear();
                try
                {
                    Dwuklik(p, "BETA", "btEmail");
                }
                finally
                {
                    UruchomionyProgram.Sql("ALTER TABLE nz__Finanse_x RENAME TO nz__Finanse");
                }
                // Two modal windows were recorded, one of them the emailczySMS choice, and no row
                // was written for BETA.
                Assert.Equal(2, p.Komunikaty.Count);
                Assert.Empty(UruchomionyProgram.Tabela("select * from nex_email_wiadomosci where wia_nazwa = 'Beta S.A.'").Rows);
            }
        }

        [Fact]
        public void Szablon_wedlug_zakresu_dni_i_priorytetu_albo_wybrany()
        {
            using (var p = new UruchomionyProgram().Start())
            {
                // All debtors except LIPA are checked. With cbSzablony on " Automat", each one
                // gets the template matching its overdue days and priority, which gives three
                // different subjects.
                p.Zaznacz("dgvNaglowki", r => r.Cells["Symbol"].Value.ToString() != "LIPA");
                p.Klik("button1");
                var w = UruchomionyProgram.Tabela("select wia_nazwa, wia_temat from nex_email_wiadomosci order by wia_nazwa");
                // w.Select filters the DataTable with the name inserted into the filter text as it
                // is, which works only while no name contains a quote.
                Assert.Equal(new[] { "Przypomnienie o płatności", "Wezwanie do zapłaty", "Ostateczne wezwanie do zapłaty" },
                    new[] { "Beta S.A.", "Alfa Sp. z o.o.", "Gamma Jan Kowalski" }.Select(n => w.Select("wia_nazwa='" + n + "'")[0][1]));

                UruchomionyProgram.Sql("delete from nex_email_wiadomosci");
                var cb = p.Pole<ComboBox>("cbSzablony");
                // A template chosen in cbSzablony replaces the automatic choice, so GAMMA gets
                // that template's subject.
                cb.SelectedValue = 1;
                p.Zaznacz("dgvNaglowki", r => r.Cells["Symbol"].Value.ToString() == "GAMMA");
                p.Klik("button1");
                Assert.Equal("Przypomnienie o płatności", UruchomionyProgram.Tabela("select wia_temat from nex_email_wiadomosci").Rows[0][0]);

                // With no row checked, button1 only shows a prompt.
                p.Zaznacz("dgvNaglowki", r => false);
                p.Klik("button1");
                Assert.Equal("Zaznacz firmy którym wygenerować wezwania", p.Komunikaty.Last());
            }
        }

        [Fact]
        public void Bez_pasujacego_szablonu_wiadomosc_dostaje_znacznik_i_nie_jest_wysylana()
        {
            using (var p = new UruchomionyProgram().Start())
            {
                const string brak = "Brak szablonu dla zakresu przeterminowania. Wiadomość nie zostanie wysłana";
                // Every template range is shifted by 100000 days, so no range matches any debtor.
                // The finally block shifts them back even if a click throws.
                UruchomionyProgram.Sql("update nex_email_szablony set sz_dni = sz_dni + 100000, sz_dnido = sz_dnido + 100000");
                try
                {
                    p.Zaznacz("dgvNaglowki", r => r.Cells["Symbol"].Value.ToString() == "ALFA");
                    p.Klik("button1");
                    p.Klik("btUtworzSMSzaznaczone");
                }
                finally
                {
                    UruchomionyProgram.Sql("update nex_email_szablony set sz_dni = sz_dni - 100000, sz_dnido = sz_dnido - 100000");
                }
                // Every created row, both the e-mail and the SMS, has the marker text as its
                // subject and body.
                Assert.All(UruchomionyProgram.Tabela("select wia_temat, wia_wiadomosc from nex_email_wiadomosci").Rows.Cast<DataRow>(),
                    r => Assert.Equal(new object[] { brak, brak }, r.ItemArray));
                p.Klik("btWyslij");
                p.Klik("btWyslijSMS");
                // Both send buttons leave these rows alone: status stays N, wia_IloscProb stays 0,
                // and no message box appears.
                Assert.Equal(new object[] { "N", 0, "N", 0 }, UruchomionyProgram.Tabela("select wia_status, wia_IloscProb from nex_email_wiadomosci").Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
                Assert.Empty(p.Komunikaty);
            }
        }

        [Fact]
        public void Szablon_SQL_bez_wymaganej_kolumny_pokazuje_blad_zamiast_listy()
        {
            using (var p = new UruchomionyProgram().Start())
            {
                p.Pole<ComboBox>("cbWspolpraca").Text = "Subiekt NEXO lub Rewizor NEXO";
                // This query has no column Form1 needs. The list still fills with NX1 to NX3, but
                // the first recorded message is the null-reference text.
                p.Pole<RichTextBox>("richNaglowki").Text = "select Id id, Sygnatura_PelnaSygnatura Symbol from Podmioty where Id > {@od@} and Sygnatura_PelnaSygnatura like '%{@szukaj@}%'";
                p.Klik("btLista");
                Assert.Equal(new[] { "NX1", "NX2", "NX3" }, UruchomionyProgram.Kolumna(p.Pole<DataGridView>("dgvNaglowki"), "Symbol"));
                Assert.Equal("Object reference not set to an instance of an object", p.Komunikaty[0]);
            }
        }
    }
}
