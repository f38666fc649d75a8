/*
 * Lists prayer times from a local Access database in a Telerik grid. On Load, a pinned bottom
 * summary row is added to the grid. The Listele button builds a Jet SQL query from three inputs:
 * the calendar chosen in Program.Secilen_Takvim, an optional start date and a row limit. It fills
 * a DataTable from that query and binds it to the grid. As each cell is drawn, ViewCellFormatting
 * applies header, zebra and per-column styling.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using System.Drawing;
using System.Data.OleDb;
using System.Data;
using System.Globalization;
using System.Threading;
namespace Namaz_Zamanı2
{
    public partial class NamazVakitleriListesi : Form
    {
        private Fonks_Lib.Fonksiyonlar Fn = new Fonks_Lib.Fonksiyonlar();
        private fonksiyonlar_lokal fn = new fonksiyonlar_lokal();
        private MyTelerikWinforms TWF = new MyTelerikWinforms();
        private const string NL = "\r\n";
        RadGridView RGW;
        
        public NamazVakitleriListesi()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

        }

        void NamazVakitleriListesi_Load(object sender, EventArgs e)
        {
            // The summary row is set up before any data is bound, so it applies to every later
            // DataSource.
            NamazVakitleriTablosu_Diptoplamlar();
        }
        private void NamazVakitleri_srg_BTN_Click(object sender, EventArgs e)
        {
            string SorguSatir = SorguSatir_TXT.Text;

            string takvim = fn.SecilenTakvimKisa(Program.Secilen_Takvim);
            string FiltreSTR = " Where MiladiTarih is not null ";
            // en-US makes the "/" in the custom date format below come out as a slash. Under a
            // culture with another date separator, the Jet #...# literal would take a different
            // shape.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            
            
            // The start date narrows the query only when the picker's check box is ticked. It
            // appends " and  MiladiTarih >= #MM/dd/yyyy# " after the not-null condition.
            if (BaslamaTarihi_DTP.Checked)
            FiltreSTR = FiltreSTR + " and  MiladiTarih >= #" + BaslamaTarihi_DTP.Value.ToString("MM/dd/yyyy") + "# ";
            
            
            
            // A rejected value, such as "abc", becomes 300 rather than the text box's default of
            // 100. Any accepted text is concatenated as typed into the TOP clause.
            if (! Fn.SayisalDegeriOnayla(SorguSatir))
                 SorguSatir = "300";
            
            string EXEKok = AppDomain.CurrentDomain.BaseDirectory;
			// The database file is looked up in a DB subfolder of the application base directory.
			string ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +  @"Data Source=" + EXEKok + "\\DB\\" + "NamazVakitleri.mdb" + ";Persist Security Info=True;Jet OLEDB:Database Password=myPassword;";
			 
			 
			// Maps the short calendar code to its table: Diy to Vakitler_Diy, Tur to Vakitler_tur,
			// Faz to Vakitler_Faz. Any other code leaves the name empty.
			string TblName="";
            if (takvim == "Diy")
            {TblName ="Vakitler_Diy";}
            if (takvim == "Tur")
            {TblName ="Vakitler_tur";}
            if (takvim == "Faz")
            {TblName ="Vakitler_Faz";}

			// With no matching table, only a message is shown, and the grid keeps whatever it was
			// bound to before.
			if (TblName == "")
			{	System.Windows.Forms.MessageBox.Show(" Takvim seçilmemiş, liste getirilemedi." +takvim + "<<", "Dikkat !!!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			} else {
				
			// The table starts empty, so a failure in Open or in the query leaves DT as an empty
			// table rather than null.
			DataTable DT = new DataTable(); 
            OleDbConnection Conn = new OleDbConnection();
            try
            {
                    Conn.ConnectionString = ConnectionString;
                    Conn.Open();
     
                    	 Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                    OleDbCommand objCmdSelect = Conn.CreateCommand();
                    // Left(...,5) keeps the first five characters of each time column. Because the
                    // rows are ordered by MiladiTarih, TOP returns the earliest matching dates.
                    objCmdSelect.CommandText = "SELECT TOP " +  SorguSatir + " Kimlik,MiladiTarih,HicriTarih,Left(Imsak,5) as Imsak,Left(Gunes,5)  as Gunes, Left(Ogle,5)  as Ogle,Left(Ikindi,5)  as Ikindi,Left(Aksam,5)  as Aksam,Left(Yatsi,5)  as Yatsi FROM " + TblName + FiltreSTR + " order by MiladiTarih";

                    // With CloseConnection, closing the reader also closes Conn; the catch closes it
                    // when the query fails.
                    OleDbDataReader objDR = objCmdSelect.ExecuteReader(CommandBehavior.CloseConnection);
	 				DT = new DataTable(); 
					DT.Load(objDR);
                  
            	}
            catch (Exception ex)
            {
                Conn.Close();
                System.Windows.Forms.MessageBox.Show(" OLEDB Connection FAILED:." + ex.Message + "<<", "HATA !!!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            // This runs after both success and failure, so a failed query rebinds the grid to an
            // empty table.
            NamazVakitleriTablosu_radGridView.DataSource = DT;

            }
		}
		
		/// <summary>
		/// Raised for each visual cell as the grid paints, so it runs again on every redraw.
		/// </summary>
		void NamazVakitleriTablosu_radGridView_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {

            string FldNm = e.Column.FieldName;
            // RGW is reassigned on every call only so the helpers receive the grid; it carries
            // nothing between calls.
            RGW = NamazVakitleriTablosu_radGridView;
             
                TWF.GridHeaderRenklendir(e, 0, 30, Color.YellowGreen);
                TWF.GridiZebraYap(sender, e, Color.LightGreen);
  
                // Rakam alanlar
                TWF.GridDecCellFormatla(RGW, FldNm, "Kimlik", 40, "ID", "", Fn.ML, e, Fn.rnkSiyah, Fn.rnkT, Fn.Font1, false, true);
				
                // Tarih alanlar
                TWF.GridDTCellFormatla(RGW, FldNm, "MiladiTarih", 85, "Tarih", "{0:dd.MM.yyyy}", Fn.MC, e, Fn.rnkSiyah, Fn.rnkT, Fn.Font1, false, true);

                // Metni Ortala
                TWF.GridTBCellFormatla(RGW, FldNm, "HicriTarih", 130, "Hicri Tarih", "", Fn.ML, e, Fn.rnkKirmizi, Fn.rnkT, Fn.Font1B, true, true);

                // Each call passes the current FldNm together with one column name and its width,
                // caption and format. Sabah, Kusluk, AsriSani, Isani and KibleSaati are not
                // selected by the query above, so no grid column has those names.
                TWF.GridTBCellFormatla(RGW, FldNm, "Imsak", 60, "İmsak", "", Fn.MC, e, Fn.rnkSiyah, Fn.rnkT, Fn.Font1, true, true);
                TWF.GridTBCellFormatla(RGW, FldNm, "Sabah", 60, "Sabah", "", Fn.MC, e, Fn.rnkSiyah, Fn.rnkT, Fn.Font1, true, true);
                TWF.GridTBCellFormatla(RGW, FldNm, "Gunes", 60, "Güneş", "", Fn.MC, e, Fn.rnkSiyah, Fn.rnkT, Fn.Font1, true, true);
                TWF.GridTBCellFormatla(RGW, FldNm, "Kusluk", 60, "Kuşluk", "", Fn.MC, e, Fn.rnkSiyah, Fn.rnkT, Fn.Font1, true, true);
                TWF.GridTBCellFormatla(RGW, FldNm, "Ogle", 60, "Öğle", "{0:HH.mm}", Fn.MC, e, Fn.rnkSiyah, Fn.rnkT, Fn.Font1, true, true);
                TWF.GridTBCellFormatla(RGW, FldNm, "Ikindi", 60, "İkindi", "{0:HH.mm}", Fn.MC, e, Fn.rnkSiyah, Fn.rnkT, Fn.Font1, true, true);
                TWF.GridTBCellFormatla(RGW, FldNm, "AsriSani", 60, "Asr-ı Sani", "{0:HH.mm}", Fn.MC, e, Fn.rnkSiyah, Fn.rnkT, Fn.Font1, true, true);
                TWF.GridTBCellFormatla(RGW, FldNm, "Aksam", 60, "Akşam", "{0:HH.mm}", Fn.MC, e, Fn.rnkSiyah, Fn.rnkT, Fn.Font1, true, true);
                TWF.GridTBCellFormatla(RGW, FldNm, "Yatsi", 60, "Yatsı", "{0:HH.mm}", Fn.MC, e, Fn.rnkSiyah, Fn.rnkT, Fn.Font1, true, true);
                TWF.GridTBCellFormatla(RGW, FldNm, "Isani", 60, "İşâni", "{0:HH.mm}", Fn.MC, e, Fn.rnkSiyah, Fn.rnkT, Fn.Font1, true, true);
                TWF.GridTBCellFormatla(RGW, FldNm, "KibleSaati", 80, "Kıble Saati", "{0:HH.mm}", Fn.MC, e, Fn.rnkSiyah, Fn.rnkT, Fn.Font1, true, true);
          }

        /// <summary>
        /// Adds a bottom summary row showing the row count under Kimlik and the latest MiladiTarih.
        /// Each call adds one more summary row.
        /// </summary>
        public void NamazVakitleriTablosu_Diptoplamlar()
        {
            NamazVakitleriTablosu_radGridView.MasterTemplate.AutoExpandGroups = true;
            NamazVakitleriTablosu_radGridView.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            GridViewSummaryRowItem summaryRowItem = new GridViewSummaryRowItem();
            summaryRowItem.Add(new GridViewSummaryItem("Kimlik", "Satır :", GridAggregateFunction.Count));
            summaryRowItem.Add(new GridViewSummaryItem("MiladiTarih", "{0:dd.MM.yyyy}", GridAggregateFunction.Max));
            this.NamazVakitleriTablosu_radGridView.MasterTemplate.SummaryRowsBottom.Add(summaryRowItem);
            // Index 0 is the row added just above when this runs once from Load. Pinning keeps it
            // visible at the bottom while the rows scroll.
            this.NamazVakitleriTablosu_radGridView.MasterView.SummaryRows[0].PinPosition = Telerik.WinControls.UI.PinnedRowPosition.Bottom;
        }

        private void NamazVakitleriListesi_Resize(object sender, EventArgs e)
        {

    
        }
       

        
        
    }
}
