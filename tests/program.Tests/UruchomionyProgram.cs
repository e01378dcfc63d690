/*
 * Opens the real Form1 against the test database, reads and drives its private controls by
 * reflection, and keeps modal windows from blocking a test. The constructor resets every setting
 * the tests depend on, clears the message table and starts a 30 ms timer. On each tick Obsluz
 * records the text of every newly shown modal form in Komunikaty, then answers it with the action
 * in Odpowiedzi for its type name or closes it. Settings a test wants Form1 to load must be set
 * before Start. Dispose stops the timer and disposes every open form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace program.Tests
{
    /// <summary>
    /// Starts the real Form1 as Program.Main does, against the stand-ins that .ci/run starts. A timer
    /// records the text of each modal window (MessageBox or dialog) and answers it (Odpowiedzi, by the
    /// form's type name) or closes it, so a run never blocks.
    /// </summary>
    public sealed class UruchomionyProgram : IDisposable
    {
        /// <summary>
        /// Uses the same server, login and database that the constructor writes into the settings,
        /// so the Sql and Tabela helpers see the rows Form1 creates.
        /// </summary>
        public const string Polaczenie = "Persist Security Info=True;User ID=sa;Password=haslo;Data Source=127.0.0.1;Initial Catalog=ksiegowosc;Connect Timeout=22";
        public static readonly string Katalog = Korzen();
        public readonly List<string> Komunikaty = new List<string>();
        public readonly Dictionary<string, Action<Form>> Odpowiedzi = new Dictionary<string, Action<Form>>();
        /// <summary>
        /// Set by the FormClosing handler in Start when the program calls Application.Exit. Nothing
        /// resets it, so it stays true for the rest of this instance.
        /// </summary>
        public bool Zamkniecie;
        public Form1 Okno;
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread through the message loop. A modal dialog
        /// pumps that loop, so Obsluz still runs while the program waits inside ShowDialog or
        /// MessageBox.Show.
        /// </summary>
        readonly Timer zegar = new Timer { Interval = 30 };
        /// <summary>
        /// Holds forms already handled, so a dialog that stays open over several ticks is logged
        /// and answered only once.
        /// </summary>
        readonly HashSet<Form> widziane = new HashSet<Form>();

        public UruchomionyProgram()
        {
            var u = program.Properties.Settings.Default;
            u.server1 = "127.0.0.1"; u.baza = "ksiegowosc"; u.User = "sa"; u.Password = "haslo"; u.Autoryzacja = false;
            u.user2 = "127.0.0.1"; u.server3 = "2525"; u.server2 = "windykacja@firma.example"; u.password2 = ""; u.baza2 = "";
            u.autoryzacja2 = false; u.autoryzacja3 = false; u.kopiaWiadomosci = false;
            u.loginSMS = "demo"; u.hasloSMS = "demo123"; u.telSMS = "48500000000"; u["smsApiUrl"] = "http://127.0.0.1:8089/";
            u.wspolpraca = "Subiekt GT"; u.idWiadomosci = ""; u.skype = false; u.odejmujKFS = false; u.WfMagFirma = 1;
            u.liczbadni_s = 0; u.liczbadni_sDo = 9999; u.licencja_s = "";
            u.TabelaNaglowki = ""; u.TabelaDokumenty = ""; u.TabelaWiadomosci = ""; u.TabelaWiadomosciSMS = "";
            // Templates with sz_id up to 5 are kept as base data. Every message and any added
            // template are removed, so each test starts from the same rows.
            Sql("delete from nex_email_wiadomosci; delete from nex_email_szablony where sz_id > 5");
            zegar.Tick += Obsluz;
            zegar.Start();
        }

        /// <summary>Opens Form1 as Program.Main does; Application.Exit from the program is recorded in Zamkniecie.</summary>
        public UruchomionyProgram Start()
        {
            Okno = new Form1();
            // Cancelling a close caused by Application.Exit keeps the form and its controls alive,
            // so the test can still assert on them after the program asked to quit.
            Okno.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.ApplicationExitCall) { Zamkniecie = true; e.Cancel = true; } };
            Okno.Show();
            // DoEvents lets Load and any other queued messages run before the test reads the
            // controls.
            Application.DoEvents();
            return this;
        }

        void Obsluz(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Skips forms that are not modal, hidden forms, and forms already handled.
                // HashSet.Add returns false for a form seen before.
                if (!f.Modal || !f.Visible || !widziane.Add(f)) continue;
                // A MessageBox window keeps its text in a private msgbox_text field. For any other
                // dialog the form caption is recorded instead.
                var tekst = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Komunikaty.Add(tekst != null ? (string)tekst.GetValue(f) : f.Text);
                Action<Form> odpowiedz;
                if (!Odpowiedzi.TryGetValue(f.GetType().Name, out odpowiedz)) odpowiedz = x => x.Close();
                // BeginInvoke defers the answer until after this tick returns, so it runs inside
                // the dialog's own modal loop.
                f.BeginInvoke(new Action(() => odpowiedz(f)));
            }
        }

        public T Pole<T>(string nazwa) => Pole<T>(Okno, nazwa);

        /// <summary>
        /// Looks up public and non-public instance fields by exact name. An unknown name makes
        /// GetField return null, and the following GetValue call throws.
        /// </summary>
        public static T Pole<T>(object obiekt, string nazwa) =>
            (T)obiekt.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(obiekt);

        /// <summary>Raises a control's event the way the user's action does (OnClick, OnLinkClicked, ...).</summary>
        public static void Zdarzenie(object kontrolka, string metoda, EventArgs e) =>
            kontrolka.GetType().GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(kontrolka, new object[] { e });

        public void Klik(string nazwa) => Klik(Pole<Control>(nazwa));

        public static void Klik(Control c) => Zdarzenie(c, "OnClick", EventArgs.Empty);

        public void Link(string nazwa) => Link(Pole<LinkLabel>(nazwa));

        /// <summary>
        /// Passes the label's first link, so the label must have at least one link.
        /// </summary>
        public static void Link(LinkLabel l) => Zdarzenie(l, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(l.Links[0]));

        public void Zaznacz(string siatka, Func<DataGridViewRow, bool> ktore)
        {
            // Every row gets a value, so rows the predicate rejects are unchecked rather than left
            // as they were.
            foreach (DataGridViewRow r in Pole<DataGridView>(siatka).Rows) r.Cells["Wybrane"].Value = ktore(r);
        }

        /// <summary>
        /// First throws when no row matches. A null cell value in the searched column throws in
        /// ToString.
        /// </summary>
        public static DataGridViewRow Wiersz(DataGridView dgv, string kolumna, string wartosc) =>
            dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells[kolumna].Value.ToString() == wartosc);

        public static List<string> Kolumna(DataGridView dgv, string kolumna) =>
            dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[kolumna].Value.ToString()).ToList();

        public static int Sql(string sql)
        {
            using (var cn = new SqlConnection(Polaczenie))
            {
                cn.Open();
                return new SqlCommand(sql, cn).ExecuteNonQuery();
            }
        }

        public static DataTable Tabela(string sql)
        {
            var dt = new DataTable();
            using (var cn = new SqlConnection(Polaczenie)) new SqlDataAdapter(sql, cn).Fill(dt);
            return dt;
        }

        static string Korzen()
        {
            var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(d.FullName, "src", "program.csproj"))) d = d.Parent;
            return d.FullName;
        }

        public void Dispose()
        {
            zegar.Stop();
            // OpenForms is copied to a list first, because disposing a form removes it from that
            // collection while the loop is running.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            Application.DoEvents();
        }
    }
}
