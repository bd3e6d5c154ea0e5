// Example start: does the Smart Client's part and no more. It sets up the log from the registry,
// opens a plain main window standing for the client's, and shows the popup on a click in it.
using System;
using System.Windows.Forms;
using Axis.LoggerRegistryConfig;
using CamDry.Forms;
using VideoOS.Platform;

namespace Example
{
    /// <summary>
    /// Starts the example.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Shows the main window; each click in it logs a line and shows the first argument in
        /// the popup.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Log.Init("Example", "Example");
            string text = args.Length > 0 ? args[0] : "No text was given on the command line.";

            Form main = new Form { Text = "Smart Client (example)", Width = 640, Height = 480 };
            main.MouseClick += (sender, e) =>
            {
                Log.Info("Showing \"{0}\"", text);
                new InfoDisplay(ClientControl.Instance).Display(text);
            };
            Application.Run(main);
        }
    }
}
