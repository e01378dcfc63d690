/*
 * Drives Form1 through UruchomionyProgram to check start-up: which stored settings and database
 * lists the form shows, that saving settings or the licence number persists them and asks the
 * program to exit, that grid column widths survive a restart, and how connection failures are
 * reported. Each test builds a UruchomionyProgram first. Its constructor resets Settings.Default
 * in memory, so a setting a test changes before Start affects only that run.
 * Settings.Default.Reload afterwards rereads what the program actually saved, which is how
 * persistence is checked rather than trusting in-memory values.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace program.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_pokazuje_zapisane_ustawienia_i_listy_z_bazy()
        {
            using (var p = new UruchomionyProgram())
            {
                // These are set after the constructor's reset and before Start, so Form1 reads
                // them while loading. The assertions below show user2 ending up in txtserwer and
                // password2 in txtlogin.
                program.Properties.Settings.Default.user2 = "smtp.firma.example";
                program.Properties.Settings.Default.password2 = "login";
                p.Start();
                // An empty list means no modal window opened during start-up, so the connection
                // and the list queries went through without an error box.
                Assert.Empty(p.Komunikaty);
                Assert.Equal("127.0.0.1", p.Pole<TextBox>("txtserver1").Text);
                Assert.Equal("smtp.firma.example", p.Pole<TextBox>("txtserwer").Text);
                Assert.Equal("login", p.Pole<TextBox>("txtlogin").Text);
                Assert.Equal("2525", p.Pole<TextBox>("txtport").Text);
                Assert.Equal("Subiekt GT", p.Pole<ComboBox>("cbWspolpraca").Text);
                Assert.Contains("ALFA", UruchomionyProgram.Kolumna(p.Pole<DataGridView>("dgvNaglowki"), "Symbol"));
                Assert.Equal(" Automat", p.Pole<ComboBox>("cbSzablony").Text);
                // The private uruchamiam field, read by reflection, must be false once Start has
                // returned.
                Assert.False(p.Pole<bool>("uruchamiam"));
            }
        }
    
        [Fact]
        public void Zapis_ustawien_konczy_program_a_nastepny_start_je_pokazuje()
        {
            // Start returns the same instance, so it can be chained inside using and Dispose still
            // runs at the end.
            using (var p = new UruchomionyProgram().Start())
            {
                p.Pole<TextBox>("txtserwer").Text = "smtp.nowy.example";
                p.Pole<TextBox>("txthaslo").Text = "tajne";
                p.Pole<TextBox>("textLoginSMS").Text = " nowy ";
                p.Pole<CheckBox>("chSkype").Checked = true;
                p.Klik("buttonZapisz");
                // Both messages must appear in this order: the first names the server and database
                // from the settings, the second asks for a restart. Zamkniecie shows
                // Application.Exit was called; Start cancels that close, so the form stays
                // readable.
                Assert.Equal(new[] { "wybrano serwer: 127.0.0.1 baza ksiegowosc", "Uruchom ponownie program" }, p.Komunikaty);
                Assert.True(p.Zamkniecie);
            }
            program.Properties.Settings.Default.Reload();
            using (var p = new UruchomionyProgram())
            {
                // The constructor has just overwritten the settings in memory, and this second
                // Reload brings back what buttonZapisz saved before Start reads them.
                program.Properties.Settings.Default.Reload();
                p.Start();
                Assert.Equal("smtp.nowy.example", p.Pole<TextBox>("txtserwer").Text);
                Assert.Equal("tajne", p.Pole<TextBox>("txthaslo").Text);
                // The login was typed as " nowy " with spaces, so it is stored trimmed.
                Assert.Equal("nowy", p.Pole<TextBox>("textLoginSMS").Text);
                Assert.True(p.Pole<CheckBox>("chSkype").Checked);

                // Editing txtbaza and then only switching tabs is enough for the program to save
                // the database name, ask for a restart and request exit; no button is pressed.
                p.Pole<TextBox>("txtbaza").Text = "inna";
                p.Pole<TabControl>("tabControl1").SelectedIndex = 1;
                Assert.Equal("Dane zostały zmienione, Uruchom program ponownie", p.Komunikaty.Last());
                Assert.True(p.Zamkniecie);
                program.Properties.Settings.Default.Reload();
                Assert.Equal("inna", program.Properties.Settings.Default.baza);
            }
        }

        [Fact]
        public void Numer_licencji_tylko_z_cyfr()
        {
            using (var p = new UruchomionyProgram().Start())
            {
                // A number containing a letter is rejected: the box is cleared, "Tylko Cyfry" is
                // shown and no exit is requested.
                p.Pole<TextBox>("licencja").Text = "12a";
                p.Klik("btZapiszLic");
                Assert.Equal("Tylko Cyfry", p.Komunikaty.Last());
                Assert.Equal("", p.Pole<TextBox>("licencja").Text);
                Assert.False(p.Zamkniecie);

                // An all-digit value is saved to licencja_s and followed by a restart prompt and
                // an exit request.
                p.Pole<TextBox>("licencja").Text = "5250000001";
                p.Klik("btZapiszLic");
                Assert.Equal("Uruchom ponownie program", p.Komunikaty.Last());
                Assert.True(p.Zamkniecie);
                program.Properties.Settings.Default.Reload();
                Assert.Equal("5250000001", program.Properties.Settings.Default.licencja_s);
            }
        }

        [Fact]
        public void Szerokosci_kolumn_zostaja_miedzy_uruchomieniami()
        {
            using (var p = new UruchomionyProgram().Start())
            {
                p.Pole<DataGridView>("dgvNaglowki").Columns["Symbol"].Width = 123;
                p.Klik("btLista");
                p.Pole<DataGridView>("dgvWiadomosci").Columns["Nazwa"].Width = 77;
                p.Klik("btNowe");
                // Disposing the window and starting again builds a new Form1 on the same settings,
                // so both widths must come from what the program stored, not from the old grids.
                p.Okno.Dispose();
                p.Start();
                Assert.Equal(123, p.Pole<DataGridView>("dgvNaglowki").Columns["Symbol"].Width);
                Assert.Equal(77, p.Pole<DataGridView>("dgvWiadomosci").Columns["Nazwa"].Width);
            }
        }

        [Fact]
        public void Bez_bazy_okno_otwiera_sie_na_ustawieniach()
        {
            using (var p = new UruchomionyProgram())
            {
                // With this server value the connection fails. The form shows exactly one error
                // box and opens on tabPage3 instead of the lists.
                program.Properties.Settings.Default.server1 = "127.0.0.1,1";
                p.Start();
                Assert.StartsWith("Błąd połączenia ...", p.Komunikaty.Single());
                Assert.Equal("tabPage3", p.Pole<TabControl>("tabControl1").SelectedTab.Name);
            }
        }

        [Fact]
        public void Test_polaczenia_z_dobrym_i_zlym_haslem()
        {
            using (var p = new UruchomionyProgram().Start())
            {
                // Clicking txtPolacz tests the connection with the current form fields. After
                // txtPassword is changed, the same click reports the login failure for user sa.
                p.Klik("txtPolacz");
                Assert.Equal("Połączenie do serwera SQL zakończone sukcesem!", p.Komunikaty.Last());
                p.Pole<TextBox>("txtPassword").Text = "zle";
                p.Klik("txtPolacz");
                Assert.StartsWith("Błąd połączenia ...Login failed for user 'sa'.", p.Komunikaty.Last());
            }
        }

        [Fact]
        public void Lista_firm_WF_MAG()
        {
            using (var p = new UruchomionyProgram().Start())
            {
                // WfMagFirma is set after Start but before cbWspolpraca is switched. The entry
                // selected in cbFirmaWfmag follows this value once the switch enables the combo.
                program.Properties.Settings.Default.WfMagFirma = 2;
                var firma = p.Pole<ComboBox>("cbFirmaWfmag");
                Assert.False(firma.Enabled);
                p.Pole<ComboBox>("cbWspolpraca").Text = "WF-MAG";
                Assert.True(firma.Enabled);
                Assert.Equal(2, firma.Items.Count);
                Assert.Equal("Oddział Południe", firma.Text);
            }
        }
    }
}
