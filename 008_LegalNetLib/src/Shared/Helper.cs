using System;

namespace LegalNetLib.Shared
{
    public static class Helper
    {
        public static string nzStr(object o)
        {
            if (o == null || o == DBNull.Value) return "";
            return Convert.ToString(o);
        }

        public static int nzInt(object o)
        {
            double d;
            if (!double.TryParse(nzStr(o), out d)) return 0;
            return Convert.ToInt32(d);
        }

        public static bool nzBool(object o)
        {
            bool b;
            string s = nzStr(o).Trim();
            if (bool.TryParse(s, out b)) return b;
            return nzInt(s) != 0;
        }

        public static void ErrLog(Exception ex)
        {
            Console.Error.WriteLine("LegalNetLib error: " + ex);
        }
    }
}
