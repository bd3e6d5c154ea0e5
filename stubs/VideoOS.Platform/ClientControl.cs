// Stand-in for the XProtect Smart Client's SDK assembly VideoOS.Platform, which no registry serves.
// It holds only what the project calls: the client control and the colours of its current theme.
using System.Drawing;

namespace VideoOS.Platform
{
    /// <summary>
    /// Holds the types that describe the Smart Client itself.
    /// </summary>
    public static class Client
    {
        /// <summary>
        /// The colours of the Smart Client's light or dark theme.
        /// </summary>
        public class Theme
        {
            /// <summary>Colour of text.</summary>
            public Color TextColor { get; set; }

            /// <summary>Colour behind text and controls.</summary>
            public Color BackgroundColor { get; set; }

            /// <summary>First colour of a gradient, used on buttons.</summary>
            public Color GradientStartColor { get; set; }

            /// <summary>Colour of borders and separator lines.</summary>
            public Color SeparatorLinesColor { get; set; }
        }
    }

    /// <summary>
    /// The running Smart Client as a plug-in sees it.
    /// </summary>
    public class ClientControl
    {
        /// <summary>
        /// The one client control of the running client.
        /// </summary>
        public static ClientControl Instance { get; } = new ClientControl();

        /// <summary>
        /// The theme the client shows now; the stand-in starts with a dark theme.
        /// </summary>
        public Client.Theme Theme { get; } = new Client.Theme
        {
            TextColor = Color.WhiteSmoke,
            BackgroundColor = Color.FromArgb(38, 38, 38),
            GradientStartColor = Color.FromArgb(64, 64, 64),
            SeparatorLinesColor = Color.SteelBlue
        };
    }
}
