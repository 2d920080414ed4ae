/*
 * Builds the shared log4net logger once, on the first Logger constructed; later instances find
 * objLogger already set and only hand it out through ObjLogger.
 */
using System;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace BusinessAccessLayer
{
    /// <summary>
    /// Gives the forms and DataManipulation one log4net logger. Its messages are appended to
    /// mbplus.log in the program's data folder (%LOCALAPPDATA%\MedicalBillsPlus).
    /// </summary>
    class Logger
    {
        private static ILog objLogger = null;

        public Logger()
        {
            if (objLogger == null)
            {
                PatternLayout layout = new PatternLayout("%date %-5level %message%newline");
                FileAppender appender = new FileAppender();
                appender.File = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MedicalBillsPlus"), "mbplus.log");
                appender.AppendToFile = true;
                // MinimalLock opens the file only while writing each message, so the log is not
                // held open between writes.
                appender.LockingModel = new FileAppender.MinimalLock();
                appender.Layout = layout;
                appender.ActivateOptions();
                // Configures only the repository of this assembly, with this file appender as its
                // output.
                BasicConfigurator.Configure(LogManager.GetRepository(typeof(Logger).Assembly), appender);
                objLogger = LogManager.GetLogger(typeof(Logger));
            }
        }

        public ILog ObjLogger
        {
            get { return objLogger; }
        }
    }
}
