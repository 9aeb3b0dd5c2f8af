// A stand-in for Microsoft.VisualBasic.dll (a .NET Framework assembly that Mono on Debian does not ship).
// Only the members the three programs call, doing the same work with System.IO / System.Diagnostics.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Microsoft.VisualBasic.FileIO
{
    public enum DeleteDirectoryOption
    {
        ThrowIfDirectoryNonEmpty = 4,
        DeleteAllContents = 5
    }

    public enum FieldType
    {
        Delimited = 0,
        FixedWidth = 1
    }

    public class FileSystem
    {
        public static bool FileExists(string file) { return File.Exists(file); }

        public static bool DirectoryExists(string directory) { return Directory.Exists(directory); }

        public static void DeleteFile(string file) { File.Delete(file); }

        public static void CreateDirectory(string directory) { Directory.CreateDirectory(directory); }

        public static void CopyFile(string sourceFileName, string destinationFileName, bool overwrite)
        {
            string dir = Path.GetDirectoryName(destinationFileName);
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.Copy(sourceFileName, destinationFileName, overwrite);
        }

        public static void CopyDirectory(string sourceDirectoryName, string destinationDirectoryName, bool overwrite)
        {
            Directory.CreateDirectory(destinationDirectoryName);
            foreach (string f in Directory.GetFiles(sourceDirectoryName))
                File.Copy(f, Path.Combine(destinationDirectoryName, Path.GetFileName(f)), overwrite);
            foreach (string d in Directory.GetDirectories(sourceDirectoryName))
                CopyDirectory(d, Path.Combine(destinationDirectoryName, Path.GetFileName(d)), overwrite);
        }

        public static void DeleteDirectory(string directory, DeleteDirectoryOption onDirectoryNotEmpty)
        {
            Directory.Delete(directory, onDirectoryNotEmpty == DeleteDirectoryOption.DeleteAllContents);
        }
    }

    /// <summary>区切り文字の CSV を読む（"…" で囲んだフィールド、"" のエスケープ）</summary>
    public class TextFieldParser : IDisposable
    {
        private StreamReader reader;
        private string[] delimiters = new string[0];

        public TextFieldParser(string path, Encoding defaultEncoding)
        {
            reader = new StreamReader(path, defaultEncoding);
        }

        public FieldType TextFieldType { get; set; }

        public void SetDelimiters(params string[] delimiters) { this.delimiters = delimiters ?? new string[0]; }

        public bool EndOfData { get { return reader == null || reader.Peek() < 0; } }

        public string[] ReadFields()
        {
            string line = reader.ReadLine();
            if (line == null) return null;
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            int i = 0;
            while (true)
            {
                if (quoted)
                {
                    if (i >= line.Length)
                    {
                        // 引用符の中の改行
                        string next = reader.ReadLine();
                        if (next == null) throw new InvalidDataException("閉じられていない引用符があります。");
                        field.Append("\n");
                        line = next;
                        i = 0;
                        continue;
                    }
                    if (line[i] == '"')
                    {
                        if (i + 1 < line.Length && line[i + 1] == '"') { field.Append('"'); i += 2; continue; }
                        quoted = false;
                        i++;
                        continue;
                    }
                    field.Append(line[i++]);
                    continue;
                }
                if (i >= line.Length) { fields.Add(field.ToString()); break; }
                string delim = Array.Find(delimiters, d => !string.IsNullOrEmpty(d) && string.CompareOrdinal(line, i, d, 0, d.Length) == 0);
                if (delim != null) { fields.Add(field.ToString()); field.Clear(); i += delim.Length; continue; }
                if (line[i] == '"' && field.ToString().Trim().Length == 0) { field.Clear(); quoted = true; i++; continue; }
                field.Append(line[i++]);
            }
            return fields.ToArray();
        }

        public void Close()
        {
            if (reader != null) reader.Dispose();
            reader = null;
        }

        public void Dispose() { Close(); }
    }
}

namespace Microsoft.VisualBasic
{
    public enum VbStrConv
    {
        None = 0,
        Wide = 4
    }

    public sealed class Strings
    {
        /// <summary>Wide: 半角（ASCII、空白、半角カナ）を全角にする</summary>
        public static string StrConv(string str, VbStrConv Conversion, int LocaleID = 0)
        {
            if (str == null || Conversion != VbStrConv.Wide) return str;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                if (c == ' ') sb.Append('\u3000');
                else if ('!' <= c && c <= '~') sb.Append((char)(c + 0xFEE0));
                else if ('\uFF61' <= c && c <= '\uFF9F')
                {
                    // 半角カナ（濁点・半濁点を続けて合成）
                    int start = i;
                    while (i + 1 < str.Length && (str[i + 1] == '\uFF9E' || str[i + 1] == '\uFF9F')) i++;
                    sb.Append(str.Substring(start, i - start + 1).Normalize(NormalizationForm.FormKC));
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }
    }

    public sealed class Interaction
    {
        /// <summary>プロセスのウィンドウを前面にする（ウィンドウの無いプロセスは ArgumentException）</summary>
        public static void AppActivate(int ProcessId)
        {
            Process p = Process.GetProcessById(ProcessId);
            if (p.MainWindowHandle == IntPtr.Zero)
                throw new ArgumentException("Process '" + ProcessId + "' was not found.");
        }
    }
}
