using System;
using System.Collections.Generic;

namespace gradeBook1
{
    public class Utility
    {
        public string SqlString(string s)
        {
            s = s.Trim();// to remove any spaces
            s = s.Replace("'", "`");// to avoid sql string error
            return s;
        }
        public string UiString(string s)
        {
            s = s.Replace("`", "'");
            return s;
        }
        public double ToDouble(object val)
        {
            // Unparseable text returns 0 rather than throwing, so 0 can mean either zero or bad
            // input.
            string str = Uncomma(Convert.ToString(val));
            double d = 0;
            try
            {
                d = Convert.ToDouble(str);
            }
            catch
            {
            }
            return d;
        }
        public string Comma(string s)
        {

            double d = Convert.ToDouble(s);
            d = Math.Round(d, 2);
            s = d.ToString();
            if (!s.Contains(".")) s += ".00";
            string[] ss = s.Split(".".ToCharArray());
            if (ss[1].Length == 1) ss[1] = ss[1].PadRight(2, '0');
            // Trace: 1234567.891 rounds to "1234567.89"; the integer part has 7 digits, so two
            // passes insert at 4 and then 1, giving "1,234,567.89". Inserting from the right keeps
            // earlier positions valid.
            if (ss[0].Length > 3)
            {
                int n = ss[0].Length;
                int quo = n / 3;
                int x = 0;
                if (quo > 0)
                {
                    for (int i = 0; i < quo; i++)
                    {
                        x = n - (i * 3 + 3);
                        ss[0] = ss[0].Insert(x, ",");
                    }
                }
            }
            // When the digit count is a multiple of three the last insert lands at index 0, so
            // "123456" becomes ",123,456"; this removes that leading comma.
            if (ss[0][0] == ',')
            {
                ss[0] = ss[0].Remove(0, 1);
            }
            if (ss[0].Length > 1)
            {
                // The minus sign counts as a character, so "-123456" becomes "-,123,456" and the
                // comma after the sign is dropped here.
                if (ss[0][0] == '-' & ss[0][1] == ','  )
                    ss[0] = ss[0].Remove(1, 1);
            }
            return ss[0] + "." + ss[1];

        }
        public string Comma2(string ss)// puts comma at every 3 digits for a double string
        {
            string[] s = ss.Split(".".ToCharArray());
            ss = s[0];
            int l = ss.Length % 3;
            int quotient = ss.Length / 3;
            if (quotient != 0)
            {
                for (int i = 0; i < quotient; i++)
                {
                    // Each pass moves five places: three digits plus the two inserted characters.
                    // "1234567.5" becomes "1, 234, 567.50", with no rounding.
                    ss = ss.Insert(l + i * 5, ", ");
                }
                if (l == 0) ss = ss.Remove(0, 2);
            }
            if (ss.Length > 2)
            {
                if (ss[0] == '-' & ss[1] == ',')
                    ss = ss.Remove(1, 2);
            }
            if (s.Length > 1)
            {
                if (s[1].Length > 1)
                    return ss + "." + s[1];
                else
                {
                    // A single fraction digit is padded to two; longer fractions are kept as
                    // given.
                    return ss + "." + s[1] + "0";
                }
            }
            else
                return ss + ".00";
        }
        public string Uncomma(string s)// remove commas and spaces
        {
            char[] ch = s.ToCharArray();
            s = string.Empty;
            for (int i = 0; i < ch.Length; i++)
            {
                if (ch[i] == ',' | ch[i] == ' ') continue;
                s += ch[i];
            }
            return s;
        }
        public string MyDateTime(DateTime dt)
        {
            return dt.ToString();
        }
        public double ConvertTo(double valFrom, int unitFrom, double valTo, int unitTo)
        {
            return 0;
        }
    }
}
