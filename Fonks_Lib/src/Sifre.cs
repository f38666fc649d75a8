/*
 * Provides a repeating-key character cipher for text, with byte and number-format helpers around
 * it. The string islemi shifts each character's code up (sifrele) or down (coz) by the code of the
 * matching key character, cycling through the key. An empty key is replaced by def_anahtar. The
 * byte islemi packs byte pairs into 16-bit characters through DecimalToBase and BaseToDecimal
 * before calling the string version.
 */
using System;
using System.Windows.Forms;
using System.Data;


namespace Fonks_Lib
{
    public class Sifre
    {
        public string Def_anahtar
        {
            get { return def_anahtar; }
            set { def_anahtar = value; }
        }

        public string Anahtar
        {
            get { return anahtar; }
            set { anahtar = value; }
        }



        /// <summary>
        /// DecimalToBase uses cHexa for digits 10–15, and BaseToDecimal uses it to spot letter
        /// digits; iHexaNumeric gives a letter's value by its position in cHexa, so both arrays
        /// must keep the same order.
        /// </summary>
        private char[] cHexa = new char[6] { 'A', 'B', 'C', 'D', 'E', 'F' };
        private int[] iHexaNumeric = new int[6] { 0xA, 0xB, 0xC, 0xD, 0xE, 0xF };
        private int[] iHexaIndices = new int[6] { 0x0, 0x1, 0x2, 0x3, 0x4, 0x5 };
        private const int base10 = 10;
        /// <summary>
        /// This is the code of '0', so subtracting it turns a digit character into its value, e.g.
        /// '7' (55) - 48 = 7.
        /// </summary>
        private const int asciiDiff = 48;
        private string def_anahtar = @"*/12Lş$'€";
        private string anahtar = "";

        private ListBox LB;


        public Sifre(ListBox obc)
        {
            LB = obc;
        }

        public Sifre()
        {


        }

        public  enum Mod
        {
            sifrele,
            coz
        }

        public int c2i(string enter_txt)
        {
            return Convert.ToInt32(enter_txt);
        }

        public string c2s(int enter_int)
        {
            return Convert.ToString(enter_int);
        }

        public int ch2i(char enter_char)
        {
            return Convert.ToInt32(enter_char);
        }

        public int ch2ush(char enter_chr)
        {
            return Convert.ToInt32(enter_chr);
        }

        public char c2c(int enter_code)
        {
            return Convert.ToChar(enter_code);
        }

        /// <summary>
        /// The input counts tenths of a second: 1234 gives ms=4 and sngms=123, then m=2 and
        /// sngms=3, so the result is "02:03:4".
        /// </summary>
        public string c2time(int time)
        {
            int sn = time;
            int ms = time % base10;
            int sngms = Math.Abs(time / base10);
            int m = Math.Abs(sngms / 60);
            // Minutes are taken before this reduction, so only the leftover seconds stay in sngms.
            if (sngms > 59)
                sngms %= 60;
            string Ret_time = m.ToString("0#") + ":" + sngms.ToString("0#") + ":" + c2s(ms);
            return Ret_time;
        }

        /// <summary>
        /// Each pair of bytes becomes one 16-bit character, with the first byte as the high half:
        /// 0x12, 0x34 gives 4660 (U+1234). The loop stops at Length - 1, so an odd last byte is not
        /// included.
        /// </summary>
        public byte[] islemi(Mod mod, byte[] BinaryDosya, string anahtar)
        {
            int ln = BinaryDosya.Length;
            byte[] Enc_buff = new byte[ln];

            if (anahtar == "") anahtar = def_anahtar;
            
            int anhtr_ln = anahtar.Length;
            if (anhtr_ln == 0)
            {
                Enc_buff = null;
                return Enc_buff;
            }

            string birlesikMetin = "";
            byte birinci, ikinci;
            string b_1, b_2, b_3;
            int birlesik;
            string s_2;
            for (int i = 0; i < BinaryDosya.Length - 1; i += 2)
            {
                birinci = BinaryDosya[i];
                ikinci = BinaryDosya[i + 1];
                // PadLeft is needed because DecimalToBase drops leading zeros and returns "" for
                // 0; without it the two halves would not line up, e.g. 5 gives "101", padded to
                // "00000101".
                b_1 = DecimalToBase(birinci, 2).PadLeft(8, '0');
                b_2 = DecimalToBase(ikinci, 2).PadLeft(8, '0');
                b_3 = b_1 + b_2;
                birlesik = BaseToDecimal(b_3, 2);
                char oo = Convert.ToChar(birlesik);
                birlesikMetin += oo.ToString();
            }

            s_2 = islemi(mod, birlesikMetin, anahtar);

            return Enc_buff;
        }

        /// <summary>
        /// Taking the code modulo 255 keeps it in byte range: 256 gives 1 and 255 gives 0.
        /// </summary>
        public byte UnicodeCharToByte(char CharIn)
        {
            int tmp = CharIn;
            tmp = tmp % 255;
            return Convert.ToByte(tmp);
        }

        /// <summary>
        /// Subtracts the key with wraparound modulo 256: 10 - 20 gives 256 + 10 - 20 = 246, while
        /// 30 - 20 gives 10.
        /// </summary>
        public byte ByteTekerlegi(byte AsilSayi, byte Anahtar)
        {
            int tmp;
            if (AsilSayi < Anahtar)
                tmp = 256 + AsilSayi - Anahtar;
            else
                tmp = AsilSayi - Anahtar;
            return Convert.ToByte(tmp);
        }

        int ByteBirlestir(byte Birinci, byte Ikinci)
        {
            string b_1 = DecimalToBase(Birinci, 2).PadLeft(8, '0');
            string b_2 = DecimalToBase(Ikinci, 2).PadLeft(8, '0');
            string b_3 = b_1 + b_2;
            int birlesik = BaseToDecimal(b_3, 2);

            return birlesik;

        }

        byte[] ByteAyir(int BirlesikByte)
        {
            byte[] rt = new byte[2];
            rt[0] = 0;

            return rt;
        }

        /// <summary>
        /// Encrypting key "ab" (97, 98) over "AA" (65, 65) gives codes 162 and 163, and decrypting
        /// with the same key subtracts them back to 65. A negative result while decrypting returns
        /// the error message in place of any text.
        /// </summary>
        public string islemi(Mod mod, string ham_metin, string anahtar)
        {
            if (anahtar == "") anahtar = def_anahtar;
            int anhtr_ln = anahtar.Length;
            if (anhtr_ln == 0) return "Anahtar Hatası var !";

            string Sifreli_metin = ham_metin;

            char[] Ana_Dizi = new char[anhtr_ln];
            for (int i = 0; i < anhtr_ln; i++)
                Ana_Dizi[i] = anahtar[i];

            int ln = Sifreli_metin.Length;
            char CurrentChar;
            int CurrentAsc;
            string Karisik_Metin = "";
            int anahtar_kayac = 0;
            for (int i = 0; i < ln; i++)
            {
                // Substring(i, 1) yields a one-character string, which ToChar turns into that
                // character.
                CurrentChar = Convert.ToChar(Sifreli_metin.Substring(i, 1));
                if (mod == Mod.sifrele)
                {
                    CurrentAsc = (CurrentChar + Ana_Dizi[anahtar_kayac]);
                }
                else
                {
                    int asci_p, asci_c;
                    asci_p = Ana_Dizi[anahtar_kayac];
                    asci_c = CurrentChar;
                    CurrentAsc = asci_c - asci_p;
                }

                if (CurrentAsc < 0)
                    return "Anahtarda hata var !";

                Karisik_Metin += ((char)CurrentAsc).ToString();
                // The post-increment compares the old index, so after the last key character the
                // index goes back to 0.
                if (anahtar_kayac++ == anhtr_ln - 1) anahtar_kayac = 0;
            }
            return Karisik_Metin;
        }

        /// <summary>
        /// Sums each digit times a power of 16, starting from the rightmost digit: "1F" gives 15*1
        /// + 1*16 = 31.
        /// </summary>
        public double ConvertHex2Int(string hexsayi)
        {
            string s = hexsayi;
            int len = s.Length;
            int place = 0;
            double retVal = 0;
            for (int i = len - 1; i >= 0; i--)
            {
                retVal += hexadec(s[i]) * Math.Pow(16, place);
                place++;
            }
            return retVal;
        }

        /// <summary>
        /// Upper-casing first lets 'a'–'f' match the cases below. Any character that is not a hex
        /// digit leaves i at -1.
        /// </summary>
        public int hexadec(char hex)
        {
            int i = -1;
            string hs = hex.ToString();
            hs = hs.ToUpper();
            hex = hs[0];

            switch (hex)
            {
                case '0':
                    i = 0x0;
                    break;
                case '1':
                    i = 0x1;
                    break;
                case '2':
                    i = 0x2;
                    break;
                case '3':
                    i = 0x3;
                    break;

                case '4':
                    i = 0x4;
                    break;

                case '5':
                    i = 0x5;
                    break;

                case '6':
                    i = 0x6;
                    break;

                case '7':
                    i = 0x7;
                    break;

                case '8':
                    i = 0x8;
                    break;

                case '9':
                    i = 0x9;
                    break;

                case 'A':
                    i = 0xA;
                    break;

                case 'B':
                    i = 0xB;
                    break;

                case 'C':
                    i = 0xC;
                    break;

                case 'D':
                    i = 0xD;
                    break;

                case 'E':
                    i = 0xE;
                    break;

                case 'F':
                    i = 0xF;
                    break;
            }
            return i;
        }

        /// <summary>
        /// Remainders fill the 32-slot buffer from the end, every slot is written out, and leading
        /// zeros are then trimmed. For 6 in base 2, remainders 0, 1, 1 land in slots 31, 30, 29,
        /// giving "110". Zero or negative input gives "".
        /// </summary>
        public string DecimalToBase(int iDec, int numbase)
        {
            string result = "";
            int[] TotBuff = new int[32];
            int Index = 32;
            while (iDec > 0)
            {
                int Rmdr = iDec % numbase;
                TotBuff[--Index] = Rmdr;
                iDec /= numbase;
            }



            for (int i = 0; i < TotBuff.Length; i++)
                if (TotBuff[i] >= base10)
                    result += cHexa[TotBuff[i] % base10].ToString();
                else
                    result += TotBuff[i];

            result = result.TrimStart(new char[] { '0' });
            return result;
        }

        /// <summary>
        /// Walks from the rightmost character and multiplies the weight by the base at each step:
        /// "110" in base 2 gives 0*1 + 1*2 + 1*4 = 6.
        /// </summary>
        public int BaseToDecimal(string sBase, int numbase)
        {
            int result = 0;
            int a;
            int pow_2 = 1;
            string StrHexa = "";

            // StrHexa is filled only for bases above 10, and the letter lookup below indexes into
            // it.
            if (numbase > base10)
            {
                for (int i = 0; i < cHexa.Length; i++)
                    StrHexa += cHexa[i].ToString();
            }

            for (int i = sBase.Length - 1; i >= 0; i--, pow_2 *= numbase)
            {
                string tst = sBase[i].ToString();
                // Only upper-case 'A'–'F' count as letter digits. Any other character is read as
                // its code minus 48.
                if (tst.IndexOfAny(cHexa) >= 0)
                    a = iHexaNumeric[StrHexa.IndexOf(sBase[i])];
                else
                    a = sBase[i] - asciiDiff;
                result += a * pow_2;
            }

            return result;
        }
    }

}
