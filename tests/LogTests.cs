/*
 * A single test drives the static Log through its whole life. It covers init with no registry key,
 * init failing on a wrong value type, and a successful init. It then checks level filtering to
 * both the file and the Trace output, and rolling of the log file. Parallel runs are turned off
 * because Log, Trace listeners and the registry are shared state.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Axis.LoggerRegistryConfig;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Log keeps its logger once set, so its cases run in order in one test.
    /// </summary>
    public class LogTests
    {
        [Fact]
        public void InitFromRegistryKeyFiltersRollsAndFailsOnWrongType()
        {
            // A fresh random directory starts empty, which the later empty check and the file
            // count rely on.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string logPath = Path.Combine(dir, "test.log");

            StringWriter debugOutput = new StringWriter();
            Trace.Listeners.Add(new TextWriterTraceListener(debugOutput));
            // Init returns true even without the key, yet the "dropped" error below never reaches
            // the Trace output checked later.
            Assert.True(Log.Init("Missing", "NoSuchApp"));
            Log.Error("dropped");

            // Writing under HKEY_LOCAL_MACHINE needs administrator rights.
            RegistryKey rk = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Axis Communications\\TestApp");
            rk.SetValue("logPath", logPath);
            // FileSizeKB is stored as a string, so Init fails with the cast message and creates no
            // file.
            rk.SetValue("FileSizeKB", "1");
            rk.SetValue("NbrFiles", 2);
            rk.SetValue("DBGFile", 2);
            rk.SetValue("DBGView", 1);
            Assert.False(Log.Init("Test", "TestApp"));
            Assert.Empty(Directory.GetFiles(dir));

            rk.SetValue("FileSizeKB", 1);
            // Once FileSizeKB is stored as a number, Init succeeds.
            Assert.True(Log.Init("Test", "TestApp"));
            // With these settings, the debug line is dropped from the file. The Trace output gets
            // only the error, prefixed with the first Init argument.
            Log.Debug("debug {0}", 1);
            Log.Info("info {0}", 2);
            Log.Error("error {0}", 3);
            Trace.Flush();

            string[] lines = File.ReadAllLines(logPath);
            Assert.Equal(2, lines.Length);
            // The pattern expects a date, a time with comma-separated milliseconds, the level, two
            // bracketed fields, a caller in parentheses, and the message after a dash.
            Assert.Matches(@"^[-0-9]+ [:,0-9]+  INFO  \[.*\] \[.*\] .*\(.*\), .* <.*> - info 2$", lines[0]);
            Assert.Matches(@"  ERROR \[.* - error 3$", lines[1]);
            Assert.Equal(new[] { "Failed to init logging: Specified cast is not valid.", "Test: [ERROR] - error 3" },
                debugOutput.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));

            // A hundred lines exceed the 1 KB size several times, forcing repeated rolls.
            for (int i = 0; i < 100; i++)
            {
                Log.Info("line {0} to fill the files", i);
            }
            Assert.Equal(new[] { "test.log", "test.log.1", "test.log.2" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));
            // A rolled file holds at least 1024 bytes and only a little more, because rolling
            // happens once the size passes one kilobyte.
            Assert.InRange(new FileInfo(logPath + ".1").Length, 1024, 1200);
        }
    }
}
