/*
 * A Windows Forms window whose load handler copies stored application settings into its controls.
 * Those settings cover the database connection, the mail server, the SMS login and the day ranges.
 * It then fills the template combos and the document and message lists from the database. Field
 * initializers run first, then the constructor builds the controls, and only then does the Load
 * event read settings, so every control exists before Form1_Load uses it. Two SQL strings kept as
 * fields form a two-step stock update whose steps depend on each other's order.
 */
namespace program
{
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.Net.Mail;
    using System.Security.Cryptography;
    using System.Web;
    using System.Windows.Forms;
    using System.Xml.Schema;

public partial class Form1 : Form
    {
    private string nipbaza;
    private long nipbazaliczba;
    private string select;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private TextBox txtUser;
    private TextBox txtPassword;
    private TextBox txtbaza;
    private TextBox txtserver1;
    private CheckBox checkBox1;
    private Button buttonZapisz;
    private Button txtPolacz;
    private Label label16;
    private Label label4;
    private Label label3;
    private Label label2;
    private TabPage tabPage3;
    private Label label14;
    private Label label13;
    private Label label11;
    private Label label10;
    private Label label1;
    private CheckBox checkedwymaga;
    private TextBox txthaslo;
    private TextBox txtemail;
    private TextBox txtlogin;
    private TextBox txtserwer;
    private CheckBox checkssl;
    private TextBox txtport;
    private Timer timer1;
    private Label label21;
    private Label label20;
    private Label label19;
    private Label label18;
    private Label label17;
    private Label label23;
    private CheckBox checktest;
    private Label label26;
    private Label label27;
    private NumericUpDown liczbadni;
    private Button btZapiszLic;
    public TextBox licencja;
    private Label label29;
    private Label label28;
    private Label label30;
    private Button btLista;
    private DataGridView dgvPozycje;
    private DataGridView dgvNaglowki;
    private DataGridView dgvWiadomosci;
    private Button button1;
    private Label label31;
    private Button btWyslij;
    private Button button2;
    private Button bt_usun;
    private Button button3;
    private LinkLabel liOdznacz;
    private LinkLabel liZaznacz;
    private LinkLabel liOdznaczWiad;
    private LinkLabel liZaznaczWiad;
    private Button button4;
    private Button button5;
    private Button btNowe;
    private Button button6;
    private CheckBox chKopiaWiadomosci;
    private Button btWyslijWybrane;
    private TabControl tabControl2;
    private TabPage tabPage5;
    private TabPage tabPage6;
    private Button btWyslijSMS;
    private Label label36;
    private Label label35;
    private TextBox textTelSMS;
    private Button btTestSMS;
    private Label label34;
    private Label label32;
    private Label label33;
    private TextBox textHasloSMS;
    private TextBox textLoginSMS;
    private Button btUtworzSMSjeden;
    private Button btUtworzSMSzaznaczone;
    private Label label12;
    private ComboBox cbSzablony;
    private Label label39;
    private ComboBox cbSzablonySMS;
    private Label label40;
    private Button btWyslijSMSWybrane;
    private DataGridView dgvWiadomosciSMS;
    private LinkLabel linkLabel1;
    private Button button9;
    private LinkLabel linkLabel2;
    private Button button10;
    private CheckBox chTestSMS;
    private Button button11;
    private Button button12;
    private GroupBox groupBox2;
    private GroupBox groupBox3;
    private Label label37;
    private Button btSzukajNAL;
    private TextBox textSzukajNAL;
    private Button btSzukajEmail;
    private TextBox textSzukajEmail;
    private Button btSzukajSMS;
    private TextBox textSzukajSMS;
    private Label label5;
    private NumericUpDown liczbadniDo;
    private CheckBox chKFS;
    private CheckBox chSkype;
    private Label label7;
    private ComboBox cbWspolpraca;
    private RichTextBox richNaglowki;
    private RichTextBox richPozycje;
    private Label lbNipPodmiotu;
    private GroupBox groupBox6;
    private GroupBox groupBox5;
    private GroupBox groupBox4;
    private Label label22;
    private GroupBox groupBox1;
    private Button btNowaWiadomosc;
    private Label label6;
    private TextBox textIdWiadomosci;
    private CheckBox chMojeEmail;
    private CheckBox chMojeSMS;
    private LinkLabel liKupSMS;
    private LinkLabel liStanSMS;
    private LinkLabel liKupSMS2;
    private Label lbIloscEmail;
    private Label lbIloscSMS;
    private LinkLabel liWypiszZaznaczonym;
    private LinkLabel liOdznaczPozycje;
    private LinkLabel liZaznaczPozycje;
    private RichTextBox richPozycjeWfmag;
    private RichTextBox richNaglowkiWfmag;
    private ComboBox cbFirmaWfmag;
    private Label label8;
    /// <summary>
    /// Created along with the form, before the constructor body runs, so it exists even when
    /// loading settings or the database fails.
    /// </summary>
    private SmsApiClient _client = new SmsApiClient();
    private string ilosc_s = "";
    private string nip = "";
    private long nipliczba = 12345L;
    private int nr = 2360;
    private int nrp = 2;
    private int nro = 0;
    private string demo = "nie";
    private string idadr = "";
    private string tabelaDokumentow = "";
    private decimal tabelaDokumentowSumaPierwotna = 0m;
    private decimal tabelaDokumentowSumaAktualna = 0m;
    private bool tabelaDokumentowRecznie = false;
    /// <summary>
    /// Passed to wiadomosci during load and starts at "nowe". The SMS list has its own filter on
    /// the next line, so the two lists are filtered independently.
    /// </summary>
    private string WiadomosciFiltr = "nowe";
    private string WiadomosciFiltrSMS = "nowe";
    private string trybAuto = "";
    /// <summary>
    /// Stays true from construction until the last line of Form1_Load, including when loading ends
    /// in the catch. An exception thrown before the try block leaves it true.
    /// </summary>
    private bool uruchamiam = true;
    /// <summary>
    /// First step of the stock update. For MM documents with status 0 whose receipt number matches
    /// 'mm%', it sums expected quantities per item, adds the current stock and writes the totals
    /// into nex_towary_aktualizacja with SELECT INTO. For example, an item with stock 10 on two
    /// such documents expecting 3 and 2 gets suma 15. SELECT INTO creates the table, so this step
    /// fails if the table already exists.
    /// </summary>
    private string insert = " SELECT    twr_id,twr_nazwa, (sum (mmp_iloscspodziewana)+twr_StanMagazynowy)as suma into nex_towary_aktualizacja FROM         mag_Pozycje INNER JOIN twr__Towary ON mag_Pozycje.mmp_TowarId = twr__Towary.twr_Id where mmp_MMId in ( SELECT mm_Id FROM mag_Dokumenty where mm_Status =0 and mm_NumerPrzychod like 'mm%') group by twr_Id,twr_nazwa,twr_StanMagazynowy";
    /// <summary>
    /// Second step, valid only after insert. It copies each total into twr_StanMagazynowy and sets
    /// those documents to status 2 so they are not counted again. It then drops the work table so
    /// insert can run next time.
    /// </summary>
    private string update = " update twr__Towary set twr_StanMagazynowy = suma from nex_towary_aktualizacja where nex_towary_aktualizacja.twr_id = twr__Towary.twr_Id update mag_Dokumenty  set mm_Status = 2 where  mm_NumerPrzychod like 'mm%' and mm_Status=0 drop table nex_towary_aktualizacja";
    private IContainer components = null;

    public Form1()
    {
        // Creates the controls that Form1_Load assigns to later, so this call must come before any
        // use of them.
        this.InitializeComponent();
    }

    /// <summary>
    /// Puts every saved setting back into its control (the mirror of buttonZapisz_Click_1), then
    /// loads the template combos and the lists. Without a database the settings tab is shown.
    /// </summary>
    private void Form1_Load(object sender, System.EventArgs e)
    {
        // Each control receives the setting written beside it, even where the names differ
        // (txtserwer takes user2, txthaslo takes baza2). A new setting needs a matching line here
        // and in the save handler.
        txtUser.Text = program.Properties.Settings.Default.User;
        txtPassword.Text = program.Properties.Settings.Default.Password;
        txtserver1.Text = program.Properties.Settings.Default.server1;
        checkBox1.Checked = program.Properties.Settings.Default.Autoryzacja;
        txtbaza.Text = program.Properties.Settings.Default.baza;
        txtserwer.Text = program.Properties.Settings.Default.user2;
        txtlogin.Text = program.Properties.Settings.Default.password2;
        txtemail.Text = program.Properties.Settings.Default.server2;
        checkedwymaga.Checked = program.Properties.Settings.Default.autoryzacja2;
        txthaslo.Text = program.Properties.Settings.Default.baza2;
        txtport.Text = program.Properties.Settings.Default.server3;
        checkssl.Checked = program.Properties.Settings.Default.autoryzacja3;
        chKopiaWiadomosci.Checked = program.Properties.Settings.Default.kopiaWiadomosci;
        textLoginSMS.Text = program.Properties.Settings.Default.loginSMS;
        textHasloSMS.Text = program.Properties.Settings.Default.hasloSMS;
        textTelSMS.Text = program.Properties.Settings.Default.telSMS;
        chSkype.Checked = program.Properties.Settings.Default.skype;
        cbWspolpraca.Text = program.Properties.Settings.Default.wspolpraca;
        textIdWiadomosci.Text = program.Properties.Settings.Default.idWiadomosci;
        licencja.Text = program.Properties.Settings.Default.licencja_s;
        // NumericUpDown throws ArgumentOutOfRangeException for a value outside its Minimum and
        // Maximum. These lines sit outside the try, so such a stored value stops the load before
        // the lists are filled.
        liczbadni.Value = program.Properties.Settings.Default.liczbadni_s;
        liczbadniDo.Value = program.Properties.Settings.Default.liczbadni_sDo;
        chKFS.Checked = program.Properties.Settings.Default.odejmujKFS;
        try
        {
            // Order inside the try is templates, document list, e-mail list, SMS list. The first
            // call that throws skips every call after it.
            szablony();
            // The click handler is called directly with a null sender and null arguments, so it
            // must not rely on either.
            btLista_Click(null, null);
            wiadomosci(WiadomosciFiltr);
            wiadomosciSMS(WiadomosciFiltrSMS);
        }
        catch (System.Exception ex)
        {
            // Any exception ends here, not only a connection error. The message appends the
            // exception text, and the user is switched to the settings page.
            MessageBox.Show("Błąd połączenia ..." + ex.Message, "Błąd w ustawieniach");
            tabControl1.SelectedTab = tabPage3;
        }
        uruchamiam = false;
    }

    /// <summary>
    /// Shows the form again and restores it to normal size.
    /// </summary>
    private void RestoreApplication()
    {
        this.Show();
        // Setting the state after Show matters for a window that was hidden while minimized, since
        // Show alone would bring it back still minimized.
        base.WindowState = FormWindowState.Normal;
    }
    }
}
