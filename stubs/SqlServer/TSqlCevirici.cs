// STAND-IN for Microsoft SQL Server (see TdsSunucusu.cs): the T-SQL that Fonks_Lib sends, rewritten
// for SQLite, and the schema file's CREATE FUNCTIONs, kept as expressions to put in place of calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SqlServerStub
{
    public class TSqlCevirici
    {
        private readonly Dictionary<string, KeyValuePair<string[], string>> fonksiyonlar =
            new Dictionary<string, KeyValuePair<string[], string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The login's language (ALTER LOGIN), which a new session starts with.</summary>
        public string VarsayilanDil = "us_english";

        /// <summary>
        /// The schema's statements for SQLite. A CREATE FUNCTION whose body is RETURN (select ...)
        /// is kept here, not run.
        /// </summary>
        public IEnumerable<string> SemayiAyir(string sema)
        {
            sema = Regex.Replace(sema, @"--[^\n]*", "");
            foreach (string komut in Regex.Split(sema, @";\s*(?:\r?\n|$)"))
            {
                Match f = Regex.Match(komut, @"^\s*CREATE\s+FUNCTION\s+(?:\[?dbo\]?\.)?\[?(\w+)\]?\s*\(((?:[^()]|\([^()]*\))*)\)\s*RETURNS\s+[\w()]+\s+AS\s+BEGIN\s+RETURN\s*(.*)\s+END\s*$",
                    RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (f.Success)
                {
                    string[] parametreler = Regex.Matches(f.Groups[2].Value, @"@\w+").Cast<Match>().Select(m => m.Value).ToArray();
                    fonksiyonlar[f.Groups[1].Value] = new KeyValuePair<string[], string>(parametreler, f.Groups[3].Value.Trim());
                }
                else if (komut.Trim().Length > 0)
                    yield return komut;
            }
        }

        /// <summary>dil: the session's language (SET LANGUAGE), kept for @@LANGUAGE.</summary>
        public string Cevir(string tsql, ref string dil)
        {
            Match exec = Regex.Match(tsql, @"^\s*EXEC(?:UTE)?\s+(?:\[?dbo\]?\.)?\[?(\w+)", RegexOptions.IgnoreCase);
            if (exec.Success)
                throw new SqlHatasi(2812, "Could not find stored procedure '" + exec.Groups[1].Value + "'.");

            // dbo.Fonksiyon('arg') -> (its select, the argument in place of the parameter)
            tsql = Regex.Replace(tsql, @"(?:\[?dbo\]?\.)\[?(\w+)\]?\s*\(((?:'(?:[^']|'')*'|[^()'])*)\)", m =>
            {
                KeyValuePair<string[], string> f;
                if (!fonksiyonlar.TryGetValue(m.Groups[1].Value, out f)) return m.Value;
                string[] argumanlar = Regex.Matches(m.Groups[2].Value, @"'(?:[^']|'')*'|[^,]+").Cast<Match>().Select(a => a.Value.Trim()).ToArray();
                string govde = f.Value;
                for (int i = 0; i < f.Key.Length && i < argumanlar.Length; i++)
                    govde = Regex.Replace(govde, Regex.Escape(f.Key[i]) + @"\b", argumanlar[i].Replace("$", "$$"), RegexOptions.IgnoreCase);
                return "(" + govde + ")";
            });

            string oturumDili = dil;
            // Rewrites only outside string literals, which stay as they are.
            string[] parcalar = tsql.Split('\'');
            for (int i = 0; i < parcalar.Length; i += 2)
            {
                string p = parcalar[i];
                p = Regex.Replace(p, @"\bSet\s+Language\s+(\w+)", m => { oturumDili = m.Groups[1].Value; return " "; }, RegexOptions.IgnoreCase);
                p = Regex.Replace(p, @"\bALTER\s+LOGIN\s+\S*\s*WITH\s+DEFAULT_LANGUAGE\s*=\s*(\w+)", m => { VarsayilanDil = m.Groups[1].Value; return " "; }, RegexOptions.IgnoreCase);
                p = Regex.Replace(p, @"(?:\[dbo\]|\bdbo)\.", "", RegexOptions.IgnoreCase);
                p = Regex.Replace(p, @"\bCollate\s+\w+", "", RegexOptions.IgnoreCase);
                p = Regex.Replace(p, @"\bGetDate\s*\(\s*\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
                p = Regex.Replace(p, @"@@VERSION\b", "'SQL Server stand-in on SQLite " + Mono.Data.Sqlite.SqliteConnection.SQLiteVersion + "'", RegexOptions.IgnoreCase);
                p = Regex.Replace(p, @"@@LANGUAGE\b", "'" + oturumDili + "'", RegexOptions.IgnoreCase);
                p = Regex.Replace(p, @"\bINFORMATION_SCHEMA\.TABLES\b",
                    "(select 'O3Y' as TABLE_CATALOG, 'dbo' as TABLE_SCHEMA, name as TABLE_NAME, 'BASE TABLE' as TABLE_TYPE from sqlite_master where type = 'table')",
                    RegexOptions.IgnoreCase);
                // N'...' -> '...'
                if (i + 1 < parcalar.Length) p = Regex.Replace(p, @"\bN$", "");
                parcalar[i] = p;
            }
            dil = oturumDili;
            return string.Join("'", parcalar);
        }
    }
}
