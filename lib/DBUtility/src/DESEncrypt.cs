/*
 * Encrypts text with DES, converting it to UTF-8 bytes first and writing each output byte as two
 * uppercase hex digits.
 */
using System.Security.Cryptography;
using System.Text;

namespace DBUtility
{
    /// <summary>
    /// DES 加密，结果写成大写十六进制文本
    /// </summary>
    public class DESEncrypt
    {
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("EmrEnrol");

        public static string Encrypt(string Text)
        {
            using (DES des = DES.Create())
            {
                byte[] input = Encoding.UTF8.GetBytes(Text);
                // Key is passed as both key and IV, so the same text always gives the same hex.
                // Output is padded to whole 8-byte blocks: 5 input bytes give 8 bytes, which is 16
                // hex characters.
                byte[] output = des.CreateEncryptor(Key, Key).TransformFinalBlock(input, 0, input.Length);
                StringBuilder sb = new StringBuilder();
                foreach (byte b in output) sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }
    }
}
