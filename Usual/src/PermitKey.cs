/*
 * Supplies static KeyPress handlers that restrict what can be typed into a text field. Each
 * handler allows a fixed set of character codes and rejects everything else. PermitPID,
 * PermitPress and PermitFloat allow digits, Backspace and Enter, plus one extra character each.
 * PermitDigitAndChar, PermitDigit and PermitChar allow digits and/or letters, with Backspace as
 * the only control key.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;


using DBUtility;
using DBEmr.BLL;
using DBEmr.DAL;


namespace Usual
{
    /// <summary>
    /// KeyPress filters to attach to input fields. Handled = true rejects the key. Characters above
    /// 255 make Convert.ToByte throw, and the catch rejects the key.
    /// </summary>
    public abstract class PermitKey
    {
        /// <summary>
        /// 身份证允许在0到9,x之间
        /// </summary>
        public static void PermitPID(Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                byte bKeyAscll = System.Convert.ToByte(e.KeyChar);

                // Digits 48–57, lower-case 'x' (120), Backspace (8) and Enter (13) pass;
                // upper-case 'X' (88) is rejected.
                if ((bKeyAscll >= 48 && bKeyAscll <= 57) || (bKeyAscll == 120) || (bKeyAscll == 8) || (bKeyAscll == 13))
                {

                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch
            { e.Handled = true; }

        }

        public static void PermitPress(Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                byte bKeyAscll = System.Convert.ToByte(e.KeyChar);

                // Same set as PermitPID, except that the extra character is '/' (47) instead of
                // 'x', so "12/34" can be typed.
                if ((bKeyAscll >= 48 && bKeyAscll <= 57) || (bKeyAscll == 47) || (bKeyAscll == 8) || (bKeyAscll == 13))
                {

                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch
            { e.Handled = true; }

        }

        public static void PermitFloat(Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                byte bKeyAscll = System.Convert.ToByte(e.KeyChar);

                // '.' (46) is the only addition to digits, and each key is judged alone, so
                // "1.2.3" passes key by key.
                if ((bKeyAscll >= 48 && bKeyAscll <= 57) || (bKeyAscll == 46) || (bKeyAscll == 8) || (bKeyAscll == 13))
                {

                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch
            { e.Handled = true; }

        }

        public static void PermitDigitAndChar(Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                byte bKeyAscll = System.Convert.ToByte(e.KeyChar);

                // The second Backspace test adds nothing, so only Backspace is allowed besides
                // letters and digits, and Enter is rejected.
                if ((!((bKeyAscll >= 48 && bKeyAscll <= 57) || (bKeyAscll >= 65 && bKeyAscll <= 90) || (bKeyAscll >= 97 && bKeyAscll <= 122) || (bKeyAscll == 8))) && (bKeyAscll != 8))
                {
                    // A–Z is 65–90 and a–z is 97–122; anything else, including space (32), is
                    // rejected.
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            catch
            { e.Handled = true; }
        }
        public static void PermitDigit(Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                byte bKeyAscll = System.Convert.ToByte(e.KeyChar);

                // Only digits 48–57 and Backspace pass; Enter (13) is rejected here as well.
                if ((!((bKeyAscll >= 48 && bKeyAscll <= 57) || (bKeyAscll == 8))) && (bKeyAscll != 8))
                {
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            catch
            { e.Handled = true; }
        }
        public static void PermitChar(Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                byte bKeyAscll = System.Convert.ToByte(e.KeyChar);

                // Letters and Backspace pass.
                if ((!((bKeyAscll >= 65 && bKeyAscll <= 90) || (bKeyAscll >= 97 && bKeyAscll <= 122) || (bKeyAscll == 8))) && (bKeyAscll != 8))
                {

                    // Digits, space and Enter fall here and are rejected.
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            catch
            { e.Handled = true; }
        }
    }
}
