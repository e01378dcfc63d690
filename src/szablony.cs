/*
 * Loads every row of the nex_email_szablony table into an editable grid and writes changes back
 * row by row, using the connection string the caller puts in polacz before the form loads. Each
 * action opens its own SqlConnection. Add, save and close first push all grid rows back with
 * zapisz. Add, save and delete then reload the grid with wczytaj so it matches the table. Errors
 * from any database step are shown in a message box and not rethrown, so a failed save still lets
 * the form close.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace program
{
    /// <summary>
    /// Template manager for nex_email_szablony: sz_typ 'E' e-mail / 'S' SMS, sz_status active,
    /// sz_dni..sz_dnido the overdue days range, sz_priorytet the choice among overlapping ranges.
    /// </summary>
    public partial class szablony : Form
    {
        /// <summary>
        /// SQL Server connection string used by every action. It must be set before the form is
        /// shown, because Load runs wczytaj with it; with the empty default, Open fails and only a
        /// message box appears.
        /// </summary>
        public string polacz = "";

        public szablony()
        {
            InitializeComponent();
        }

        private void szablony_Load(object sender, EventArgs e)
        {
            wczytaj();
        }

        /// <summary>
        /// Replaces the grid's DataSource with a fresh DataTable, so the grid columns carry the
        /// selected column names. zapisz and btUsun_Click rely on those names to look up cells.
        /// </summary>
        private void wczytaj()
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(polacz))
                {
                    cn.Open();
                    using (SqlDataAdapter da = new SqlDataAdapter("SELECT sz_id, sz_status, sz_typ, sz_priorytet, sz_dni, sz_dnido, sz_nazwa, sz_temat, sz_wiadomosc FROM nex_email_szablony order by sz_id", cn))
                    {
                        DataTable dt = new DataTable();
                        da.Fill(dt);
                        dgvSzablony.DataSource = dt;
                        // sz_id is the key that zapisz and btUsun_Click match rows by, so it must
                        // not be edited in the grid.
                        dgvSzablony.Columns["sz_id"].ReadOnly = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            // Saves pending edits first, because the wczytaj call at the end reloads the grid from
            // the table and would otherwise drop them.
            zapisz();
            try
            {
                using (SqlConnection cn = new SqlConnection(polacz))
                {
                    cn.Open();
                    // The new id is MAX(sz_id)+1, or 1 on an empty table; for example, ids 1, 2
                    // and 5 give 6. The row starts inactive, as an e-mail template with priority 0
                    // and the days range 0 to 9999, and its sz_inne columns are empty.
                    string sql = "declare @id numeric set @id = (select ISNULL( MAX(sz_id)+1,1) from [nex_email_szablony]) INSERT INTO [nex_email_szablony] ([sz_id],[sz_status],sz_typ,[sz_priorytet],[sz_dni],sz_dnido,[sz_nazwa],sz_temat,[sz_wiadomosc],[sz_inne1],[sz_inne2],[sz_inne3],[sz_inne4]) VALUES (@id,@status,@typ,@priorytet,@dni,@dnido,@nazwa,@temat,@wiadomosc,'','','','')";
                    SqlCommand my = new SqlCommand(sql, cn);
                    my.Parameters.AddWithValue("@status", false);
                    my.Parameters.AddWithValue("@typ", "E");
                    my.Parameters.AddWithValue("@priorytet", 0);
                    my.Parameters.AddWithValue("@dni", 0);
                    my.Parameters.AddWithValue("@dnido", 9999);
                    my.Parameters.AddWithValue("@nazwa", "Nowy szablon");
                    my.Parameters.AddWithValue("@temat", "");
                    my.Parameters.AddWithValue("@wiadomosc", "");
                    my.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            wczytaj();
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            zapisz();
            wczytaj();
        }

        /// <summary>
        /// Writes every row of the grid back by its sz_id.
        /// </summary>
        private void zapisz()
        {
            // Commits the cell being edited so that its value is in Cells[...].Value; without
            // this, the last typed change would not be written.
            dgvSzablony.EndEdit();
            try
            {
                using (SqlConnection cn = new SqlConnection(polacz))
                {
                    cn.Open();
                    // Issues one UPDATE per grid row on the one open connection. An exception
                    // stops the loop, leaving earlier rows updated and later ones unchanged.
                    foreach (DataGridViewRow row in dgvSzablony.Rows)
                    {
                        string sql = "update [nex_email_szablony] set [sz_status]=@status, sz_typ=@typ, [sz_priorytet]=@priorytet, [sz_dni]=@dni, sz_dnido=@dnido, [sz_nazwa]=@nazwa, sz_temat=@temat, [sz_wiadomosc]=@wiadomosc where sz_id=@id";
                        SqlCommand my = new SqlCommand(sql, cn);
                        my.Parameters.AddWithValue("@status", row.Cells["sz_status"].Value);
                        my.Parameters.AddWithValue("@typ", row.Cells["sz_typ"].Value);
                        my.Parameters.AddWithValue("@priorytet", row.Cells["sz_priorytet"].Value);
                        my.Parameters.AddWithValue("@dni", row.Cells["sz_dni"].Value);
                        my.Parameters.AddWithValue("@dnido", row.Cells["sz_dnido"].Value);
                        my.Parameters.AddWithValue("@nazwa", row.Cells["sz_nazwa"].Value);
                        my.Parameters.AddWithValue("@temat", row.Cells["sz_temat"].Value);
                        my.Parameters.AddWithValue("@wiadomosc", row.Cells["sz_wiadomosc"].Value);
                        my.Parameters.AddWithValue("@id", row.Cells["sz_id"].Value);
                        my.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(polacz))
                {
                    cn.Open();
                    // Deletes each selected row by its sz_id without calling zapisz first, so
                    // unsaved grid edits are lost when wczytaj reloads from the table.
                    foreach (DataGridViewRow row in dgvSzablony.SelectedRows)
                    {
                        SqlCommand my = new SqlCommand("delete from [nex_email_szablony] where sz_id=@id", cn);
                        my.Parameters.AddWithValue("@id", row.Cells["sz_id"].Value);
                        my.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            wczytaj();
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            // If zapisz fails, its message box is shown and the form still closes.
            zapisz();
            this.Close();
        }
    }
}
