// Stand-in for the Java class library types the app uses: java.io files over System.IO,
// java.util dates and calendars over DateTime, java.text.SimpleDateFormat over .NET formats,
// and java.lang boxes, Runnable and System.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Android.Runtime;

namespace Java.IO
{
    public partial interface ISerializable : IJavaObject { }

    public partial class File : ISerializable
    {
        public const string Separator = "/";
        readonly string path = "";
        public File(string pathname) { path = (pathname ?? "").Length > 1 ? pathname.TrimEnd('/') : pathname ?? ""; }
        public File(string parent, string child) : this(System.IO.Path.Combine(parent ?? "", child)) { }
        public File(File parent, string child) : this(parent?.path, child) { }
        public string Path => path;
        public string AbsolutePath => System.IO.Path.GetFullPath(path);
        public string CanonicalPath => AbsolutePath;
        public string Name => System.IO.Path.GetFileName(path.TrimEnd('/'));
        public bool IsDirectory => Directory.Exists(path);
        public bool IsFile => System.IO.File.Exists(path);
        public bool Exists() => IsFile || IsDirectory;
        public bool Mkdir() => !Exists() && Directory.Exists(System.IO.Path.GetDirectoryName(AbsolutePath)) && Directory.CreateDirectory(path) != null;
        public bool Mkdirs() => !Exists() && Directory.CreateDirectory(path) != null;
        public bool Delete()
        {
            if (IsFile) System.IO.File.Delete(path);
            else if (IsDirectory && !Directory.EnumerateFileSystemEntries(path).Any()) Directory.Delete(path);
            else return false;
            return true;
        }
        public string[] List() => IsDirectory ? Directory.GetFileSystemEntries(path).Select(System.IO.Path.GetFileName).ToArray() : null;
        public override string ToString() => path;
    }

    public partial class OutputStream : Java.Lang.Object
    {
        internal Stream Stream;
        public virtual void Write(byte[] buffer) => Stream.Write(buffer, 0, buffer.Length);
        public virtual void Close() => Stream.Dispose();
        protected override void Dispose(bool disposing) { if (disposing) Stream?.Dispose(); base.Dispose(disposing); }
    }

    public partial class FileOutputStream : OutputStream
    {
        public FileOutputStream(File file) : this(file, false) { }
        public FileOutputStream(File file, bool append) : this(file.Path, append) { }
        public FileOutputStream(string name, bool append) { Stream = new FileStream(name, append ? FileMode.Append : FileMode.Create); }
    }

    public partial class InputStream : Java.Lang.Object
    {
        internal Stream Stream;
        protected override void Dispose(bool disposing) { if (disposing) Stream?.Dispose(); base.Dispose(disposing); }
    }
}

namespace Java.Util
{
    public enum CalendarField
    {
        Year = 1, Month = 2, Date = 5, DayOfMonth = 5, DayOfYear = 6, DayOfWeek = 7, AmPm = 9, Hour = 10,
        HourOfDay = 11, Minute = 12, Second = 13, Millisecond = 14
    }

    public partial class Date : Java.Lang.Object
    {
        internal DateTime Value;
        internal Date(DateTime value) { Value = value; }
        public override string ToString() => Value.ToString("ddd MMM dd HH:mm:ss yyyy", CultureInfo.InvariantCulture);
    }

    public abstract partial class Calendar : Java.Lang.Object
    {
        internal DateTime Value = DateTime.Now;
        public static Calendar Instance => new GregorianCalendar();
        public Date Time { get => new Date(Value); set => Value = value.Value; }
        public int Get(CalendarField field) => field switch
        {
            CalendarField.Year => Value.Year,
            CalendarField.Month => Value.Month - 1,
            CalendarField.DayOfMonth => Value.Day,
            CalendarField.DayOfYear => Value.DayOfYear,
            CalendarField.DayOfWeek => (int)Value.DayOfWeek + 1,
            CalendarField.AmPm => Value.Hour < 12 ? 0 : 1,
            CalendarField.Hour => Value.Hour % 12,
            CalendarField.HourOfDay => Value.Hour,
            CalendarField.Minute => Value.Minute,
            CalendarField.Second => Value.Second,
            CalendarField.Millisecond => Value.Millisecond,
            _ => 0
        };
        public void Set(int year, int month, int date, int hourOfDay, int minute) => Value = new DateTime(year, 1, 1, hourOfDay, minute, 0).AddMonths(month).AddDays(date - 1);
    }

    public partial class GregorianCalendar : Calendar
    {
        public GregorianCalendar() { }
        public GregorianCalendar(int year, int month, int dayOfMonth) => Set(year, month, dayOfMonth, 0, 0);
    }

    public sealed partial class Locale : Java.Lang.Object
    {
        internal readonly CultureInfo Culture;
        public Locale(string language, string country) { Culture = CultureInfo.GetCultureInfo(country == "" ? language : language + "-" + country); }
        public static Locale Default => new Locale("en", "US");
        public override string ToString() => Culture.Name.Replace('-', '_');
    }
}

namespace Java.Text
{
    public partial class ParseException : Java.Lang.Exception
    {
        public ParseException(string detailMessage, int errorOffset) : base(detailMessage) { ErrorOffset = errorOffset; }
        public int ErrorOffset { get; }
    }

    public partial class SimpleDateFormat : Java.Lang.Object
    {
        readonly string pattern, net;
        readonly CultureInfo culture;
        public SimpleDateFormat(string pattern) : this(pattern, Java.Util.Locale.Default) { }
        public SimpleDateFormat(string pattern, Java.Util.Locale locale)
        {
            this.pattern = pattern;
            culture = locale?.Culture ?? CultureInfo.InvariantCulture;
            net = Translate(pattern);
        }

        /// <summary>A Java date pattern as a .NET custom format.</summary>
        static string Translate(string p)
        {
            var sb = new StringBuilder();
            foreach (Match m in Regex.Matches(p, "'([^']*)'|([a-zA-Z])\\2*|."))
            {
                if (m.Groups[1].Success) { sb.Append(m.Groups[1].Value.Length == 0 ? "\\'" : "'" + m.Groups[1].Value + "'"); continue; }
                var t = m.Value;
                sb.Append(t[0] switch
                {
                    'y' => t.Length == 2 ? "yy" : "yyyy",
                    'M' => t.Length > 4 ? "MMMM" : t,
                    'd' or 'H' or 'h' or 'm' or 's' => t.Length > 2 ? t.Substring(0, 2) : t,
                    'S' => new string('f', Math.Min(t.Length, 7)),
                    'E' => t.Length >= 4 ? "dddd" : "ddd",
                    'a' => "tt",
                    'z' or 'Z' or 'X' => "zzz",
                    'k' => "HH",
                    _ => char.IsLetter(t[0]) ? "" : t == " " ? t : "\\" + t
                });
            }
            var s = sb.ToString();
            return s.Length == 1 ? "%" + s : s;
        }

        public Java.Util.Date Parse(string source)
        {
            if (source != null && DateTime.TryParseExact(source.Trim(), net, culture, DateTimeStyles.AllowWhiteSpaces, out var d))
                return new Java.Util.Date(d);
            throw new ParseException("Unparseable date: \"" + source + "\"", 0);
        }
    }
}

namespace Java.Lang
{
    public sealed partial class String
    {
        public override string ToString() => JNIEnv.GetString(Handle, JniHandleOwnership.DoNotTransfer);
    }

    public partial class Runnable : Object, IRunnable
    {
        readonly Action action;
        public Runnable(Action handler) { action = handler; }
        public virtual void Run() => action?.Invoke();
    }

    public sealed partial class Integer : Object
    {
        readonly int value;
        public override string ToString() => value.ToString(CultureInfo.InvariantCulture);
    }

    public sealed partial class Long : Object
    {
        readonly long value;
        public override string ToString() => value.ToString(CultureInfo.InvariantCulture);
    }

    public sealed partial class JavaSystem : Object
    {
        public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }
}
