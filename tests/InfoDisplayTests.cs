using System.Linq;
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
            Label label = display.Controls.OfType<Label>().Single();
            Button ok = display.Controls.OfType<Button>().Single();

            display.Display("Camera dried");
            Application.DoEvents();

            Assert.True(display.Visible);
            Assert.Equal("Camera dried", label.Text);
            Assert.Equal(theme.BackgroundColor, display.BackColor);
            Assert.Equal(theme.TextColor, label.ForeColor);
            Assert.Equal(theme.GradientStartColor, ok.BackColor);
            Assert.Equal(theme.SeparatorLinesColor, ok.FlatAppearance.BorderColor);

            ok.PerformClick();
            Application.DoEvents();
            Assert.True(display.IsDisposed);
        }
    }
}
