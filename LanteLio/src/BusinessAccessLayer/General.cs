using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace BusinessAccessLayer
{
    class General
    {
        #region 解决crystalReport控件显示问题
        private const uint SPI_SETKEYBOARDCUES = 0x100B;

        [DllImport("user32.dll")]
        private static extern void SystemParametersInfo(uint uiAction, uint uiParam, ref Int32 pvParam, uint fWinIni);
        public void GetAltKeyFixed()
        {
            Int32 svParam = 1;
            SystemParametersInfo(SPI_SETKEYBOARDCUES, 0,
                        ref svParam, 0);
        }
        #endregion
        /// <summary>
        /// Expects "h:m:s" plus a two-character suffix, e.g. "9:5:7 AM" becomes "09:05:07 AM".
        /// Fewer than three colon parts throws.
        /// </summary>
        public string FormatTime(string time)
        {
            // Drops the last two characters; any space before the suffix is cleared by the Trim
            // calls below.
            string timePrefix = time.Remove(time.Length - 2);
            string timePostfix = time.Substring(time.Length - 2);
            string[] values = timePrefix.Split(':');
            // Pads only one digit; a part that is already longer than two digits is left as it is.
            if (!(values[0].Trim().Length == 2))
            {
                values[0] = "0" + values[0].Trim();
            }
            if (!(values[1].Trim().Length == 2))
            {
                values[1] = "0" + values[1].Trim();
            }
            if (!(values[2].Trim().Length == 2))
            {
                values[2] = "0" + values[2].Trim();
            }
            return values[0].Trim() + ":" + values[1].Trim() + ":"
                + values[2].Trim() + " " + timePostfix;
        }
                
        /// <summary>
        /// 币种转换
        /// </summary>
        public string convertCurrency(string value)
        {
            // "12" becomes "12.00", then gets the "$" prefix below.
            if (!value.Contains("."))
            {
                value = value + ".00";
            }
            // Anything after the point other than "00" is rounded to two places through double,
            // e.g. "3.456" gives "$3.46", "3.5" gives "$3.50" and "123456.78" stays "$123456.78".
            if (value.Substring(value.IndexOf(".") + 1) != "00")
            {
                value = double.Parse(value).ToString("#0.00");
            }
            value = "$" + value;
            return value;
        }
        public float currency(string value)
        {
            // Parses with the current culture, so the decimal separator must match it. The text is
            // rounded as a double, so a large amount keeps its cents up to the float's own precision.
            double newcurrency = double.Parse(value);
            float returnvalue = float.Parse(newcurrency.ToString("#0.00"));
            return returnvalue;
        }  
    }
}
