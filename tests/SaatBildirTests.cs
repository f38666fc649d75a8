/*
 * Drives the clock window through its private handlers by reflection, the way MainForm would use
 * it. Each test opens a fresh window with Ac, feeds minute values through the shared label with
 * Tik, and reads back the mode letter, the font size and the settings file. Ac has to run before
 * any tick, because it loads Program's font size and location from the settings file before the
 * window is constructed. The base class restores the settings files and closes every window after
 * each test, so a saved font or location does not carry into the next test.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fonks_Lib;
using Namaz_Zamanı2;
using Xunit;

namespace Tests
{
    /// <summary>The clock window as MainForm makes it: handed the label that holds the minutes left.</summary>
    public class SaatBildirTests : PencereTesti
    {
        /// <summary>
        /// Takes the place of MainForm's minutes-left label: the window is given this label, and
        /// the tests change its Text before each tick.
        /// </summary>
        private readonly Label kalan = new Label();
        private readonly XML_Works XW = new XML_Works();

        private SaatBildirFRM Ac()
        {
            // Program's static fields are set from the file first, so each window starts from the
            // file's current values.
            Program.SaatbildirFontBoyu = XW.ProgAyarlariniOkuXML("SaatBildirFontBoyu");
            Program.SaatBildirFrmLocation = XW.ProgAyarlariniOkuXML("SaatBildirFrmLocation");
            SaatBildirFRM saat = new SaatBildirFRM(kalan);
            saat.Show();
            Application.DoEvents();
            return saat;
        }

        /// <summary>
        /// Instead of waiting on a real timer, this calls the private tick handler directly and
        /// then returns the mode letter the window shows ("N" or "U" in the assertions below).
        /// </summary>
        private string Tik(SaatBildirFRM saat, string dakika)
        {
            kalan.Text = dakika;
            Cagir(saat, "timer1_Tick", null, EventArgs.Empty);
            return Alan<Label>(saat, "FormModu_LBL").Text;
        }

        /// <summary>
        /// The size is rounded to whole points so that float sizes compare exactly with integers.
        /// </summary>
        private static int Font(SaatBildirFRM saat) { return (int)Math.Round(Alan<Label>(saat, "Aktar_LBL").Font.Size); }

        [Fact]
        public void CtrlYukariAsagiFontBoyunuHemenKaydeder()
        {
            SaatBildirFRM saat = Ac();
            // Ctrl+Up, as the window gets it (WM_KEYDOWN)
            Cagir(saat, "ProcessCmdKey", Message.Create(saat.Handle, 0x0100, (IntPtr)Keys.Up, IntPtr.Zero), Keys.Control | Keys.Up);
            // The new size is in the settings file straight after the key press, with no separate
            // save.
            Assert.Equal(32, Font(saat));
            Assert.Equal("32", XW.ProgAyarlariniOkuXML("SaatBildirFontBoyu"));

            Alan<ToolStripMenuItem>(saat, "FontuBuyuttoolStripMenuItem1").PerformClick();
            Alan<ToolStripMenuItem>(saat, "FontuKucult_toolStripMenuItem2").PerformClick();
            Alan<ToolStripMenuItem>(saat, "FontuKucult_toolStripMenuItem2").PerformClick();
            // Trace: the key takes 30 to 32, the menu goes up to 34, then down to 32 and 30, so
            // each step is 2 points and every change is written to the file.
            Assert.Equal("30", XW.ProgAyarlariniOkuXML("SaatBildirFontBoyu"));

            Alan<ToolStripMenuItem>(saat, "FontuBuyuttoolStripMenuItem1").PerformClick();
            // Program's value is cleared first, so the 32 can only have come from the file.
            Program.SaatbildirFontBoyu = "";
            saat.KonumveFontBilgileriniXMLdenGetir();
            Assert.Equal("32", Program.SaatbildirFontBoyu);
        }

        [Fact]
        public void SurukleVeKonumuKaydet()
        {
            SaatBildirFRM saat = Ac();
            saat.Location = new Point(300, 200);
            // The press is at (10,10) and the move is to (30,25), an offset of (20,15), so the
            // window moves from (300,200) to (320,215).
            Cagir(saat, "Aktar_LBL_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
            Cagir(saat, "Aktar_LBL_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, 30, 25, 0));
            Cagir(saat, "Aktar_LBL_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 30, 25, 0));
            Assert.Equal(new Point(320, 215), saat.Location);

            Alan<ToolStripMenuItem>(saat, "buKonumuKaydetToolStripMenuItem").PerformClick();
            // The location is stored as "X,Y" text.
            Assert.Equal("320,215", XW.ProgAyarlariniOkuXML("SaatBildirFrmLocation"));
            saat.KonumveFontBilgileriniXMLdenGetir();
            Assert.Equal(new Point(320, 215), saat.Location);
        }

        [Fact]
        public void UyariVeNormalModGecisleri()
        {
            // Test mode is off, so no TestForm should appear; the last assertion checks that.
            Program.Test_modu = false;
            SaatBildirFRM saat = Ac();
            // The bottom-right corner is kept so the test can show that shrinking back leaves that
            // corner where it was.
            Point kose = new Point(saat.Right, saat.Bottom);
            // At 26 minutes the window stays in normal mode. At 15 it switches to warning mode,
            // with a font over 200, opacity 0.7 and the minutes copied to the big label. At -3 it
            // stays in warning mode. At 0 it returns to normal mode at size 30.
            Assert.Equal("N", Tik(saat, "26"));
            Assert.Equal(30, Font(saat));

            Assert.Equal("U", Tik(saat, "15"));
            Assert.True(Font(saat) > 200);
            Assert.Equal(0.7, saat.Opacity, 2);
            Assert.Equal("15", Alan<Label>(saat, "Aktar_LBL").Text);
            Assert.Equal("U", Tik(saat, "-3"));

            Assert.Equal("N", Tik(saat, "0"));
            Assert.Equal(30, Font(saat));
            Assert.Equal(kose, new Point(saat.Right, saat.Bottom));

            // Kullanıcı normal moda geçince uyarı, saat 0'ı görene dek büyütmez.
            Tik(saat, "20");
            Alan<ToolStripMenuItem>(saat, "uyarıModundanNormalModaGeçToolStripMenuItem").PerformClick();
            Assert.Equal(30, Font(saat));
            Tik(saat, "30");
            // The 30 tick does not undo the user's choice: 19 shows "U" but the font stays small
            // until the 0 tick.
            Assert.Equal("U", Tik(saat, "19"));
            Assert.Equal(30, Font(saat));
            Tik(saat, "0");
            Tik(saat, "18");
            Assert.True(Font(saat) > 200);
            Assert.Null(Pencere<TestForm>());
        }

        [Fact]
        public void TestModundaAdimKaydiTestFormdaGosterilir()
        {
            // With test mode on, the window writes its steps into a TestForm.
            Program.Test_modu = true;
            SaatBildirFRM saat = Ac();
            Tik(saat, "26");
            Tik(saat, "15");

            TestForm test = Pencere<TestForm>();
            Assert.StartsWith("TEST TEST TEST ::: Time Stamp :", Alan<TextBox>(test, "Test_TXT").Text);
            // 360 is the target size logged for the warning step at 15 minutes.
            Assert.Contains("hedef font size : 360", Alan<TextBox>(test, "Test_TXT").Text);
            // The TestForm is placed at a negative X, between -1500 and -1200.
            Assert.InRange(test.Location.X, -1500, -1200);
            Assert.InRange(test.Location.Y, 200, 500);
        }
    }
}
