/*
 * Shows a searchable, tickable list of trading partners read from one of three database layouts,
 * chosen by the wspolpraca setting: a default layout, a NEXO layout or WF-MAG. On load, the group
 * and feature lists are filled with the sentinel rows -1 (Brak) and 0 (Dowolna) plus real entries,
 * and then kh runs the first search. kh turns the two list choices into SQL filter fragments,
 * picks the query text for the layout and binds the search text. It then fills the grid with an
 * unticked Wybrane column and colours missing contacts. The links tick or untick every row, and
 * the add button sets wykonano before closing, so the public grid and flag carry the choice out.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace program
{
    public partial class kontrahenci : Form
    {
        public kontrahenci()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Connection string for every query here; it must be set before the form loads, because
        /// Load opens it outside any try block.
        /// </summary>
        public string polacz = "";
        /// <summary>
        /// Becomes true only through the add button; closing the window any other way leaves it
        /// false.
        /// </summary>
        public bool wykonano = false;


        private void kontrahenci_Load(object sender, EventArgs e)
        {
           
            #region grupy/cechy
            // One connection serves both list fills and is closed after the second.
            SqlConnection cn = new SqlConnection(polacz);
            cn.Open();
            // The leading spaces in the sentinel names sort them ahead of real names under
            // ordinary collations, (Dowolna) with two spaces before (Brak) with one, so the list
            // opens on 0, meaning no filter.
            using (SqlDataAdapter da = new SqlDataAdapter("select -1 id, ' (Brak)' nazwa union all select 0 id, '  (Dowolna)' nazwa union all select grk_Id Id,grk_Nazwa Nazwa from sl_GrupaKh order by Nazwa", cn))
            {
                
                // The setting is compared as an exact string; any other value keeps the default
                // query above.
                if (program.Properties.Settings.Default.wspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    da.SelectCommand.CommandText = "select -1 id, ' (Brak)' nazwa union all select 0 id, '  (Dowolna)' nazwa union all SELECT [Id] ,[Nazwa]  FROM [ModelDanychContainer].[Grupy] order by nazwa";
                }
                if (program.Properties.Settings.Default.wspolpraca == "WF-MAG")
                {
                    // WF-MAG offers only "(Dowolna)" and limits groups to the chosen company.
                    da.SelectCommand.CommandText = "select 0 id, '  (Dowolna)' nazwa union all select ID_GRUPY id, NAZWA nazwa from [GRUPA_KONTRAHENTA] where ID_FIRMY=@firma order by nazwa";
                }
                // Added in every branch, but only the WF-MAG text refers to @firma.
                da.SelectCommand.Parameters.AddWithValue("@firma", program.Properties.Settings.Default.WfMagFirma);
                DataTable dt = new DataTable();
                // Zero means no command time limit.
                da.SelectCommand.CommandTimeout = 0;
                da.Fill(dt);
                // kh compares SelectedValue as text with "0" and "-1", so the value member must be
                // the id column.
                cbGrupa.ValueMember = "id";
                cbGrupa.DisplayMember = "nazwa";
                cbGrupa.DataSource = dt;
            }

            using (SqlDataAdapter da = new SqlDataAdapter("select -1 id, ' (Brak)' nazwa union all select 0 id, '  (Dowolna)' nazwa union all select ckh_Id  Id,ckh_Nazwa Nazwa from sl_CechaKh order by Nazwa ", cn))
            {
                
                if (program.Properties.Settings.Default.wspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    da.SelectCommand.CommandText = "select -1 id, ' (Brak)' nazwa union all select 0 id, '  (Dowolna)' nazwa union all SELECT ID,Nazwa FROM [ModelDanychContainer].Cechy order by nazwa";
                }
                if (program.Properties.Settings.Default.wspolpraca == "WF-MAG")
                {
                    // In WF-MAG the second list holds classifications, so the caption follows.
                    label3.Text = "Klasyfikacja:";
                    da.SelectCommand.CommandText = "select 0 id, '  (Dowolna)' nazwa union all select ID_KLASYFIKACJI id, NAZWA nazwa from [KLASYFIKACJA_KONTRAHENTA] where ID_FIRMY=@firma  order by nazwa";
                }
                da.SelectCommand.Parameters.AddWithValue("@firma", program.Properties.Settings.Default.WfMagFirma);

                DataTable dt = new DataTable();
                da.SelectCommand.CommandTimeout = 0;
                da.Fill(dt);
                cbCecha.ValueMember = "id";
                cbCecha.DisplayMember = "nazwa";

                cbCecha.DataSource = dt;
            }
            cn.Close();
            #endregion

           
            // Runs only after both lists are bound, because kh reads their selected values.
            kh();
        }

        /// <summary>
        /// Builds and runs the search from the current text box and list choices, replacing the
        /// grid contents. Any error while querying is shown in a message box, and the colouring
        /// pass still runs on whatever rows the grid holds.
        /// </summary>
        void kh() {
            SqlConnection cn = new SqlConnection(polacz);
            cn.Open();
            try
            {


                #region grupy/cechy



                // Default layout: 0 adds nothing, -1 keeps partners with no group, and any other
                // id, say 7, adds a test against @grupa, which is bound to 7 further down.
                string grupy = "";
                if (cbGrupa.SelectedValue.ToString() == "0")
                {
                    grupy = " ";
                }
                else if (cbGrupa.SelectedValue.ToString() == "-1")
                {
                    grupy = " and kh_IdGrupa is null ";
                }
                else
                {
                    grupy = " and kh_IdGrupa = @grupa ";
                }
                // In NEXO, group membership lives in a link table, so (Brak) means the partner has
                // no link row at all.
                if (program.Properties.Settings.Default.wspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {

                    if (cbGrupa.SelectedValue.ToString() == "0")
                    {
                        grupy = " ";
                    }
                    else if (cbGrupa.SelectedValue.ToString() == "-1")
                    {

                        grupy = " and podm.Id not in (select grKH.Podmioty_Id from [ModelDanychContainer].[PodmiotGrupa] grKH ) ";
                    }
                    else
                    {
                        grupy = "and podm.Id in (select grKH.Podmioty_Id from [ModelDanychContainer].[PodmiotGrupa] grKH where grKH.Grupy_Id=@grupa)  ";
                    }
                }

                // The WF-MAG list has no (Brak) row, so -1 is treated like (Dowolna).
                if (program.Properties.Settings.Default.wspolpraca == "WF-MAG")
                {

                    if (cbGrupa.SelectedValue.ToString() == "0")
                    {
                        grupy = " ";
                    }
                    else if (cbGrupa.SelectedValue.ToString() == "-1")
                    {

                        grupy = " ";
                    }
                    else
                    {
                        grupy = " and kh.ID_GRUPY=@grupa  ";
                    }
                }



                string cechy = "";

                if (cbCecha.SelectedValue.ToString() == "0")
                {
                    cechy = " ";
                }
                else if (cbCecha.SelectedValue.ToString() == "-1")
                {
                    // Features are separate rows per partner, so (Brak) means the partner has no
                    // feature row.
                    cechy = "  and kh_Id not in ( select ck_IdKhnt from kh_CechaKh ) ";
                }
                else
                {
                    cechy = " and kh_Id in ( select ck_IdKhnt from kh_CechaKh where ck_IdCecha = @cecha) ";
                }

                if (program.Properties.Settings.Default.wspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    if (cbCecha.SelectedValue.ToString() == "0")
                    {
                        cechy = " ";
                    }
                    else if (cbCecha.SelectedValue.ToString() == "-1")
                    {
                        cechy = "  and podm.Id not in (select chKH.Podmioty_Id from [ModelDanychContainer].CechaPodmiot chKH ) ";
                    }
                    else
                    {
                        cechy = " and podm.Id in (select chKH.Podmioty_Id from [ModelDanychContainer].CechaPodmiot chKH where chKH.Cechy_Id=@cecha) ";
                    }
                }
                // WF-MAG keeps one classification per partner, so a plain column comparison is
                // enough.
                if (program.Properties.Settings.Default.wspolpraca == "WF-MAG")
                {
                    if (cbCecha.SelectedValue.ToString() == "0")
                    {
                        cechy = " ";
                    }
                    else if (cbCecha.SelectedValue.ToString() == "-1")
                    {
                        cechy = " ";
                    }
                    else
                    {
                        cechy = " and kh.ID_KLASYFIKACJI = @cecha ";
                    }
                }
                #endregion




                string zapytanie;


                // The constant bit column becomes the tick-box column. The search text is matched
                // against symbol, name, NIP, street, postcode and town joined by spaces. The group
                // and feature fragments are appended after that test. Blocked and one-off partners
                // are excluded, and rows are kept only without an address or with address type 1.
                zapytanie = " SELECT CONVERT(bit, 0) AS Wybrane, KhEw.kh_Id id,KhEw.kh_Symbol Symbol,AdrEwid.adr_Id,AdrEwid.adr_NazwaPelna Nazwa,AdrEwid.adr_NIP NIP,AdrEwid.adr_Adres Ulica,AdrEwid.adr_Kod+' '+ AdrEwid.adr_Miejscowosc Miasto,AdrEwid.adr_Telefon Telefon,KhEw.kh_EMail [E-mail],KhEw.kh_Skype Skype,grupa.grk_Nazwa Grupa  FROM kh__Kontrahent AS KhEw LEFT JOIN adr__Ewid AS AdrEwid ON KhEw.kh_Id=AdrEwid.adr_IdObiektu LEFT JOIN sl_Wojewodztwo AS WojEwid ON AdrEwid.adr_IdWojewodztwo=WojEwid.woj_Id LEFT JOIN (SELECT adr_IdObiektu as kdk_IdKontrahenta, COUNT(adr_IdObiektu) AS IleDokBibl FROM bib_Dokument LEFT JOIN adr__Ewid ON adr_Id = bib_IdObiektu WHERE bib_TypObiektu = 1 GROUP BY adr_IdObiektu) AS BiblDok ON KhEw.kh_Id=BiblDok.kdk_IdKontrahenta LEFT JOIN (SELECT zdk_IdKlienta,COUNT(zdk_IdZadania) AS LiczbaNotatek FROM zd_Uczestnik INNER JOIN zd__Zadanie ON zd_Id=zdk_IdZadania AND zd_Rodzaj=4 GROUP BY zdk_IdKlienta) AS KhNotatka ON AdrEwid.adr_Id=KhNotatka.zdk_IdKlienta LEFT JOIN sl_GrupaKh AS Grupa ON KhEw.kh_IdGrupa=Grupa.grk_Id LEFT JOIN fl_Wartosc AS FlagiWartosci ON KhEw.kh_Id=FlagiWartosci.flw_IdObiektu AND flw_IdGrupyFlag = 18 LEFT JOIN pd_Uzytkownik AS FlagaUzytk ON FlagiWartosci.flw_IdUzytkownika=FlagaUzytk.uz_Id LEFT JOIN fl__Flagi AS Flagi ON FlagiWartosci.flw_IdFlagi=Flagi.flg_Id  " +

                 " WHERE kh_Rodzaj in (0,1,2,3,4,5,6,7,8,9) and KhEw.kh_Symbol+' '+AdrEwid.adr_NazwaPelna +' '+AdrEwid.adr_NIP +' '+AdrEwid.adr_Adres +' '+AdrEwid.adr_Kod+' '+ AdrEwid.adr_Miejscowosc like '%' + @szukaj + '%' " + grupy + cechy + " and  kh_Zablokowany=0 and  kh_Jednorazowy=0 AND ((adr_Id is NULL) OR (adr_TypAdresu = 1)) ORDER BY KhEw.kh_Symbol ";

                if (program.Properties.Settings.Default.wspolpraca == "Subiekt NEXO lub Rewizor NEXO")
                {
                    // distinct removes duplicates that the address and contact joins can produce.
                    // adr_id is an empty constant so the column still exists for hiding, and the
                    // phone number joins the searched text after a line break.
                    zapytanie = "SELECT distinct CONVERT(bit, 0) AS Wybrane,podm.Id,podm.Sygnatura_PelnaSygnatura Symbol, '' adr_id,firmy.Nazwa Nazwa,podm.NIPSformatowany NIP  ,szczegoly.Ulica+' '+szczegoly.NrDomu+ CASE WHEN szczegoly.NrLokalu <> '' THEN '/'+szczegoly.NrLokalu else '' end Ulica  ,szczegoly.KodPocztowy +' '+szczegoly.Miejscowosc Miasto  ,telefon Telefon  ,(select Wartosc from [ModelDanychContainer].[Kontakty] k where k.Podstawowy=1 and k.Rodzaj_Id=3 and podm.Id=k.Podmiot_Id) [E-mail]  ,(select Wartosc from [ModelDanychContainer].[Kontakty] k where k.Podstawowy=1 and k.Rodzaj_Id=6 and podm.Id=k.Podmiot_Id) [Skype]  from [ModelDanychContainer].[Podmioty] podm  left join [ModelDanychContainer].[Firmy] firmy on firmy.Firma_Podmiot_Id=podm.Id   left join [ModelDanychContainer].[Adresy_AdresPodmiotu] lacz on podm.Id=lacz.Podmiot_Id  left join [ModelDanychContainer].[Adresy] adr on adr.Id=lacz.Id  left join [ModelDanychContainer].[AdresySzczegoly] szczegoly on adr.Id=szczegoly.Adres_Id  left join .[ModelDanychContainer].[TypyAdresow] typadresu on adr.TypAdresu_Id=typadresu.Id  left join [ModelDanychContainer].[Kontakty] kontakty on kontakty.Podmiot_Id=podm.Id and kontakty.Podstawowy=1 and kontakty.Rodzaj_Id in (3,6)  where PodmiotAdresuPodstawowego_Id >0  " + grupy + cechy + " and firmy.Nazwa+' '+szczegoly.Miejscowosc+ ' ' +szczegoly.Ulica+' '+szczegoly.NrDomu+ CASE WHEN szczegoly.NrLokalu <> '' THEN '/'+szczegoly.NrLokalu else '' end + CHAR(13)+CHAR(10) +podm.Telefon like '%' + @szukaj + '%'";
                }

                if (program.Properties.Settings.Default.wspolpraca == "WF-MAG")
                {

                    
                    // Short phones and empty e-mails are replaced with marker texts that the
                    // colouring loop below looks for. Rows are limited to @firma and to the
                    // default contact or none.
                    zapytanie = " SELECT CONVERT(bit, 0) AS Wybrane,kh.id_kontrahenta id,kh.nazwa Symbol,'' adr_id, nazwa_pelna Nazwa,kh.NIP NIP,kh.ulica_lokal Ulica,kh.kod_pocztowy+' '+kh.miejscowosc Miasto  ,case when len(isnull(prac.tel_kom,''))<9 then 'Brak lub zły tel.' else prac.tel_kom end  Telefon  ,case when isnull(prac.e_mail,'')='' then 'Brak e-maila' else prac.e_mail end  [E-mail] ,'' Skype,gr.NAZWA Grupa   FROM [KONTRAHENT] kh    left join [KONTAKT] prac on kh.id_kontrahenta = prac.id_kontrahenta    left join [GRUPA_KONTRAHENTA] gr on  kh.id_grupy=gr.id_grupy   left join [KLASYFIKACJA_KONTRAHENTA] kl on kh.id_klasyfikacji=kl.id_klasyfikacji   where kh.id_firmy=@firma and (prac.domyslny=1 or prac.domyslny is null)   and kh.ID_KONTRAHENTA>1   and kh.nazwa +' '+ nazwa_pelna +' '+ kh.NIP +' '+ kh.ulica_lokal +' '+ kh.kod_pocztowy+' '+kh.miejscowosc like '%' + @szukaj + '%'  " + grupy + cechy + "  order by kh.NAZWA ";






                }








                using (SqlDataAdapter da = new SqlDataAdapter(zapytanie, cn))
                {
                    // Spaces become wildcards, so "jan kow" is sent as "jan%kow" and, wrapped in
                    // the query's own %, matches text with "jan" followed anywhere later by "kow".
                    da.SelectCommand.Parameters.AddWithValue("@szukaj", textSzukaj.Text.Trim().Replace(" ", "%"));
                    // For the sentinel values the fragments do not use these parameters, so
                    // binding 0 or -1 is harmless.
                    da.SelectCommand.Parameters.AddWithValue("@grupa", cbGrupa.SelectedValue);
                    da.SelectCommand.Parameters.AddWithValue("@cecha", cbCecha.SelectedValue);
                    da.SelectCommand.Parameters.AddWithValue("@firma", program.Properties.Settings.Default.WfMagFirma);

                    DataTable dt = new DataTable();
                    da.SelectCommand.CommandTimeout = 0;
                    da.Fill(dt);
                    dgvKontrahenci.DataSource = dt;
                    // Going through the table's column lookup yields the exact stored name, for
                    // example Id in the NEXO query, which the grid column then carries.
                    dgvKontrahenci.Columns[dt.Columns["id"].ColumnName].Visible = false;
                    dgvKontrahenci.Columns[dt.Columns["adr_id"].ColumnName].Visible = false;
                    // Narrow width for the tick-box column.
                    dgvKontrahenci.Columns["Wybrane"].Width = 25;
                }

            }
            catch (Exception f)
            {
                // Only the message is shown, and the grid keeps its earlier rows.
                System.Windows.Forms.MessageBox.Show(f.Message);
            }
            cn.Close();
            // Colours marker or empty e-mail cells tomato and phone cells green-yellow. A null
            // database value reads as an empty string, so it is coloured too.
            foreach (DataGridViewRow row in dgvKontrahenci.Rows)
            {
                // Each check has its own empty catch, so a failure on one cell skips only that
                // check.
                try
                {
                    if (row.Cells["e-mail"].Value.ToString() == "Brak e-maila" || row.Cells["E-mail"].Value.ToString() == "")
                    {
                        row.Cells["e-mail"].Style.BackColor = Color.Tomato;
                    }
                }
                catch
                { }
                try
                {
                    if (row.Cells["telefon"].Value.ToString() == "Brak lub zły tel." || row.Cells["telefon"].Value.ToString() == "")
                    {
                        row.Cells["telefon"].Style.BackColor = Color.GreenYellow;
                    }
                }
                catch
                { }
            }
            
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Set before Close so the flag is already true once the form has closed.
            wykonano = true;
            this.Close();
        }

        private void btSzukaj_Click(object sender, EventArgs e)
        {
            kh();
        }

        private void liZaznacz_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Ticks every row currently in the grid, not only the visible ones.
            foreach (DataGridViewRow row in this.dgvKontrahenci.Rows)
            {
                row.Cells["wybrane"].Value = true;
            }
        }

        private void liOdznacz_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Unticks every row; a new search also resets every tick, because the query returns
            // the column as 0.
            foreach (DataGridViewRow row in this.dgvKontrahenci.Rows)
            {
                row.Cells["wybrane"].Value = false;
            }
        }
    }
}
