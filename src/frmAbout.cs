using System;
using System.Windows.Forms;

namespace AldaRia
{
	/// <summary>
	/// Help > About: the program's name and version.
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		private frmMain m_frmMain;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Button btnOK;

		public frmAbout(frmMain frmParent)
		{
			InitializeComponent();
			m_frmMain = frmParent;
			lblVersion.Text = "Version " + typeof(frmAbout).Assembly.GetName().Version;
		}

		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.lblName.Location = new System.Drawing.Point(16, 16);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(256, 24);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "PELDELIN RX900 Utility";
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(16, 48);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(256, 20);
			this.lblVersion.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(104, 80);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// frmAbout
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(288, 120);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.lblName, this.lblVersion, this.btnOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.ShowInTaskbar = false;
			this.Text = "About RX900 Utility";
			this.Closed += new System.EventHandler(this.frmAbout_Closed);
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void frmAbout_Closed(object sender, System.EventArgs e)
		{
			m_frmMain.Enabled = true;
		}
	}
}
