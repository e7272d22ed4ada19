using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CompactPumpe
{
    /// <summary>
    /// One line of a CSV file, one string per field.
    /// </summary>
    public class CsvRow : List<string>
    {
    }

    /// <summary>
    /// Writes rows to a CSV file, fields separated by commas. A field holding a comma, a quote or
    /// a line break is written in quotes, with its quotes doubled: a"b,c becomes "a""b,c".
    /// An existing file is overwritten.
    /// </summary>
    public class CsvFileWriter : StreamWriter
    {
        public const char Separator = ',';

        public CsvFileWriter(string path)
            : base(path)
        {
        }

        public void WriteRow(CsvRow row)
        {
            StringBuilder builder = new StringBuilder();
            bool firstColumn = true;

            foreach (string value in row)
            {
                if (!firstColumn)
                    builder.Append(Separator);

                if (value.IndexOfAny(new char[] { '"', Separator, '\r', '\n' }) != -1)
                    builder.AppendFormat("\"{0}\"", value.Replace("\"", "\"\""));
                else
                    builder.Append(value);

                firstColumn = false;
            }
            WriteLine(builder.ToString());
        }
    }

    /// <summary>
    /// Reads rows from a CSV file as CsvFileWriter writes them. A quoted field may hold commas,
    /// doubled quotes and line breaks.
    /// </summary>
    public class CsvFileReader : StreamReader
    {
        public CsvFileReader(string path)
            : base(path)
        {
        }

        /// <summary>
        /// Fills row with the fields of the next line. Returns false at the end of the file.
        /// </summary>
        public bool ReadRow(CsvRow row)
        {
            row.Clear();

            if (Peek() == -1)
                return false;

            StringBuilder value = new StringBuilder();
            bool inQuotes = false;

            while (true)
            {
                int c = Read();

                if (inQuotes)
                {
                    if (c == -1)
                        break;
                    if (c == '"')
                    {
                        // A doubled quote is one quote of the value, a single one ends the quotes.
                        if (Peek() == '"')
                        {
                            Read();
                            value.Append('"');
                        }
                        else
                        {
                            inQuotes = false;
                        }
                    }
                    else
                    {
                        value.Append((char)c);
                    }
                }
                else
                {
                    if (c == -1 || c == '\n')
                        break;
                    if (c == '\r')
                    {
                        if (Peek() == '\n')
                            Read();
                        break;
                    }
                    if (c == CsvFileWriter.Separator)
                    {
                        row.Add(value.ToString());
                        value.Length = 0;
                    }
                    else if (c == '"' && value.Length == 0)
                    {
                        inQuotes = true;
                    }
                    else
                    {
                        value.Append((char)c);
                    }
                }
            }
            row.Add(value.ToString());
            return true;
        }
    }
}
