/*
 * Shows a small window that mirrors a countdown label handed in by the main window and switches
 * between a normal look and an enlarged warning look. The constructor sets the font, Load places
 * the window and then starts timer1. Each tick copies the text, turns it into a number and writes
 * "U" or "N" into the hidden FormModu_LBL. That label's TextChanged calls FormuUyariModunaCevir,
 * which animates font and position through EfektliOlarakBuyukKucult. Position and font size come
 * from Program's static strings and the XML settings, and the context menu writes them back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Namaz_Zamanı2
{
    public partial class SaatBildirFRM : Form
    {
        /// <summary>
        /// KalanSure_Label is the main window's label. The timer copies its text here on every tick, so both
        /// windows show one value.
        /// </summary>
        public SaatBildirFRM(System.Windows.Forms.Label KalanSure_Label)
        {
            InitializeComponent();
            AKtar_Label = KalanSure_Label; //2 sayfası arasında bağlantıyı bu şekilde kurabiliyoruz. İki sayfada da 2 ayrı LBL var ama AKtar_Label vasıtasıyla aslında tek bir labeli kullanıyoruz.

            float SaatBildirFormFontBoyu = SaatBildirFontBoyuKontrolEt(Program.SaatbildirFontBoyu);
            // The two limits stack: the check keeps 7 to 50 and AktarLBLFontBoyuAyarla raises
            // anything under 30, so a saved "12" shows at 30.
            AktarLBLFontBoyuAyarla(SaatBildirFormFontBoyu);
        }

        private void SaatBildir_Load(object sender, EventArgs e)
        {
            FormIlkAyarlar();
            // timer1 sets no Interval, so ticks come at the WinForms default of 100 ms.
            timer1.Start();
        }

        public void FormIlkAyarlar()
        {
            SaatBildirLocSetFromProgramVar();
            ShowLocandFontSizeinTXT();
        }

        /// <summary>
        /// The default is the bottom-right of the primary working area with a 5 px and a 7 px
        /// margin; a 1920x1040 area and a 48x26 window give 1867,1007.
        /// </summary>
        public void SaatBildirLocSetFromProgramVar()
        {
            int formenini = this.Width;
            int formuzunlugu = this.Height;

            int X = EkraninEnSagi - formenini - 5;
            int Y = EkraninEnAlti - formuzunlugu - 7;

            string loc = Program.SaatBildirFrmLocation; //400,500
            // An empty saved string splits into one element, which keeps the corner default.
            string[] locspl = loc.Split(',');
            // Without two values (nothing saved) both keep their corner defaults.
            if (locspl.Length == 2) //Eger iki değer varsa X ve Y değerlerini okuyabiliriz.
            {
                X = fn.SayiyiIntCevirSifir(locspl[0]);
                Y = fn.SayiyiIntCevirSifir(locspl[1]);
            }

            // When both values come back as 0, the window also falls back to the corner, which is
            // why buKonumuKaydet refuses to store 0,0.
            if (X == 0 && Y == 0)
            {
                X = EkraninEnSagi - formenini - 5;
                Y = EkraninEnAlti - formuzunlugu - 7;
            }

            // OrgLoc is where normal mode returns the window after the warning animation.
            OrgLoc = new Point(X, Y);
            this.Location = OrgLoc;
        }


        /// <summary>
        /// Gives 7 when Convert.ToSingle throws or the value is outside 7 to 50; a null string
        /// converts to 0 and also ends as 7.
        /// </summary>
        private float SaatBildirFontBoyuKontrolEt(string saatbildirFontBoyu)
        {
            float FontBoyuFLT;
            try
            {
                FontBoyuFLT = Convert.ToSingle(saatbildirFontBoyu);

            }
            catch (Exception)
            {
                FontBoyuFLT = 7;
            }

            if (FontBoyuFLT > 50 || FontBoyuFLT < 7)
            {
                FontBoyuFLT = 7;
            }

            return FontBoyuFLT;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {


            Aktar_LBL.Text = AKtar_Label.Text;
            // A count of 12 gives U, 30 gives N, and 0 gives N and re-arms UyariModuAktif. A
            // negative count matches neither test and leaves the mode as it was.
            int SayıDeğeri = fn.SayiyiIntCevirSifir(Aktar_LBL.Text);
            if (SayıDeğeri == 0)
                UyariModuAktif=true;

            if (SayıDeğeri > 0 && SayıDeğeri<26)
                FormModu_LBL.Text = "U";

            if (SayıDeğeri ==0 || !(SayıDeğeri<26))
                FormModu_LBL.Text = "N";

            TEST_LBL.Text = "Mod: "+ FormModu_LBL.Text;
        }

        /// <summary>
        /// Runs only when the mode text changes, so switching happens when the count crosses into
        /// or out of 1 to 25. A U is ignored while UyariModuAktif is false, until a tick sees 0.
        /// </summary>
        private void FormModu_LBL_TextChanged(object sender, EventArgs e)
        {
            string labeldegeri = FormModu_LBL.Text;
            if (labeldegeri == "U")
            {
                if (UyariModuAktif)
                {
                    FormuUyariModunaCevir(true);
                }
                
            }
            if (labeldegeri == "N")
            {
                FormuUyariModunaCevir(false);
            }
                
        }

        /// <summary>
        /// Warning mode grows toward 360 and stays where the animation ended. Normal mode reloads
        /// the saved font and position, shrinks to that font and returns to OrgLoc.
        /// </summary>
        public void FormuUyariModunaCevir(bool UyariModunaCevir)
        {
            float FontBuyuklugu;
            Point LOC;

            if (UyariModunaCevir)
            {
                
                Aktar_LBL.BackColor = Color.LightGreen;
                Aktar_LBL.ForeColor = Color.Black;

                Opacity = 0.7;

                FontBuyuklugu = 360;
                EfektliOlarakBuyukKucult(FontBuyuklugu);
                LOC = this.Location;

                FormModu_LBL.Text = "U";
            }
            else
            {
                FormModu_LBL.Text = "N";
                // Reloading makes the saved size the shrink target, since a mouse press may have
                // stored the enlarged size in InitialFontSize.
                KonumveFontBilgileriniXMLdenGetir();

                FontBuyuklugu = InitialFontSize;

                Aktar_LBL.BackColor = Color.Green;
                Aktar_LBL.ForeColor = Color.Black;

                Opacity = 1;

                EfektliOlarakBuyukKucult(FontBuyuklugu);
                // The corner default is worked out again from the size the form shrank back to.
                SaatBildirLocSetFromProgramVar();
                LOC = OrgLoc;
            }
            
            this.Location = LOC;
        }

        public void KonumveFontBilgileriniXMLdenGetir()
        {
            string SaatBildirFontBoyu = XW.ProgAyarlariniOkuXML("SaatBildirFontBoyu");
            Program.SaatbildirFontBoyu = SaatBildirFontBoyu;

            string SaatBildirFrmLocation = XW.ProgAyarlariniOkuXML("SaatBildirFrmLocation");
            Program.SaatBildirFrmLocation = SaatBildirFrmLocation;

            InitialFontSize = fn.SayiyiFltCevirSifir(SaatBildirFontBoyu);
            SaatBildirLocSetFromProgramVar();
        }

        /// <summary>
        /// Steps are sin(6.5) to sin(6.9), about 0.215 to 0.578, times 200. Growing from 30 toward
        /// 360 sets about 73, 135, 216 and 315, then stops because the next value, about 431, would
        /// pass 360. The font therefore usually ends short of the target, after at most five steps.
        /// </summary>
        public void EfektliOlarakBuyukKucult(float fontsize)
        {
            
            float GeldigiFontBuyuklugu = Aktar_LBL.Font.Size;            
            float HedeflenenFontBuyuklugu = fontsize;

            float fark = GeldigiFontBuyuklugu - HedeflenenFontBuyuklugu;

            float FormBuyuklugu = GeldigiFontBuyuklugu;
            float FormBuyuklugu_Adim = 0;
            float AdimParity = 1;

            if (fark==0)// 23 - 23
            {
                return;
            }
            if (fark>0)// 23 -13 >> 10
            {
                AdimParity = -1;
            }
            if (fark < 0)// 13 -23 >> -10
            {
                AdimParity = 1;
            }


            string logum = "";

            for (int i=65; i<70; i++)
            {
                FormBuyuklugu_Adim = (float)(Math.Sin(i/10.0) * 200) * AdimParity;
                FormBuyuklugu += FormBuyuklugu_Adim;

                // Position steps use the same sine times 700 and 500, moving up-left while
                // growing; the first step is about 151 by 108 pixels.
                int Y_Loc_adim = Convert.ToInt32(((float)(Math.Sin(i/10.0) * 500 ) * AdimParity ) );
                int X_Loc_adim = Convert.ToInt32(((float)(Math.Sin(i/10.0) * 700 ) * AdimParity) );
                int X = this.Location.X;
                int Y = this.Location.Y;
                X -= X_Loc_adim;
                Y -= Y_Loc_adim;



                // The check runs before anything is applied, so the step that would pass the
                // target is dropped.
                if (FormBuyuklugu>HedeflenenFontBuyuklugu && AdimParity==1) //23>10 ve Parity 1 ise
                {
                    break;
                }
                if (FormBuyuklugu < HedeflenenFontBuyuklugu  && AdimParity == -1) //23<100 ve Parity -1 ise
                {
                    break;
                }
                

                AktarLBLFontBoyuAyarla(FormBuyuklugu);

                logum += string.Format(" {0}        {1} , {2}      {3}             {4}             {5} ",
                    (i-64).ToString(),
                    fn.SayiyiFormatla(X.ToString("###"),6),
                    fn.SayiyiFormatla(Y.ToString("###"),6),
                    fn.SayiyiFormatla(Y_Loc_adim.ToString("###"),6),
                    fn.SayiyiFormatla(FormBuyuklugu.ToString("###"),6),
                    fn.SayiyiFormatla(FormBuyuklugu_Adim.ToString("###"),6)
                    )+ NL;

                this.Location = new Point(X, Y);
                fn.Delay(Math.Abs(Y_Loc_adim));
            }

            
            // The text is laid out as X*Y*message, the format TestForm splits on the first two
            // '*'. In test mode it is shown in a TestForm.
            TextBox MesajAktar = new TextBox();
            int testLocY = fn.RasgeleSayi(200, 500);
            int testLocX = -1700 + fn.RasgeleSayi(200, 500);
            MesajAktar.Text = testLocX.ToString() + "*" + testLocY.ToString() + "*TEST TEST TEST ::: Time Stamp : " + DateTime.Now.ToString("ss:ffff") + NL + NL + "Şimdiki font size :" + GeldigiFontBuyuklugu.ToString("###") + "  hedef font size : " + HedeflenenFontBuyuklugu.ToString() + " adimparity : "+ AdimParity.ToString() + NL + 
                                       "Adım :    Loc (X,Y) :         Loc Adım :      Fontsize:   Font Adım :   " + NL + logum;
            if (Fn.TestModAktifMi())
                new TestForm(MesajAktar).Show();
        }

        /// <summary>
        /// lastLocation is the press point inside the label, which MouseMove uses as the grab
        /// offset.
        /// </summary>
        private void Aktar_LBL_MouseDown(object sender, MouseEventArgs e)
        {

            mouseDown = true;
            lastLocation = e.Location;
            ShowLocandFontSizeinTXT();
            // Odak pencerede olmalı ki Ctrl+Up / Ctrl+Down buraya gelsin (Mono tıklamayla vermiyor).
            Focus();
        }

        /// <summary>
        /// Also sets InitialFontSize to the current label size, so a press in warning mode records
        /// the enlarged size.
        /// </summary>
        public void ShowLocandFontSizeinTXT()
        {
            int X = this.Location.X;
            int Y = this.Location.Y;
            float fontsize = Aktar_LBL.Font.Size;
            
            InitialFontSize = fontsize;
            SaatBildirFrmLOC_toolStripTextBox.Text = "Konum: "+ X.ToString() + "x" + Y.ToString() + " >> Font Size : "+ fontsize.ToString("###");
        }

        private void Aktar_LBL_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

       
        
        /// <summary>
        /// Moves the window by the cursor's distance from the press point: pressed at 10,5 and now
        /// at 14,9 moves it 4 right and 4 down.
        /// </summary>
        private void Aktar_LBL_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                this.Location = new Point(
                    (this.Location.X - lastLocation.X) + e.X, (this.Location.Y - lastLocation.Y) + e.Y);

                this.Update();
            }
        }

        /// <summary>
        /// Adds 2 up to a cap of 50 and stores a whole-number string, so 49 becomes 50 and a size
        /// of 30.3 is saved as "32".
        /// </summary>
        private void FontuBuyuttoolStripMenuItem1_Click(object sender, EventArgs e)
        {
            float FontBuyuklugu = Aktar_LBL.Font.Size;
            FontBuyuklugu+=2;
            if (FontBuyuklugu > 50)
                FontBuyuklugu = 50;
            AktarLBLFontBoyuAyarla(FontBuyuklugu);
            Program.SaatbildirFontBoyu = FontBuyuklugu.ToString("###");
            Fn.SaatBildirFontBoyuKaydet(Program.SaatbildirFontBoyu);
        }

        /// <summary>
        /// The floor is 7, but the display never drops below 30, so at 30 the label stays 30 while
        /// "28" is stored.
        /// </summary>
        private void FontuKucult_toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            float FontBuyuklugu = Aktar_LBL.Font.Size;
            FontBuyuklugu-=2 ;
            if (FontBuyuklugu < 7)
                FontBuyuklugu = 7;
            AktarLBLFontBoyuAyarla(FontBuyuklugu);
            Program.SaatbildirFontBoyu = FontBuyuklugu.ToString("###");
            Fn.SaatBildirFontBoyuKaydet(Program.SaatbildirFontBoyu);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Mono, gizli menuStrip1'in kısayollarını (Ctrl+Up, Ctrl+Down) almıyor; burada tıklatılır.
            foreach (ToolStripMenuItem item in new[] { FontuBuyuttoolStripMenuItem1, FontuKucult_toolStripMenuItem2 })
                if (keyData == item.ShortcutKeys) { item.PerformClick(); return true; }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Sets only a lower bound of 30, so warning mode can reach sizes in the hundreds; the new
        /// Font uses regular style.
        /// </summary>
        public void AktarLBLFontBoyuAyarla(float FontBoyu)
        {
            if (FontBoyu < 30)
                FontBoyu = 30;
            Aktar_LBL.Font = new Font(Aktar_LBL.Font.Name, FontBoyu);
        }

        /// <summary>
        /// Stores the position and Program.SaatbildirFontBoyu, not the label's current size.
        /// </summary>
        private void buKonumuKaydetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string formlokasyonuX = this.Location.X.ToString();
            string formlokasyonuY = this.Location.Y.ToString();

            string formlok = formlokasyonuX + "," + formlokasyonuY;

            if (formlokasyonuX=="0" && formlokasyonuY=="0" )
            {
                MessageBox.Show("Saat bildir penceresinin 0,0 konumuna "+ NL + "taşınmasına izin verilmemektedir.","UYARI",MessageBoxButtons.OK,MessageBoxIcon.Hand) ;
            }
            else
            {
                XW.ProgAyarlariniGuncelleXML("SaatBildirFrmLocation", formlok);
                XW.ProgAyarlariniGuncelleXML("SaatBildirFontBoyu", Program.SaatbildirFontBoyu);
            }
            

        }

        private void TEST_LBL_Click(object sender, EventArgs e)
        {
            FormIlkAyarlar();
        }

        private void uyarıModundanNormalModaGeçToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string labeldegeri = FormModu_LBL.Text;
            if (labeldegeri == "N")
            {
                // The flag is set before the text, so the TextChanged this raises enlarges the form.
                UyariModuAktif = true;
                FormModu_LBL.Text = "U";
            }
            else
            {
                // Setting N first restores normal mode via TextChanged. The cleared flag then
                // makes the timer's next U, while the count is 1 to 25, do nothing.
                FormModu_LBL.Text = "N";
                UyariModuAktif = false;
            }
                
        }

        /// <summary>
        /// Both test items switch modes directly, bypassing the timer and UyariModuAktif.
        /// </summary>
        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {

            FormuUyariModunaCevir(false);
        }

        private void test2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormuUyariModunaCevir(true);
        }
    }
}
