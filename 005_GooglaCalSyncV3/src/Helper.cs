/*
 * Static helpers that turn loosely typed values into strings, dates, numbers and flags, mapping
 * null, empty or unparsable input to an empty string, zero, false or 0001-01-01 instead of
 * throwing, plus small utilities for ids, the machine and user name, and character counts.
 */
using System;
using System.Security.AccessControl;
using System.Security.Principal;

public sealed class Helper
{
    public static string GetGUID()
    {
        // Each call returns a new random GUID in the default hyphenated format.
        return Guid.NewGuid().ToString();
    }
    public static string nzDateTimeStr(object o)
    {
        if (o == null) return "";

        DateTime dt = new DateTime();

        if (!DateTime.TryParse(o.ToString(), out dt))
            return "";

        // DateTime's minimum value counts as no date and yields an empty string; otherwise the
        // output is the current culture's short date plus 24-hour time.
        if (dt == DateTime.Parse("01/01/0001 00:00:00")) return "";

        return string.Format("{0} {1}", dt.ToString("d"), dt.ToString("HH:mm"));
    }
    public static string nzDateStr(object o)
    {
        if (o == null) return "";

        DateTime dt = new DateTime();

        if (!DateTime.TryParse(o.ToString(), out dt))
            return "";

        if (dt == DateTime.Parse("01/01/0001 00:00:00")) return "";

        return dt.ToString("d");
    }
    public static DateTime nzDate(object o)
    {
        // Null, empty or unparsable input all yield 0001-01-01, the same value the string helpers
        // treat as empty.
        if (o == null) return DateTime.Parse("01/01/0001 00:00:00");

        string s = o.ToString();

        if (string.IsNullOrEmpty(s))
            return DateTime.Parse("01/01/0001 00:00:00");

        DateTime dt = new DateTime();
        if (!DateTime.TryParse(s, out dt))
            return DateTime.Parse("01/01/0001 00:00:00");

        return dt;
    }
    public static string nzStr(object o)
    {
        if (o == null) return "";

        if (String.IsNullOrEmpty(o.ToString())) return "";

        return Convert.ToString(o);
    }
    public static int nzInt(object o)
    {
        if (o == null) return 0;

        if (String.IsNullOrEmpty(o.ToString())) return 0;

        int i = 0;
        // TryParse guards the conversion, so a value such as 12.5 returns 0 instead of throwing.
        if (!int.TryParse(o.ToString(), out i))
            return 0;


        return Convert.ToInt32(o);
    }
    public static double nzDbl(object o)
    {
        if (o == null) return 0;

        if (String.IsNullOrEmpty(o.ToString())) return 0;

        double d = 0;
        if (!double.TryParse(o.ToString(), out d))
            return 0;

        return Convert.ToDouble(o);
    }
    public static int nzBoolSQL(object o)
    {
        bool b = false;
        // Returns 1 only for text that parses as true, in any letter case; every other value gives
        // 0.
        if (!bool.TryParse(o.ToString(), out b)) return 0;
        if (!b) return 0;
        return 1;
    }
    public static bool nzBool(object o)
    {
        bool b = false;
        if (!bool.TryParse(o.ToString(), out b))
            return false;

        return b;

    }

    public static string GetComputerID()
    {

        try
        {
            string s = System.Environment.MachineName + "\\" + WindowsIdentity.GetCurrent().Name;
            // Machine and user name joined by a backslash and cut to 240 characters; any failure
            // while reading the identity gives a fixed fallback text.
            if (s.Length > 240) s = s.Substring(0, 240);

            return s;
        }
        catch (Exception)
        {
            return "NO NAME";
        }

    }
    public static int CountCharacter(string value, char ch)
    {
        // Counts exact, case-sensitive matches of the character.
        int cnt = 0;
        foreach (char c in value)
        {
            if (c == ch)
            {
                cnt++;
            }
        }
        return cnt;
    }


}
