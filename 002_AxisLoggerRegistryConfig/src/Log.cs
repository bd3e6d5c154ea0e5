/*
 * Provides a static logging front end over log4net, set up from values stored under HKLM for the
 * given application key. Init must run first: it reads the log path, file size, file count and two
 * level codes, builds a size-rolling file appender and a debug-output appender, attaches both
 * through BasicConfigurator, and then stores a named logger in the shared field. Every logging
 * method writes only when that field is set, so calls before Init, or after an Init that failed or
 * found no key, do nothing.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Config;
using log4net.Core;

namespace Axis.LoggerRegistryConfig
{
    public static class Log
    {
        /// <summary>
        /// Set once by Init; null means logging is off.
        /// </summary>
        static ILog log;

        /// <summary>
        /// The contextStack, file, line, category, method and objectId properties are not set
        /// anywhere in this class.
        /// </summary>
        static readonly string fileLayoutFormat = "%date  %-5level [%property{contextStack}] [%4thread] %property{file}(%property{line}), %property{category} %property{method} <%property{objectId}> - %message%newline";
        static readonly string consoleLayoutFormat = "[%level] - %message%newline";



        // Called from init functions in application
        public static bool Init(string loggerName, string appKey)
        {
            // Ignore multiple calls
            if (log != null)
            {
                Debug("{0} - logger already initialized with prefix: \"{1}\"", loggerName, log.Logger.Name);  // Should never happen
                return true;
            }

            try
            {
                RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Axis Communications\\" + appKey);

                // A missing key still returns true but leaves log null, so all later calls are
                // silent.
                if (rk != null)
                {
                    string logPath = (string)rk.GetValue("logPath");
                    // These unboxing casts need DWORD values; a missing or differently typed value
                    // throws, and Init returns false.
                    int filesize = (int)rk.GetValue("FileSizeKB");
                    int nbrfiles = (int)rk.GetValue("NbrFiles");
                    int dbgfile = (int)rk.GetValue("DBGFile");
                    int dbgview = (int)rk.GetValue("DBGView");

                    PatternLayout filelayout = new PatternLayout(fileLayoutFormat);
                    PatternLayout consolelayout = new PatternLayout(consoleLayoutFormat);

                    filelayout.ActivateOptions();
                    consolelayout.ActivateOptions();

                    RollingFileAppender fileappender = new RollingFileAppender();
                    
                    fileappender.File = logPath;
                    fileappender.Layout = filelayout;
                    fileappender.RollingStyle = RollingFileAppender.RollingMode.Size;
                    // Converts KB to bytes, e.g. 512 gives 524288.
                    fileappender.MaxFileSize = 1024 * filesize;
                    fileappender.MaxSizeRollBackups = nbrfiles;

                    // Log level for file output
                    fileappender.Threshold = ConvertLogLevelThreshold(dbgfile);

                    fileappender.ActivateOptions();
                    // Attaches this appender to the root logger; the second Configure call adds
                    // the debug appender alongside it.
                    BasicConfigurator.Configure(fileappender);

                    DebugAppender debugappender = new DebugAppender();
                    debugappender.Layout = consolelayout;

                    // Log level for console output
                    debugappender.Threshold = ConvertLogLevelThreshold(dbgview);

                    debugappender.ActivateOptions();
                    BasicConfigurator.Configure(debugappender);

                    // Assigned last, so the guard above only trips after both appenders are in
                    // place.
                    log = LogManager.GetLogger(loggerName);                    
                }

                return true;
            }
            catch (Exception e)
            {
                // Uses Trace because no log4net logger exists yet.
                System.Diagnostics.Trace.WriteLine("Failed to init logging: " + e.Message);
                return false;
            }
        }

        public static void Info(string text, params object[] args)
        {
            // Formats with string.Format, so literal braces in text must be doubled.
            if (log != null)
                log.Info(string.Format(text, args));
        }

        public static void Debug(string text, params object[] args)
        {
            if (log != null)
                log.Debug(string.Format(text, args));
        }

        public static void Warn(string text, params object[] args)
        {
            if (log != null)
                log.Warn(string.Format(text, args));
        }

        public static void Warn(string text, System.Exception e)
        {
            // Passes text unformatted, with the exception attached.
            if (log != null)
                log.Warn(text, e);
        }

        public static void Error(string text, params object[] args)
        {
            if (log != null)
                log.Error(string.Format(text, args));
        }

        public static void Error(string text, System.Exception e)
        {
            if (log != null)
                log.Error(text, e);
        }

        /// <summary>
        /// Maps a registry code to a threshold: 1 Error, 2 Info, 3 Debug, 4 All, and any other
        /// value, including 0, Off. For example, DBGFile 2 keeps Debug messages out of the file.
        /// </summary>
        static Level ConvertLogLevelThreshold(int level)
        {
            switch (level)
            {
                case 1:
                    return Level.Error;

                case 2:
                    return Level.Info;

                case 3:
                    return Level.Debug;

                case 4:
                    return Level.All;

                default:
                    return Level.Off;
            }
        }
    }
}
