using System;
using System.Drawing;
using System.Windows.Forms;

namespace FolderMerger16
{
	public partial class form_help : Form
	{
		private void InitializeComponent()
		{
			this.ed_help = new TextBox();
			this.SuspendLayout();

			this.ed_help.BackColor = SystemColors.Window;
			this.ed_help.Dock = DockStyle.Fill;
			this.ed_help.Multiline = true;
			this.ed_help.Name = "ed_help";
			this.ed_help.ReadOnly = true;
			this.ed_help.ScrollBars = ScrollBars.Vertical;
			this.ed_help.TabIndex = 0;
			this.ed_help.TabStop = false;

			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(520, 360);
			this.Controls.Add(this.ed_help);
			this.Name = "form_help";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Help";
			this.FormClosing += new FormClosingEventHandler(this.form_help_FormClosing);
			this.VisibleChanged += new EventHandler(this.form_help_VisibleChanged);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private TextBox ed_help;
	}
}
