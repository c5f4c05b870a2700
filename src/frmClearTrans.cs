using System;
using System.Windows.Forms;

namespace AldaRia
{
	/// <summary>
	/// Clear Transmitter: clears one transmitter ID from the selected mux through
	/// frmMain.ClearTransmitter and tells the result.
	/// </summary>
	public class frmClearTrans : System.Windows.Forms.Form
	{
		private frmMain m_frmMain;
		private System.Windows.Forms.Label lblTransID;
		private System.Windows.Forms.TextBox txtTransID;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnClose;

		public frmClearTrans(frmMain frmParent)
		{
			InitializeComponent();
			m_frmMain = frmParent;
		}

		private void InitializeComponent()
		{
			this.lblTransID = new System.Windows.Forms.Label();
			this.txtTransID = new System.Windows.Forms.TextBox();
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTransID
			// 
			this.lblTransID.Location = new System.Drawing.Point(16, 16);
			this.lblTransID.Name = "lblTransID";
			this.lblTransID.Size = new System.Drawing.Size(96, 20);
			this.lblTransID.TabIndex = 0;
			this.lblTransID.Text = "Transmitter ID:";
			// 
			// txtTransID
			// 
			this.txtTransID.Location = new System.Drawing.Point(112, 16);
			this.txtTransID.MaxLength = 8;
			this.txtTransID.Name = "txtTransID";
			this.txtTransID.Size = new System.Drawing.Size(72, 20);
			this.txtTransID.TabIndex = 1;
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(16, 48);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(256, 32);
			this.lblMessage.TabIndex = 2;
			this.lblMessage.Text = "Enter the 8 character ID of the transmitter to clear, then click on Clear.";
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(56, 88);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(75, 24);
			this.btnClear.TabIndex = 3;
			this.btnClear.Text = "Clear";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(152, 88);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 24);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmClearTrans
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(288, 128);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.lblTransID, this.txtTransID, this.lblMessage, this.btnClear, this.btnClose});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmClearTrans";
			this.ShowInTaskbar = false;
			this.Text = "Clear Transmitter";
			this.Closed += new System.EventHandler(this.frmClearTrans_Closed);
			this.ResumeLayout(false);
		}

		private void btnClear_Click(object sender, System.EventArgs e)
		{
			switch (m_frmMain.ClearTransmitter(txtTransID.Text))
			{
				case 0:
					lblMessage.Text = "Transmitter " + txtTransID.Text + " was cleared.";
					break;
				case 1:
					lblMessage.Text = "Transmitter " + txtTransID.Text + " was not cleared.";
					break;
				case 2:
					lblMessage.Text = "Communications Port error.";
					break;
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void frmClearTrans_Closed(object sender, System.EventArgs e)
		{
			m_frmMain.Enabled = true;
		}
	}
}
