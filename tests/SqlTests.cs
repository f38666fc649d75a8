/*
 * Runs SQLWorks and Fonksiyonlar end to end against a TDS server that TdsSunucusu starts on port
 * 1433, built from the schema script Fonks_Lib_Sema.sql in the output folder. Each test's
 * constructor makes sure the server is running before it builds fresh SQLWorks and Fonksiyonlar
 * objects. Yapi builds the TableStruct that most SQLWorks calls take: table name, where clause,
 * select text and an empty field table, which HTEkle fills or the select calls fill. Tek and Ekle
 * are shortcuts for a one-value query and a raw insert that must succeed.
 */
using System;
using System.Collections;
using System.Linq;
using Fonks_Lib;
using SqlServerStub;
using Xunit;

namespace Tests
{
    /// <summary>SQLWorks and Fonksiyonlar against the SQL Server stand-in that constr points at.</summary>
    public class SqlTests : TestTabani
    {
        /// <summary>
        /// The server is created lazily, so it starts once for the whole class, on the first
        /// constructor call.
        /// </summary>
        private static readonly Lazy<TdsSunucusu> Sunucu = new Lazy<TdsSunucusu>(() =>
            TdsSunucusu.Baslat(1433, AppDomain.CurrentDomain.BaseDirectory + "Fonks_Lib_Sema.sql"));

        private readonly SQLWorks SW;
        private readonly Fonksiyonlar Fn;

        public SqlTests()
        {
            // This call only forces the lazy server to start; the string it returns is discarded.
            Sunucu.Value.ToString();
            SW = new SQLWorks(false);
            Fn = new Fonksiyonlar();
        }

        private static SQLWorks.TableStruct Yapi(string tablo = null, string where = null, string select = null)
        {
            // TBLFields is always a new Hashtable, so HTEkle and the calls that fill in results
            // have a table to write into.
            return new SQLWorks.TableStruct { TBLName = tablo, WhereString = where, SelectString = select, TBLFields = new Hashtable() };
        }

        private string Tek(string select) { return SW.SelectTekSonucGetir(Yapi(select: select), false); }

        /// <summary>
        /// Asserting true here makes a failed seed insert stop the test at once instead of causing
        /// confusing later failures.
        /// </summary>
        private void Ekle(string komut) { Assert.True(SW.Insert(false, komut)); }

        [Fact]
        public void BaglantiSurumVeDil()
        {
            Assert.True(SW.connect());
            // The char overload reports success as the string "True", not as a bool.
            Assert.Equal("True", SW.connect('H'));
            string bilgi = SW.DBVersiyonuveDili();
            Assert.Contains("DataBase Language : us_english", bilgi);
            Assert.Contains("DB version :SQL Server stand-in on SQLite", bilgi);
            SW.Set_Language_Turkish();
        }

        [Fact]
        public void EkleSecGuncelleSil()
        {
            var ts = Yapi("dbo.Odalar_TBL");
            // HTEkle puts the OdaNo value into the field table that Insert reads.
            Fn.HTEkle(ts.TBLFields, 'U', "OdaNo", "Ö-101");
            Assert.True(SW.Insert(ts));
            Ekle("insert into Odalar_TBL (OdaNo) values ('Ö-102')");

            // The N'' prefix compares the value as Unicode text, which the "Ö" needs.
            Assert.Equal("Ö-101", Tek("select OdaNo from dbo.Odalar_TBL where OdaNo = N'Ö-101'"));
            Assert.Equal("@YOK@", Tek("select OdaNo from Odalar_TBL where OdaNo = 'yok'"));
            // One row comes back with the row count and with each column placed in TBLFields under
            // its column name.
            var satir = SW.SelectBirSatırSonucGetir(Yapi(select: "select ID, OdaNo from Odalar_TBL where OdaNo = 'Ö-102'"), false);
            Assert.Equal(1, satir.SelectRowsCount);
            Assert.Equal("Ö-102", satir.TBLFields["OdaNo"]);
            var tablo = SW.Select(Yapi(select: "select * from Odalar_TBL where OdaNo like 'Ö-10%' order by OdaNo"));
            Assert.Equal(2, tablo.Sonuclar.Rows.Count);
            Assert.Equal(typeof(int), tablo.Sonuclar.Columns["ID"].DataType);
            // For a multi-row select, each TBLFields entry is a string array of that column, in
            // row order.
            Assert.Equal(new[] { "Ö-101", "Ö-102" }, (string[])tablo.TBLFields["OdaNo"]);
            var alansiz = SW.Select(new SQLWorks.TableStruct { SelectString = "select OdaNo from Odalar_TBL where OdaNo = 'Ö-101'" });
            // Even with no preset field table, Select fills TBLFields, and a single row's value
            // comes back as a plain string rather than an array.
            Assert.Equal("Ö-101", alansiz.TBLFields["OdaNo"]);

            Assert.Equal(2, SW.SelectResultCount(Yapi("Odalar_TBL", "OdaNo like 'Ö-10%'"), false));
            Assert.True(SW.SelectResultExist(Yapi("Odalar_TBL", "OdaNo = 'Ö-101'"), false));

            var guncel = Yapi("Odalar_TBL", "OdaNo = 'Ö-102'");
            Fn.HTEkle(guncel.TBLFields, 'S', "OdaNo", "Ö-103");
            // Update returns true when a row matched and false when the where clause matches
            // nothing.
            Assert.True(SW.Update(guncel, false));
            var hicbiri = Yapi("Odalar_TBL", "OdaNo = 'yok'");
            Fn.HTEkle(hicbiri.TBLFields, 'S', "OdaNo", "x");
            Assert.False(SW.Update(hicbiri, false));

            // Without the flag, Delete reports success as a bool. With false it returns a count,
            // which is 0 here because the rows are already gone.
            Assert.True(SW.Delete(Yapi("Odalar_TBL", "OdaNo in ('Ö-101', 'Ö-103')")));
            Assert.Equal(0, SW.Delete(Yapi("Odalar_TBL", "OdaNo = 'Ö-101'"), false));
            Assert.False(SW.SelectResultExist(Yapi("Odalar_TBL", "OdaNo like 'Ö-10%'"), false));
        }

        [Fact]
        public void HatalarSqlServerHatasiOlarakGelir()
        {
            // Server errors come back as ArgumentOutOfRangeException, carrying the server's
            // message text.
            var sp = Assert.Throws<ArgumentOutOfRangeException>(() => SW.SPExec("YokProsedur '2026'", false));
            Assert.Contains("Could not find stored procedure 'YokProsedur'", sp.Message);
            var secim = Assert.Throws<ArgumentOutOfRangeException>(() => Tek("select YokAlan from Odalar_TBL"));
            Assert.Contains("YokAlan", secim.Message);
            Assert.Throws<ArgumentOutOfRangeException>(() => SW.Insert(false, "insert into YokTablo values (1)"));

            // Hatadan sonra bağlantı kapanır, aynı SQLWorks çalışmaya devam eder.
            Assert.ThrowsAny<Exception>(() => SW.SelectResultCount(Yapi("YokTablo"), false));
            Assert.Equal(0, SW.SelectResultCount(Yapi("Odalar_TBL", "OdaNo = 'yok'"), false));
            Assert.ThrowsAny<Exception>(() => SW.Delete(Yapi("YokTablo", "ID = 1")));
            Assert.Equal(0, SW.SelectResultCount(Yapi("Odalar_TBL", "OdaNo = 'yok'"), false));
        }

        [Fact]
        public void TablodaBilgiKontrolu()
        {
            // The same code is inserted twice, so the count mode must return "2".
            Ekle("insert into MalzemeTalepFormu_TBL (TalepKodu) values ('MTF-1'), ('MTF-1')");
            // Mode "v" or "V" asks whether a row exists (VAR/YOK), "S" asks for a count, and any
            // other letter returns a message starting with "GosterimModu".
            Assert.Equal("VAR", SW.SQLTableBilgiKontrolu("MalzemeTalepFormu_TBL", "@TalepKodu", "MTF-1", "v"));
            Assert.Equal("YOK", SW.SQLTableBilgiKontrolu("MalzemeTalepFormu_TBL", "@TalepKodu", "MTF-9", "V"));
            Assert.Equal("2", SW.SQLTableBilgiKontrolu("MalzemeTalepFormu_TBL", "@TalepKodu", "MTF-1", "S"));
            // The field name's first character sets the value type: "@" is compared as text and
            // "1" as a number. "#" fails the type check, and "@" on its own fails the length
            // check.
            Assert.Equal("0", SW.SQLTableBilgiKontrolu("MalzemeTalepFormu_TBL", "1ID", "-5", "S"));
            Assert.Equal("YOK", SW.SQLTableBilgiKontrolu("MalzemeTalepFormu_TBL", "1ID", "", "V"));
            // min(ID) is an existing row, so the count is "1". Asking for -5 gives "0", and an
            // empty value gives "YOK".
            Assert.Equal("1", SW.SQLTableBilgiKontrolu("MalzemeTalepFormu_TBL", "1ID", Tek("select min(ID) from MalzemeTalepFormu_TBL"), "S"));
            Assert.StartsWith("GosterimModu", SW.SQLTableBilgiKontrolu("MalzemeTalepFormu_TBL", "@TalepKodu", "x", "X"));
            Assert.StartsWith("FieldAdi Parametre hatası.(Tip", SW.SQLTableBilgiKontrolu("MalzemeTalepFormu_TBL", "#TalepKodu", "x", "V"));
            Assert.StartsWith("FieldAdi Parametre hatası.(Uzunluk", SW.SQLTableBilgiKontrolu("MalzemeTalepFormu_TBL", "@", "x", "V"));
        }

        [Fact]
        public void TeklifNoIDRevizyonVeIsEmri()
        {
            // With no XYZ rows yet, the first number for 2026 is the prefix, a dash, the two-digit
            // year and a three-digit counter.
            Assert.Equal("XYZ-26001", Fn.DegistirKullanYeniTeklifNo_Al("XYZ", "2026"));
            Ekle("insert into Teklifler_TBL (TeklifNo, RevNo, IsemriNo) values ('XYZ-26001', 2, 41), ('XYZ-26002', 0, NULL)");
            // After 26001 and 26002 are stored, the latest is 26002 and the next new number is
            // 26003. Spaces around the prefix are trimmed, and a two-digit year gets the error
            // text instead.
            Assert.Equal("XYZ-26002", Fn.DegistirEnSonTeklifNo_Getir(" XYZ", "2026"));
            Assert.Equal("XYZ-26003", Fn.DegistirKullanYeniTeklifNo_Al(" XYZ ", "2026"));
            Assert.Equal("Yıl yanlış girildi.", Fn.DegistirEnSonTeklifNo_Getir("XYZ", "26"));

            string id = Fn.DegistirTeklifID_Getir("XYZ-26001");
            Assert.Equal(Tek("select TeklifID from Teklifler_TBL where TeklifNo = 'XYZ-26001'"), id);
            // RevNo 2 is stored, so the next revision is "3". An unknown number gives "0" and an
            // empty one gives "-1".
            Assert.Equal("3", Fn.DegistirTeklificinYeniRevNo_Getir("XYZ-26001"));
            Assert.Equal("0", Fn.DegistirTeklificinYeniRevNo_Getir("XYZ-26999"));
            Assert.Equal("-1", Fn.DegistirTeklificinYeniRevNo_Getir(""));
            // The next work-order number is the stored maximum plus one; SQL's max skips the NULL
            // in the second row.
            Assert.Equal((int.Parse(Tek("select max(IsemriNo) from Teklifler_TBL")) + 1).ToString(), Fn.DegistirYeniIsEmriNo_Getir());

            // After this call returns "OK" for that ID, the offer can no longer be found by its
            // number.
            Assert.Equal("OK", Fn.DegistirKullanUPDATEliMetod(id));
            Assert.Equal("@YOK@", Fn.DegistirTeklifID_Getir("XYZ-26001"));
        }

        [Fact]
        public void TalepKoduVeOdaNoKullanilmisMi()
        {
            // The doubled quote stores MTF-O'1, so the lookup has to cope with an apostrophe in
            // the code.
            Ekle("insert into MalzemeTalepFormu_TBL (TalepKodu) values ('MTF-O''1')");
            Ekle("insert into Odalar_TBL (OdaNo) values ('218')");
            Assert.True(Fn.MTF_TalepKoduKullanilmisMi("MTF-O'1"));
            Assert.False(Fn.MTF_TalepKoduKullanilmisMi("MTF-O'2"));
            Assert.True(Fn.OdaNoGirilmisMi("218"));
            Assert.False(Fn.OdaNoGirilmisMi("219"));
        }

        [Fact]
        public void GirisKontroluKaydiVeDurumu()
        {
            Ekle("insert into O3Y_Users_TBL (User_Name, Password_, position) values ('ayse', 'Gizli', 'AKT'), ('veli', 'x', 'PAS')");

            // A correct password gives 'G', a wrong one gives 'D', and the PAS user gets 'P'.
            // LoginStatus reports the latest outcome, or "@YOK@" for an unknown user.
            Assert.Equal('G', Fn.LoginControl("ayse", "Gizli"));
            Assert.Equal("ACCESS GRANDED", Fn.LoginStatus("ayse"));
            // A granted login writes LastSuccessEnterDateTime for that user.
            Assert.NotEqual("", Tek("select LastSuccessEnterDateTime from O3Y_Users_TBL where User_Name = 'ayse'"));

            Assert.Equal('D', Fn.LoginControl("ayse", "yanlış"));
            Assert.Equal("ACCESS DENIED", Fn.LoginStatus("ayse"));
            Assert.Equal("@YOK@", Fn.LoginStatus("kimse"));
            Assert.Equal('P', Fn.LoginControl("veli", "x"));

            // Each LoginControl call for ayse adds a log row, in call order, that records the
            // outcome and the MonitorResInfo string.
            var log = SW.Select(Yapi(select: "select LogResult, AppVersion, MonitorRes from O3Y_UserLogs_TBL where UserName_ = 'ayse' order by ID"));
            Assert.Equal(new[] { "ACCESS GRANDED", "ACCESS DENIED" }, (string[])log.TBLFields["LogResult"]);
            Assert.Equal(Fn.MonitorResInfo(), ((string[])log.TBLFields["MonitorRes"])[0]);
        }

        [Fact]
        public void RastgeleAdDogumYeriUniversiteVeTablo()
        {
            // Each random pick is checked only for membership in the five values the schema script
            // loads, so the result does not depend on which value is drawn.
            Assert.Contains(Fn.RastgeleOgrenciAdiSoyadi("K")[0], new[] { "Ayşe", "Fatma", "Zeynep", "Elif", "Emine" });
            string[] erkek = Fn.RastgeleOgrenciAdiSoyadi("E");
            Assert.Contains(erkek[0], new[] { "Ahmet", "Mehmet", "Mustafa", "Ali", "Hasan" });
            Assert.Contains(erkek[1], new[] { "Yılmaz", "Kaya", "Demir", "Şahin", "Çelik" });
            Assert.Contains(Fn.RastgeleDogumYeri(), new[] { "Kadıköy", "Üsküdar", "Çankaya", "Konak", "Nilüfer" });
            string[] unv = Fn.RastgeleUnv_Bolum();
            Assert.EndsWith("Üniversitesi", unv[0]);
            Assert.Contains(unv[2], new[] { "Haz", "1.sınıf", "2.sınıf", "3.Sınıf" });

            var dt = Fn.SQLdenDataTableDoldur("select AD from Ademo_KAd_TBL_RND order by ID");
            Assert.Equal(new[] { "Ayşe", "Fatma", "Zeynep", "Elif", "Emine" }, dt.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["AD"]));
        }

        [Fact]
        public void AdiVerilenBaglantiCumlesiyleKayitlarGelir()
        {
            // GetRelatedRecords is static and does not use SW's connection.
            var dt = SQLWorks.GetRelatedRecords("select IlceAdi from Ademo_Adres_ilceler_TBL order by ID");
            Assert.Equal(new[] { "Kadıköy", "Üsküdar", "Çankaya", "Konak", "Nilüfer" }, dt.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["IlceAdi"]));
        }
    }
}
