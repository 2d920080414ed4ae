/*
 * Decides at startup whether the application runs as a licensed copy, a running demo or an expired
 * demo, using values kept encrypted in the "Install" section of the VB settings store under the
 * application title. CheckEvalRegister must run before DemoVersion and ExpireVersion are read. It
 * first records or reads the install date, then either checks the stored "Series" code against one
 * derived from EvalHelper.PersonalRegKey or counts demo runs against limits of 100 runs and one
 * month. Every stored value passes through EvalHelper.Encrypt and Decrypt with the one
 * EncryptionKey, and the method ends by showing frmSplash.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace EvalReg
{
    
    
    public class EvalRegister
    {
        /// <summary>
        /// Key text for every Encrypt and Decrypt of the stored settings; values already written
        /// decode only with this same text, so changing it stops existing stored values from being
        /// read.
        /// </summary>
        private const string EncryptionKey = "<encryption-key>";

        /// <summary>
        /// Both flags stay false until CheckEvalRegister runs, which sets them true at once and
        /// clears them only on the paths that let the app run.
        /// </summary>
        private bool _bDemoVersion;
        
        private bool _bExpiredVersion;
        

        [System.Diagnostics.DebuggerNonUserCode()]
        public EvalRegister() : 
                base()
        {
        }
        
        public bool DemoVersion
        {
            get
            {
                return _bDemoVersion;
            }
        }
        
        public bool ExpireVersion
        {
            get
            {
                return _bExpiredVersion;
            }
        }

        /// <summary>
        /// Any exception, such as a stored value that fails to decrypt, is caught at the end and
        /// shown in a critical message box, leaving the flags as they stood at that point, so a
        /// failure early on reports both demo and expired.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        public void CheckEvalRegister()
        {
            bool IsFirstInstall = false;
            DateTime dateEnd;
            EvalHelper objHelper;
            int iLicencePassword = 0;
            int iCounter = 0;
            string sKey;
            string sTimesWorked;
            string sFreshInstall;
            string sEncInstall;
            string sDecInstall;
            string sEncTimesWorked;
            int iTimesWinsockWorked = 0;
            string sEncSeries;
            string sEncLicencedUser;
            string sDecLicencedUser;
            string sDecTimesWorked;
            string sEncTimesWiorked;
            ManualResetEvent[] objResetEvents;
            try
            {
                frmSplash frmSplash = new frmSplash();
                objHelper = new EvalHelper();
                _bExpiredVersion = true;
                _bDemoVersion = true;
                // PARTE 1) Ottengo la data di installazione
                sEncInstall = Microsoft.VisualBasic.Interaction.GetSetting(My.MyProject.Application.Info.Title, "Install", "Installation", "xxx");
                IsFirstInstall = false;
                // "xxx" is the default GetSetting returns when no install date is stored, so this
                // branch means the date was written on an earlier run.
                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(sEncInstall, "xxx", false) != 0)
                {
                    sKey = EncryptionKey;
                    sDecInstall = objHelper.Decrypt(ref sEncInstall, ref sKey);
                    sFreshInstall = sDecInstall;
                    // This is not a new installation
                }
                else
                {
                    // Today is stored as a date string in the current culture's format and later
                    // parsed back with ToDate to find the demo end.
                    sFreshInstall = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.DateAndTime.Today);
                    sKey = EncryptionKey;
                    sEncInstall = objHelper.Encrypt(ref sFreshInstall, ref sKey);
                    Microsoft.VisualBasic.Interaction.SaveSetting(My.MyProject.Application.Info.Title, "Install", "Installation", sEncInstall);
                    // and this is a NEW INSTALLATION
                    IsFirstInstall = true;
                }
                // The loop runs at most twice: a valid code or the demo path breaks out, and a
                // wrong code resets "Series" to "0" so the second pass takes the demo path.
                while (true)
                {
                    // PARTE 2) Cerco di ottenere la licenza dal registry di windows
                    //          Se non esiste ed è la prima installazione allora
                    //          Considero la versione DEMO.
                    //          Altrimenti tolgo 1 al tempo demo rimasto e ricalcolo.
                    sEncSeries = Microsoft.VisualBasic.Interaction.GetSetting(My.MyProject.Application.Info.Title, "Install", "Series", "0");
                    // legge la chiave di sicurezza
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(sEncSeries, "0", false) == 0)
                    {
                        // Am I entitled to demo?
                        _bDemoVersion = true;
                        frmSplash.DemoVersion = _bDemoVersion;
                        frmSplash.LicenseTo = "THIS IS A DEMO VERSION!";
                        // A missing run counter defaults to "0" and counts as zero runs without
                        // being decrypted.
                        sEncTimesWorked = Microsoft.VisualBasic.Interaction.GetSetting(My.MyProject.Application.Info.Title, "Install", "TimesWorked", "0");
                        if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(sEncTimesWorked, "0", false) != 0)
                        {
                            sKey = EncryptionKey;
                            iTimesWinsockWorked = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(objHelper.Decrypt(ref sEncTimesWorked, ref sKey));
                        }
                        else
                        {
                            iTimesWinsockWorked = 0;
                        }
                        // The demo ends one calendar month after the install date; DateAdd moves a
                        // day that doesn't exist in the shorter month back to that month's last
                        // day.
                        dateEnd = Microsoft.VisualBasic.DateAndTime.DateAdd(Microsoft.VisualBasic.DateInterval.Month, 1d, Microsoft.VisualBasic.CompilerServices.Conversions.ToDate(sFreshInstall));
                        // determino la fine del programma.
                        // IS it first install?
                        if ((iTimesWinsockWorked >= 100 | DateTime.Compare(dateEnd, Microsoft.VisualBasic.DateAndTime.Today) < 0) & !IsFirstInstall)
                        {
                            Microsoft.VisualBasic.Interaction.MsgBox(My.MyProject.Application.Info.Title + " - DEMO EXPIRED!!!", Microsoft.VisualBasic.MsgBoxStyle.OkOnly);
                        }
                        else
                        {
                            _bExpiredVersion = false;
                            // The counter is saved before the splash is shown, so every allowed
                            // start counts even if the app closes right after.
                            iTimesWinsockWorked = iTimesWinsockWorked + 1;
                            sTimesWorked = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(iTimesWinsockWorked);
                            sKey = EncryptionKey;
                            sEncTimesWorked = objHelper.Encrypt(ref sTimesWorked, ref sKey);
                            Microsoft.VisualBasic.Interaction.SaveSetting(My.MyProject.Application.Info.Title, "Install", "TimesWorked", sEncTimesWorked);
                            frmSplash.DemoVersionMsg = "This is a DEMO version.\r\rYou can use it for 1 month or 100 times!\rTimes worked: " + iTimesWinsockWorked + "    First installation: " + sFreshInstall;
                            // Avviso ogni volta che posso
                            if (_bDemoVersion & iTimesWinsockWorked >= 95)
                            {
                                if (iTimesWinsockWorked == 100)
                                {
                                    Microsoft.VisualBasic.Interaction.MsgBox("WARNING!!   This is the LAST TIME you can run this DEMO version!!!", Microsoft.VisualBasic.MsgBoxStyle.OkOnly);
                                }
                                else if (iTimesWinsockWorked == 99)
                                {
                                    Microsoft.VisualBasic.Interaction.MsgBox("WARNING!!   You can run only ONE MORE TIME this app!!", Microsoft.VisualBasic.MsgBoxStyle.OkOnly);
                                }
                                else
                                {
                                    Microsoft.VisualBasic.Interaction.MsgBox("WARNING!!   You can run this app " + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(100 - iTimesWinsockWorked) + " more times.", Microsoft.VisualBasic.MsgBoxStyle.OkOnly);
                                }
                            }
                            // Is it not the first install and is it the demo last day?
                            if (!IsFirstInstall & _bDemoVersion & Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Day, dateEnd, Microsoft.VisualBasic.DateAndTime.Today, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1) * -1 <= 5L)
                            {
                                if (Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Day, dateEnd, Microsoft.VisualBasic.DateAndTime.Today, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1) == 0L)
                                {
                                    Microsoft.VisualBasic.Interaction.MsgBox("WARNING!!   This is the LAST DAY you can run this demo version!", Microsoft.VisualBasic.MsgBoxStyle.OkOnly);
                                }
                                else if (Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Day, dateEnd, Microsoft.VisualBasic.DateAndTime.Today, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1) == -1L)
                                {
                                    Microsoft.VisualBasic.Interaction.MsgBox("WARNING!!   You have only ONE MORE DAY to run this demo version!", Microsoft.VisualBasic.MsgBoxStyle.OkOnly);
                                }
                                else
                                {
                                    Microsoft.VisualBasic.Interaction.MsgBox("WARNING!!   You have " + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Day, dateEnd, Microsoft.VisualBasic.DateAndTime.Today, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1) * -1) + " days to run this demo version!", Microsoft.VisualBasic.MsgBoxStyle.OkOnly);
                                }
                            }
                        }
                        // Leaves the loop whether the demo expired or not; ExpireVersion tells the
                        // two apart.
                        break;
                        // If the applications is not demo proceed to check if there is a valid licence
                    }
                    else
                    {
                        // Expected code is 2802 times the square root of the decimal serial,
                        // rounded; a serial of 10 gives 2802 × 3.1623 ≈ 8860.7, so 8861, and
                        // Math.Round sends exact halves to the even number.
                        iLicencePassword = (int)Math.Round(2802d * Math.Sqrt(Microsoft.VisualBasic.CompilerServices.Conversions.ToUInteger(objHelper.PersonalRegKey())));
                        sKey = EncryptionKey;
                        // The stored Series must decrypt to exactly that decimal text; a match
                        // marks a licensed copy and ends the loop.
                        if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(objHelper.Decrypt(ref sEncSeries, ref sKey), Microsoft.VisualBasic.CompilerServices.Conversions.ToString(iLicencePassword), false) == 0)
                        {
                            _bExpiredVersion = false;
                            _bDemoVersion = false;
                            break;
                        }
                        // A wrong code is reported once, then cleared to "0" so the next pass runs
                        // the demo check instead.
                        Microsoft.VisualBasic.Interaction.MsgBox("The licence code for this app is wrong.   Please contact the support!", Microsoft.VisualBasic.MsgBoxStyle.OkOnly);
                        Microsoft.VisualBasic.Interaction.SaveSetting(My.MyProject.Application.Info.Title, "Install", "Series", "0");
                    }
                }
                // Licensed copies still increment and save the run counter, but no limit is
                // applied to it.
                if (!_bDemoVersion)
                {
                    sEncLicencedUser = Microsoft.VisualBasic.Interaction.GetSetting(My.MyProject.Application.Info.Title, "Install", "LicencedUser", "");
                    sKey = EncryptionKey;
                    sDecLicencedUser = objHelper.Decrypt(ref sEncLicencedUser, ref sKey);
                    sDecTimesWorked = Microsoft.VisualBasic.Interaction.GetSetting(My.MyProject.Application.Info.Title, "Install", "TimesWorked", "0");
                    sKey = EncryptionKey;
                    iTimesWinsockWorked = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(objHelper.Decrypt(ref sDecTimesWorked, ref sKey));
                    iTimesWinsockWorked = iTimesWinsockWorked + 1;
                    sTimesWorked = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(iTimesWinsockWorked);
                    sKey = EncryptionKey;
                    sEncTimesWiorked = objHelper.Encrypt(ref sTimesWorked, ref sKey);
                    Microsoft.VisualBasic.Interaction.SaveSetting(My.MyProject.Application.Info.Title, "Install", "TimesWorked", sEncTimesWiorked);
                }
                // For a demo the splash is modal, so startup waits until the user closes it.
                if (_bDemoVersion)
                {
                    frmSplash.ShowDialog();
                    frmSplash.Refresh();
                }
                else
                {
                    frmSplash.Show();
                    frmSplash.Refresh();
                    // The event is never set before the loop, so each WaitAny times out after 100
                    // ms and returns WaitTimeout, which is above 0; starting from 20 the loop
                    // breaks on the 20th timeout, keeping the splash up about two seconds while
                    // DoEvents lets it paint.
                    objResetEvents = new ManualResetEvent[1];
                    objResetEvents[0] = new ManualResetEvent(false);
                    iCounter = 20;
                    while (WaitHandle.WaitAny(objResetEvents, 100, true) > 0)
                    {
                        iCounter = iCounter - 1;
                        if (iCounter == 0)
                        {
                            break;
                        }
                        Application.DoEvents();
                    }
                    // Once the wait is over, the event is set and closed to release its handle.
                    objResetEvents[0].Set();
                    objResetEvents[0].Close();
                }
                // Both paths close the splash before the method returns.
                frmSplash.Close();
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.Interaction.MsgBox(ex.Message, Microsoft.VisualBasic.MsgBoxStyle.Critical, My.MyProject.Application.Info.Title + " Error Window");
            }
        }
    }
}
