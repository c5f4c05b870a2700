using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using AxMSCommLib;

namespace AldaRia
{
   public partial class frmMain : System.Windows.Forms.Form
   {
		//Timer object
		private static System.Windows.Forms.Timer Timer1 = new System.Windows.Forms.Timer();	
		private static bool m_bTimerExp = false;
		private bool m_bStop = false;
		private static bool m_bPause = false;
		private bool m_bInProgress = false;
		private static bool m_bBackupComplete = false;
		/// <summary>
		/// Starts true, unlike the other flags, so that no clear is counted as pending before one
		/// runs.
		/// </summary>
		private bool m_bClearComplete = true;
		private static bool m_bSelectAll = false;
		private static int  m_iClear = 0;

	  #region Event handling functions	
		//
		// btnAddTransmitterNow_Click - gets information from textboxes and creates a 
		// compatible structure to write it to the memory.
		//
		private void btnAddTransmitterNow_Click(object sender, System.EventArgs e)
		{
			int iChannel;
			int intChannelNumber;
			byte bytChanHi;
			byte bytChanLo;

			string strTransID = "";
			string strMessage = "";

			// Four two-character hex pairs of the transmitter ID, each written as one byte of the
			// device record.
			string [] strTransIDBytes = new string[4];
			

			if (txtAddTransChan.Text.Length == 0)
			{
				MessageBox.Show(this, "Please enter a Channel Number.", "Northwind RX900 Utility", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Make sure that the channel entered is valid.  It must between 1 and NUM_DEVICES.
			iChannel = (int)Conversion.Val(txtAddTransChan.Text);
			// Conversion.Val reads only the leading digits, so "12abc" gives 12 and text with no
			// digits gives 0. Zero falls below 1 and is rejected here.
			if (iChannel < 1 || iChannel > NUM_DEVICES)
			{
				MessageBox.Show(this, "The channel number is invalid.  Please enter a channel number "
					+ "between 1 and " + NUM_DEVICES + ".", 
					"Northwind RX900 Utility", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// The memory is 0-indexed.
			iChannel -= 1;

			// Save the transmitter ID.
			strTransID = txtAddTransID.Text;

			// Now check for duplicate channel entries.  A channel is a duplicate if it 
			// exists in the memChannels data structure.
			if (memCheckChannel(iChannel) == true)
			{
				strMessage = "A transmitter already exists for this channel.  Do you wish to "
					+ "overwrite the information?";
					
				if (MessageBox.Show(this, strMessage, "RX900 Utility", MessageBoxButtons.YesNo,
					MessageBoxIcon.Warning,  MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					return;
				}
			}

			// Check to see if the transmitter ID exists in the database.
			if (CheckTransmitterID() == true)
				return;

			// Now check for a duplicate transmitter ID.
			if (memCheckForTransmitter(strTransID) == true)
				return;
				

			// Set values for the Address and the Channel, as well as the Transmitter ID to restore.
			bytChanHi = (byte)((iChannel & 0xFF00) >> 8);
			bytChanLo = (byte)(iChannel & 0xFF);	
            
			// The "&H" prefix makes Conversion.Val read each pair as hex. For example, ID
			// "1A2B3C4D" gives the bytes 0x1A, 0x2B, 0x3C and 0x4D. Substring needs at least 8
			// characters, which CheckTransmitterID has already checked.
			strTransIDBytes[0] = "&H" + txtAddTransID.Text.Substring(0,2);
			strTransIDBytes[1] = "&H" + txtAddTransID.Text.Substring(2,2);
			strTransIDBytes[2] = "&H" + txtAddTransID.Text.Substring(4,2);
			strTransIDBytes[3] = "&H" + txtAddTransID.Text.Substring(6,2);

			m_stcDeviceInfo.bytChannelStatus = 0;
			m_stcDeviceInfo.bytDeviceID		 = (byte) Conversion.Val(strTransIDBytes[0]);
			m_stcDeviceInfo.bytTransIDHigh	 = (byte) Conversion.Val(strTransIDBytes[1]);
			m_stcDeviceInfo.bytTransIDMid	 = (byte) Conversion.Val(strTransIDBytes[2]);
			m_stcDeviceInfo.bytTransIDLo	 = (byte) Conversion.Val(strTransIDBytes[3]);
			m_stcDeviceInfo.bytProdTypeID	 = 0;
			m_stcDeviceInfo.bytStatus1		 = 0;
			m_stcDeviceInfo.bytStatus0		 = 0;
			m_stcDeviceInfo.bytOldDevStatus1 = 0;
			m_stcDeviceInfo.bytOldDevStatus0 = 0;
			m_stcDeviceInfo.bytCiftHi		 = 0;
			m_stcDeviceInfo.bytCiftLo		 = 0;
			m_stcDeviceInfo.bytLowBattHi	 = 0;
			m_stcDeviceInfo.bytLowBattLo	 = 0;			

			// Send the move device registrations to the MUX.
			// intReply gets returned from SendWriteDevice
			int intReply = 1;
			// Repeats the write until SendWriteDevice returns 0. Setting m_bStop is the only other
			// way out of this loop.
			while (intReply != 0)
			{
				intReply = SendWriteDevice((byte)m_iAddress, bytChanHi, bytChanLo);
			
				//This user provided the object of the cancel of the transaction
				if (m_bStop == true) break; //exit
			}

			// Stopped before the mux took the write: nothing was written, so nothing is reported.
			if (intReply != 0)
				return;

			// Write the audit line.
			// Reads the first checked mux in lsvAddTransmitter, so at least one item must be
			// checked when this runs.
			m_cAuditFile.Write("Channel Added: " + lsvAddTransmitter.CheckedItems[0].SubItems[2].Text + 
				" " + (iChannel + 1).ToString() + " " + txtAddTransID.Text);
	
			// Set the value of intChannelNumber to the value of the channel, counted from 1.
			intChannelNumber = ((bytChanHi << 8) & 0xFF00) + bytChanLo + 1;

			// Tell the user which channel we just configured.
			lblAddMessage2.Text = "Channel registration successfully written: Mux # " 
				+ m_iAddress + " Channel #" + intChannelNumber;
			txtAddTransChan.Text = "";
			txtAddTransID.Text = "";
			btnAddTransmitterNow.Enabled = false;

			// Add the transmitter to the database.
			memAddTransmitter(strTransID, intChannelNumber - 1);
		} 

		//
		// CheckTransmitterID - Make sure that the transmitter exists in the RX900 database.
		//
		private bool CheckTransmitterID()
		{
			// Returns true when the ID is rejected. It shows one warning and stops at the first
			// problem found.
			int i;
			bool bBadID = false;

			// Only the length lower bound is checked. Characters after the eighth are never looked
			// at here, and only the first 8 are used when writing.
			if (txtAddTransID.Text.Length < 8)
			{
				MessageBox.Show(this, "An invalid Transmitter ID was entered.  The transmitter ID must "
					+ "be 8 characters long, and must not contain any spaces.", 
					"Northwind RX900 Utility", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				bBadID = true;
			}
			else if (txtAddTransID.Text.IndexOf(" ") > -1)
			{
				MessageBox.Show(this, "An invalid Transmitter ID was entered.  The transmitter ID must "
					+ "be 8 characters long, and must not contain any spaces.", 
					"Northwind RX900 Utility", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				bBadID = true;
			}
			else			
			{
				for (i=0; i<8; i++)
				{
					// Rejects the letters G to Z in either case, so that each pair reads as hex.
					// Other characters are not tested by this loop.
					if ((txtAddTransID.Text[i] >= 'G' && txtAddTransID.Text[i] <= 'Z') ||
						(txtAddTransID.Text[i] >= 'g' && txtAddTransID.Text[i] <= 'z'))
					{
						MessageBox.Show(this, "An invalid Transmitter ID was entered.  Please "
							+ "check the ID you have entered.", 
							"Northwind RX900 Utility", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						bBadID = true;
						break;
					}	
				}
			}
			return bBadID;
		}

		//
		// btnAddNext1_Click - When the user makes a selection and clicks Next, the search
		// will stop and the new registrations can be downloaded to the mux.  The device must
		// be one that has the correct firmware version or this function will not be reachable.
		// Setting m_bStop to false ensures that when the user wants to stop this search, that
		// the btnStop function works properly.
		//
		private void btnAddNext1_Click(object sender, System.EventArgs e)
		{
			// Cleared here so that a Stop made during the search does not carry over into the
			// write loop that follows.
			m_bStop = false;
			// The mux address comes from column 0 of the first checked item, parsed with
			// Conversion.Val.
			m_iAddress = (int) Conversion.Val(lsvAddTransmitter.CheckedItems[0].SubItems[0].Text);
			tbcAddWizard.SelectedTab = tabAddTrans2;
		}

		//
		// lsvAddTransmitter_ItemCheck - Manages the checking and unchecking of devices in the
		// lsvAddTransmitter control.
		//
		private void lsvAddTransmitter_ItemCheck(object sender, 
			System.Windows.Forms.ItemCheckEventArgs e)
		{
			try
			{
				// If the item being checked is red, display an informational message and do not 
				// check it.  Red indicates that this mux has a version of firmware that is older
				// than version 1.35.
				if (lsvAddTransmitter.Items[e.Index].ForeColor.Name == "Red")
				{
					lblAddMessage1.Text = "This Wireless Mux does not have the correct firmware version.  "
						+ "It must have version 1.35 or later." ;
					e.NewValue = CheckState.Unchecked;
				}
				// If there is no item checked and the user clicks to check an item, then 
				// enable the Next button and prompt the user to continue.
				// If there are more than one device checked and the user clicks to uncheck
				// a device, then enable the Next button and prompt the user to continue.
				else if ((lsvAddTransmitter.CheckedItems.Count == 0 && e.NewValue == CheckState.Checked) || 
					(lsvAddTransmitter.CheckedItems.Count > 1 && e.NewValue == CheckState.Unchecked))
				{
					m_iAddWizardState = 2;
					btnAddNext1.Enabled = true;
					lblAddMessage1.Text = "Click on the Next button to continue.";
				}
				// If there is one device checked and the user unchecks it, then disable the 
				// Next button and prompt the user to select a device.
				else if (lsvAddTransmitter.CheckedItems.Count == 1 && e.NewValue == CheckState.Unchecked)
				{
					m_iAddWizardState = 1;
					btnAddNext1.Enabled = false;
					lblAddMessage1.Text = "Please Select a Wireless Device.";
				}
			}
			catch(Exception exc)
			{
				m_bInProgress = false;
				m_bStop = false;
				Cursor = Cursors.Default;
				MessageBox.Show("0x1E: There was an error: " + exc.Message, "Northwind RX900 Utility");	
			}
		}

		//
		// btnExitRX900_Click - Handles the click event of the Exit button on the main menu.
		// Right now, clicking Exit does the same thing as closing the form, although you can
		// do other things when the Exit button is clicked, if you wish.
		// 
		private void btnExitRX900_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		//
		// txtAddTransChan_TextChanged - No action is taken when the channel number changes.
		//
		private void txtAddTransChan_TextChanged(object sender, System.EventArgs e)
		{
		}

		//
		// txtAddTransChan_KeyPress - If the user enters a character that is not a number,
		// the key press will be ignored.
		//
		private void txtAddTransChan_KeyPress(object sender, 
			System.Windows.Forms.KeyPressEventArgs e)
		{
			// Blocks every character from 'A' to 'z'. This also covers the few symbols that lie
			// between 'Z' and 'a'. Digits, control keys such as Backspace, and other symbols still
			// get through.
			if (e.KeyChar >= 'A' && e.KeyChar <= 'z')
			{
				e.Handled = true;
			}
		}

		
		//
		// btnAddStopSearch1_Click - Stops or starts the search for wireless muxes, depending on what the text of the
		// button is currently set to.
		//
		private void btnAddStopSearch1_Click(object sender, System.EventArgs e)
		{
			// If the Search button is in the Stop state, stop the search and return control to the screen 
			// to allow the user to select what they want to do next.
			if (btnAddStopSearch1.Text == "Stop")
			{
				btnAddStopSearch1.Text = "Search";
				// Stop only raises m_bStop. The running search has to notice the flag and end
				// itself.
				m_bStop = true;
				lblAddMessage1.Text = "Search stopped by user.  Please Select a Wireless Device.";
			}
			// If the Search button is in the Search state, start a search for transmitter devices.
			else
			{
				btnAddStopSearch1.Text = "Stop";
				SearchForDevicesToAdd();
			}
		}

		//
		// btnAddCancel2_Click - Returns to the main menu.
		//
		private void btnAddCancel2_Click(object sender, System.EventArgs e)
		{
			// Raises m_bStop so that a search or write still running ends when the wizard is
			// hidden.
			m_bStop = true;
			tbcAddWizard.Hide();
			pnlMainMenu.Visible = true;
		}

		//
		// btnAddBack2_Click - The user would like to go back to the backup add
		// select muxes screen.
		//
		private void btnAddBack2_Click(object sender, System.EventArgs e)
		{
			lblBackupPanelStep1.Text = "Add Channel Registrations - Step 2 of 3";
			pnlBackup1.Top = 0;
			pnlBackup1.Left = 0;
			// The same pnlBackup1 is moved into whichever wizard tab needs it. Changing Parent
			// takes it out of its previous tab.
			pnlBackup1.Parent = tabAddTrans2;
			pnlBackup1.Visible = true;
			pnlBackup2.Visible = false;

			tbcAddWizard.SelectedTab = tabAddTrans2;
		}

		#region Toolbar icon handler functions

		private void btnReadDevices_MouseEnter(object sender, System.EventArgs e)
		{
			//Before to change for the 'down' image, I put it temporally in an auxiliar control
			m_picTemp.Image = btnReadDevices.Image;

			//Changing..
			btnReadDevices.Image = picBackup1.Image;
		}

		private void btnReadDevices_MouseLeave(object sender, System.EventArgs e)
		{
			//Restore old 'up' image...
			btnReadDevices.Image = m_picTemp.Image;
		}

		private void btnWriteAllDevices_MouseEnter(object sender, System.EventArgs e)
		{
			//Before to change for the 'down' image, I put it temporally in an auxiliar
			//control
			m_picTemp.Image = btnWriteAllDevices.Image;

			//Changing..
			btnWriteAllDevices.Image = picRestore1.Image;
		}

		private void btnWriteAllDevices_MouseLeave(object sender, System.EventArgs e)
		{
			//Restore old 'up' image...
			btnWriteAllDevices.Image = m_picTemp.Image;
		}

		private void btnExitRX900_MouseEnter(object sender, System.EventArgs e)
		{
			//Before to change for the 'down' image, I put it temporally in an auxiliar
			//control
			m_picTemp.Image = btnExitRX900.Image;

			//Changing..
			btnExitRX900.Image = picExit1.Image;		
		}

		private void btnExitRX900_MouseLeave(object sender, System.EventArgs e)
		{
			//Restore old 'up' image...
			btnExitRX900.Image = m_picTemp.Image;		
		}

		private void btnAddTransmitter_MouseEnter(object sender, System.EventArgs e)
		{
			//Before to change for the 'down' image, I put it temporally in an auxiliar control
			m_picTemp.Image = btnAddTransmitter.Image;

			//Changing..
			btnAddTransmitter.Image = picAdd1.Image;		
		}

		private void btnAddTransmitter_MouseLeave(object sender, System.EventArgs e)
		{
			//Restore old 'up' image...
			btnAddTransmitter.Image = m_picTemp.Image;		
		}

		private void btnClearDevices_MouseEnter(object sender, System.EventArgs e)
		{
			//Before to change for the 'down' image, I put it temporally in an auxiliar
			//control
			m_picTemp.Image = btnClearDevices.Image;

			//Changing..
			btnClearDevices.Image = picRemove1.Image;		
		}

		private void btnClearDevices_MouseLeave(object sender, System.EventArgs e)
		{
			//Restore old 'up' image...
			btnClearDevices.Image = m_picTemp.Image;
		}

		private void btnDiagnostics_MouseEnter(object sender, System.EventArgs e)
		{
			//Before to change for the 'down' image, I put it temporally in an auxiliar
			//control
			m_picTemp.Image = btnDiagnostics.Image;

			//Changing..
			btnDiagnostics.Image = picDiagnostics1.Image;
		}

		private void btnDiagnostics_MouseLeave(object sender, System.EventArgs e)
		{
			//Restore old 'up' image...
			btnDiagnostics.Image = m_picTemp.Image;
		}

		#endregion


		//
		// mnuRemove_Click - Handles the Remove menu item.
		//		
		private void mnuRemove_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_iFunction = 3;
				m_iClearWizardState = 1;
				// Starting the wizard resets m_bBackupComplete, so a backup from an earlier run is
				// not counted for this one.
				m_bBackupComplete = false;
				
				btnClearStopSearch.Text = "Stop";
				btnClearNext2.Enabled = false;
				btnClearChannel1.Enabled = false;
				btnClearTransmitter1.Enabled = true;

				btnBackupBack1.Enabled = true;
				btnBackupNext1.Visible = true;
				btnBackup2.Enabled = false;
				btnBackupBack2.Enabled = false;
				btnBackupNext2.Enabled = false;
				btnClearStop2.Enabled = false;

				tbcClearWizard.Top = 0;
				tbcClearWizard.Left = 0;
				lsvTransmitters.Items.Clear();
				tbcClearWizard.Visible = true;
				tbcClearWizard.SelectedTab = tabClearSelectMux;
				pnlMainMenu.Visible = false;
				lblBackupMessage11.Text = "It is recommended that you backup any mux before"
					+ " you clear it.  Click the Begin Backup button if you have not backed up this mux.";
				
				pnlBackup1.Top = 0;
				pnlBackup1.Left = 0;
				// pnlBackup1 is moved under the clear wizard's backup tab before that tab is
				// shown.
				pnlBackup1.Parent = tabClearBackup;
				pnlBackup1.Visible = true;
				pnlBackup2.Visible = false;

				lsvBackup2.Enabled = false;
				pnlClearProgress1.Visible = false;
				pnlClearProgress2.Visible = false;
				
				lblClearMessage2.Text = 
					"Click on the Search button to search for all of the available devices on this mux.";
				tbcWriteWizard.Hide();
				tbcAddWizard.Hide();
				tbcClearWizard.Show();
				tabDiagnostics.Hide();
				tbcBackupWizard.Hide();

				// The search starts as soon as the wizard opens. This is why btnClearStopSearch
				// starts out showing "Stop".
				SearchForDevicesToClear();
			}
			catch(Exception exc)
			{
				MessageBox.Show("0x13: There was an error: " + exc.Message, "Northwind RX900 Utility");	
			}
		}


		//
		// mnuExit_Click - Handles the Exit menu item. All of the cleanup work is handled
		// by the form_closing function.
		// 
		private void mnuExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		//
		// mnuBackup_Click - Sets the state variables that are used to determine what to do with
		// the current state of the Backup Wizard, such that they are set to begin the wizard
		// from the beginning.
		//
		private void mnuBackup_Click(object sender, System.EventArgs e)
		{
			tbcBackupWizard.Top = 0;
			tbcBackupWizard.Left = 0;
			// pnlBackup2 is shared with the other wizards and is moved into the backup tab here.
			pnlBackup2.Parent = tabBackupMuxes;

			btnBackupNext2.Visible = false;
			btnBackupBack2.Visible = false;
			btnBackup2.Visible = false;

			btnBackupStop2.Enabled = true;
			btnBackupStop2.Visible = true;
			btnBackupStop2.Text = "Stop";
			btnBackupPrint.Visible = false;
			btnBackupPrint.Enabled = false;
			// Clears any pause left over from an earlier backup, so the new search starts running.
			m_bPause = false;

			// m_iFunction records the active wizard: 1 backup, 2 restore, 3 clear, 4 diagnostics,
			// 5 add.
			m_iFunction = 1;
			m_iBackupWizardState = 1;
			lsvBackup2.Enabled = false;
			pnlBackupInfo2.Visible = false;
			lblBackupMessage2.ForeColor = Color.Black;

			pnlMainMenu.Visible = false;	

			lsvBackup1.Visible = false;
			lsvBackup2.Visible = true;

			tbcWriteWizard.Hide();
			tbcAddWizard.Hide();
			tbcClearWizard.Hide();
			tabDiagnostics.Hide();
			tbcBackupWizard.Show();
				
			SearchForDevicesToBackup();
		}

		//
		// mnuRestore_Click - Begins the restore wizard by calling StartWriteWizard.
		//
		private void mnuRestore_Click(object sender, System.EventArgs e)
		{
			m_iFunction = 2;
			lblRestoreFile1.Text = "";
			lblRestoreDevice1.Text = "";
			btnStop1.Text = "Stop";
			
			pgbRestore3.Value = 0;
			pgbRestore3.Visible = false;
			lblRestoreProgress3.Text = "% Complete";
			lblRestoreProgress3.Visible = false;
			lblRestoreProgress.Visible = false;

			lblRestoreFile2.Text = "";
			lblDevice.Text = "";
			lblRestoreMessage4.Text =
				"Click on the Begin Restore button to download the file to the device.";

			lsvBackup2.Enabled = false;
			m_bBackupComplete = false;

			pnlMainMenu.Visible = false;	

			tbcWriteWizard.Show();
			tbcAddWizard.Hide();
			tbcClearWizard.Hide();
			tabDiagnostics.Hide();
			tbcBackupWizard.Hide();

			StartWriteWizard();     
		}

		//
		// mnuAdd_Click - Begins the Add Channels wizard.
		//
		private void mnuAdd_Click(object sender, System.EventArgs e)
		{
			m_iFunction = 5;
			m_iAddWizardState = 1;
			m_bBackupComplete = false;

			// The button shows "Stop" because SearchForDevicesToAdd runs immediately below.
			btnAddStopSearch1.Text = "Stop";

			btnBackupBack1.Enabled = true;
			btnBackupNext1.Visible = true;
			btnBackup2.Enabled = false;
			btnBackupBack2.Enabled = false;
			btnBackupNext2.Enabled = false;

			tbcAddWizard.Top = 0;
			tbcAddWizard.Left = 0;
			lsvAddTransmitter.Items.Clear();
			tbcAddWizard.Visible = true;
			tbcAddWizard.SelectedTab = tabAddTrans1;
			pnlMainMenu.Visible = false;
			
			txtAddTransChan.Text = "";
			txtAddTransID.Text = "";
			
			lblBackupMessage11.Text = "It is recommended that you backup any mux before"
				+ " you clear it.  Click the Begin Backup button if you have not backed up this mux.";
			
			pnlBackup1.Top = 0;
			pnlBackup1.Left = 0;
			// pnlBackup1 is placed under tabClearBackup here as well. btnAddBack2 later moves it
			// to tabAddTrans2.
			pnlBackup1.Parent = tabClearBackup;
			pnlBackup1.Visible = true;
			pnlBackup2.Visible = false;

			lsvBackup2.Enabled = false;
			pnlAddProgress1.Visible = false;

			tbcWriteWizard.Hide();
			tbcAddWizard.Show();
			tbcClearWizard.Hide();
			tabDiagnostics.Hide();
			tbcBackupWizard.Hide();

			SearchForDevicesToAdd();
		}


		//
		// mnuDiagnostics_Click - Handles the Diagnostics menu item.  Sets the tab order
		// and hides and displays the necessary panels to allow reading of the status LED's.
		//
		private void mnuDiagnostics_Click(object sender, System.EventArgs e)
		{
			lsvDiagnostics.Items.Clear();
			pnlMainMenu.Visible = false;
			m_iFunction = 4;
			tabDiagnostics.Top = 0;
			tabDiagnostics.Left = 0;

			lblDiagnosticsMessage.ForeColor = Color.Black;
			
			tbcWriteWizard.Hide();
			tbcAddWizard.Hide();
			tbcClearWizard.Hide();
			tabDiagnostics.Show();
			tbcBackupWizard.Hide();
		}

		private void mnuHelpOnTheWeb_Click(object sender, System.EventArgs e)
		{
			//Open url in aDafault browser.
			System.Diagnostics.Process.Start("http://www.vendor-support.example/support/index.html");

		}

		private void mnuSupportContactInfo_Click(object sender, System.EventArgs e)
		{
			//Create technical support information form, 
			//and pass a reference of itself
			frmTechnicalSupport frmSupportInfo = new frmTechnicalSupport(this);

			//Disable this inside the main Form
			this.Enabled = false;

			//Position new form, this for, place it at the centre
			//of this parent form
			frmSupportInfo.StartPosition = FormStartPosition.Manual;
			
			// Centers the popup over this form. For example, a parent at Left 100 and Width 800
			// with a child of Width 400 gives Left = 100 + (800 - 400) / 2 = 300.
			frmSupportInfo.Left = this.Left + (this.Width - frmSupportInfo.Width) / 2;
			frmSupportInfo.Top = this.Top + (this.Height - frmSupportInfo.Height) / 2;

			//Set owner of new form
			frmSupportInfo.Owner = this;

			//display new popup form
			frmSupportInfo.Visible = true;

		}

		#endregion
		
   #region ListView Item Comparer.
   /// <summary>
   /// Sorts ListView rows by one column. Column 1 is compared as numbers and every other column as
   /// text.
   /// </summary>
   private class ListViewItemComparer : IComparer 
   {
      private int col;
      public ListViewItemComparer()
      {
         col = 0;
      }
      public ListViewItemComparer(int column)
      {
         col = column;
      }
      public int Compare(object x, object y)
      {      
         // Numeric compare, so "10" sorts after "9". Text that does not start with digits compares
         // as 0.
         if (col == 1)
         {
            if (Conversion.Val(((ListViewItem)x).SubItems[col].Text) < 
               Conversion.Val(((ListViewItem)y).SubItems[col].Text))
            {
               return -1;
            }
            else if (Conversion.Val(((ListViewItem)x).SubItems[col].Text) >
               Conversion.Val(((ListViewItem)y).SubItems[col].Text))
            {
               return 1;
            }
            else if (Conversion.Val(((ListViewItem)x).SubItems[col].Text) == 
               Conversion.Val(((ListViewItem)y).SubItems[col].Text))
            { 
               return 0;
            }
         }
         else
         {
            // Uses String.Compare's default culture-sensitive comparison, so digits in other
            // columns sort as text.
            return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
         }
         // Reached only for column 1 when none of the three comparisons above is true.
         return 0;
      }
   }
   #endregion
   }
}
