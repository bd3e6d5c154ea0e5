namespace CamDry.Forms
{
	partial class InfoDisplay
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.enterLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// enterLabel
			// 
			this.enterLabel.Location = new System.Drawing.Point(12, 9);
			this.enterLabel.MaximumSize = new System.Drawing.Size(275, 96);
			this.enterLabel.Name = "enterLabel";
			this.enterLabel.Size = new System.Drawing.Size(275, 74);
			this.enterLabel.TabIndex = 1;
			this.enterLabel.Text = "This here is a text that displays a long sentence that shows the boundaries of the" +
    " form. Neat.";
			this.enterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.enterLabel.Click += new System.EventHandler(this.EnterLabel_Click);
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(112, 86);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// InfoDisplay
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(299, 120);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.enterLabel);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "InfoDisplay";
			this.Text = "EnterSettings";
			this.Deactivate += new System.EventHandler(this.InfoDisplay_Deactivate);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label enterLabel;
		private System.Windows.Forms.Button okButton;
	}
}
