using System;
using System.Drawing;
using System.Windows.Forms;
using VideoOS.Platform;

namespace CamDry.Forms
{
    /// <summary>
    /// Small display window for showing information based on different actions.
    /// </summary>
    public partial class InfoDisplay : Form
    {
        /// <summary>
        /// Current theme in XProtect Smart Client. The plugins color are different depending 
        /// on light or dark theme.
        /// </summary>
        private Client.Theme theme;

        /// <summary>
        /// The client control supplies the theme for the colours here and for the border in
        /// OnPaint.
        /// </summary>
        public InfoDisplay(ClientControl clientControlInstance)
        {
            //Set current theme
            theme = clientControlInstance.Theme;

            InitializeComponent();

            StartPosition = FormStartPosition.Manual;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            AcceptButton = okButton;
            Location = new Point(Cursor.Position.X - Width, Cursor.Position.Y - Height);
            AutoSize = true;

            //Set all the colors to fit the current theme
            ForeColor = theme.TextColor;
            BackColor = theme.BackgroundColor;
            enterLabel.ForeColor = theme.TextColor;
            enterLabel.BackColor = theme.BackgroundColor;
            enterLabel.TextAlign = ContentAlignment.MiddleCenter;
            okButton.ForeColor = theme.TextColor;
            okButton.BackColor = theme.GradientStartColor;
            // FlatAppearance.BorderColor takes effect only with the Flat style.
            okButton.FlatStyle = FlatStyle.Flat;
            okButton.FlatAppearance.BorderColor = theme.SeparatorLinesColor;
            okButton.Click += OkButton_Click;
        }

        /// <summary>
        /// Set the to be displayed text accordingly at, and then methods to make it visible.
        /// </summary>
        /// <param name="text">Sentence to be shown on display form.</param>
        public void Display(string text)
        {
            enterLabel.Text = text;
            // Show is non-modal, so this returns at once and the popup stays open until OK closes
            // it or it loses focus.
            Show();
        }

        public void StringParameters()
        {
        }

        /// <summary>
        /// Set a border display of the plugin form.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // With no window frame, this one-pixel line in the theme's separator colour is the
            // only edge separating the popup from what lies behind it.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, theme.SeparatorLinesColor, ButtonBorderStyle.Solid);
            base.OnPaint(e);
        }

        /// <summary>
        /// Button to close the display dialog form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OkButton_Click(Object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Closes the form when it loses focus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InfoDisplay_Deactivate(object sender, EventArgs e)
        {
            OkButton_Click(sender, e);
        }

        private void EnterLabel_Click(object sender, EventArgs e)
        {

        }
    }
}
