/*
 * Collects hardware and network details of the local machine through WMI and DNS and turns them
 * into an encrypted machine code. Get_Id chains GetCpuID, GetPass, GetIpAddress and GetHostName,
 * joins their results with '&' and passes that text to DBUtility.DESEncrypt.Encrypt. ReadCN,
 * ReadMB and ReadSR each return one property of the first WMI instance their query yields, or null
 * when it yields none. OpenRegistryPath walks a backslash-separated path one subkey at a time from
 * a given root key.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Net;
using Microsoft.Win32;

namespace EmrEnrol
{
    public class EnrolCode
    {
        #region 硬件特征码
        //获取CPU序列号
        public string ReadCN()
        {
            //创建ManagementObjectSearcher类的一个实例
            ManagementObjectSearcher mySearcher = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
            string cpu = null;
            // The return inside the loop means only the first processor instance is read; ReadMB
            // and ReadSR below use the same pattern, and all three return null when the query
            // yields no rows.
            foreach (ManagementObject myObject in mySearcher.Get())
            {
                cpu = myObject["ProcessorId"].ToString();
                return cpu;
            }
            return cpu;
        }
        //获取主板序列号
        public string ReadMB()
        {
            //创建ManagementObjectSearcher类的一个实例
            ManagementObjectSearcher mySearcher = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
            string mb = null;
            foreach (ManagementObject myObject in mySearcher.Get())
            {
                mb = myObject["SerialNumber"].ToString();
                return mb;
            }
            return mb;
        }
        //获取硬盘序列号
        public string ReadSR()
        {
            //创建ManagementObjectSearcher类的一个实例
            ManagementObjectSearcher mySearcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
            string sr = null;
            foreach (ManagementObject myObject in mySearcher.Get())
            {
                // The value taken is the drive's Model property, from the first disk drive the
                // query returns.
                sr = myObject["Model"].ToString();
                return sr;
            }
            return sr;
        }
        #endregion
        #region 客户端获取机器码，申请注册码

        public string Get_Id()
        {
            string pwd = "";
            try
            {
                // GetCpuID upper-cases the ID and GetPass then remaps it. When GetCpuID returns an
                // empty string, psw is empty too, so the plain text begins with '&'.
                string psw = GetPass(GetCpuID());
                string ip = GetIpAddress();
                string hName = GetHostName();
                pwd = DBUtility.DESEncrypt.Encrypt(psw + "&" + ip + "&" + hName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return pwd;
        }

        public string GetCpuID()
        {
            try
            {
                ManagementClass mc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection moc = mc.GetInstances();
                string strCpuID = null;
                foreach (ManagementObject mo in moc)
                {
                    // Upper-casing matters because GetPass only substitutes upper-case letters;
                    // lower-case ones would pass through unchanged.
                    strCpuID = mo.Properties["ProcessorId"].Value.ToString().ToUpper();
                    break;
                }
                return strCpuID;
            }
            catch
            {
                // Any WMI failure yields an empty string rather than an exception, and GetPass
                // turns that into an empty result.
                return "";
            }
        }
        public string GetHostName()
        {
            return Dns.GetHostName();
        }
        public string GetIpAddress()
        {
            // Takes the first address DNS returns for the local host name and rebuilds it from its
            // numeric Address value. For an IPv6 first entry, the Address getter throws.
            IPAddress ip = new IPAddress(Dns.GetHostByName(Dns.GetHostName()).AddressList[0].Address);
            return ip.ToString();
        }
        public string GetPass(string id)
        {
            string ps = "";
            try
            {
                if (id != "")
                {
                    string EncId = "", P1 = "";

                    // Each listed letter is replaced by a digit and every other character is kept,
                    // so the output is as long as the input. Example: "AC9F" becomes "1294".
                    for (int i = 0; i < id.Length; i++)
                    {
                        if (id.Substring(i, 1) == "A") P1 = "1";
                        else if (id.Substring(i, 1) == "C" || id.Substring(i, 1) == "U") P1 = "2";
                        else if (id.Substring(i, 1) == "D") P1 = "3";
                        else if (id.Substring(i, 1) == "F" || id.Substring(i, 1) == "N") P1 = "4";
                        else if (id.Substring(i, 1) == "H" || id.Substring(i, 1) == "S") P1 = "5";
                        else if (id.Substring(i, 1) == "J") P1 = "6";
                        else if (id.Substring(i, 1) == "M") P1 = "7";
                        else if (id.Substring(i, 1) == "O" || id.Substring(i, 1) == "Y") P1 = "8";
                        else if (id.Substring(i, 1) == "Q" || id.Substring(i, 1) == "W") P1 = "9";
                        else
                            P1 = id.Substring(i, 1);
                        EncId += P1;
                    }

                    // With 16 or more characters, the result is split into three blocks of four
                    // plus the remainder, e.g. "abcdefghijklmnop" gives "abcd-efgh-ijkl-mnop".
                    // Shorter input falls back to a fixed string.
                    if (EncId != "" && EncId.Length > 15)
                        ps = EncId.Substring(0, 4) + "-" + EncId.Substring(4, 4) + "-" + EncId.Substring(8, 4) + "-" + EncId.Substring(12);
                    else
                        ps = "21DR-TH38-NBDL-753G";

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ps;
        }
        public RegistryKey OpenRegistryPath(RegistryKey root, string s)
        {

            // Drops the first character, so s should begin with a separator. A trailing backslash
            // is added so the loop also consumes the last segment. Example: "\A\B" becomes "A\B\",
            // which opens A and then B.
            s = s.Remove(0, 1) + "\\";
            while (s.IndexOf("\\") != -1)
            {
                // Each step replaces root with its child. OpenSubKey returns null for a missing
                // key: that null is returned if it was the last segment, and otherwise the next
                // iteration throws a NullReferenceException.
                root = root.OpenSubKey(s.Substring(0, s.IndexOf("\\")));
                s = s.Remove(0, s.IndexOf("\\") + 1);
            }
            return root;
        }
        #endregion
    }
}
