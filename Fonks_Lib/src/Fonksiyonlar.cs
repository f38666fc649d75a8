/*
 * Shared helper layer for a WinForms desktop application built on Telerik controls. Query helpers
 * fill a `SQLWorks.TableStruct` with table, WHERE text or SELECT text, plus field values via
 * `HTEkle`, then run one `SQLWorks` call and return a scalar, a flag or a filled struct. Settings
 * are read from `Prg_Ayarlari.xml` in the executable folder through `XML_Works`. The login path
 * runs `LoginControl`, then a status update on the users table, then `UsersLoging`, which inserts
 * an audit row with host IP, OS name, app version and screen size. The remaining methods are
 * lenient number parsers, form and screen sizing helpers, and random sample-data generators.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Collections;

using Telerik.WinControls.UI;


using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Reflection;
using System.Threading;
using Microsoft.Win32;




namespace Fonks_Lib
{
    /// <summary>
    /// Stateless apart from its fields: each instance carries one shared `SQLWorks`, one XML
    /// reader, and ready-made colors, fonts and alignments for callers to reuse.
    /// </summary>
    public class Fonksiyonlar
    {
        /// <summary>
        /// Class-level connection object built with `false`. `DegistirKullanUPDATEliMetod`,
        /// `SQLdenDataTableDoldur` and `UsersLoging` use it; most other query methods declare a
        /// local `sw` that hides this field.
        /// </summary>
        SQLWorks            sw                = new SQLWorks(false);
        /// <summary>
        /// Reader used by both settings methods to pull node values out of `Prg_Ayarlari.xml`.
        /// </summary>
        XML_Works           xw = new XML_Works();

        private string IndirilmisDosya;
        public string NL=Environment.NewLine;
        /// <summary>
        /// Color parsed from an HTML hex string once per instance, so callers can share it.
        /// </summary>
        public Color ArkaPlanRengi2 = ColorTranslator.FromHtml("#D9E2FC");
        public Color ArkaPlanRengi = ColorTranslator.FromHtml("#3b3b3d");
        public Color rnkT           = Color.Transparent;
        public Color rnkZeytinYesili= Color.OliveDrab;
        public Color rnkBeyaz       = Color.White;
        public Color rnkBordo       = Color.DarkRed;
        public Color rnkLaci        = Color.Navy;        
        public Color rnkSiyah       = Color.Black;
        public Color rnkKirmizi     = Color.Red;
        public Color rnkMavi        = Color.Blue;
        public Color rnkAPYesil     = Color.Teal;
        public Color rnkIndigo      = Color.Indigo;
        public Color rnkKahve       = Color.Brown;
        /// <summary>
        /// Predefined font instances are created for every `Fonksiyonlar` object; the names pair a
        /// regular and a bold (`B`) variant of each family and size.
        /// </summary>
        public System.Drawing.Font Font1 = new Font("Arial", 8, FontStyle.Regular);
        public System.Drawing.Font Font1B = new Font("Arial", 8, FontStyle.Bold);
        public System.Drawing.Font Font2 = new Font("Calibri", 8, FontStyle.Regular);
        public System.Drawing.Font Font2B = new Font("Calibri", 8, FontStyle.Bold);
        public System.Drawing.Font Font3 = new Font("Arial", 7, FontStyle.Regular);
        public System.Drawing.Font Font3B = new Font("Arial", 7, FontStyle.Bold);
        public System.Drawing.Font Font4 = new Font("Arial", 9, FontStyle.Regular);
        public System.Drawing.Font Font4B = new Font("Arial", 9, FontStyle.Bold);
        public System.Drawing.Font Font5 = new Font("Calibri", 10, FontStyle.Regular);
        public System.Drawing.Font Font5B = new Font("Calibri", 10, FontStyle.Bold);

        /// <summary>
        /// Short read-only aliases for the three middle-row alignments, for terse control setup
        /// code.
        /// </summary>
        public readonly ContentAlignment MC = ContentAlignment.MiddleCenter;
        public readonly ContentAlignment MR = ContentAlignment.MiddleRight;
        public readonly ContentAlignment ML = ContentAlignment.MiddleLeft;

        #region Divers
        /// <summary>
        /// Girilen Process Adini Killler
        /// </summary>
        /// <param name="ProcessName">Process Adi</param>
        public void KillProcess(string ProcessName)
        {
            // `GetProcessesByName` matches the process name without its `.exe` extension; an empty
            // array makes the loop a no-op.
            Process[] Prcs = Process.GetProcessesByName(ProcessName);
            foreach (Process P in Prcs)
            {
                // `Kill` throws if a process already exited or access is denied, and that
                // exception reaches the caller, stopping the loop.
                P.Kill();
                // Waiting before `Dispose` makes sure the process is gone before the method
                // returns, so callers can overwrite its files right afterwards.
                P.WaitForExit();
                P.Dispose();
            }
        }

        public string Launcheri_indir()
        {
            string      islemOk="OK";
            // Files land in the process's current directory, which is not necessarily the folder
            // that `GetEXEPath` returns.
            string      CurDir=Environment.CurrentDirectory;
            string      DLAdre="http://www.elmerio.com/downloads/O3Y/";
            string      SLSH="\\";
            string      FN="O3Y_Launcher.exe";
            string      FN1="Ionic.Zip.dll";
            string      FN2 = "O3Y_Launcher.exe.config";
            string      FN4="Prg_Ayarlari.xml";

            WebClient   wbCl=new WebClient();
            try
            {
                // Downloads run in order inside one `try`, so a failure skips the remaining files,
                // keeps any already written, and turns the result into the error text instead of
                // `OK`.
                wbCl.DownloadFile(DLAdre + FN, CurDir + SLSH + FN);
                wbCl.DownloadFile(DLAdre + FN1, CurDir + SLSH + FN1);
                wbCl.DownloadFile(DLAdre + FN2, CurDir + SLSH + FN2);
                wbCl.DownloadFile(DLAdre + FN4, CurDir + SLSH + FN4);
            }
            catch (Exception)   {    islemOk = "Launcher indirilemedi...."; }
            wbCl.Dispose();

            return islemOk;
        }

        #endregion

        #region PropertyFonksiyonlari

        public string SQLUPdateAktifMi()
        {
            // Returns a fixed marker string; nothing is read from settings or the database.
            return "///";
        }

        public string ProgyarOkuXML(int kacinciAyarOkunacak)
        {
            string Ayar="*/*";
            string DosyaAdi = GetEXEPath() + "Prg_Ayarlari.xml";
            string[] nn = new string[] {"ProgramVersiyonNo", "SQLUPDATE","UpdateTarihi", "constr", "LoginRememberMe" };
            // All five nodes are read on every call, even though only one is returned; the file is
            // read before the index is validated.
            string[] GelenAyarlar = xw.ReadXML(DosyaAdi, nn);
            // Valid indexes are 0 to 4, matching `nn`; for example, 3 returns the `constr` node,
            // and -1 or 5 return an error text instead of throwing.
            if (kacinciAyarOkunacak<0 || kacinciAyarOkunacak >= nn.Length) { Ayar = "İndiz hatası..."; }
            else { Ayar = GelenAyarlar[kacinciAyarOkunacak]; }

            
            
            return Ayar;

        }

        public string ProgAyariOkuXML(string NodeName)
        {
            string DosyaAdi = GetEXEPath() + "Prg_Ayarlari.xml";
            // Reads a single arbitrary node; the result is whatever `ReadXML` puts in slot 0 for
            // that name.
            string[] nn = new string[1] { NodeName };
            string[] GelenAyarlar = xw.ReadXML(DosyaAdi, nn);
            return GelenAyarlar[0];
        }

        #endregion

        #region Temel Tablolar metodları 

        public string DegistirEnSonTeklifNo_Getir(string MusteriKodu, string Yil)
        {
            // Needs at least four year characters because `Substring(2, 2)` takes the last two
            // digits of a four-digit year, e.g. "2024" gives "24".
            if (Yil.Length < 4){ return "Yıl yanlış girildi."; }

            SQLWorks sw = new SQLWorks();
            SQLWorks.TableStruct ts = new SQLWorks.TableStruct();
            ts.TBLFields = new Hashtable();
            // `MAX` over text works for numbering because the serial part is a fixed three digits;
            // for code "ABC", year "2024" the pattern is `ABC-24%` and "ABC-24010" sorts above
            // "ABC-24009".
            ts.SelectString = "select max(TeklifNo) FROM Teklifler_TBL WHERE (TeklifNo LIKE '" + SQLMetniKacisla(MusteriKodu.Trim()) + "-" + Yil.Substring(2, 2) + "%')";
            ts.KodSatirNumarasi = sw.DosyaAdi_MetodAdiveSatirNo();
            string Gelen = sw.SelectTekSonucGetir(ts, false);
            return Gelen;

        }

        public string DegistirKullanYeniTeklifNo_Al(string MusteriKodu, string Yil)
        {
            MusteriKodu = MusteriKodu.Trim();
            string GelenNo = DegistirEnSonTeklifNo_Getir(MusteriKodu, Yil);
            // No earlier number for this customer and year starts the series at 001, e.g.
            // "ABC-24001".
            if (string.IsNullOrEmpty(GelenNo)) { return MusteriKodu + "-" + Yil.Substring(2, 2) + "001"; }
            // The serial is read at a fixed offset 6, which fits a three-character customer code:
            // in "ABC-24007", positions 6 to 8 hold "007".
            int GelenSayi = SayiyiIntCevirSifir(GelenNo.Substring(6, 3));
            // Trace: "007" parses to 7, becomes 8 and is re-padded to "ABC-24008". If the three
            // characters do not parse, the value is 0 and the existing maximum is returned
            // unchanged.
            if (GelenSayi != 0) { GelenSayi++; GelenNo = MusteriKodu + "-" + Yil.Substring(2, 2) + GelenSayi.ToString("000"); }
            return GelenNo;

        }

        public string DegistirTeklifID_Getir(string TeklifNo)
        {
            SQLWorks sw = new SQLWorks();
            SQLWorks.TableStruct ts = new SQLWorks.TableStruct();
            ts.TBLFields = new Hashtable();
            // `SQLMetniKacisla` doubles any single quote so the offer number stays inside its SQL
            // string literal.
            ts.SelectString = "select TeklifID from dbo.Teklifler_TBL where  TeklifNo='" + SQLMetniKacisla(TeklifNo) + "'";
            ts.KodSatirNumarasi = sw.DosyaAdi_MetodAdiveSatirNo();
            string Gelen = sw.SelectTekSonucGetir(ts, false);

            return Gelen;
        }

        public string DegistirTeklificinYeniRevNo_Getir(string TeklifNo)
        {
            // Null or empty input short-circuits to "-1" without querying the database.
            if (string.IsNullOrEmpty(TeklifNo)) { return "-1"; }

            SQLWorks sw = new SQLWorks();
            SQLWorks.TableStruct ts = new SQLWorks.TableStruct();
            ts.TBLFields = new Hashtable();
            // Revision numbering is delegated to a scalar database function called with the offer
            // number.
            ts.SelectString = "select [dbo].[TeklifinYeniRevNoGetir]('" + SQLMetniKacisla(TeklifNo) + "')";
            ts.KodSatirNumarasi = sw.DosyaAdi_MetodAdiveSatirNo();
            string Gelen = sw.SelectTekSonucGetir(ts, false);

            return Gelen;
        }

        public bool MTF_TalepKoduKullanilmisMi(string TalepKodu)
        {
            SQLWorks sw = new SQLWorks();
            SQLWorks.TableStruct ts = new SQLWorks.TableStruct();
            ts.TBLFields = new Hashtable();
            ts.TBLName = "dbo.MalzemeTalepFormu_TBL";
            ts.WhereString = " TalepKodu='" + SQLMetniKacisla(TalepKodu) + "'";
            ts.KodSatirNumarasi = sw.DosyaAdi_MetodAdiveSatirNo();
            // True when at least one row in the request-form table has this request code.
            bool Gelen = sw.SelectResultExist(ts, false);
            return Gelen;

        }

        #endregion

        #region DataTable_ControlData İşlemleri

        public RadDateTimePicker RadDateTimePickerBosGoster()
        {
            RadDateTimePicker RDT = new RadDateTimePicker();
            // `MinValue` is the empty-date marker; `DTdenalEkrandaGoster` uses the same value to
            // show a blank date.
            RDT.Value = DateTime.MinValue;
            return RDT;
        }

        public string DegistirKullanUPDATEliMetod(string TeklifID)
        {
            bool sonuc;

            // Uses the class-level `sw` instead of a new connection object.
            SQLWorks.TableStruct ts = new SQLWorks.TableStruct();

            ts.TBLFields = new Hashtable();
            ts.TBLName = "dbo.Teklifler_TBL";
            ts.KodSatirNumarasi = sw.DosyaAdi_MetodAdiveSatirNo();
            ts.WhereString = "TeklifID='" + SQLMetniKacisla(TeklifID) + "'";
            // Type `S` stores the literal text "NULL" as the value of `TeklifNo`; how that text
            // reaches SQL is decided inside `SQLWorks.Update`.
            HTEkle(ts.TBLFields, 'S', "TeklifNo", "NULL");

            sonuc = sw.Update(ts, false);
            string G = "";
            if (sonuc) G = "OK"; else G = "ERROR";

            return G;

        }

        public DataTable SQLdenDataTableDoldur(string SelectStr)
        {
            // The adapter opens and closes the connection itself during `Fill`, using the shared
            // object's connection string.
            SqlDataAdapter DASiparisFisiSatirlari = new SqlDataAdapter(SelectStr, sw.ConnectionStr);

            DataTable DT = new DataTable();

            // On a SQL error the user sees a message box and the caller still gets a table, empty
            // or partly filled, never null.
            try { DASiparisFisiSatirlari.Fill(DT); }
            catch (Exception exp) { MessageBox.Show(exp.ToString(), "SQL Hatası"); }

            return DT;
        }

        public string RadGridViewDataAl(RadGridView RGV, int SatirNo, int SutunNo)
        {
            string SonucStr = "NULL";

            // Any failure, including a bad row or column index or a null cell value, yields the
            // text "NULL".
            try { SonucStr = RGV.Rows[SatirNo].Cells[SutunNo].Value.ToString(); }
            catch (Exception) { SonucStr = "NULL"; }
            return SonucStr;
        }

        public string RadGridViewDataAlIsimle(RadGridView RGV, int SatirNo, string SutunAdi)
        {
            string SonucStr;
            // Same lookup by column name, but failure yields "**NULL**"; the result is trimmed in
            // both cases.
            try { SonucStr = RGV.Rows[SatirNo].Cells[SutunAdi].Value.ToString(); }
            catch (Exception) { SonucStr = "**NULL**"; }
            SonucStr=SonucStr.Trim();
            return SonucStr;
        }

        public string DTdenEkranaYaz(DataTable DT_, char OgeTipi, string TabloFieldAdi, object ControlAdi)
        {
            // Char overload: converts the single-character code to a string and forwards it, so
            // only the one-letter codes such as `T` or `D` can be reached this way.
            return DTdenalEkrandaGoster(DT_, OgeTipi.ToString(), TabloFieldAdi, ControlAdi);
        }

        [Obsolete]
        public string DTdenalEkrandaGoster(DataTable DT_, string OgeTipi, string TabloFieldAdi, object ControlAdi)
        {
            string VeriTipi = "";
            string Y = "";
            int X; long YY; decimal ZZZZ = 0; byte ByteDurum = 0;
            DateTime DataTimeDurum = DateTime.MinValue;
            TextBox txt;
            Label lbl;
            RadLabel rlbl;
            RadTextBox RT;

            DateTimePicker DTP = new DateTimePicker();
            bool BoolDurum = false;

            string TipTesti = "Ø";
            // Every row is visited and each overwrites the captured value, so with several rows
            // the last row wins. With no rows, or a `DBNull` value, nothing matches and the
            // defaults stay (empty text, 0, `MinValue`, `false`).
            foreach (DataRow DR in DT_.Rows)
            {
                // Dispatch is on the runtime type name of the cell. `Y` is filled only for string
                // columns, `VeriTipi` for integer, decimal and string columns, `ZZZZ` only for
                // decimals and `DataTimeDurum` only for dates.
                TipTesti = DR[TabloFieldAdi].GetType().ToString();
                if (TipTesti == "System.Int16") { ByteDurum = 11; X = (Int16)DR[TabloFieldAdi]; VeriTipi = X.ToString(); }
                if (TipTesti == "System.Int32") { ByteDurum = 12; X = (Int32)DR[TabloFieldAdi]; VeriTipi = X.ToString(); }
                if (TipTesti == "System.Int64") { ByteDurum = 13; YY = (Int64)DR[TabloFieldAdi]; VeriTipi = YY.ToString(); }
                if (TipTesti == "System.Decimal") { ByteDurum = 2; ZZZZ = (decimal)DR[TabloFieldAdi]; VeriTipi = ZZZZ.ToString(); }
                if (TipTesti == "System.String") { ByteDurum = 3; Y = (string)DR[TabloFieldAdi]; VeriTipi = Y.Trim(); }
                if (TipTesti == "System.DateTime") { ByteDurum = 4; DataTimeDurum = (DateTime)DR[TabloFieldAdi]; }
                if (TipTesti == "System.Boolean") { ByteDurum = 5; BoolDurum = (bool)DR[TabloFieldAdi]; }
            }

            // Each `OgeTipi` branch casts `ControlAdi` to one control type, so a mismatched
            // control throws `InvalidCastException`; the codes are distinct, so at most one branch
            // runs.
            if (OgeTipi == "RL")
            {
                rlbl = (RadLabel)ControlAdi;
                rlbl.Text = Y;
            }

            if (OgeTipi == "L")
            {
                lbl = (Label)ControlAdi;
                lbl.Text = Y;
            }

            if (OgeTipi == "Yzd")
            {
                txt = (TextBox)ControlAdi;
                // Percentage display with two decimals, e.g. 12.5 becomes "12.50 %" (separator per
                // current culture).
                txt.Text = ZZZZ.ToString("0.00") + " %";
            }

            if (OgeTipi == "Tkr")
            {
                txt = (TextBox)ControlAdi;
                // Group separators and two decimals, e.g. 1234.5 becomes "1,234.50" in an
                // invariant-style culture; values below 1 lose the leading zero because of the `#`
                // pattern.
                txt.Text = ZZZZ.ToString("#,###.00");
            }

            if (OgeTipi == "%")
            {
                txt = (TextBox)ControlAdi;
                txt.Text = DataTimeDurum.ToShortDateString();
            }

            if (OgeTipi == "C")
            {
                txt = (TextBox)ControlAdi;
                // Code `C` shows nothing; it only stores the short date in the text box's `Tag`.
                txt.Tag = DataTimeDurum.ToShortDateString();
            }

            if (OgeTipi == "rb")
            {
                System.Windows.Forms.RadioButton rb;
                rb = (System.Windows.Forms.RadioButton)ControlAdi;
                rb.Tag = Y;

                // The radio button is checked only when the string value is exactly "E".
                if (Y == "E") rb.Checked = true;
                else rb.Checked = false;
            }

            if (OgeTipi == "Ö")
            {
                Telerik.WinControls.UI.RadRadioButton rb;
                rb = (Telerik.WinControls.UI.RadRadioButton)ControlAdi;
                rb.Tag = Y;
            }



            if (OgeTipi == "M")
            {

                Telerik.WinControls.UI.RadMultiColumnComboBox com2;
                com2 = (Telerik.WinControls.UI.RadMultiColumnComboBox)ControlAdi;
                com2.Text = Y;
            }

            if (OgeTipi == "MV")
            {
                Telerik.WinControls.UI.RadMultiColumnComboBox com2;
                com2 = (Telerik.WinControls.UI.RadMultiColumnComboBox)ControlAdi;
                com2.SelectedValue = Y;
            }

            if (OgeTipi == "B")
            {
                System.Windows.Forms.ComboBox com2;
                com2 = (System.Windows.Forms.ComboBox)ControlAdi;
                com2.Text = Y;
            }

            
            if (OgeTipi == "BC")
            {
                Telerik.WinControls.UI.RadBarcode rb;
                rb = (Telerik.WinControls.UI.RadBarcode)ControlAdi;
                rb.Value = Y;
            }



            // Codes `T` and `RT` show the generic text form, so they work for integer, decimal and
            // string columns alike.
            if (OgeTipi == "T")
            {
                txt = (TextBox)ControlAdi;
                txt.Text = VeriTipi;
            }

            if (OgeTipi == "RT")
            {
                RT = (RadTextBox)ControlAdi;
                RT.Text = VeriTipi;
            }

            if (OgeTipi == "D")
            {
                DTP = (DateTimePicker)ControlAdi;
                // A missing date (still `MinValue`) is shown as blank through a custom format of
                // spaces; otherwise the short date format is restored and the value set.
                if (DataTimeDurum == DateTime.MinValue)
                {
                    DTP.Format = DateTimePickerFormat.Custom; DTP.CustomFormat = "  ";
                }
                else
                {
                    DTP.Format = DateTimePickerFormat.Short; DTP.Value = DataTimeDurum;
                }
            }

            if (OgeTipi == "RD")
            {
                RadDateTimePicker RDP;
                RDP = (RadDateTimePicker)ControlAdi;
                RDP.Format = DateTimePickerFormat.Short;
                RDP.Value = DataTimeDurum;
            }

            // Returns the type name of the last row's value, or "Ø" when the table has no rows, so
            // callers can tell what was found.
            return TipTesti;
        } 

        public bool OdaNoGirilmisMi(string OdaNo)
        {
            SQLWorks sw = new SQLWorks();
            SQLWorks.TableStruct ts = new SQLWorks.TableStruct();
            ts.TBLFields = new Hashtable();
            ts.TBLName = @"[Odalar_TBL]";
            // True when a room row with this number already exists.
            ts.WhereString = " [OdaNo]='" + SQLMetniKacisla(OdaNo) + "'";
            ts.KodSatirNumarasi = sw.DosyaAdi_MetodAdiveSatirNo();
            bool Gelen = sw.SelectResultExist(ts, false);
            return Gelen;
        }

        



        #endregion

        #region Diğerleri

        public string DegistirYeniIsEmriNo_Getir()
        {
            SQLWorks sw = new SQLWorks();
            SQLWorks.TableStruct ts = new SQLWorks.TableStruct();
            ts.TBLFields = new Hashtable();
            // The next work-order number comes from a parameterless scalar database function.
            ts.SelectString = "select [dbo].[YeniIsemriNoGetir]()";
            ts.KodSatirNumarasi = sw.DosyaAdi_MetodAdiveSatirNo();
            string Gelen = sw.SelectTekSonucGetir(ts, false);

            return Gelen;

        }

        /// <summary>
        /// Blocks the calling thread; called on the UI thread it freezes the form for the given
        /// milliseconds.
        /// </summary>
        public void Delay(int milisec)    {  Thread.Sleep(milisec);}

        /// <summary>
        /// Working area of the primary screen, which excludes the taskbar.
        /// </summary>
        public int EkranYuksekliginiGetir(){  return System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;   }

        public int EkranGenisliginiGetir() { return System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;    }


        public void FormBoyutunuMinMaxAyarla(Form WindFormAdi, int X, int Y)
        {
            // Formun Boyutunu istediğiniz boyutta ayarlar.
            WindFormAdi.MinimumSize = new Size(X, Y);
            // Equal minimum and maximum sizes fix the form at exactly X by Y, and the maximize
            // button is removed.
            WindFormAdi.MaximumSize = new Size(X, Y);
            WindFormAdi.Size = new Size(X, Y);
            WindFormAdi.MaximizeBox = false;
        }

        public void FormBoyutunuMinAyarla(Form WindFormAdi, int X, int Y)
        {
            // Formun Boyutunu istediğiniz boyutta ayarlar.
            WindFormAdi.MinimumSize = new Size(X, Y);
            // A maximum of (0, 0) means no upper limit in WinForms, so only the minimum size
            // applies.
            WindFormAdi.MaximumSize = new Size(0, 0);
            WindFormAdi.Size = new Size(X, Y);
        }

        public string ProgramVersiyonu()
        {
            string PVersiyon = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            var v = PVersiyon.Split('.');
            if (v[3] == "0") { PVersiyon = v[0] + "." + v[1] + "." + v[2]; }

            return PVersiyon;
        }


        #endregion

        #region Fonksiyonlar

        public string GetEXEPath()
        {
            // The base directory ends with a path separator, which is why callers can append a
            // file name directly.
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        private string SQLMetniKacisla(string Deger)
        {
            // Null passes through; concatenating that null into SQL text yields an empty string.
            if (Deger == null) return null;
            // Doubles single quotes for embedding in a quoted SQL literal, e.g. "it's" becomes
            // "it''s".
            return Deger.Replace("'", "''");
        }


        /// <summary>
        /// Adds one field to a field table, encoding the kind of value as a prefix that `SQLWorks`
        /// reads. `Hashtable.Add` throws on a duplicate label, so each field may be added once per
        /// table.
        /// </summary>
        public void HTEkle(Hashtable ht, char VeriTipi, string HTLabel, string HTValue)
        {
            if (VeriTipi == 'N')
            {
                // Numeric values get "##", e.g. "12.5" becomes "##12.5". The text "NULL" is stored
                // without a prefix, and a non-numeric value is skipped after `SayisalDegeriOnayla`
                // warns the user.
                string prefix = "##";
                if (HTValue == "NULL")
                    prefix = "";
                else if (!SayisalDegeriOnayla(HTValue))
                    return;

                ht.Add(HTLabel, prefix + HTValue);

            }
            // Type `S` stores text as given and `F` prefixes "FN"; both skip null or empty values,
            // so that column is left out of the statement.
            if (VeriTipi == 'S' && !string.IsNullOrEmpty(HTValue)) { ht.Add(HTLabel, HTValue); }
            if (VeriTipi == 'F' && !string.IsNullOrEmpty(HTValue)) { ht.Add(HTLabel, "FN" + HTValue); }
            // Type `E` never skips: an empty value becomes the text "NULL".
            if (VeriTipi == 'E')
                if (string.IsNullOrEmpty(HTValue))
                    ht.Add(HTLabel, "NULL");
                else
                    ht.Add(HTLabel, HTValue);

            // Type `U` prefixes "@@" and skips empty values.
            if (VeriTipi == 'U' && !string.IsNullOrEmpty(HTValue)) { ht.Add(HTLabel, "@@" + HTValue); }
        }


        /// <summary>
        /// One generator shared by all instances, created once, so repeated calls do not reuse a
        /// time-based seed.
        /// </summary>
        private static readonly Random r = new Random();

        public int RasgeleSayi(int MinDeger, int MaksDeger)
        {
            int RND;
            // `Next` excludes the upper bound, so the result lies in `MinDeger` to `MaksDeger -
            // 1`; only the second draw is returned.
            RND = r.Next(MinDeger, MaksDeger);
            RND = r.Next(MinDeger, MaksDeger);

            return RND;
        }

        public string[] RastgeleOgrenciAdiSoyadi(string Cinsiyet)
        {
            string[] AdSoyad = new string[2];
            string Tbl = "Ademo_EAd_TBL_RND"; //Erkek Adı Tablosu
            // Only "K" selects the second name table; any other value, including null, uses the
            // first.
            if (Cinsiyet == "K") Tbl = "Ademo_KAd_TBL_RND";// K:Kadın Adı Tablosu

            SQLWorks sw = new SQLWorks();
            SQLWorks.TableStruct ts = new SQLWorks.TableStruct();
            ts.TBLFields = new Hashtable();
            ts.TBLName = Tbl;
            ts.WhereString = " ID <> 0";
            ts.KodSatirNumarasi = sw.DosyaAdi_MetodAdiveSatirNo();
            int KayitSayisi = sw.SelectResultCount(ts, false);
            // Picks an ID from 1 to the row count, so a name is found only when the IDs run
            // without gaps from 1; with 10 rows the ID is 1 to 10.
            int RND = RasgeleSayi(1, KayitSayisi + 1);
            ts.SelectString = "select AD from " + Tbl + " Where ID=" + RND.ToString();
            ts.KodSatirNumarasi = sw.DosyaAdi_MetodAdiveSatirNo();
            string AdGelen = sw.SelectTekSonucGetir(ts, false);

            //Soyad Bulma
            ts.TBLName = "dbo.Ademo_Soyad_TBL_RND ";
            ts.WhereString = "ID <>0";
            ts.KodSatirNumarasi = sw.DosyaAdi_MetodAdiveSatirNo();
            KayitSayisi = sw.SelectResultCount(ts, false);
            int RNDSoyad = RasgeleSayi(1, KayitSayisi + 1);
            ts.SelectString = "select Soyad from dbo.Ademo_Soyad_TBL_RND Where ID=" + RNDSoyad.ToString();
            ts.KodSatirNumarasi = sw.DosyaAdi_MetodAdiveSatirNo();
            string SoyadGelen = sw.SelectTekSonucGetir(ts, false);

            AdSoyad[0] = AdGelen;
            AdSoyad[1] = SoyadGelen;

            return AdSoyad;
        }

        public string RastgeleTCKNo()
        {
            string TCKNo;
            int RND1 = r.Next(12111, 99999);
            int RND2 = r.Next(111111, 999999);
            TCKNo = RND1.ToString() + RND2.ToString();

            return TCKNo;
        }

        public string RastgeleCepTelNo()
        {
            string CepTelNo;
            int RND1 = r.Next(2345, 9999);
            int RND2 = r.Next(10000, 99999);
            CepTelNo = "5" + RND1.ToString() + RND2.ToString();
            return CepTelNo;
        }

        public string RastgeleDogumYeri()
        {
            string DYer;
            string Tbl = "[Ademo_Adres_ilceler_TBL]";

            SQLWorks sw = new SQLWorks();
            SQLWorks.TableStruct ts = new SQLWorks.TableStruct();
            ts.TBLFields = new Hashtable();
            ts.TBLName = Tbl;
            ts.WhereString = " ID <> 0";
            ts.KodSatirNumarasi = sw.DosyaAdi_MetodAdiveSatirNo();
            int KayitSayisi = sw.SelectResultCount(ts, false);
            // Same gap-free-ID assumption as the name lookup: the drawn ID ranges from 1 to the
            // row count.
            int RND = RasgeleSayi(1, KayitSayisi + 1);
            ts.SelectString = "select IlceAdi from " + Tbl + " Where ID=" + RND.ToString();
            ts.KodSatirNumarasi = sw.DosyaAdi_MetodAdiveSatirNo();
            DYer = sw.SelectTekSonucGetir(ts, false);
            return DYer;
        }

        //0 Okuduğu Yer, 1.Okuduğu Bölüm, 2.Hazırlık veya 1.Sınıf gibi bilgi verir.
        public string[] RastgeleUnv_Bolum()
        {
            string[] GelenVeriler = new string[3];
            string Tbl = "[Ademo_Unv_Bolumleri_TBL]";
           
            SQLWorks sw = new SQLWorks();
            SQLWorks.TableStruct ts = new SQLWorks.TableStruct();
            ts.TBLFields = new Hashtable();
            ts.TBLName = Tbl;
            ts.WhereString = " [UnvID] <> 0";
            ts.KodSatirNumarasi = sw.DosyaAdi_MetodAdiveSatirNo();
            int KayitSayisi = sw.SelectResultCount(ts, false);
            int RND = RasgeleSayi(1, KayitSayisi + 1);
            ts.SelectString = "select UnvAdi, UnvBolumu from " + Tbl + " Where [UnvID]=" + RND.ToString();
            ts.KodSatirNumarasi = sw.DosyaAdi_MetodAdiveSatirNo();
            // Reads two columns of one row into `TBLFields`, which are then read by column name.
            ts = sw.SelectBirSatırSonucGetir(ts, false);
            GelenVeriler[0] = ts.TBLFields["UnvAdi"].ToString();
            GelenVeriler[1] = ts.TBLFields["UnvBolumu"].ToString();

            string[] Sinif = { "Haz", "1.sınıf", "2.sınıf", "3.Sınıf" };
            // Index 0 to 3 covers all four entries of `Sinif`.
            int RND3 = RasgeleSayi(0,4);
            GelenVeriler[2] = Sinif[RND3];

            return GelenVeriler;
        }

        public DateTime[] RastgeleSozlBaslTar_DuzTar_IlkTak()
        {

            DateTime[] RastgeleVeriler = new DateTime[3];
            RastgeleVeriler[0]=DateTime.Now;

            // Start date lies 1 to 59 days before now.
            int RND = RasgeleSayi(1, 60); RastgeleVeriler[0] = RastgeleVeriler[0].AddDays(-1* RND);
            // Both later dates are derived from the start date, not from now. For a start 20 days
            // ago, slot 1 lies 21 to 52 days ago and slot 2 lies 21 to 25 days ago.
            int RND1 = RasgeleSayi(1, 33); RastgeleVeriler[1] = RastgeleVeriler[0].AddDays(-1 * RND1);
            int RND2 = RasgeleSayi(1, 6); RastgeleVeriler[2] = RastgeleVeriler[0].AddDays(-1 * RND2);
            return RastgeleVeriler;
        }

        public DateTime RastgeleSozlBitTar()
        {
            DateTime RDate=DateTime.Now;
            // End date lies 300 to 364 days after now.
            int RND = RasgeleSayi(300, 365);
            RDate=RDate.AddDays(RND);
            return RDate;
        }

        public int RastgeleTaksitSayisi()
        {
            // Returns 10 to 13, because the upper bound is excluded.
            return RasgeleSayi(10, 14); ;
        }

        public int[] RastgeleToplamTutarveOdaTipi()
        {
            // 0: toplam tutarı
            // 1: oda tipi
            int[] GelenDegerler = new int[2];

            int TT = RasgeleSayi(5000, 7500); //500000-750000 arasında tutar verir.
            // 5000 to 7499 scaled by 100 gives 500000 to 749900.
            TT = TT * 100;            
            int OdaTipi = 0;
            // Tiers: below 600000 gives 6, 600000 to 699999 gives 4, and 700000 or more gives 2.
            // For example, a draw of 6543 gives 654300 and type 4.
            if (TT < 600000) OdaTipi = 6;
            if (TT >= 600000 & TT < 700000) OdaTipi = 4;
            if (TT >= 700000) OdaTipi = 2;

            GelenDegerler[0] = TT;
            GelenDegerler[1] = OdaTipi;            
            return GelenDegerler;
        }

        public string RastgeleOdaNo()
        {
            int RND1 = RasgeleSayi(1, 5);
            int RND2 = RasgeleSayi(1, 18);
            // First digit 1 to 4, then 01 to 17 zero-padded; for example, 3 and 7 give "307".
            return RND1.ToString() + RND2.ToString("00");
        }

        public DateTime RastgeleDogumTarihi(int minYas, int maxYas)
        {
            DateTime DT;
            // A local generator seeded from the current millisecond hides the shared field; calls
            // within the same millisecond give the same date.
            Random r = new Random(DateTime.Now.Millisecond);
            // Ages count 365 days per year without leap days, so the range is approximate; ages 18
            // to 25 give 6570 to 9124 days back.
            int RND1 = r.Next(minYas*365,maxYas*365);            
            DT = DateTime.Now.AddDays(RND1*-1);
            return DT;
        }

        public string TarihiSQLicinCevir(string Tarih_)
        {
            DateTime DTTarih = new DateTime();
            // Parsing follows the current culture; unparseable text returns "NULL", while null
            // parses to `DateTime.MinValue`.
            try { DTTarih = Convert.ToDateTime(Tarih_); }   catch (Exception) { return "NULL";}

            // Output is year first with a 24-hour time, e.g. "2024.03.05 14:07:00".
            return DTTarih.ToString("yyyy.MM.dd HH:mm:ss");
        }

        public bool SayisalDegeriOnayla(string Deger)
        {
            decimal tt;
            bool tamam = true;
            // Parses with the current culture's decimal separator; null converts to 0 and counts
            // as numeric.
            try { tt = Convert.ToDecimal(Deger); }
            catch (Exception) { tamam = false; }
            // Only a non-empty invalid value pops up a warning, so empty input fails quietly.
            if (!tamam && !string.IsNullOrEmpty(Deger))
                MessageBox.Show(">>" + Deger + "<< girilen değer sayısal değil...", "DİKKAT !!!", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            return tamam;

        }

        public bool SayisalMi(string GirisDegeri)
        {
            bool tamam = true;
            // Same check as `SayisalDegeriOnayla`, but without any message box.
            try { decimal tt = Convert.ToDecimal(GirisDegeri); }
            catch (Exception) { tamam = false; }
            return tamam;
        }

        public decimal SayiyiDecCevirSifir(string GirisDegeri)
        {
            decimal tt;
            tt = 0;
            try { tt = Convert.ToDecimal(GirisDegeri); }
            catch (Exception) { tt = 0; }
            return tt;
        }

        public decimal SayiyiDecCevir(string GirisDegeri)
        {
            decimal ArzlanmisDeger;
            ArzlanmisDeger = 0;
            try { ArzlanmisDeger = Convert.ToDecimal(GirisDegeri); }
            catch (Exception) { ArzlanmisDeger = decimal.MinValue; }

            return ArzlanmisDeger;
        }

        public double SayiyiDblCevirSifir(string GirisDegeri)
        {
            double ArzlanmisDeger;
            ArzlanmisDeger = 0;
            try { ArzlanmisDeger = Convert.ToDouble(GirisDegeri); }
            catch (Exception) { ArzlanmisDeger = 0; }

            return ArzlanmisDeger;
        }

        public string SayiyiFormatla(string GirisDegeri, int kachane)
        {
            string str = "";
            int cnt = GirisDegeri.Length;
            // Right-aligns text by padding spaces on the left, e.g. "42" with width 5 gives "
            // 42"; text already at or over the width is returned as is. The input must not be
            // null.
            if (cnt >= kachane) return GirisDegeri;
            string st = "";
            for (int i = 0; i < kachane - cnt; i++)
            {
                st += " ";
            }
            str = st + GirisDegeri;
            return str;
        }

        public float SayiyiFltCevirSifir(string GirisDegeri)
        {
            float ArzlanmisDeger;
            ArzlanmisDeger = 0;
            // Parse helpers ending in `Sifir` return 0 on any parse or overflow failure.
            try { ArzlanmisDeger = Convert.ToSingle(GirisDegeri); }
            catch (Exception) { ArzlanmisDeger = 0; }

            return ArzlanmisDeger;
        }

        public Int64 SayiyiLongCevirSifir(string GirisDegeri)
        {
            Int64 ArzlanmisDeger;
            ArzlanmisDeger = 0;
            try { ArzlanmisDeger = Convert.ToInt64(GirisDegeri); }
            catch (Exception) { ArzlanmisDeger = 0; }
            return ArzlanmisDeger;
        }

        public int SayiyiIntCevir(string GirisDegeri)
        {
            int ArzlanmisDeger;
            // Goes through `SayiyiDecCevir`, so decimal text is accepted here.
            decimal dec = SayiyiDecCevir(GirisDegeri);

            // `Convert.ToInt32(decimal)` rounds half to even: "2.5" gives 2, "3.5" gives 4. A
            // parse failure passes `decimal.MinValue`, which overflows, so both bad and
            // out-of-range input give `Int32.MinValue`.
            try { ArzlanmisDeger = Convert.ToInt32(dec); }
            catch (Exception) { ArzlanmisDeger = Int32.MinValue; }
            return ArzlanmisDeger;
        }

        public int SayiyiIntCevirSifir(string GirisDegeri)
        {
            int ArzlanmisDeger;
            // The string overload accepts only whole numbers: "2.5" gives 0, and null also gives
            // 0.
            try { ArzlanmisDeger = Convert.ToInt32(GirisDegeri); }
            catch (Exception) { ArzlanmisDeger = 0; }

            return ArzlanmisDeger;
        }

        /// <summary>
        /// Same working-area values as `EkranYuksekliginiGetir` and `EkranGenisliginiGetir`.
        /// </summary>
        public int EkranYuksekliginiGetirMon1()
        { return Screen.PrimaryScreen.WorkingArea.Height; }

        public int EkranGenisliginiGetirMon1()
        { return Screen.PrimaryScreen.WorkingArea.Width; }

        /// <summary>
        /// Handles negatives too: -3 % 2 is -1, which is non-zero, so -3 counts as odd.
        /// </summary>
        public bool TekSayiMi(int value){  return value % 2 != 0;  }
        
        /// <summary>
        /// Spells a positive integer in Turkish words; zero and negatives return an empty string.
        /// </summary>
        public string SayiyiYaziyaCevir(int GirisSayisi)
        {
            if (GirisSayisi <= 0) return "";
            string str = GirisSayisi.ToString();
            int ln = 30;
            string[] dizi1 = new string[10] { "", "bir", "iki", "üç", "dört", "beş", "altı", "yedi", "sekiz", "dokuz" };
            string[] dizi2 = new string[10] { "", "on", "yirmi", "otuz", "kırk", "elli", "altmış", "yetmiş", "seksen", "doksan" };
            string[] dizi3 = new string[10] { "oktilyon", "septilyon", "seksilyon", "kentilyon", "katrilyon", "trilyon", "milyar", "milyon", "bin", "" };
            int[] digits = new int[3]; // değişkene geçici olarak rakamları atıyoruz.
            string yanc = ""; // geri gönderilecek değişken.
            // Padding to 30 digits gives ten groups of three; group index i picks its scale word
            // from `dizi3`, with i = 8 for thousands and i = 9 for units.
            str = str.PadLeft(ln, '0');
            for (int i = 0; i < ln / 3; i++)
            {
                string yanc1 = "";
                // Subtracting 48 turns an ASCII digit character into its value, since '0' is 48.
                digits[0] = str[i * 3] - 48;
                digits[1] = str[i * 3 + 1] - 48;
                digits[2] = str[i * 3 + 2] - 48;
                // A hundreds digit of 1 is spoken as "yüz" alone, not "biryüz".
                if (digits[0] == 0) yanc1 = "";
                else if (digits[0] == 1) yanc1 = "yüz";
                else yanc1 = dizi1[digits[0]] + "yüz";
                yanc1 = yanc1 + dizi2[digits[1]] + dizi1[digits[2]];
                if (!(string.IsNullOrEmpty(yanc1))) yanc1 += dizi3[i];
                // Turkish says "bin", not "birbin", for one thousand. Trace for 1234: group 8
                // "001" gives "birbin", rewritten to "bin"; group 9 "234" gives "ikiyüzotuzdört";
                // the result is "bin ikiyüzotuzdört".
                if ((i > 1) && yanc1.Equals("birbin")) yanc1 = "bin";
                if (yanc1 != "") yanc = yanc + yanc1 + " ";
            }
            if (string.IsNullOrEmpty(yanc.Trim())) yanc = "sıfır";

            return yanc.Trim();
        }

        #endregion 

        #region Login/Logout İslemleri

        /// <summary>
        /// Returns 'G' when the user is found and allowed, 'P' when found but `position` is not
        /// "AKT", and 'D' when no matching user exists.
        /// </summary>
        public char LoginControl(string UserName_, string Password_)
        {
            string KullaniciID = "@YOK@";
            string GirisYetkisi = "***";
            char GirisCevapi = 'D';

            SQLWorks sw = new SQLWorks();
            SQLWorks.TableStruct ts = new SQLWorks.TableStruct();
            ts.TBLFields = new Hashtable();
            // The user name is compared case-sensitively but accent-insensitively, and the
            // password both case- and accent-sensitively.
            ts.SelectString = "select ID, position from dbo.O3Y_Users_TBL where User_Name Collate Turkish_CS_AI ='" + SQLMetniKacisla(UserName_) + "' and Password_ Collate Turkish_CS_AS ='" + SQLMetniKacisla(Password_) + "' ";
            ts.KodSatirNumarasi = sw.DosyaAdi_MetodAdiveSatirNo();
            ts = sw.SelectBirSatırSonucGetir(ts, false);
            if (ts.SelectRowsCount > 0)
            {
                KullaniciID = ts.TBLFields["ID"].ToString();
                GirisYetkisi = ts.TBLFields["position"].ToString();
                // An inactive user returns at once, before any status update or log row is
                // written.
                if (GirisYetkisi != "AKT") return 'P';
            }

            SQLWorks sw1 = new SQLWorks();
            SQLWorks.TableStruct ts1 = new SQLWorks.TableStruct();
            ts1.TBLFields = new Hashtable();
            ts1.TBLName = "O3Y_Users_TBL";
            ts1.KodSatirNumarasi = sw1.DosyaAdi_MetodAdiveSatirNo();
            string SonucMesaj;
            // Failure is recorded by user name with a failed-attempt time, and success by ID with
            // a success time; both paths then store the result text in `Status_`, which
            // `LoginStatus` reads back.
            if (KullaniciID == "@YOK@")
            {
                SonucMesaj = "ACCESS DENIED";
                HTEkle(ts1.TBLFields, 'F', "LastFailedLoginAttemptDatetime", " GetDate() ");
                ts1.WhereString = " User_Name='" + SQLMetniKacisla(UserName_) + "'";
            }
            else
            {
                SonucMesaj = "ACCESS GRANDED";
                HTEkle(ts1.TBLFields, 'F', "LastSuccessEnterDateTime", " GetDate() ");
                ts1.WhereString = " ID= " + KullaniciID;
                GirisCevapi = 'G';
            }
            HTEkle(ts1.TBLFields, 'S', "Status_", SonucMesaj);
            sw1.Update(ts1, false);

            // Every attempt that gets past the inactive check is written to the log table,
            // whatever its outcome.
            UsersLoging(UserName_, SonucMesaj);


            return GirisCevapi;
        }

        public bool UsersLoging(string username_, string LogResult_)
        {
            bool Sonuc;

            string[] AppNetAdress = new string[12];
            string AppHostName = Dns.GetHostName();
            AppNetAdress[11] = AppHostName + "'s IP detect is OK.";
            string AppIP = "##";
            // The host is resolved once here and again inside the `try`; only the second lookup's
            // errors are caught.
            if (Dns.GetHostAddresses(AppHostName).Length != 0)
            {
                try
                {
                    IPAddress[] IPADDLER = Dns.GetHostAddresses(AppHostName);
                    for (int i = 0; i < IPADDLER.Length; i++)
                    {
                        AppNetAdress[i] = IPADDLER[i].ToString();
                        if (AppNetAdress[i].Length < 16) if (AppIP == "##") AppIP = AppNetAdress[i];
                        AppNetAdress[11] += NL + i.ToString("00") + " <> " + AppNetAdress[i];
                    }
                }
                catch (Exception) { AppNetAdress[11] = "Tespit edilemedi."; }
            }

            SQLWorks.TableStruct ts = new SQLWorks.TableStruct();
            ts.TBLFields = new Hashtable();
            ts.TBLName = "dbo.O3Y_UserLogs_TBL";
            string OSName = FriendlyName();
            // Long OS names are cut to 299 characters before storing.
            if (OSName.Length > 300) OSName = OSName.Substring(0, 299);

            // Type `F` marks `GETDATE()` as a database-side value, so the log time comes from the
            // server.
            HTEkle(ts.TBLFields, 'F', "LogDate", " GETDATE() ");
            HTEkle(ts.TBLFields, 'S', "IPNumber", AppIP);
            // Type `S` skips empty strings, so an empty OS name leaves that column out of the
            // insert.
            HTEkle(ts.TBLFields, 'S', "OSName", OSName);
            HTEkle(ts.TBLFields, 'S', "UserName_", username_);
            HTEkle(ts.TBLFields, 'S', "AppVersion", ProgramVersiyonu());
            HTEkle(ts.TBLFields, 'S', "LogResult", LogResult_);
            HTEkle(ts.TBLFields, 'S', "MonitorRes", MonitorResInfo());
            ts.KodSatirNumarasi = sw.DosyaAdi_MetodAdiveSatirNo();
            // Uses the class-level `sw` and returns `Insert`'s success flag.
            Sonuc = sw.Insert(ts, false);

            return Sonuc;

        }

        public string MonitorResInfo()
        {
            int EkX = EkranGenisliginiGetir(); int EkY = EkranYuksekliginiGetir();
            // Working-area size of the primary screen, e.g. "1920x1040", not the full monitor
            // resolution.
            return EkX.ToString() + "x" + EkY.ToString();
        }

        public string LoginStatus(string UserName_)
        {
            string Sonuc = "@@";

            SQLWorks sw = new SQLWorks();
            SQLWorks.TableStruct ts = new SQLWorks.TableStruct();
            ts.TBLFields = new Hashtable();
            ts.SelectString = "select Status_ from dbo.O3Y_Users_TBL where User_Name='" + SQLMetniKacisla(UserName_) + "'";
            ts.KodSatirNumarasi = sw.DosyaAdi_MetodAdiveSatirNo();
            // Returns whatever status text `LoginControl` last stored for this user, trimmed.
            Sonuc = sw.SelectTekSonucGetir(ts, false);
            Sonuc = Sonuc.Trim();
            return Sonuc;
        }

        public string HKLM_GetString(string path, string key)
        {
            try
            {
                // Opens the key read-only under HKEY_LOCAL_MACHINE; a missing key returns an empty
                // string.
                RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(path);
                if (rk == null) return "";
                // A missing value name makes `GetValue` return null, so the result can be null; a
                // non-string value fails the cast and lands in the catch, giving an empty string.
                using (rk) return (string)rk.GetValue(key);
            }
            catch { return ""; }
        }

        public string FriendlyName()
        {
            string ProductName = HKLM_GetString("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", "ProductName");
            string CSDVersion = HKLM_GetString("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", "CSDVersion");
            if (ProductName != "")
            {
                // Adds "Microsoft " unless the product name already starts with it, and appends
                // the service-pack text when present. For example, "Windows 7 Professional" with
                // "Service Pack 1" gives "Microsoft Windows 7 Professional Service Pack 1".
                return (ProductName.StartsWith("Microsoft") ? "" : "Microsoft ") + ProductName + (CSDVersion != "" ? " " + CSDVersion : "");
            }
            // An empty product name yields an empty OS name, which `UsersLoging` then leaves out
            // of the log row.
            return "";

        }

        #endregion

        #region Web Operation

        #endregion
    }
}
