/*
 * Plain holder of program settings fields with no behavior of its own.
 */
using System;

namespace Namaz_Zamanı2
{
    public class Prog_Ayarlari
    {
        public string ProgramVersiyonNo;
		public string TakvimAdi;
		public string Sehir;
		public string CumaHatirlatmaZamani;
		public bool Test_modu;
		public DateTime TestBasSaati;
		public string SaatBildirFontBoyu;
    }
}
