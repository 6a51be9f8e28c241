// Stand-in for LumenWorks.Framework.IO.Csv.CsvReader (not served by any registry here): only the
// members that DataList calls. Reads delimited text with a header record; fields may be quoted
// with '"' ("" inside quotes is one quote, and a quoted field may span lines). Empty lines are
// skipped, unquoted fields are trimmed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LumenWorks.Framework.IO.Csv
{
    public class CsvReader : IDisposable
    {
        private readonly TextReader reader;
        private readonly char delimiter;
        private string[] headers;
        private string[] record;
        private long recordNumber;

        public CsvReader(TextReader reader, bool hasHeaders, char delimiter)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            this.reader = reader;
            this.delimiter = delimiter;
            if (hasHeaders) headers = ReadRecord() ?? new string[0];
        }

        public string[] GetFieldHeaders()
        {
            return headers ?? new string[0];
        }

        public bool ReadNextRecord()
        {
            record = ReadRecord();
            if (record == null) return false;
            recordNumber++;
            // This stub throws InvalidDataException when a record has too few fields, whereas
            // LumenWorks by default throws MissingFieldCsvException.
            if (headers != null && record.Length < headers.Length)
                throw new InvalidDataException(string.Format("CSV record {0} has {1} fields, {2} expected.", recordNumber, record.Length, headers.Length));
            return true;
        }

        public string this[int field]
        {
            get
            {
                if (record == null) throw new InvalidOperationException("No current record.");
                return record[field];
            }
        }

        private string[] ReadRecord()
        {
            string line;
            // This stub skips only blank lines, whereas LumenWorks also skips lines that start
            // with its default comment character '#'.
            do
            {
                line = reader.ReadLine();
                if (line == null) return null;
            } while (line.Trim().Length == 0);

            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false, wasQuoted = false;
            int i = 0;
            while (true)
            {
                if (i >= line.Length)
                {
                    if (!quoted) break;
                    // A quoted field goes on over the line break.
                    string next = reader.ReadLine();
                    if (next == null) throw new InvalidDataException("CSV: unterminated quoted field.");
                    field.Append('\n');
                    line = next;
                    i = 0;
                    continue;
                }
                char c = line[i++];
                if (quoted)
                {
                    if (c != '"') field.Append(c);
                    else if (i < line.Length && line[i] == '"') { field.Append('"'); i++; }
                    else quoted = false;
                }
                else if (c == '"' && field.ToString().Trim().Length == 0)
                {
                    field.Clear();
                    quoted = wasQuoted = true;
                }
                else if (c == delimiter)
                {
                    fields.Add(Finish(field, wasQuoted));
                    wasQuoted = false;
                }
                else field.Append(c);
            }
            fields.Add(Finish(field, wasQuoted));
            return fields.ToArray();
        }

        private static string Finish(StringBuilder field, bool wasQuoted)
        {
            string s = field.ToString();
            field.Clear();
            return wasQuoted ? s : s.Trim();
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }
}
