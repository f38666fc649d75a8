// STAND-IN for System.Data.OleDb with the Microsoft.Jet.OLEDB.4.0 provider. Jet is Windows-only
// and Mono's OleDb needs libgda and a Jet provider that no Linux has. This file is compiled into
// NamazZaman2, so that its types are used in place of System.Data's; it hands the work to SQLite
// through Mono.Data.Sqlite. It runs the code's Jet SQL after a few rewrites (#MM/dd/yyyy# dates,
// SELECT TOP n, Left(text, n), ? parameters) and opens the connection string's Data Source,
// which the code writes with backslashes. The Jet password has no use here.
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Sqlite;

        public string ConnectionString { get; set; }

        public void Open()
        {
            string yol = ConnectionString.Split(';')
                .Select(p => p.Split(new[] { '=' }, 2))
                .Where(p => p.Length == 2 && p[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                .Select(p => p[1].Trim()).FirstOrDefault();
            if (yol == null || !IO.File.Exists(yol.Replace('\\', '/')))
                throw new InvalidOperationException("Veritabanı bulunamadı: " + yol);
            Sqlite = new SqliteConnection("Data Source=" + yol.Replace('\\', '/') + ";Read Only=True");
            Sqlite.Open();
        }

        public OleDbCommand CreateCommand() { return new OleDbCommand(this); }

        public void Close() { if (Sqlite != null) Sqlite.Close(); }

        public void Dispose() { Close(); }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<object> Degerler = new List<object>();

        /// <summary>Jet binds "?" by position: the name is not used.</summary>
        public void AddWithValue(string parameterName, object value) { Degerler.Add(value); }
    }

    public class OleDbCommand
    {
        private readonly OleDbConnection baglanti;

        internal OleDbCommand(OleDbConnection baglanti) { this.baglanti = baglanti; Parameters = new OleDbParameterCollection(); }

        public string CommandText { get; set; }
        public OleDbParameterCollection Parameters { get; private set; }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            var komut = baglanti.Sqlite.CreateCommand();
            int sira = 0;
            komut.CommandText = Regex.Replace(JetSQLiCevir(CommandText), @"\?", m => "@p" + sira++);
            for (int i = 0; i < Parameters.Degerler.Count; i++)
                komut.Parameters.AddWithValue("@p" + i, Parameters.Degerler[i]);
            return new OleDbDataReader(komut.ExecuteReader(behavior));
        }

        /// <summary>Jet's SQL as SQLite reads it.</summary>
        internal static string JetSQLiCevir(string sql)
        {
            // #03/05/2024# -> '2024-03-05 00:00:00', the way the dates are stored.
            sql = Regex.Replace(sql, @"#(\d{1,2})/(\d{1,2})/(\d{4})#", m =>
                "'" + new DateTime(int.Parse(m.Groups[3].Value), int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value))
                    .ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'");
            // Jet shows a time-only value (day 1899-12-30) as its time, so Left takes from the time.
            sql = Regex.Replace(sql, @"\bLeft\s*\(\s*(\w+)\s*,\s*(\d+)\s*\)", "substr(replace($1,'1899-12-30 ',''),1,$2)", RegexOptions.IgnoreCase);
            Match top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s+(\d+)\s", RegexOptions.IgnoreCase);
            if (top.Success)
                sql = "SELECT " + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            return sql;
        }
    }

    /// <summary>SQLite's reader: DATETIME columns come back as DateTime, TEXT as string.</summary>
    public class OleDbDataReader : DbDataReader
    {
        private readonly SqliteDataReader r;

        internal OleDbDataReader(SqliteDataReader r) { this.r = r; }

        public override object this[int ordinal] { get { return r[ordinal]; } }
        public override object this[string name] { get { return r[name]; } }
        public override int Depth { get { return r.Depth; } }
        public override int FieldCount { get { return r.FieldCount; } }
        public override bool HasRows { get { return r.HasRows; } }
        public override bool IsClosed { get { return r.IsClosed; } }
        public override int RecordsAffected { get { return r.RecordsAffected; } }
        public override bool GetBoolean(int ordinal) { return r.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return r.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return r.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return r.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return r.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return r.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return r.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return r.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return r.GetDouble(ordinal); }
        public override Type GetFieldType(int ordinal) { return r.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return r.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return r.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return r.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return r.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return r.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return r.GetName(ordinal); }
        public override int GetOrdinal(string name) { return r.GetOrdinal(name); }
        public override DataTable GetSchemaTable() { return r.GetSchemaTable(); }
        public override string GetString(int ordinal) { return r.GetString(ordinal); }
        public override object GetValue(int ordinal) { return r.GetValue(ordinal); }
        public override int GetValues(object[] values) { return r.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return r.IsDBNull(ordinal); }
        public override bool NextResult() { return r.NextResult(); }
        public override bool Read() { return r.Read(); }
        public override void Close() { r.Close(); }
        public override Collections.IEnumerator GetEnumerator() { return ((Collections.IEnumerable)r).GetEnumerator(); }
    }
}
