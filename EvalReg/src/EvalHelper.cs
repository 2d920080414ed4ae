/*
 * Reads drive data through WMI and supplies the reversible string encoding used for stored
 * settings. PersonalRegKey turns the C: volume serial from GetVolumeSerial into a decimal string,
 * with a fixed fallback when no serial is available, and the evaluation check derives its expected
 * licence code from that string. Encrypt and Decrypt share one TripleDES setup built by TripleDes
 * from the key text, so only the same key text reverses an Encrypt. ShowDriveInfo and GetAllDisks
 * only display WMI data in message boxes.
 */
using System;
using System.Management;
using System.Windows.Forms;

namespace EvalReg
{
    
    
    public class EvalHelper
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        public EvalHelper() : 
                base()
        {
        }

        /// <summary>
        /// Reads the volume serial as hex and returns it in decimal, e.g. a serial of "0000000A"
        /// gives "10"; a serial that isn't valid hex makes uint.Parse throw to the caller.
        /// </summary>
        public string PersonalRegKey()
        {
            uint longNumber = 0;
            string strLongNumber = GetVolumeSerial("c:");
            // GetVolumeSerial returns an empty string on any failure, and that case becomes zero
            // here.
            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Microsoft.VisualBasic.Strings.Trim(strLongNumber), "", false) == 0)
            {
                longNumber = 0;
            }
            else
            {
                longNumber = uint.Parse(strLongNumber, System.Globalization.NumberStyles.HexNumber);
            }
            // Zero, from a failed read or an all-zero serial, is replaced by a fixed sum; the
            // additions below total 827, so callers never get "0".
            if (longNumber < 1L)
            {
                longNumber = 82u;
                longNumber = checked((uint)unchecked((long)longNumber + 79L));
                longNumber = checked((uint)unchecked((long)longNumber + 67L));
                longNumber = checked((uint)unchecked((long)longNumber + 75L));
                longNumber = checked((uint)unchecked((long)longNumber + 65L));
                longNumber = checked((uint)unchecked((long)longNumber + 78L));
                longNumber = checked((uint)unchecked((long)longNumber + 68L));
                longNumber = checked((uint)unchecked((long)longNumber + 82L));
                longNumber = checked((uint)unchecked((long)longNumber + 79L));
                longNumber = checked((uint)unchecked((long)longNumber + 76L));
                longNumber = checked((uint)unchecked((long)longNumber + 76L));
            }
            return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(longNumber);
        }

        /// <summary>
        /// Loads every WMI property of the C: logical disk and shows them in one message box, one
        /// "Name = Value" per line; nothing here catches a failing Get.
        /// </summary>
        public void ShowDriveInfo()
        {
            ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"c:\"");
            System.Collections.IEnumerator propertyEnumerator = default;
            System.Text.StringBuilder info = new System.Text.StringBuilder();
            disk.Get();
            propertyEnumerator = disk.Properties.GetEnumerator();
            while (propertyEnumerator.MoveNext())
            {
                PropertyData property = (PropertyData)propertyEnumerator.Current;
                info.Append(property.Name);
                info.Append(" = ");
                info.Append(property.Value);
                info.Append("\r\n");
            }
            MessageBox.Show(info.ToString());
        }

        /// <summary>
        /// Queries all logical disks and shows a separate message box for each one with a nonempty
        /// Name.
        /// </summary>
        public void GetAllDisks()
        {
            ObjectQuery objectquery = new ObjectQuery("select * from Win32_LogicalDisk");
            ManagementObjectCollection colDisks = default;
            ManagementObjectSearcher managementobject = new ManagementObjectSearcher(objectquery);
            colDisks = managementobject.Get();

            foreach (ManagementObject objDisk in colDisks) {
              if (objDisk["Name"].ToString().Length > 0)
                MessageBox.Show(objDisk["Name"].ToString());
            }
        }

        // The keyed, reversible encoding of the values kept in the registry: TripleDES (key = MD5 of the key text), Base64.
        public string Encrypt(ref string text, ref string key)
        {
            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(text);
            return Convert.ToBase64String(TripleDes(key).CreateEncryptor().TransformFinalBlock(buffer, 0, buffer.Length));
        }

        /// <summary>
        /// Reverses Encrypt; text that isn't valid Base64 makes FromBase64String throw, and text
        /// and key are only read even though they are passed by ref.
        /// </summary>
        public string Decrypt(ref string text, ref string key)
        {
            byte[] buffer = Convert.FromBase64String(text);
            return System.Text.Encoding.UTF8.GetString(TripleDes(key).CreateDecryptor().TransformFinalBlock(buffer, 0, buffer.Length));
        }

        /// <summary>
        /// The MD5 of the UTF-8 key text is 16 bytes, which TripleDES accepts as its key; in ECB
        /// mode no IV is involved, so the same key text gives the same transform for Encrypt and
        /// Decrypt.
        /// </summary>
        private System.Security.Cryptography.TripleDESCryptoServiceProvider TripleDes(string key)
        {
            System.Security.Cryptography.TripleDESCryptoServiceProvider des = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
            des.Key = new System.Security.Cryptography.MD5CryptoServiceProvider().ComputeHash(System.Text.Encoding.UTF8.GetBytes(key));
            des.Mode = System.Security.Cryptography.CipherMode.ECB;
            return des;
        }

        /// <summary>
        /// Returns the WMI VolumeSerialNumber of a drive id such as "c:", or an empty string on any
        /// exception, including a missing drive or a null serial whose ToString throws.
        /// </summary>
        public string GetVolumeSerial(string strDriveLetter)
        {
            string result = "";
            try
            {
                // A null or empty drive id falls back to "C".
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(strDriveLetter, "", false) == 0 | strDriveLetter == null)
                    strDriveLetter = "C";
                ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"" + strDriveLetter + "\"");
                disk.Get();
                result = disk["VolumeSerialNumber"].ToString();
            }
            catch (Exception q)
            {
                Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(q);
                result = "";
                Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
                return result;
            }
            return result;
        }
    }
}
