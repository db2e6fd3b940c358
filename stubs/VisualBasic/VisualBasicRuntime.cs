// Stand-in: the parts of the Visual Basic runtime (Microsoft.VisualBasic.dll) that this
// program calls and that the NuGet Microsoft.VisualBasic 10.3.0 package lacks (Debian's Mono
// has no VB runtime). Compiled into the program; each member behaves as VB's does, for the
// arguments the program passes. Only the members the program calls are here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    public enum CompareMethod { Binary = 0, Text = 1 }

    [Flags]
    public enum FileAttribute { Normal = 0, Directory = 16 }

    public enum OpenMode { Input = 1, Binary = 32 }

    public enum OpenAccess { Default = -1, Read = 1 }

    public enum OpenShare { Default = -1 }

    public enum MsgBoxStyle { OkOnly = 0, Critical = 16 }

    public enum MsgBoxResult { Ok = 1 }

    public static class Strings
    {
        public static char Chr(int CharCode) => (char)CharCode;

        public static string Format(object Expression, string Style = "") =>
            Expression is IFormattable f ? f.ToString(Style, CultureInfo.CurrentCulture) : Convert.ToString(Expression);

        public static int InStr(string String1, string String2, CompareMethod Compare = CompareMethod.Binary) =>
            InStr(1, String1, String2, Compare);

        public static int InStr(int Start, string String1, string String2, CompareMethod Compare = CompareMethod.Binary)
        {
            if (Start < 1) throw new ArgumentException("Argument 'Start' must be greater than zero.");
            String1 = String1 ?? ""; String2 = String2 ?? "";
            if (Start > String1.Length) return String2.Length == 0 && Start == 1 ? 1 : 0;
            int i = String1.IndexOf(String2, Start - 1, Compare == CompareMethod.Text ? StringComparison.CurrentCultureIgnoreCase : StringComparison.Ordinal);
            return i + 1;
        }

        public static string LCase(string Value) => (Value ?? "").ToLower();

        public static string UCase(string Value) => (Value ?? "").ToUpper();

        public static int Len(string Expression) => Expression?.Length ?? 0;

        public static string Left(string str, int Length)
        {
            if (Length < 0) throw new ArgumentException("Argument 'Length' must be greater or equal to zero.");
            str = str ?? "";
            return Length >= str.Length ? str : str.Substring(0, Length);
        }

        public static string Right(string str, int Length)
        {
            if (Length < 0) throw new ArgumentException("Argument 'Length' must be greater or equal to zero.");
            str = str ?? "";
            return Length >= str.Length ? str : str.Substring(str.Length - Length);
        }

        public static string Mid(string str, int Start, int Length)
        {
            if (Start < 1) throw new ArgumentException("Argument 'Start' must be greater than zero.");
            if (Length < 0) throw new ArgumentException("Argument 'Length' must be greater or equal to zero.");
            str = str ?? "";
            if (Start > str.Length) return "";
            return str.Substring(Start - 1, Math.Min(Length, str.Length - Start + 1));
        }

        public static string RTrim(string str) => (str ?? "").TrimEnd(' ', '\u3000');

        public static string Trim(string str) => (str ?? "").Trim(' ', '\u3000');

        public static string Space(int Number) => new string(' ', Number);
    }

    public static class Conversion
    {
        public static string Hex(int Number) => Number.ToString("X");

        public static string Hex(long Number) => Number.ToString("X");

        public static string Hex(ulong Number) => Number.ToString("X");

        // Str: invariant digits, a leading space for a number that is not negative.
        public static string Str(object Number)
        {
            string s = Convert.ToString(Number, CultureInfo.InvariantCulture);
            return s.StartsWith("-") ? s : " " + s;
        }

        private static readonly Regex Decimal = new Regex(@"^[+-]?(\d+\.?\d*|\.\d+)([eEdD][+-]?\d+)?");

        // Val: whitespace is ignored; "&H" and "&O" prefixes read hex and octal; otherwise the
        // longest leading decimal number; 0 when none.
        public static double Val(string InputStr)
        {
            string s = (InputStr ?? "").Replace(" ", "").Replace("\t", "").Replace("\n", "").Replace("\r", "");
            if (s.Length > 1 && s[0] == '&' && "HhOo".IndexOf(s[1]) >= 0)
            {
                int radix = char.ToUpper(s[1]) == 'H' ? 16 : 8;
                long value = 0;
                for (int i = 2; i < s.Length; i++)
                {
                    int d = "0123456789ABCDEF".IndexOf(char.ToUpper(s[i]));
                    if (d < 0 || d >= radix) break;
                    value = value * radix + d;
                }
                return value;
            }
            Match m = Decimal.Match(s);
            return m.Success ? double.Parse(m.Value.Replace('d', 'e').Replace('D', 'e'), CultureInfo.InvariantCulture) : 0;
        }
    }

    public static class Information
    {
        public static int UBound(Array Array, int Rank = 1) => Array.GetUpperBound(Rank - 1);
    }

    public static class Interaction
    {
        public static MsgBoxResult MsgBox(object Prompt, MsgBoxStyle Buttons = MsgBoxStyle.OkOnly, object Title = null)
        {
            MessageBox.Show(Convert.ToString(Prompt), Title == null ? Application.ProductName : Convert.ToString(Title),
                MessageBoxButtons.OK, Buttons == MsgBoxStyle.Critical ? MessageBoxIcon.Error : MessageBoxIcon.None);
            return MsgBoxResult.Ok;
        }
    }

    public static class DateAndTime
    {
        public static DateTime Now => DateTime.Now;

        public static DateTime Today => DateTime.Today;

        public static DateTime TimeOfDay => new DateTime(DateTime.Now.TimeOfDay.Ticks);
    }

    // Numbered files (FileOpen, FileGet, LineInput, EOF, FileClose) and Dir, CurDir, MkDir, FileCopy.
    public static class FileSystem
    {
        private static readonly Dictionary<int, FileStream> Files = new Dictionary<int, FileStream>();
        private static readonly Dictionary<int, StreamReader> Readers = new Dictionary<int, StreamReader>();
        private static Queue<string> dirMatches = new Queue<string>();

        public static void FileOpen(int FileNumber, string FileName, OpenMode Mode, OpenAccess Access = OpenAccess.Default, OpenShare Share = OpenShare.Default, int RecordLength = -1)
        {
            if (Files.ContainsKey(FileNumber)) throw new IOException("File already open.");
            var stream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            Files[FileNumber] = stream;
            if (Mode == OpenMode.Input) Readers[FileNumber] = new StreamReader(stream);
        }

        public static void FileGet(int FileNumber, ref byte Value, long RecordNumber = -1)
        {
            int b = Files[FileNumber].ReadByte();
            if (b >= 0) Value = (byte)b;
        }

        public static string LineInput(int FileNumber)
        {
            string line = Readers[FileNumber].ReadLine();
            if (line == null) throw new EndOfStreamException("Input past end of file.");
            return line;
        }

        public static bool EOF(int FileNumber) => Files[FileNumber].Position >= Files[FileNumber].Length;

        public static void FileClose(params int[] FileNumbers)
        {
            foreach (int n in FileNumbers)
            {
                if (Files.TryGetValue(n, out FileStream f)) f.Dispose();
                Files.Remove(n);
                Readers.Remove(n);
            }
        }

        public static string CurDir() => Directory.GetCurrentDirectory();

        public static void MkDir(string Path) => Directory.CreateDirectory(Path);

        public static void FileCopy(string Source, string Destination) => File.Copy(Source, Destination, true);

        // Dir(path, attributes): the first name that matches (folders too when Directory is asked), "" when none.
        public static string Dir(string PathName, FileAttribute Attributes = FileAttribute.Normal)
        {
            string folder = Path.GetDirectoryName(PathName);
            string pattern = Path.GetFileName(PathName);
            var names = new List<string>();
            bool dirs = (Attributes & FileAttribute.Directory) != 0;
            if (pattern.IndexOfAny(new[] { '*', '?' }) < 0)
            {
                if (File.Exists(PathName) || (dirs && Directory.Exists(PathName))) names.Add(pattern);
            }
            else
            {
                string where = string.IsNullOrEmpty(folder) ? "." : folder;
                if (Directory.Exists(where))
                {
                    names.AddRange(Directory.GetFiles(where, pattern));
                    if (dirs) names.AddRange(Directory.GetDirectories(where, pattern));
                    names = names.ConvertAll(Path.GetFileName);
                    names.Sort(StringComparer.OrdinalIgnoreCase);
                }
            }
            dirMatches = new Queue<string>(names);
            return Dir();
        }

        public static string Dir() => dirMatches.Count > 0 ? dirMatches.Dequeue() : "";
    }
}
