using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CamDry.Forms;
using VideoOS.Platform;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the popup in a real window; needs a display with a window manager.
    /// </summary>
    public class InfoDisplayTests
    {
        [Fact]
        public void DisplayShowsTextInThemeColoursAndOkCloses()
        {
            Client.Theme theme = ClientControl.Instance.Theme;
            InfoDisplay display = new InfoDisplay(ClientControl.Instance);
            // Single throws unless the popup has exactly one Label, so this also fixes the layout
            // the test expects.
            Label label = display.Controls.OfType<Label>().Single();
            Button ok = display.Controls.OfType<Button>().Single();

            // Display returns while the popup is still visible, so it is shown modeless rather
            // than as a dialog.
            display.Display("Camera dried");
            Application.DoEvents();

            Assert.True(display.Visible);
            Assert.Equal("Camera dried", label.Text);
            Assert.Equal(theme.BackgroundColor, display.BackColor);
            Assert.Equal(theme.TextColor, label.ForeColor);
            Assert.Equal(theme.GradientStartColor, ok.BackColor);
            Assert.Equal(theme.SeparatorLinesColor, ok.FlatAppearance.BorderColor);

            // Closing a modeless form disposes it, which is why IsDisposed shows that OK closed
            // the popup.
            ok.PerformClick();
            Application.DoEvents();
            Assert.True(display.IsDisposed);
        }

        [Fact]
        public void OpensWithBottomRightAtCursorAndClosesWhenAnotherFormIsActivated()
        {
            // The cursor is put at a known point so the expected bottom-right corner, (700, 500),
            // can be compared directly.
            Cursor.Position = new Point(700, 500);
            InfoDisplay display = new InfoDisplay(ClientControl.Instance);

            Form main = new Form();
            // The main form is shown first so that there is another form to activate later.
            main.Show();
            display.Display("Camera dried");
            display.Activate();
            // Activation arrives through window messages, so the test waits for the popup to
            // become the active form.
            Pump(() => Form.ActiveForm == display);
            Assert.Equal(new Point(700, 500), new Point(display.Right, display.Bottom));
            main.Activate();
            Pump(() => display.IsDisposed);
            Assert.True(display.IsDisposed);
            main.Close();
        }

        /// <summary>
        /// Handles the window system's messages until the condition holds, for two seconds at most.
        /// </summary>
        static void Pump(System.Func<bool> until)
        {
            // The condition is checked before each round, so this returns at once if it already
            // holds; otherwise it waits at most 100 × 20 ms.
            for (int i = 0; i < 100 && !until(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
