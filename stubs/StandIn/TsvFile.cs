// Stand-in for the outside servers the program talks to: the plain data files of the stand-in. A .tsv file has a
// header line of column names, then one record per line, fields separated by tabs (\t, \n, \\ escaped).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace StandIn
{
    public static class TsvFile
    {
        /// <summary>Every read-modify-write of the data folder holds this lock.</summary>
        public static readonly object Sync = new object();

        /// <summary>The records, each keyed by column name; a missing file has none.</summary>
        public static List<Dictionary<string, string>> Read(string path)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            if (!File.Exists(path))
            {
                return rows;
            }
            string[] lines = File.ReadAllLines(path, Encoding.UTF8);
            if (lines.Length == 0)
            {
                return rows;
            }
            string[] columns = lines[0].Split('\t');
            foreach (string line in lines.Skip(1).Where(l => l.Trim() != ""))
            {
                string[] fields = line.Split('\t');
                Dictionary<string, string> row = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < columns.Length; i++)
                {
                    row[columns[i]] = i < fields.Length ? Unescape(fields[i]) : "";
                }
                rows.Add(row);
            }
            return rows;
        }

        public static void Write(string path, string[] columns, IEnumerable<Dictionary<string, string>> rows)
        {
            StringBuilder text = new StringBuilder(string.Join("\t", columns)).Append('\n');
            foreach (Dictionary<string, string> row in rows)
            {
                text.Append(string.Join("\t", columns.Select(c => Escape(row.ContainsKey(c) ? row[c] : "")))).Append('\n');
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text.ToString(), new UTF8Encoding(false));
        }

        public static string Escape(string value)
        {
            return (value ?? "").Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        public static string Unescape(string value)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '\\' && i + 1 < value.Length)
                {
                    char c = value[++i];
                    text.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
                }
                else
                {
                    text.Append(value[i]);
                }
            }
            return text.ToString();
        }
    }
}
