// NetHozlapCommon.Shared.FormatHelper: the project's missing phone, id and zip code formatting for the open-case forms and XML.
using System.Text.RegularExpressions;

namespace NetHozlapCommon.Shared
{
    public static class FormatHelper
    {
        public class PhoneNumberData
        {
            public string Prefix { get; set; }
            public string Number { get; set; }
        }

        static string Digits(string value)
        {
            return Regex.Replace(Helper.nzStr(value), @"[^\d]", "");
        }

        /// <summary>Israeli phone: after dropping spaces and hyphens, 0 and then 8 or 9 digits.</summary>
        public static bool validPhoneNumber(this string phone)
        {
            return Regex.IsMatch(Helper.nzStr(phone).Replace("-", "").Replace(" ", ""), @"^0\d{8,9}$");
        }

        /// <summary>Identity number padded with leading zeros to 9 digits.</summary>
        public static string FormatAuthenticationTypeIDPad9(string id)
        {
            return Helper.nzStr(id).Trim().PadLeft(9, '0');
        }

        public static string ZipCodeFormat(string zipCode)
        {
            return Digits(zipCode);
        }

        /// <summary>Splits a phone into area prefix and number: 05x/07x take three digits, the other areas (02, 03, 04, 08, 09) two.</summary>
        public static PhoneNumberData ConvertPhoneStrToPrefixNumber(string phone)
        {
            string digits = Digits(phone);
            int len = digits.Length < 9 ? 0 : digits.StartsWith("05") || digits.StartsWith("07") ? 3 : 2;
            return new PhoneNumberData { Prefix = digits.Substring(0, len), Number = digits.Substring(len) };
        }
    }
}
