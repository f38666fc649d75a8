// STAND-IN for Microsoft SQL Server, for Fonks_Lib's SQLWorks and Fonksiyonlar. SQL Server can't
// be had here and no registry serves anything that speaks its protocol. This small console
// program listens on 127.0.0.1 (port 1433 unless given another) and speaks enough TDS 7.4 for
// Mono's own System.Data.SqlClient: pre-login with no encryption, login, SQL batches, commands
// with text parameters (RPC sp_executesql), result sets with typed columns and rows,
// row counts, and errors as SQL Server error tokens. Each batch runs on SQLite (Mono.Data.Sqlite)
// after the rewrites in TSqlCevirici, its parameters bound by name.
//   mono SqlServerStub.exe [port] [schema.sql]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStub
{
    public class TdsSunucusu
    {
        private readonly TcpListener dinleyici;
        private readonly SqliteConnection vt;
        private readonly TSqlCevirici cevirici;
        private readonly object kilit = new object();
        private const int PaketBoyu = 4096;

        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
            string sema = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Fonks_Lib_Sema.sql");
            Baslat(port, sema);
            Console.WriteLine("SQL Server stand-in: 127.0.0.1:" + port + " (" + sema + ")");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>Loads the schema into a new in-memory database and starts listening.</summary>
        public static TdsSunucusu Baslat(int port, string semaDosyasi)
        {
            TdsSunucusu s = new TdsSunucusu(port, File.ReadAllText(semaDosyasi));
            new Thread(s.KabulEt) { IsBackground = true }.Start();
            return s;
        }

        private TdsSunucusu(int port, string sema)
        {
            // The schema is loaded into an in-memory SQLite database on each start, so every
            // change is lost when the process ends, unlike SQL Server, which keeps its data on
            // disk.
            vt = new SqliteConnection("Data Source=:memory:");
            vt.Open();
            cevirici = new TSqlCevirici();
            foreach (string komut in cevirici.SemayiAyir(sema))
                using (var c = vt.CreateCommand()) { c.CommandText = komut; c.ExecuteNonQuery(); }
            dinleyici = new TcpListener(IPAddress.Loopback, port);
            dinleyici.Start();
        }

        public void Durdur() { dinleyici.Stop(); }

        private void KabulEt()
        {
            while (true)
            {
                TcpClient istemci;
                try { istemci = dinleyici.AcceptTcpClient(); }
                catch (Exception) { return; }
                new Thread(() => Oturum(istemci)) { IsBackground = true }.Start();
            }
        }

        private void Oturum(TcpClient istemci)
        {
            try
            {
                using (istemci)
                {
                    NetworkStream ag = istemci.GetStream();
                    byte tip;
                    byte[] mesaj;
                    string dil = null;
                    while ((mesaj = MesajOku(ag, out tip)) != null)
                    {
                        // The LOGIN7 message is not read: any user name and password are accepted,
                        // and no database is chosen from it, unlike SQL Server, which checks the
                        // login.
                        if (tip == 0x12) Gonder(ag, OnGirisCevabi());
                        else if (tip == 0x10) { dil = cevirici.VarsayilanDil; Gonder(ag, GirisCevabi()); }
                        else if (tip == 0x01) Gonder(ag, Calistir(BatchMetni(mesaj), ref dil, null));
                        else if (tip == 0x03) Gonder(ag, Calistir(null, ref dil, mesaj));
                        else if (tip == 0x06) { var y = new TdsYazici(); y.Done(0x0020, 0, false); Gonder(ag, y.Bitir()); }
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
        }

        /// <summary>One message: packets up to the one whose status has end-of-message.</summary>
        private static byte[] MesajOku(Stream ag, out byte tip)
        {
            var govde = new MemoryStream();
            tip = 0;
            while (true)
            {
                byte[] baslik = Oku(ag, 8);
                if (baslik == null) return null;
                tip = baslik[0];
                int uzunluk = (baslik[2] << 8) | baslik[3];
                byte[] veri = Oku(ag, uzunluk - 8);
                if (veri == null) return null;
                govde.Write(veri, 0, veri.Length);
                if ((baslik[1] & 0x01) != 0) return govde.ToArray();
            }
        }

        private static byte[] Oku(Stream ag, int n)
        {
            byte[] b = new byte[n];
            for (int i = 0; i < n;)
            {
                int k = ag.Read(b, i, n - i);
                if (k <= 0) return null;
                i += k;
            }
            return b;
        }

        private static void Gonder(Stream ag, byte[] veri)
        {
            byte sira = 1;
            for (int i = 0; i == 0 || i < veri.Length; i += PaketBoyu - 8)
            {
                int n = Math.Min(PaketBoyu - 8, veri.Length - i);
                bool son = i + n >= veri.Length;
                byte[] p = new byte[n + 8];
                p[0] = 0x04;
                p[1] = (byte)(son ? 0x01 : 0x00);
                p[2] = (byte)((n + 8) >> 8);
                p[3] = (byte)(n + 8);
                p[6] = sira++;
                Buffer.BlockCopy(veri, i, p, 8, n);
                ag.Write(p, 0, p.Length);
                if (son) break;
            }
        }

        private static byte[] OnGirisCevabi()
        {
            // VERSION, ENCRYPTION (2: not supported), INSTOPT, THREADID, MARS
            byte[][] secenekler = { new byte[] { 14, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            var m = new MemoryStream();
            int ofset = secenekler.Length * 5 + 1;
            for (int i = 0; i < secenekler.Length; i++)
            {
                m.WriteByte((byte)i);
                m.WriteByte((byte)(ofset >> 8)); m.WriteByte((byte)ofset);
                m.WriteByte(0); m.WriteByte((byte)secenekler[i].Length);
                ofset += secenekler[i].Length;
            }
            m.WriteByte(0xFF);
            foreach (byte[] s in secenekler) m.Write(s, 0, s.Length);
            return m.ToArray();
        }

        private static byte[] GirisCevabi()
        {
            var y = new TdsYazici();
            y.EnvChange(1, "O3Y", "master");
            // The packet size is fixed at 4096 bytes whatever size the client asked for in its
            // login, where SQL Server grants the size the client requests.
            y.EnvChange(4, PaketBoyu.ToString(), PaketBoyu.ToString());
            y.HarmanlamaDegisti();
            y.LoginAck();
            y.Done(0, 0, false);
            return y.Bitir();
        }

        /// <summary>SQL batch: ALL_HEADERS (its length first), then the text in UTF-16.</summary>
        private static string BatchMetni(byte[] mesaj)
        {
            int atla = BitConverter.ToInt32(mesaj, 0);
            if (atla < 4 || atla > mesaj.Length) atla = 0;
            return Encoding.Unicode.GetString(mesaj, atla, mesaj.Length - atla);
        }

        /// <summary>
        /// RPC request for sp_executesql (by id 10 or by name): @stmt, @params, then the values, each
        /// as its name, a status byte, its type and its value. SqlClient sends text as nvarchar(n).
        /// </summary>
        private static string RpcMetni(byte[] mesaj, Dictionary<string, object> parametreler)
        {
            int i = BitConverter.ToUInt16(mesaj, 0) == 0xFFFF ? 0 : BitConverter.ToInt32(mesaj, 0);
            if (i < 4 || i > mesaj.Length) i = 0;
            int adUzunlugu = BitConverter.ToUInt16(mesaj, i);
            // The procedure's name or id is skipped, so every RPC request is run as if it were
            // sp_executesql, where SQL Server runs the procedure it names.
            i += 2 + (adUzunlugu == 0xFFFF ? 2 : adUzunlugu * 2) + 2;
            var degerler = new List<KeyValuePair<string, object>>();
            while (i < mesaj.Length)
            {
                int n = mesaj[i++];
                string ad = Encoding.Unicode.GetString(mesaj, i, n * 2);
                i += n * 2 + 1;
                // Parameters of any type but nvarchar(n), nvarchar(max) among them, are refused
                // with error 8016, where SQL Server takes every parameter type.
                if (mesaj[i] != 0xE7 || BitConverter.ToUInt16(mesaj, i + 1) == 0xFFFF)
                    throw new SqlHatasi(8016, "Only nvarchar(n) parameters are supported here.");
                i += 1 + 2 + 5;
                int uzunluk = BitConverter.ToUInt16(mesaj, i);
                i += 2;
                object deger = DBNull.Value;
                if (uzunluk != 0xFFFF)
                {
                    deger = Encoding.Unicode.GetString(mesaj, i, uzunluk);
                    i += uzunluk;
                }
                degerler.Add(new KeyValuePair<string, object>(ad, deger));
            }
            for (int k = 2; k < degerler.Count; k++) parametreler[degerler[k].Key] = degerler[k].Value;
            return (string)degerler[0].Value;
        }

        /// <summary>tsql: a batch's text; or rpc: an RPC request, whose text and parameters are run.</summary>
        private byte[] Calistir(string tsql, ref string dil, byte[] rpc)
        {
            var y = new TdsYazici();
            // One lock and one SQLite connection serve all sessions, so batches run one at a time,
            // where SQL Server runs sessions side by side.
            lock (kilit)
            {
                try
                {
                    var parametreler = new Dictionary<string, object>();
                    if (rpc != null) tsql = RpcMetni(rpc, parametreler);
                    string sql = cevirici.Cevir(tsql, ref dil);
                    if (sql.Trim().Length == 0) { y.Done(0, 0, false); return y.Bitir(); }
                    using (var c = vt.CreateCommand())
                    {
                        c.CommandText = sql;
                        foreach (var p in parametreler) c.Parameters.AddWithValue(p.Key, p.Value);
                        using (SqliteDataReader r = c.ExecuteReader())
                        {
                            bool sonucVar = false;
                            do
                            {
                                if (r.FieldCount == 0) continue;
                                var satirlar = new List<object[]>();
                                while (r.Read())
                                {
                                    object[] v = new object[r.FieldCount];
                                    r.GetValues(v);
                                    satirlar.Add(v);
                                }
                                y.SonucKumesi(Enumerable.Range(0, r.FieldCount).Select(r.GetName).ToArray(), satirlar);
                                y.Done(0x0011, satirlar.Count, true);
                                sonucVar = true;
                            } while (r.NextResult());
                            r.Close();
                            if (sonucVar) y.Done(0, 0, false);
                            else y.Done(0x0010, Math.Max(0, r.RecordsAffected), false);
                        }
                    }
                }
                catch (SqlHatasi h)
                {
                    y.Hata(h.Numara, h.Message);
                    y.Done(0x0002, 0, false);
                }
                catch (SqliteException h)
                {
                    // Every SQLite error is reported as number 102 with SQLite's own message,
                    // whatever its cause, where SQL Server gives each error its own number and
                    // text.
                    y.Hata(102, h.Message);
                    y.Done(0x0002, 0, false);
                }
            }
            return y.Bitir();
        }
    }

    public class SqlHatasi : Exception
    {
        public SqlHatasi(int numara, string mesaj) : base(mesaj) { Numara = numara; }
        public int Numara { get; private set; }
    }

    /// <summary>The tokens of a TDS response, little-endian as the protocol has them.</summary>
    internal class TdsYazici
    {
        private readonly MemoryStream m = new MemoryStream();
        private static readonly byte[] Harmanlama = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public byte[] Bitir() { return m.ToArray(); }

        private void B(byte b) { m.WriteByte(b); }
        private void Y(byte[] b) { m.Write(b, 0, b.Length); }
        private void U16(int v) { Y(BitConverter.GetBytes((ushort)v)); }
        private void BVarchar(string s) { B((byte)s.Length); Y(Encoding.Unicode.GetBytes(s)); }

        private void Jeton(byte tip, byte[] govde) { B(tip); U16(govde.Length); Y(govde); }

        public void EnvChange(byte tip, string yeni, string eski)
        {
            var g = new TdsYazici();
            g.B(tip); g.BVarchar(yeni); g.BVarchar(eski);
            Jeton(0xE3, g.Bitir());
        }

        /// <summary>ENVCHANGE 7: the collation that SqlClient writes with each text parameter.</summary>
        public void HarmanlamaDegisti()
        {
            var g = new TdsYazici();
            g.B(7); g.B((byte)Harmanlama.Length); g.Y(Harmanlama); g.B(0);
            Jeton(0xE3, g.Bitir());
        }

        public void LoginAck()
        {
            var g = new TdsYazici();
            g.B(1);
            g.Y(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            g.BVarchar("SQL Server stand-in");
            g.Y(new byte[] { 14, 0, 0, 0 });
            Jeton(0xAD, g.Bitir());
        }

        public void Done(int durum, long sayi, bool devam)
        {
            B(0xFD);
            U16(durum | (devam ? 0x0001 : 0));
            U16(0);
            Y(BitConverter.GetBytes(sayi));
        }

        public void Hata(int numara, string mesaj)
        {
            var g = new TdsYazici();
            g.Y(BitConverter.GetBytes(numara));
            g.B(1); g.B(16);
            g.U16(mesaj.Length); g.Y(Encoding.Unicode.GetBytes(mesaj));
            g.BVarchar("127.0.0.1"); g.BVarchar("");
            g.Y(BitConverter.GetBytes(1));
            Jeton(0xAA, g.Bitir());
        }

        private enum Tur { Metin, Int4, Int8, Ondalik, Tarih, Bit }

        /// <summary>COLMETADATA from the values' types, then a ROW for each row.</summary>
        public void SonucKumesi(string[] adlar, List<object[]> satirlar)
        {
            Tur[] turler = new Tur[adlar.Length];
            B(0x81);
            U16(adlar.Length);
            for (int i = 0; i < adlar.Length; i++)
            {
                var degerler = satirlar.Select(s => s[i]).Where(v => v != null && v != DBNull.Value).ToList();
                object ilk = degerler.FirstOrDefault();
                Tur t = Tur.Metin;
                // Each column's type is guessed from its values, not from a declared type, so a
                // column with no non-null values is sent as nvarchar, unlike SQL Server, which
                // sends the column's declared type.
                if (ilk is long || ilk is int || ilk is short || ilk is byte)
                    t = degerler.All(v => { long l = Convert.ToInt64(v); return l >= int.MinValue && l <= int.MaxValue; }) ? Tur.Int4 : Tur.Int8;
                else if (ilk is double || ilk is float || ilk is decimal) t = Tur.Ondalik;
                else if (ilk is DateTime) t = Tur.Tarih;
                else if (ilk is bool) t = Tur.Bit;
                if (degerler.Any(v => Tur.Metin != t && v is string)) t = Tur.Metin;
                turler[i] = t;

                Y(new byte[] { 0, 0, 0, 0 });
                U16(0x0001);
                switch (t)
                {
                    case Tur.Int4: B(0x26); B(4); break;
                    case Tur.Int8: B(0x26); B(8); break;
                    // Every non-integer number is sent as an 8-byte float, where SQL Server sends
                    // decimal columns as decimal.
                    case Tur.Ondalik: B(0x6D); B(8); break;
                    case Tur.Tarih: B(0x6F); B(8); break;
                    case Tur.Bit: B(0x68); B(1); break;
                    default:
                        int enUzun = degerler.Select(v => Convert.ToString(v).Length).DefaultIfEmpty(1).Max();
                        B(0xE7); U16(Math.Min(8000, Math.Max(2, enUzun * 2))); Y(Harmanlama);
                        break;
                }
                BVarchar(adlar[i]);
            }
            foreach (object[] satir in satirlar)
            {
                B(0xD1);
                for (int i = 0; i < satir.Length; i++)
                {
                    object v = satir[i];
                    bool bos = v == null || v == DBNull.Value;
                    switch (turler[i])
                    {
                        case Tur.Int4: if (bos) B(0); else { B(4); Y(BitConverter.GetBytes(Convert.ToInt32(v))); } break;
                        case Tur.Int8: if (bos) B(0); else { B(8); Y(BitConverter.GetBytes(Convert.ToInt64(v))); } break;
                        case Tur.Ondalik: if (bos) B(0); else { B(8); Y(BitConverter.GetBytes(Convert.ToDouble(v))); } break;
                        case Tur.Bit: if (bos) B(0); else { B(1); B((byte)(Convert.ToBoolean(v) ? 1 : 0)); } break;
                        case Tur.Tarih:
                            if (bos) B(0);
                            else
                            {
                                DateTime d = (DateTime)v;
                                B(8);
                                Y(BitConverter.GetBytes((d.Date - new DateTime(1900, 1, 1)).Days));
                                Y(BitConverter.GetBytes((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3)));
                            }
                            break;
                        default:
                            if (bos) U16(0xFFFF);
                            else
                            {
                                byte[] b = Encoding.Unicode.GetBytes(Convert.ToString(v));
                                // Text is cut to 8000 bytes, 4000 UTF-16 characters, where SQL
                                // Server returns longer nvarchar(max) values whole.
                                if (b.Length > 8000) Array.Resize(ref b, 8000);
                                U16(b.Length); Y(b);
                            }
                            break;
                    }
                }
            }
        }
    }
}
