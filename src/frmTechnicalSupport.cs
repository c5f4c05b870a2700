using System;
using System.Windows.Forms;

namespace AldaRia
{
	/// <summary>
	/// Help > Support Contact Information.
	/// </summary>
	public class frmTechnicalSupport : System.Windows.Forms.Form
	{
		private frmMain m_frmMain;
		private System.Windows.Forms.Label lblSupport;
		private System.Windows.Forms.Label lblWeb;
		private System.Windows.Forms.Button btnOK;

		public frmTechnicalSupport(frmMain frmParent)
		{
			InitializeComponent();
			m_frmMain = frmParent;
		}

		private void InitializeComponent()
		{
			this.lblSupport = new System.Windows.Forms.Label();
			this.lblWeb = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblSupport
			// 
			this.lblSupport.Location = new System.Drawing.Point(16, 16);
			this.lblSupport.Name = "lblSupport";
			this.lblSupport.Size = new System.Drawing.Size(320, 32);
			this.lblSupport.TabIndex = 0;
			this.lblSupport.Text = "PELDELIN Technical Support\nSupport information and contacts are on the web at:";
			// 
			// lblWeb
			// 
			this.lblWeb.Location = new System.Drawing.Point(16, 56);
			this.lblWeb.Name = "lblWeb";
			this.lblWeb.Size = new System.Drawing.Size(320, 20);
			this.lblWeb.TabIndex = 1;
			this.lblWeb.Text = "http://www.vendor-support.example/support/index.html";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(136, 88);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// frmTechnicalSupport
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 128);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.lblSupport, this.lblWeb, this.btnOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTechnicalSupport";
			this.ShowInTaskbar = false;
			this.Text = "Support Contact Information";
			this.Closed += new System.EventHandler(this.frmTechnicalSupport_Closed);
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void frmTechnicalSupport_Closed(object sender, System.EventArgs e)
		{
			m_frmMain.Enabled = true;
		}
	}
}
