/*
 * Builds upper-case initial-letter strings for text that mixes ASCII and Chinese characters, and
 * left-pads strings with zeros. GetPYString keeps printable ASCII in upper case and turns
 * full-width parentheses into '(' and ')'. Every other character goes to GetPYChar, which encodes
 * it with the system default code page and maps its two-byte value to a letter by range.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters.Binary;
using DBUtility;
using DBEmr.BLL;
using DBEmr.DAL;
using TheFTP;

namespace Usual
{
    public class Public_doctor
    {

        public static string GetPYString(string str)
        {
            string tempStr = "";
            foreach (char c in str)
            {
                // 33–126 is printable ASCII without space, 12288 is the full-width space and
                // 65288/65289 are the full-width parentheses. The full-width space passes this
                // test and is kept unchanged, while an ASCII space goes to GetPYChar and becomes
                // "*".
                if ((c >= 33 && c <= 126) || (c == 12288) || (c == 65288) || (c == 65289))
                {//字母转大写，括号转半角
                    if (c == 65288 || c == 65289)
                    {
                        if (c == 65288) tempStr += "(";
                        if (c == 65289) tempStr += ")";
                    }
                    else tempStr += c.ToString().ToUpper();
                }
                else
                {//累加拼音声母
                    tempStr += GetPYChar(c.ToString());
                }
            }
            return tempStr;
        }
         public static string StrAddZero(int ZeroNum, string Str)
        {
            string Word = "";
            // Builds ZeroNum zeros and keeps ZeroNum minus Str.Length of them, e.g. (5, "42")
            // gives "00042". A Str longer than ZeroNum makes Substring throw.
            for (int n = 0; n < ZeroNum; n++) Word += "0";
            Word = Word.Substring(0, ZeroNum - Str.Length);
            Word += Str;
            return Word;
        }
        public static string GetPYChar(string c)
        {
            byte[] array = System.Text.Encoding.Default.GetBytes(c);
            // Characters that encode to a single byte, such as ASCII, give "*".
            if (array.Length < 2) return "*";
            // The two bytes are combined high byte first. Four single values are matched before
            // the range table, and values below the first range or above the last give "*".
            int i = array[0] * 256 + array[1];

            if (i == 58557) return "H";
            if (i == 63182) return "X";
            if (i == 60105) return "S";
            if (i == 59627) return "H";
            if (i < 45217) return "*";
            if ((i >= 45217) && (i <= 45252)) return "A";
            if ((i >= 45253) && (i <= 45760)) return "B";
            if ((i >= 45761) && (i <= 46317)) return "C";
            if ((i >= 46318) && (i <= 46825)) return "D";
            if ((i >= 46826) && (i <= 47009)) return "E";
            if ((i >= 47010) && (i <= 47296)) return "F";
            if ((i >= 47297) && (i <= 47613)) return "G";
            if ((i >= 47614) && (i <= 48118)) return "H";
            if ((i >= 48119) && (i <= 49061)) return "J";
            if ((i >= 49062) && (i <= 49323)) return "K";
            if ((i >= 49324) && (i <= 49895)) return "L";
            if ((i >= 49896) && (i <= 50370)) return "M";
            if ((i >= 50371) && (i <= 50613)) return "N";
            if ((i >= 50614) && (i <= 50621)) return "O";
            if ((i >= 50622) && (i <= 50905)) return "P";
            if ((i >= 50906) && (i <= 51386)) return "Q";
            if ((i >= 51387) && (i <= 51445)) return "R";
            if ((i >= 51446) && (i <= 52217)) return "S";
            if ((i >= 52218) && (i <= 52697)) return "T";
            if ((i >= 52698) && (i <= 52979)) return "W";
            if ((i >= 52980) && (i <= 53688)) return "X";
            if ((i >= 53689) && (i <= 54480)) return "Y";
            if ((i >= 54481) && (i <= 55289)) return "Z";
            return "*";

        }
    }
}
