/*
 * Drives a running instance of the program through UruchomionyProgram: it ticks rows in
 * dgvNaglowki, clicks buttons and reads the shown messages. It then checks what landed in a mail
 * drop folder and an SMS outbox file, and what the nex_email_wiadomosci table holds. NowaPoczta
 * and NoweSms take a snapshot of those outputs before an action and return only what the action
 * added. The checks therefore assume nothing else writes there meanwhile. The last test calls
 * SmsApiClient.RetrieveLength directly to check SMS part counts.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace program.Tests
{
    /// <summary>Sending e-mail by SMTP (aiosmtpd) and SMS through the gateway stand-in.</summary>
    public class WysylkaTests
    {
        /// <summary>
        /// Each delivered e-mail appears as its own file in this folder, so new mail is found by
        /// comparing file lists.
        /// </summary>
        static readonly string Poczta = Path.Combine(UruchomionyProgram.Katalog, ".run", "mail", "new");
        /// <summary>
        /// The outbox is read line by line, and the assertions expect one line per sent SMS.
        /// </summary>
        static readonly string Sms = Path.Combine(UruchomionyProgram.Katalog, ".run", "sms-outbox.jsonl");

        /// <summary>
        /// Returns the text of files whose paths were absent before the action ran. A file
        /// rewritten under an existing name is not returned.
        /// </summary>
        static string[] NowaPoczta(Action akcja)
        {
            // Creating the folder first keeps Directory.GetFiles from throwing
            // DirectoryNotFoundException on a fresh run.
            Directory.CreateDirectory(Poczta);
            var przed = Directory.GetFiles(Poczta);
            akcja();
            return Directory.GetFiles(Poczta).Except(przed).Select(f => File.ReadAllText(f)).ToArray();
        }

        static string[] NoweSms(Action akcja)
        {
            // Appending an empty string creates the file if it is missing and leaves existing
            // content untouched, so ReadAllLines cannot fail.
            File.AppendAllText(Sms, "");
            int przed = File.ReadAllLines(Sms).Length;
            akcja();
            // Skips the lines counted before the action, which assumes the file only grows. For
            // example, 3 lines before and 4 after returns just the fourth.
            return File.ReadAllLines(Sms, Encoding.UTF8).Skip(przed).ToArray();
        }

        static string Tresc(string wiadomosc)
        {
            // Splits at the first blank line, which separates headers from body. The limit of 2
            // keeps blank lines inside the body intact.
            var czesci = wiadomosc.Split(new[] { "\r\n\r\n", "\n\n" }, 2, StringSplitOptions.None);
            // If "base64" appears anywhere in the message, including the headers, the body is
            // decoded from base64 as UTF-8. Otherwise it is returned raw.
            return wiadomosc.Contains("base64") ? Encoding.UTF8.GetString(Convert.FromBase64String(czesci[1].Trim())) : czesci[1];
        }

        [Fact]
        public void Wyslij_wszystkie_e_maile_dostarcza_wiadomosci_i_oznacza_wyslane()
        {
            using (var p = new UruchomionyProgram().Start())
            {
                // Contains does a substring match, so any symbol that is a piece of the listed
                // string would also be ticked.
                p.Zaznacz("dgvNaglowki", r => "ALFA BETA LIPA".Contains(r.Cells["Symbol"].Value.ToString()));
                p.Klik("button1");
                var postep = new System.Collections.Generic.List<string>();
                // Registered before btWyslij is clicked, so each progress form is captured as
                // "current z total" and closed instead of blocking the run.
                p.Odpowiedzi["postep"] = f => { postep.Add(((postep)f).lb1.Text + " z " + ((postep)f).lb2.Text); f.Close(); };
                var poczta = NowaPoczta(() => p.Klik("btWyslij"));
                // Three rows are ticked but only two progress steps and two mails are expected.
                // The third record is left unsent, as the table checks below confirm.
                Assert.Equal(new[] { "1 z 3", "2 z 3" }, postep);
                Assert.Equal(2, poczta.Length);
                var alfa = poczta.Single(m => m.Contains("To: biuro@alfa.example"));
                Assert.Contains("Subject: =?utf-8?", alfa);
                var tresc = Tresc(alfa);
                Assert.Contains("Alfa Sp. z o.o., ul. Długa 1/2, 00-001 Warszawa", tresc);
                Assert.Contains("FS 1/2026", tresc);
                // A leftover brace would mean a template placeholder was not filled in.
                Assert.DoesNotContain("{", tresc);
                Assert.Contains("Wysłano: 1 z 3", p.Komunikaty);
                Assert.Contains("Wysłano: 2 z 3", p.Komunikaty);
                var w = UruchomionyProgram.Tabela("select wia_nazwa, wia_status, wia_IloscProb, wia_dataWyslania from nex_email_wiadomosci order by wia_nazwa");
                // Skip(1) drops the name column. The first row by name must be sent, with one
                // attempt and today's date.
                Assert.Equal(new object[] { "W", 1, DateTime.Today }, w.Rows[0].ItemArray.Skip(1));
                Assert.Equal(new object[] { "Beta S.A.", "N", 0, DBNull.Value }, w.Rows[1].ItemArray);
                Assert.Equal("W", w.Rows[2]["wia_status"]);
                // After sending, the grid lists only the message still unsent.
                Assert.Equal(new[] { "Beta S.A." }, UruchomionyProgram.Kolumna(p.Pole<DataGridView>("dgvWiadomosci"), "Nazwa"));
            }
        }

        [Fact]
        public void Tryb_testowy_wysyla_tylko_do_nadawcy_a_zly_port_dolicza_probe()
        {
            using (var p = new UruchomionyProgram().Start())
            {
                p.Zaznacz("dgvNaglowki", r => r.Cells["Symbol"].Value.ToString() == "ALFA");
                p.Klik("button1");
                // A wrong port makes the send fail. The record stays "N" and its attempt count
                // rises to 1.
                p.Pole<TextBox>("txtport").Text = "2526";
                p.Klik("btWyslij");
                Assert.StartsWith("Najczęstrzym błędem jest nr portu", p.Komunikaty.Last());
                Assert.Equal(new object[] { "N", 1 }, UruchomionyProgram.Tabela("select wia_status, wia_IloscProb from nex_email_wiadomosci").Rows[0].ItemArray);

                p.Pole<TextBox>("txtport").Text = "2525";
                p.Pole<CheckBox>("checktest").Checked = true;
                // Ticking the test box alone must show this notice naming the sender address.
                Assert.Equal("Poczta zostanie wysłana tylko do nadawcy na email: windykacja@firma.example", p.Komunikaty.Last());
                p.Pole<CheckBox>("chKopiaWiadomosci").Checked = true;
                // In test mode the single mail omits the client's address but keeps the client's
                // content.
                var poczta = NowaPoczta(() => p.Klik("btWyslij"));
                Assert.Single(poczta);
                Assert.DoesNotContain("biuro@alfa.example", poczta[0]);
                Assert.Contains("Alfa Sp. z o.o.", Tresc(poczta[0]));
                // Test sends leave status and attempt count as they were after the failed try.
                Assert.Equal(new object[] { "N", 1 }, UruchomionyProgram.Tabela("select wia_status, wia_IloscProb from nex_email_wiadomosci").Rows[0].ItemArray);
            }
        }

        [Fact]
        public void Wiadomosc_testowa_trafia_do_nadawcy()
        {
            using (var p = new UruchomionyProgram().Start())
            {
                var poczta = NowaPoczta(() => p.Klik("button4"));
                Assert.Equal("Wysłano", p.Komunikaty.Last());
                Assert.Contains("To: windykacja@firma.example", poczta.Single());
            }
        }

        [Fact]
        public void Wyslij_wszystkie_SMS_wysyla_przez_bramke_i_oznacza_wyslane()
        {
            using (var p = new UruchomionyProgram().Start())
            {
                p.Zaznacz("dgvNaglowki", r => "ALFA GAMMA".Contains(r.Cells["Symbol"].Value.ToString()));
                p.Klik("btUtworzSMSzaznaczone");
                // In test mode the SMS goes to the number typed here rather than to the clients'
                // numbers.
                p.Pole<TextBox>("textTelSMS").Text = "48500000000";
                p.Pole<CheckBox>("chTestSMS").Checked = true;
                Assert.Contains("\"to\": \"48500000000\"", NoweSms(() => p.Klik("btWyslijSMS")).Single());
                // Test SMS sends mark no record as sent.
                Assert.Equal(new object[] { "N", "N" }, UruchomionyProgram.Tabela("select wia_status from nex_email_wiadomosci").Rows.Cast<System.Data.DataRow>().Select(x => x[0]));
                p.Pole<CheckBox>("chTestSMS").Checked = false;
                // Only one SMS is expected, because the second record has no usable phone and gets
                // a marker text in wia_tel instead.
                var sms = NoweSms(() => p.Klik("btWyslijSMS"));
                Assert.Single(sms);
                Assert.Contains("\"to\": \"500100200\"", sms[0]);
                // The amount is formatted with the current culture, so the expectation matches
                // whichever culture the test runs under.
                Assert.Contains("\"message\": \"Alfa Sp. z o.o.: prosimy o zapłatę " + 1430.50m.ToString("n2") + " zł. Wezwanie nr ", sms[0]);
                Assert.Contains("\"parts\": 2", sms[0]);
                var w = UruchomionyProgram.Tabela("select wia_nazwa, wia_status, wia_tel from nex_email_wiadomosci order by wia_nazwa");
                Assert.Equal(new object[] { "Alfa Sp. z o.o.", "W", "500100200" }, w.Rows[0].ItemArray);
                Assert.Equal(new object[] { "Gamma Jan Kowalski", "N", "Brak lub zły tel." }, w.Rows[1].ItemArray);
                Assert.Contains("Wysłano: 1 z 2", p.Komunikaty);
            }
        }

        [Fact]
        public void Za_malo_punktow_zostawia_SMS_do_wyslania()
        {
            using (var p = new UruchomionyProgram().Start())
            {
                // Switches the settings to an account with almost no balance. The send must warn,
                // refuse, write nothing and count no attempt.
                program.Properties.Settings.Default.loginSMS = "ubogi";
                program.Properties.Settings.Default.hasloSMS = "ubogi123";
                p.Zaznacz("dgvNaglowki", r => r.Cells["Symbol"].Value.ToString() == "ALFA");
                p.Klik("btUtworzSMSzaznaczone");
                var sms = NoweSms(() => p.Klik("btWyslijSMS"));
                Assert.Empty(sms);
                Assert.StartsWith("Uwaga niski stan SMS!!!\r\nPozostało : 1 Pojedynczych SMS", p.Komunikaty[0]);
                Assert.StartsWith("Stan konta za mały do wysłania SMS", p.Komunikaty[1]);
                Assert.Equal(new object[] { "N", 0 }, UruchomionyProgram.Tabela("select wia_status, wia_IloscProb from nex_email_wiadomosci").Rows[0].ItemArray);
            }
        }

        [Fact]
        public void Test_SMS_i_stan_konta_z_dobrym_i_zlym_haslem()
        {
            using (var p = new UruchomionyProgram().Start())
            {
                var sms = NoweSms(() => p.Klik("btTestSMS"));
                Assert.Equal("Wiadomość wysłana", p.Komunikaty.Single());
                Assert.Contains("\"to\": \"48500000000\", \"message\": \"Test wiadomości SMS. Wezwania do zapłaty.\"", sms.Single());
                p.Link("liKupSMS2");
                Assert.Matches(@"^Pozostało : \d+ Pojedynczych SMS$", p.Komunikaty.Last());

                // The password is changed both in the form and in the settings before the next
                // test SMS.
                p.Pole<TextBox>("textHasloSMS").Text = "zle";
                program.Properties.Settings.Default.hasloSMS = "zle";
                // Clearing the messages lets the indices below refer only to output from the wrong
                // password.
                p.Komunikaty.Clear();
                Assert.Empty(NoweSms(() => p.Klik("btTestSMS")));
                Assert.StartsWith("Błąd ustawień SMS brak konta", p.Komunikaty[0]);
                p.Link("liKupSMS2");
                Assert.Equal("Błąd ustawień ", p.Komunikaty.Last());
            }
        }

        [Fact]
        public void Liczba_czesci_SMS()
        {
            // Expected part counts. Plain text fits 160 characters in one part and 153 per part
            // after that, so 307 characters need 3. A brace counts double, so 81 braces weigh 162
            // and need 2. One Polish letter switches to 70 per single part and 67 per part after
            // that, so 135 such letters need 3.
            var c = new SmsApiClient();
            Assert.Equal(1, c.RetrieveLength(new string('a', 160)));
            Assert.Equal(2, c.RetrieveLength(new string('a', 161)));
            Assert.Equal(3, c.RetrieveLength(new string('a', 307)));
            Assert.Equal(2, c.RetrieveLength(new string('{', 81)));
            Assert.Equal(1, c.RetrieveLength(new string('ą', 70)));
            Assert.Equal(2, c.RetrieveLength(new string('a', 70) + "ą"));
            Assert.Equal(3, c.RetrieveLength(new string('ż', 135)));
        }
    }
}
