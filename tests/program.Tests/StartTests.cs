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
            using (var p = new Program1())
            {
                program.Properties.Settings.Default.user2 = "smtp.firma.example";
                program.Properties.Settings.Default.password2 = "login";
                p.Start();
                Assert.Empty(p.Komunikaty);
                Assert.Equal("127.0.0.1", p.Pole<TextBox>("txtserver1").Text);
                Assert.Equal("smtp.firma.example", p.Pole<TextBox>("txtserwer").Text);
                Assert.Equal("login", p.Pole<TextBox>("txtlogin").Text);
                Assert.Equal("2525", p.Pole<TextBox>("txtport").Text);
                Assert.Equal("Subiekt GT", p.Pole<ComboBox>("cbWspolpraca").Text);
                Assert.Contains("ALFA", Program1.Kolumna(p.Pole<DataGridView>("dgvNaglowki"), "Symbol"));
                Assert.Equal(" Automat", p.Pole<ComboBox>("cbSzablony").Text);
                Assert.False(p.Pole<bool>("uruchamiam"));
            }
        }
    }
}
