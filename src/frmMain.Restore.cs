using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;

namespace AldaRia
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		private void btnReadDevices_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			tbcBackupWizard.Top = 0;
			tbcBackupWizard.Left = 0;

			pnlBackup2.Parent = tabBackupMuxes;

			this.btnBackupNext2.Visible = false;
			this.btnBackupBack2.Visible = false;
			this.btnBackup2.Visible = false;
			this.btnBackupStop2.Enabled = true;
			this.btnBackupStop2.Visible = true;
			this.btnBackupStop2.Text = "Stop";
			this.btnBackupPrint.Visible = false;
			this.btnBackupPrint.Enabled = false;

			//Set Pause to false.
			m_bPause = false;

			//set the function code
			m_iFunction = 1;

			//Set the backup wizard to te first panel
			m_iBackupWizardState = 1;

			//Disable User Interface while operation is in progress
			this.lsvBackup2.Enabled = false;

			this.pnlBackupInfo2.Visible = false;

			//Set the color of the backup message to black
			this.lblBackupMessage2.ForeColor = System.Drawing.Color.Black;

			this.pnlMainMenu.Visible = false;

			this.lsvBackup1.Visible = false;
			this.lsvBackup2.Visible = true;

			this.tbcBackupWizard.Show();

			SearchForDevicesToBackup();
		}

		private void btnCheckSingle_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				byte bytAddress;
				byte bytChannelHi;
				byte bytChannelLo;
				string strDev = "";
				int i;

				if (CheckCommPort()==0)
				{
					m_bytCkSum = 0;
					m_strSend = "";

					bytAddress = (byte) this.nudAddress.Value;

					// The channel number is sent big-endian as two bytes. Example: channel 300
					// (0x012C) gives hi 0x01 and lo 0x2C.
					bytChannelHi = (byte) (( (int) this.nudChannel.Value & 0xff00) >> 8);
					bytChannelLo = (byte) (((int) this.nudChannel.Value & 0xff));

					//Build the hex message string
					m_strSend = m_strSend + Strings.Chr(0x16);
					m_strSend = m_strSend + Strings.Chr(0x16);
					BuildMessage(bytAddress);
					BuildMessage(4);
					BuildMessage(0x8a);
					BuildMessage(16);
					BuildMessage(bytChannelHi);
					BuildMessage(bytChannelLo);

					// Two's-complement checksum: the byte that makes the sum of all built bytes
					// equal zero modulo 256. Example: if the running sum is 0x1A5, the low byte is
					// 0xA5, ~0xA5 + 1 gives 0x5B, and 0xA5 + 0x5B = 0x100, which is zero in the
					// low byte.
					m_bytCkSum = (short) (~(m_bytCkSum & 0xff) + 1);
					// Masking back to one byte is required because ~ on an int sets the upper
					// bits, so the value would not fit the cast below.
					m_bytCkSum = (short) (m_bytCkSum & 0xff);

					// The checksum goes last and is not part of its own sum, so m_bytCkSum must be
					// reset to zero before each new message.
					BuildMessage((byte) m_bytCkSum);

					m_strDeviceInput = "";

					i = 0;
					// Retries until a reply arrives, the user presses Stop, or the retry count is
					// reached, so SendMessage runs at most DEVICE_RETRY_COUNT + 1 times.
					while (m_strDeviceInput == "")
					{
						SendMessage();
						if (m_bStop || i == DEVICE_RETRY_COUNT)
						{
							break;
						}
						i++;
					}

					if (m_strDeviceInput != "")
					{
						//convert the mux's response back into readable format

						string strDecimals = "";
						foreach (char cTest in m_strDeviceInput)
						{
                            strDev += Conversion.Hex(Strings.Asc(cTest));
                            strDev += " ";

							strDecimals += Conversion.Int(Strings.Asc(cTest));
							strDecimals += " ";
						}

						this.lsvDiagnostics.Items.Insert(0, strDev);

						this.lsvDiagnostics.Items.Insert(0, strDecimals);
					}
					else
					{
						this.lsvDiagnostics.Items.Insert(0, "Device did not respond.");
					}
				}
			}
			catch (Exception exc)
			{
				//update the status if an error occured
				if (exc.StackTrace.IndexOf("AxMSComm") == -1)
				{
					MessageBox.Show("0x09: There was an error: " + exc.Message, "RX900 Utility");
				}
			}
		} //end btnCheckSingle_Click method

		private void btnClearWindow_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			this.lsvDiagnostics.Items.Clear();
		} //end btnClearWindow_Click method

		private void btnStop_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			m_bStop = true;
		}

		private void btnWriteAllDevices_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			//Record the restore function
			m_iFunction = 2;

			this.lblRestoreFile1.Text = "";
			this.lblRestoreDevice1.Text = "";
			this.btnStop1.Text = "Stop";
			this.pgbRestore3.Value = 0;
			this.pgbRestore3.Visible = false;
			this.lblRestoreProgress3.Text = "% Complete";
			this.lblRestoreProgress3.Visible = false;
			this.lblRestoreProgress.Visible = false;
			this.lblRestoreFile2.Text = "";
			this.lblDevice.Text = "";
			this.lblRestoreMessage4.Text = "Click on the Begin Restore button to download the file to the device.";

			this.lsvBackup2.Enabled = false;
			m_bBackupComplete = false;
			this.pnlMainMenu.Visible = false;

			StartWriteWizard();
		}

		public int IsWirelessDevice(byte bytAddress, ref string strPart, ref string strSerial, ref string strMfg, ref string strVersion)
		{
			//This function determins if the connected device is a valid RX900
			//wireless audit device.

			int i;
			int iReturn = 0;

			try
			{
				if (CheckCommPort()==0)
				{
					m_bytCkSum = 0;
					m_strSend = "";

					//Build the hex message string
					m_strSend = m_strSend + Strings.Chr(0x16);
					m_strSend = m_strSend + Strings.Chr(0x16);
					BuildMessage(bytAddress);
					BuildMessage(1);
					BuildMessage(0x89);

					m_bytCkSum = (short) (~(m_bytCkSum & 0xff) + 1);
					m_bytCkSum = (short) (m_bytCkSum & 0xff);

					BuildMessage((byte) m_bytCkSum);

					m_strDeviceInput = "";

					i = 0;
					// A reply shorter than GMSN_LENGTH counts as no reply, so a partial answer is
					// resent up to four times in all.
					while (m_strDeviceInput == "" || m_strDeviceInput.Length < GMSN_LENGTH)
					{
						SendMessage();
						if (m_bStop || i == 3)
						{
							break;
						}

						i++;
					}

					// Strings.Mid is 1-based and returns "" past the end of the string, so a short
					// or empty reply leaves these fields blank instead of throwing.
					strPart = Strings.Mid(m_strDeviceInput, 6, 0xf);
					strSerial = Strings.Mid(m_strDeviceInput, 31, 8);
					strMfg = Strings.Mid(m_strDeviceInput, 41, 6);
					strVersion = Strings.Mid(m_strDeviceInput, 21, 5);

					this.m_strPartNum = strPart;
					// Only units whose part number contains "AX-WM" are accepted; Conversion.Val
					// reads the leading number of the version text, so "1.40x" counts as 1.40.
					if (strPart.IndexOf("AX-WM") >= 0 && Conversion.Val(strVersion) >= 1.35)
					{
						DateTime dtNow = DateTime.Now;
						// The file name uses the part number and serial number plus a timestamp,
						// so repeated backups of the same unit never share a name within one
						// second.
						m_strBackupFileName = strPart + strSerial + " - " + dtNow.ToString("MM-dd-yy HHmmss") + ".DORLERA";
						//adding the date and time gives us more inuique file names,
						//so it is less likely to overwrite the previous archived file.
						iReturn = 1;
					}
					else if (strPart.IndexOf("AX-WM") >= 0 && Conversion.Val(strVersion) < 1.35)
					{
						// 2 means a recognised unit whose firmware is older than 1.35; 0 means the
						// unit is not recognised or an error occurred.
						iReturn = 2;
					}
				}
				else
				{
					// The port could not be opened, so no unit was recognised.
					iReturn = 0;
				}
			}
			catch (Exception exc)
			{
				// Errors whose stack trace passes through the MSComm control are swallowed
				// silently, and iReturn stays 0.
				if (exc.StackTrace.IndexOf("AxMSComm") == -1)
				{
					MessageBox.Show("0x0B: There was an error: " + exc.Message, "RX900 Utility");
				}
			}

			return iReturn;
		} //end IsWirelessDevice method

		private void btnCancel2_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			m_bStop = true;
			this.tbcWriteWizard.Hide();
			this.pnlMainMenu.Visible = true;
		} //end btnCancel2_Click method

		private void btnSelectFile_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Boolean bValid = true;

			try
			{
				//save the path
				string strDir = System.Environment.CurrentDirectory;

				//set the file open dialog
				this.openFileDialog1.InitialDirectory = m_strDirectory;

				this.openFileDialog1.ShowDialog();

				//restore the path
				System.Environment.CurrentDirectory = strDir;
				if (!this.openFileDialog1.FileName.Equals(""))
				{
					// The extension check is case-sensitive and matches ".DORLERA" anywhere in the
					// path.
					if (this.openFileDialog1.FileName.IndexOf(".DORLERA") > -1)
					{
						bValid = true;
						string strSerNumFile;
						using (StreamReader fileReader = new StreamReader(this.openFileDialog1.FileName))
						{
							strSerNumFile = fileReader.ReadLine();
							fileReader.Close();
						}

						// The first line of a backup file ends with the unit serial number, which
						// must be 8 characters to compare against the list column.
						strSerNumFile = Strings.Right(strSerNumFile, 8);

						string strSerNumMux;
						// This assumes one unit is checked in lsvRestoreMuxes; with none checked
						// this throws and the catch shows error 0x0C.
						strSerNumMux = lsvRestoreMuxes.CheckedItems[0].SubItems[2].Text;

						if (strSerNumFile != strSerNumMux)
						{
							if (MessageBox.Show("The Mux and file you have selected do not have the same serial number.  Do you wish to continue?", "RX900 Utility", MessageBoxButtons.YesNo) == DialogResult.No)
							{
								this.lblRestoreMessage2.Text = "The file selection was aborted by the user.";
								bValid = false;
							}
						}

						if (bValid)
						{
							this.btnNext2.Enabled = true;
							this.btnWriteAllDevices.Enabled = true;
							this.m_strRestoreFileName = this.openFileDialog1.FileName;
							// State 3 lets tbcWriteWizard_SelectedIndexChanged allow the restore
							// tab.
							this.m_iWriteWizardState = 3;
							this.lblRestoreMessage2.Text = "You have successfully selected a file.  Click on the Next button to continue.";
							this.lblRestoreFile1.Text = this.m_strRestoreFileName;
							this.lblRestoreFile2.Text = this.m_strRestoreFileName;
							this.lblDevice.Text = this.m_iAddress + ": " + lsvRestoreMuxes.CheckedItems[0].SubItems[1].Text + " " + lsvRestoreMuxes.CheckedItems[0].SubItems[2].Text;
						}
					}
					else
					{
						this.lblRestoreMessage2.Text = "A valid file was not selected.";
					}
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("0x0C: There was an error: " + exc.Message, "RX900 Utility");
			}
		} //end btnSelectFile_Click method

		private void btnNext2_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			//Check what state we're in and go to the appropriate wizard step
			//Select File Panel or File Info Panel
			this.lblBackupPanelStep1.Text = "Restore Wireless Mux - Step 3 of 4";
			this.pnlBackup1.Top = 0;
			this.pnlBackup1.Left = 0;

			this.pnlBackup1.Parent = tabBackup;
			this.pnlBackup1.Visible = true;

			this.pnlBackup2.Visible = false;

			this.btnBackupStop2.Text = "Pause";

			tbcWriteWizard.SelectedTab = tabBackup;
		} //end btnNext2_Click method

		private void btnNext_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				this.m_iAddress = (int) Conversion.Val(lsvRestoreMuxes.CheckedItems[0].SubItems[0].Text);
				this.lblRestoreDevice1.Text = this.m_iAddress + ": " + lsvRestoreMuxes.CheckedItems[0].SubItems[1].Text + " " + lsvRestoreMuxes.CheckedItems[0].SubItems[2].Text;

				this.lsvBackup2.Items.Clear();
				this.lsvBackup2.Items.Add(lsvRestoreMuxes.CheckedItems[0].SubItems[0].Text);
				this.lsvBackup2.Items[0].SubItems.Add(lsvRestoreMuxes.CheckedItems[0].SubItems[1].Text);
				this.lsvBackup2.Items[0].SubItems.Add(lsvRestoreMuxes.CheckedItems[0].SubItems[2].Text);
				this.lsvBackup2.Items[0].SubItems.Add(lsvRestoreMuxes.CheckedItems[0].SubItems[3].Text);

				if (this.m_iWriteWizardState == 3)
				{
					this.btnNext2.Enabled = true;
				}

				tbcWriteWizard.SelectedTab = tabSelectFile;
			}
			catch (Exception exc)
			{
				MessageBox.Show("0x0D: There was an error: " + exc.Message, "RX900 Utility");
			}
		} //end btnNext_Click method

		private void tbcWriteWizard_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			//Check which tab we are going to and do the appropriate display for the panels within the tabs
			switch (this.m_iWriteWizardState)
			{
				case 1:
				if (tbcWriteWizard.SelectedTab != tabSelectMux)
				{
					tbcWriteWizard.TabPages[tbcWriteWizard.SelectedIndex].Hide();
					tbcWriteWizard.TabPages[0].Show();
					tbcWriteWizard.SelectedTab = tabSelectMux;
				}
				return;
				case 2:
				// This is the same as btnNext_Click so that selecting the tab directly also fills
				// lsvBackup2 with the checked unit.
				this.m_iAddress = (int) Conversion.Val(lsvRestoreMuxes.CheckedItems[0].SubItems[0].Text);

				this.lsvBackup2.Items.Clear();
				this.lsvBackup2.Items.Add(lsvRestoreMuxes.CheckedItems[0].SubItems[0].Text);
				this.lsvBackup2.Items[0].SubItems.Add(lsvRestoreMuxes.CheckedItems[0].SubItems[1].Text);
				this.lsvBackup2.Items[0].SubItems.Add(lsvRestoreMuxes.CheckedItems[0].SubItems[2].Text);
				this.lsvBackup2.Items[0].SubItems.Add(lsvRestoreMuxes.CheckedItems[0].SubItems[3].Text);

				if (tbcWriteWizard.SelectedTab == tabFinish || tbcWriteWizard.SelectedTab == tabBackup)
				{
					tbcWriteWizard.TabPages[tbcWriteWizard.SelectedIndex].Hide();
					tbcWriteWizard.TabPages[1].Show();
					tbcWriteWizard.SelectedTab = tabSelectFile;
				}
				return;
				case 3:
				if (m_bInProgress)
				{
					tbcWriteWizard.TabPages[tbcWriteWizard.SelectedIndex].Hide();
					tbcWriteWizard.TabPages[2].Show();
					tbcWriteWizard.SelectedTab = tabBackup;
				}
				else if (tbcWriteWizard.SelectedTab == tabFinish)
				{
					tbcWriteWizard.TabPages[2].Show();
					tbcWriteWizard.SelectedTab = tabBackup;
				}
				else
				{
					this.lblBackupPanelStep1.Text = "Restore Wireless Mux - Step 3 of 4";
					this.pnlBackup1.Top = 0;
					this.pnlBackup1.Left = 0;

					this.pnlBackup1.Parent = tabBackup;
					this.pnlBackup1.Visible = true;

					this.pnlBackup2.Visible = false;
				}
				return;
				case 4:
				this.m_iWriteWizardState = 4;
				if (m_bInProgress)
				{
					tbcWriteWizard.TabPages[tbcWriteWizard.SelectedIndex].Hide();
					tbcWriteWizard.TabPages[3].Show();
					tbcWriteWizard.SelectedTab = tabFinish;
				}
				if (tbcWriteWizard.SelectedTab == tabBackup)
				{
					this.lblBackupPanelStep1.Text = "Restore Wireless Mux - Step 3 of 4";
					this.pnlBackup1.Top = 0;
					this.pnlBackup1.Left = 0;

					this.pnlBackup1.Parent = tabBackup;
					this.pnlBackup1.Visible = true;

					this.pnlBackup2.Visible = false;
				}
				this.btnBeginWriteAll.Enabled = true;
				this.btnNext4.Enabled = false;
				break;
			}
		} //end tbcWriteWizard_SelectedIndexChanged method

		/// <summary>
		/// The count excludes the first line, which holds the serial number, so it equals the
		/// number of channel records. It returns 0 on error.
		/// </summary>
		private int GetFileSize(string strFileName)
		{
			//This method counts the number of lines located in the file

			int iFileSize = 0;

			try
			{
				using (StreamReader fileReader = new StreamReader(strFileName))
				{
					fileReader.ReadLine();

					while (fileReader.ReadLine() != null)
					{
						iFileSize += 1;
					}

					fileReader.Close();
				}
			}
			catch (Exception exc)
			{

				MessageBox.Show("0x0E: There was an error: " + exc.Message, "RX900 Utility");
			}

			return iFileSize;
		} //End function GetFileSize 

		/// <summary>
		/// Restores every record of m_strRestoreFileName to the unit at m_iAddress, one channel per
		/// line. It runs on the UI thread, and Pause and Stop only take effect through the DoEvents
		/// loop and the flags checked between records.
		/// </summary>
		private void WriteAllDevices()
		{
			//This method writes all devices in the system

			int iValue;
			int iTotalWritten = 0;
			int iRecords = 0;
			int iFileSize;
			int iWriteDevice;

			byte bytHibyte = 0;
			byte bytLowbyte = 0;

			try
			{
				//set up the processing variables
				this.Cursor = Cursors.AppStarting;

				//Start Audit
				this.m_cAuditFile.Write("Begin Restore File: " + this.m_strRestoreFileName);
				this.m_cAuditFile.Write("Begin Restore Mux:  " + lsvRestoreMuxes.CheckedItems[0].SubItems[2].Text);

				//Clear the stop varaiable
				m_bStop = false;

				//Enable the Stop button
				this.btnStop.Enabled = true;

				//Set the write all variable
				m_bInProgress = true;

				//Disable the back button
				this.btnBack4.Enabled = false;

				//Disable the setup menu and actions menu
				this.mnuSetup.Enabled = false;
				this.mnuActions.Enabled = false;

				//get the number of lines in the file
				iFileSize = GetFileSize(this.m_strRestoreFileName);

				//Show the write percentage
				this.pgbRestore3.Visible = true;
				this.lblRestoreProgress3.Visible = true;
				this.lblRestoreProgress.Visible = true;

				//set the progress bar values
				this.pgbRestore3.Minimum = 0;
				// With an empty file iFileSize is 0. The loop body then never runs, so the
				// division below is never reached.
				this.pgbRestore3.Maximum = iFileSize;
				using (StreamReader fileReader = new StreamReader(this.m_strRestoreFileName))
				{
					String strNextLine;
					String strValue = "";
					int iField;

					//read off the file serial number line
					fileReader.ReadLine();
					//Now cycle through the file records

					iRecords = 0;
					while ((strNextLine = fileReader.ReadLine()) != null)
					{
						//Update the counter
						this.pgbRestore3.Value = iRecords;
						// The percentage is taken before this record is written. Example: 250
						// records at record index 125 give 50%. The 100% text is set only after a
						// normal finish.
						iTotalWritten = iRecords * 100 / iFileSize;
						this.lblRestoreProgress3.Text = iTotalWritten + "% Complete";
						iRecords += 1;

						//Check for stop request by user
						if (m_bStop)
						{
							break;
						}

						// This busy-waits with DoEvents so that the Continue and Stop buttons can
						// still be handled. The break leaves only the pause loop, so the current
						// record is still written after Stop.
						while (m_bPause)
						{
							this.lblRestoreMessage4.Text = "Restore Paused by user.  Please click on the Continue button to continue the restore.  Click on the Return to Main Menu button to exit.";
							Application.DoEvents();
							if (m_bStop)
							{
								break;
							}
						}

						//Pass variables to device information structure
						iField = 1;
						// Fields are separated by single spaces and only stored when a space is
						// reached, so a line must end with a space or its last field is lost.
						// Field 1 is the channel high byte and field 2 is the low byte. Fields
						// past 16 are ignored.
						foreach (char cTest in strNextLine)
						{
							if (cTest == ' ')
							{
								switch (iField)
								{
									case 1:
									// Conversion.Val reads the decimal number. The byte cast is
									// unchecked, so a value outside 0 to 255 does not throw.
									bytHibyte = (byte) Conversion.Val(strValue);
									break;
									case 2:
									bytLowbyte = (byte) Conversion.Val(strValue);
									break;
									case 3:
									m_stcDeviceInfo.bytChannelStatus = (byte) Conversion.Val(strValue);
									break;
									case 4:
									m_stcDeviceInfo.bytDeviceID = (byte) Conversion.Val(strValue);
									break;
									case 5:
									m_stcDeviceInfo.bytTransIDHigh = (byte) Conversion.Val(strValue);
									break;
									case 6:
									m_stcDeviceInfo.bytTransIDMid = (byte) Conversion.Val(strValue);
									break;
									case 7:
									m_stcDeviceInfo.bytTransIDLo = (byte) Conversion.Val(strValue);
									break;
									case 8:
									m_stcDeviceInfo.bytProdTypeID = (byte) Conversion.Val(strValue);
									break;
									case 9:
									m_stcDeviceInfo.bytStatus1 = (byte) Conversion.Val(strValue);
									break;
									case 10:
									m_stcDeviceInfo.bytStatus0 = (byte) Conversion.Val(strValue);
									break;
									case 11:
									m_stcDeviceInfo.bytOldDevStatus1 = (byte) Conversion.Val(strValue);
									break;
									case 12:
									m_stcDeviceInfo.bytOldDevStatus0 = (byte) Conversion.Val(strValue);
									break;
									case 13:
									m_stcDeviceInfo.bytCiftHi = (byte) Conversion.Val(strValue);
									break;
									case 14:
									m_stcDeviceInfo.bytCiftLo = (byte) Conversion.Val(strValue);
									break;
									case 15:
									m_stcDeviceInfo.bytLowBattHi = (byte) Conversion.Val(strValue);
									break;
									case 16:
									m_stcDeviceInfo.bytLowBattLo = (byte) Conversion.Val(strValue);
									break;
								}
								//Go to the next field
								iField++;
								strValue = "";
							}
							else
							{
								strValue = strValue + cTest;
							}
						}

						//These next two lines write the device
						iWriteDevice = 1;
						// SendWriteDevice returns 0 on success. Any other value makes this retry
						// with no limit until it succeeds or Stop is pressed.
						while (iWriteDevice != 0)
						{
							iWriteDevice = SendWriteDevice(Convert.ToByte(m_iAddress), bytHibyte, bytLowbyte);
							if (m_bStop)
							{
								break;
							}
						}

						// This rebuilds the channel number. Example: hi 0x01 and lo 0x2C give 300.
						iValue = (bytHibyte << 8 & 0xff00) + bytLowbyte;

						//Update the display
						this.lblRestoreMessage4.Text = "Data Written: Mux # " + m_iAddress + " Channel #" + iValue;
					}
				}

				//Close the serial port
				axMSComm1.PortOpen = false;

				//Enable the read a device button
				this.btnReadDevices.Enabled = true;

				if (m_bStop)
				{
					//set the status
					this.btnBeginWriteAll.Enabled = true;

					//The user aborted
					this.m_cAuditFile.Write("!!!Restore Aborted by User!!!");
					this.lblRestoreMessage4.Text = "Restore Aborted";
				}
				else
				{
					//set the status
					this.btnBeginWriteAll.Enabled = false;

					//Write the complete statement to the audit file
					this.m_cAuditFile.Write("Restore Complete");
					this.lblRestoreMessage4.Text = "Restore Complete";
					this.lblRestoreProgress3.Text = "100% Complete";
				}

				//return the cursor
				this.Cursor = Cursors.Default;

				//Disable the write all variable
				m_bInProgress = false;
				// The flags are reset so that the next restore does not start stopped or paused.
				m_bStop = false;
				m_bPause = false;

				//Disable the stop button
				this.btnStop4.Enabled = false;
				this.btnBack4.Enabled = true;

				//Enable the setup menu and actions menu
				this.mnuSetup.Enabled = true;
				this.mnuActions.Enabled = true;
			}
			catch (Exception exc)
			{
				//Write the exception to the audit file
				this.m_cAuditFile.Write("Exception during Restore " + exc.Message);

				//return the cursor
				this.Cursor = Cursors.Default;
				axMSComm1.PortOpen = false;
				m_bInProgress = false;
				this.btnBack4.Enabled = true;
				this.mnuSetup.Enabled = true;
				this.mnuActions.Enabled = true;

				MessageBox.Show("0x0F: There was an error: " + exc.Message, "RX900 Utility");
			}
		} //end WriteAllDevices method

		private void btnBeginWriteAll_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			//Write all the devices
			this.btnBeginWriteAll.Enabled = false;
			this.btnStop4.Enabled = true;
			WriteAllDevices();
		} //end btnBeginWriteAll_Click method

		private void btnCancel4_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (m_bInProgress)
			{
				// The default button is No, so pressing Enter does not abort a restore that is
				// running.
				if (MessageBox.Show(this, "You are currently restoring a device.  Canceling now could cause your wireless devices to stop working.  Do you wish to cancel the restore and exit?", "RX900 Utility", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					m_bStop = true;
					this.pgbRestore3.Value = 0;
					this.lblRestoreProgress3.Text = "% Complete";
					this.lblRestoreFile2.Text = "";
					this.lblDevice.Text = "";
					this.pnlMainMenu.Visible = true;
					this.tbcWriteWizard.Hide();
				}
			}
			else
			{
				m_bStop = true;
				this.pnlMainMenu.Visible = true;
				this.tbcWriteWizard.Hide();
			}
		} //end btnCancel4_Click method

		private void btnCancel_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			m_bStop = true;
			this.tbcWriteWizard.Hide();
			this.pnlMainMenu.Visible = true;
		} //end btnCancel_Click method

		private void btnBack2_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			tbcWriteWizard.SelectedTab = tabSelectMux;
		} //end btnBack2_Click method

		private void btnBack4_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			this.lblBackupPanelStep1.Text = "Restore Wireless Mux - Step 3 of 4";
			this.pnlBackup1.Top = 0;
			this.pnlBackup1.Left = 0;

			this.pnlBackup1.Parent = tabBackup;
			this.pnlBackup1.Visible = true;

			this.pnlBackup2.Visible = false;

			tbcWriteWizard.SelectedTab = tabBackup;
		} //end btnBack4_Click method
	}
}
