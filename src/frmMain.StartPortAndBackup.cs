/*
 * Starts the application only after checking for a second copy of itself, a conflicting server
 * process and a controller answering on serial ports 1 to 8, then drives a serial protocol to
 * muxes through the form's MSComm control. The send methods first call CheckCommPort, which
 * reopens the port with settings from the config INI. They then build a frame in m_strSend from
 * two sync characters followed by bytes passed through BuildMessage, which also sums them into
 * m_bytCkSum for a trailing two's-complement checksum. After SendMessage, the reply is read from
 * m_strDeviceInput. The scan methods list addresses accepted by IsWirelessDevice, and
 * BackupDevices reads every channel of one address into a backup file and a print file. The shared
 * flags m_bStop, m_bPause and m_bInProgress are tested between steps so long loops can be stopped
 * or paused.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
using Microsoft.VisualBasic;

namespace AldaRia
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Entry point: when a check fails, it shows an error and returns before any form is run.
		/// More than one process with this utility's own process name means another copy is running
		/// besides this one, while any process with the server's name blocks start.
		/// </summary>
		[STAThread]
		static void Main()
		{
            // This instance exists only so AutoDetectFalcon can use its serial control; it is
            // never shown.
            frmMain oMainForm = new frmMain();

            Process[] proc;
            proc = Process.GetProcessesByName("RX900UT");
            if (proc.Length > 1)
            {
                MessageBox.Show(
                    "PELDELIN RX900 Utility has detected that the PELDELIN RX900 Utility is already running.",
                    "RX900 Utility",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Application.Exit();
                return;
            }

            proc = Process.GetProcessesByName("fserver");
            if (proc.Length > 0)
            {
                MessageBox.Show(
                    "PELDELIN RX900 Utility has detected that the Falcon Server is running.\nPlease close all Falcon 2000 programs and then restart the RX900 Utility.",
                    "RX900 Utility",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Application.Exit();
                return;
            }

            // A true result means some port from 1 to 8 gave a 14-character reply to the probe,
            // and start is refused.
            if (oMainForm.AutoDetectFalcon())
            {
                MessageBox.Show(
                    "PELDELIN RX900 Utility has detected that the computer is connected to a Falcon\nthrough the serial port.  Please disconnect the Falcon from the computer, connect\nthe wireless muxes, and then restart the RX900 Utility.",
                    "RX900 Utility",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                    );
                Application.Exit();
                return;
            }

            // Run starts a second form instance; the one created above is used only for the
            // controller check, and is disposed first so that it releases the port it opened last.
            oMainForm.Dispose();
            Application.Run(new frmMain());
		}

        /// <summary>
        /// Probes COM ports 1 to 8 in order with fixed settings of 9600 baud, even parity, 7 data
        /// bits and 1 stop bit, independent of the INI. Returns true on the first port whose reply
        /// is exactly 14 characters, leaving that port open, and false when no port answers that
        /// way. Ports that cannot be opened are skipped, and exceptions from inside the control are
        /// swallowed so the scan moves on.
        /// </summary>
        private bool AutoDetectFalcon()
        {
            bool bFalcon = false;

            for (short i = 1; i <= 8; i++)
            {
                try
                {
                    // close port
                    if (this.axMSComm1.PortOpen)
                    {
                        this.axMSComm1.PortOpen = false;
                    }

                    // open port
                    axMSComm1.CommPort = i;
                    axMSComm1.Settings = "9600,E,7,1";
                    // InputLen 0 makes each read of Input return the whole receive buffer.
                    axMSComm1.InputLen = 0;
                    try
                    {
                        axMSComm1.PortOpen = true;
                    }
                    catch
                    {
                        // port is in use, or not a valid port
                        continue;
                    }

                    // look for Falcon response
                    axMSComm1.Output = ":0000" + (char)13;
                    // The probe is ":0000" plus a carriage return; only what has arrived within
                    // this fixed 100 ms is judged.
                    System.Threading.Thread.Sleep(100);
                    m_strDeviceInput = "";
                    m_strDeviceInput = m_strDeviceInput + axMSComm1.Input;
                    // Only the length is tested; the content of the reply is not checked.
                    if (m_strDeviceInput.Length == 14)
                    {
                        // Falcon detected
                        bFalcon = true;
                        break;
                    }

                    // No match on this port: Input is read repeatedly, with messages pumped, until
                    // the control returns null, emptying the buffer before the next port.
                    do
                    {
                        Application.DoEvents();
                    }
                    while (axMSComm1.Input != null);
                }
                catch (Exception exc)
                {
                    // Errors whose stack trace mentions the AxMSComm wrapper are ignored silently,
                    // and other errors are shown. In both cases the loop continues with the next
                    // port.
                    if (exc.StackTrace.IndexOf("AxMSComm") == -1)
                    {
                        MessageBox.Show("0x02: There was an error: " + exc.Message, "PELDELIN RX900 Utility");
                    }
                }
            }

            return bFalcon;
        }

		/// <summary>
		/// Loads the Comm section of the config INI into the m_str fields, reopens axMSComm1 with
		/// those settings and sets m_iWaitTime. Returns 0 when the port is ready and 1 when it
		/// could not be opened or another error occurred; both failures also set m_bStop so running
		/// loops end. An exception from inside the control wrapper sets m_bStop but leaves the
		/// result at 0.
		/// </summary>
		private int CheckCommPort()
		{ 
			int iRC = 0;
			try
			{
				m_strPort = m_ConfigIni.GetINIValue(m_ConfigIni.m_strConfigIni, "Comm", "Port");
				m_strBaud = m_ConfigIni.GetINIValue(m_ConfigIni.m_strConfigIni, "Comm", "Baud"); 
				m_strParity = m_ConfigIni.GetINIValue(m_ConfigIni.m_strConfigIni, "Comm", "Parity");
				m_strDataBits = m_ConfigIni.GetINIValue(m_ConfigIni.m_strConfigIni, "Comm", "DataBits");
				m_strStopBits = m_ConfigIni.GetINIValue(m_ConfigIni.m_strConfigIni, "Comm", "StopBits");
				m_strWaitTime = m_ConfigIni.GetINIValue(m_ConfigIni.m_strConfigIni, "Comm", "WaitTime");
				// The port is always closed first, so each call starts a fresh session even when
				// the settings are unchanged.
				if (this.axMSComm1.PortOpen)
				{
					this.axMSComm1.PortOpen = false;
				}
			
				if(!axMSComm1.PortOpen)
				{
					// Conversion.Val reads the leading number of the text, so a Port of "3"
					// selects COM3 and text without leading digits gives 0. An empty Parity value
					// makes the Substring call below throw, and the outer catch turns that into a
					// result of 1.
					axMSComm1.CommPort =(short)Conversion.Val(m_strPort);
					// Only the first character of Parity is used, for example Baud "9600", Parity
					// "Even", DataBits "7", StopBits "1" gives "9600,E,7,1".
					axMSComm1.Settings = m_strBaud + "," + m_strParity.Substring(0,1) + "," + m_strDataBits + "," + m_strStopBits;
					axMSComm1.InputLen = 0;
					try
					{
						axMSComm1.PortOpen = true;
					}
					catch
					{
						// A failed open still falls through to the wait time and buffer drain
						// below. Callers test for 0, so they do not build a frame.
						m_bStop = true;
						iRC = 1;
						MessageBox.Show(
							this,
							"The selected comm port is in use, or is not a valid comm port.  Please select another comm port.",
							"PELDELIN RX900 Utility");
					}
					// Also parsed with Val, so a non-numeric WaitTime gives 0.
					m_iWaitTime = (int)Conversion.Val(m_strWaitTime);
				}

                // Reads Input, pumping messages, until the control returns null, so leftover input
                // is discarded before a new frame goes out.
                do
                {
				    Application.DoEvents();
                }
                while (axMSComm1.Input != null);
			}
			catch (Exception exc)
			{
				m_bStop = true;
				if(exc.StackTrace.IndexOf("AxMSComm")==-1)
				{
					iRC = 1;
					MessageBox.Show("0x02: There was an error: " + exc.Message, "PELDELIN RX900 Utility");
				}
			}
			
			return iRC;
		}
		/// <summary>
		/// Appends one byte to the outgoing frame m_strSend as a character and adds it to the
		/// running checksum m_bytCkSum. Callers reset m_bytCkSum to 0 and append the two sync
		/// characters directly, so the sync bytes stay out of the sum while every byte passed here
		/// is counted.
		/// </summary>
		private void BuildMessage(byte bytChar)
		{
			try
			{
				this.m_strSend = m_strSend + Strings.Chr(bytChar);
			
				// The sum is not masked here, so it can exceed 255; it is reduced to its low byte
				// only when the checksum is formed.
				m_bytCkSum += bytChar;
					
			}
			catch(Exception exc)
			{
				MessageBox.Show("0x03: There was an error: " + exc.Message, "PELDELIN RX900 Utility");
			}
			
		}
		
		
		/// <summary>
		/// Sends one check frame to the address in nudAddress and records in lsvDiagnostics whether
		/// a matching reply came back. The frame is two bytes of 22, the address, the bytes 1 and
		/// 128, and the checksum. When CheckCommPort fails, nothing is sent and the list is
		/// unchanged.
		/// </summary>
		private void btnChkConn_Click(object sender, System.EventArgs e)
		{
            int iSendCount;
            string strMessage = "";

            try
            {
                lblDiagnosticsMessage.ForeColor = System.Drawing.Color.Black;
                m_bStop = false;
                if (CheckCommPort() == 0)
                {
                    lblDiagnosticsMessage.Text = "Checking Connection";
                    m_bytCkSum = 0;
                    this.m_strSend = "";
                    this.m_strSend = m_strSend + (char)22;
                    this.m_strSend = m_strSend + (char)22;
                    BuildMessage((byte)nudAddress.Value);
                    BuildMessage(1);
                    BuildMessage(128);
                    // Two's complement of the low byte of the sum, so the frame bytes plus the
                    // checksum total 0 modulo 256. With address 5: 5 + 1 + 128 = 134, ~134 + 1 =
                    // -134, and -134 & 0xff = 122; 134 + 122 = 256.
                    m_bytCkSum = (short)(~(m_bytCkSum & 0xff) + 1);
                    // The mask keeps the value in 0 to 255, so the cast to byte below is exact.
                    m_bytCkSum = (short)(m_bytCkSum & 0xff);
                    BuildMessage((byte)m_bytCkSum);
                    m_strDeviceInput = "";
                    iSendCount = 0;
                    // Resends until a reply arrives, m_bStop is set, or four sends have been made.
                    // The count is tested after each send and reaches 3 only after the fourth.
                    while (m_strDeviceInput == "")
                    {
					    SendMessage();
					    if(m_bStop || iSendCount == 3)
                        {
						    break;
                        }
					    iSendCount++;
                    }

                    // Only a reply of 6 or 10 characters is examined; any other length, including
                    // none, is reported as no response. Hex of 22 is "16", so the first two checks
                    // match the sync bytes that were sent.
                    if (m_strDeviceInput.Length == 6 || m_strDeviceInput.Length == 10)
                    {
                        // The sync bytes and the address must match, and the fourth byte must be
                        // 1 or 5.
                        if (Conversion.Hex(Strings.Asc(m_strDeviceInput[0])) == "16" &&
                            Conversion.Hex(Strings.Asc(m_strDeviceInput[1])) == "16" &&
                            Conversion.Int(Strings.Asc(m_strDeviceInput[2])) == this.nudAddress.Value &&
                            (Conversion.Hex(Strings.Asc(m_strDeviceInput[3])) == "1" ||
                            Conversion.Hex(Strings.Asc(m_strDeviceInput[3])) == "5"))
                        {
                            strMessage = "Device responded - good connection";
                        }
                        else
                        {
                            strMessage = "Device did not respond.";
                        }
                    }
                    else
                    {
                        strMessage = "Device did not respond.";
                    }

                    lblDiagnosticsMessage.Text = "Connection Checked";
                    // The newest result goes to the top: the item is inserted at index 0 and its
                    // message sub-item is added to that same index.
                    this.lsvDiagnostics.Items.Insert(0, nudAddress.Value.ToString());
                    this.lsvDiagnostics.Items[0].SubItems.Add(strMessage);

                    // The port is closed here only when the check ran to the end without an
                    // exception.
                    axMSComm1.PortOpen = false;
                }
            }
            catch (Exception exc)
            {
                if (exc.StackTrace.IndexOf("AxMSComm") == -1)
                {
                    MessageBox.Show(
                        "0x04: There was an error: " + exc.Message,
                        "PELDELIN Backup Utility");
                }
            }
		}
		/// <summary>
		/// Writes the record held in m_stcDeviceInfo to the given channel of the device at
		/// bytAddress. The frame is two sync bytes, the address, the bytes 18, 138 and 17, the two
		/// channel bytes, fourteen m_stcDeviceInfo fields in fixed order, and the checksum. Returns
		/// 0 once any reply is received. Returns 1 when the port check fails, when a stop left no
		/// reply, or when an exception occurs.
		/// </summary>
		private int SendWriteDevice(byte bytAddress, byte bytChannelHigh, byte bytChannelLow)
		{
			int iRC = 0;
			int iSendCount;
			
			try
			{
				if (CheckCommPort() == 0)
				{
					m_bytCkSum = 0;
					this.m_strSend = "";
					this.m_strSend = m_strSend + (char)22;
					this.m_strSend = m_strSend + (char)22;
					BuildMessage(bytAddress);
					BuildMessage(18);
					BuildMessage(138);
					BuildMessage(17);
					BuildMessage(bytChannelHigh);
					BuildMessage(bytChannelLow);
					BuildMessage(m_stcDeviceInfo.bytChannelStatus);
					BuildMessage(m_stcDeviceInfo.bytDeviceID);
					BuildMessage(m_stcDeviceInfo.bytTransIDHigh);
					BuildMessage(m_stcDeviceInfo.bytTransIDMid);
					BuildMessage(m_stcDeviceInfo.bytTransIDLo);
					BuildMessage(m_stcDeviceInfo.bytProdTypeID);
					BuildMessage(m_stcDeviceInfo.bytStatus1);
					BuildMessage(m_stcDeviceInfo.bytStatus0);
					BuildMessage(m_stcDeviceInfo.bytOldDevStatus1);
					BuildMessage(m_stcDeviceInfo.bytOldDevStatus0);
					BuildMessage(m_stcDeviceInfo.bytCiftHi);
					BuildMessage(m_stcDeviceInfo.bytCiftLo);
					BuildMessage(m_stcDeviceInfo.bytLowBattHi);
					BuildMessage(m_stcDeviceInfo.bytLowBattLo);
					m_bytCkSum = (short)(~(m_bytCkSum & 0xff) + 1);
					m_bytCkSum = (short)(m_bytCkSum & 0xff);
					BuildMessage((byte)m_bytCkSum);
					m_strDeviceInput = "";
					iSendCount = 0;
					// This loop resends until some reply arrives or m_bStop is set. Reaching
					// DEVICE_RETRY_COUNT sends only logs the error and shows the red warning,
					// once, because the test is for equality.
					while (m_strDeviceInput == "")
					{
						SendMessage();
						if (m_bStop)
						{
							break;
						}
						if (iSendCount == DEVICE_RETRY_COUNT)
						{
							m_cAuditFile.Write("Comm Error during Restore");
							lblRestoreMessage4.ForeColor = System.Drawing.Color.Red;
							lblRestoreMessage4.Text = "There is a problem communicating with the device.  Please check all connections.";
						}
						iSendCount = iSendCount + 1;


					}
					// The colour is reset to black on every exit from the loop; any warning text
					// stays in place.
					lblRestoreMessage4.ForeColor = System.Drawing.Color.Black;
					// Any non-empty reply counts as success; its content is not checked here.
					if (m_strDeviceInput == "")
					{
						iRC = 1;
					}
				}
				else
				{
					iRC = 1;
				}
			}
			catch (Exception exc)
			{
				iRC = 1;
				if (exc.StackTrace.IndexOf("AxMSComm") == -1)
				{
					MessageBox.Show("0x05: There was an error: " + exc.Message, "PELDELIN RX900 Utility");
				}
			}
			return iRC;
		}
		/// <summary>
		/// Sends one read request for channel iChannelNum of the device at bytAddress and returns
		/// without waiting for or checking a reply; the caller inspects m_strDeviceInput and
		/// repeats the call as needed. The frame is two sync bytes, the address, the bytes 4, 138
		/// and 16, the channel as high and low bytes, and the checksum.
		/// </summary>
		private void SendReadDevice(byte bytAddress, int iChannelNum)
		{
			byte bytChannelHigh;
			byte bytChannelLow;
			
			try
			{
				if (CheckCommPort() == 0)
				{
					m_bytCkSum = 0;
					this.m_strSend = "";
					// The channel is sent high byte first: 300 = 0x012C gives high byte 1 and low
					// byte 44, and bits above 16 are dropped.
					bytChannelHigh = (byte)((iChannelNum & 0xff00) >> 8);
					bytChannelLow = (byte)(iChannelNum & 0xff);
					this.m_strSend = m_strSend + (char)22;
					this.m_strSend = m_strSend + (char)22;
					BuildMessage(bytAddress);
					BuildMessage(4);
					BuildMessage(138);
					BuildMessage(16);
					BuildMessage(bytChannelHigh);
					BuildMessage(bytChannelLow);
					m_bytCkSum = (short)(~(m_bytCkSum & 0xff) + 1);
					m_bytCkSum = (short)(m_bytCkSum & 0xff);
					BuildMessage((byte)m_bytCkSum);
					// Nothing is sent when CheckCommPort fails, and no status is returned, so the
					// caller only sees an empty reply or m_bStop.
					SendMessage();
				}
			}
			catch (Exception exc)
			{
				if (exc.StackTrace.IndexOf("AxMSComm") == -1)
				{
					MessageBox.Show("0x06: There was an error: " + exc.Message, "PELDELIN RX900 Utility");
				}
			}
		}
		/// <summary>
		/// Probes each address from 1 to NUM_ADDRESSES except 22 with IsWirelessDevice. Each
		/// address that gives result 1 or 2 is listed in lsvBackup2, in black for 1 and red for 2.
		/// The backup screen moves from panel 1 to panel 2, and the menus are disabled for the scan
		/// and enabled again when it ends normally.
		/// </summary>
		private void SearchForDevicesToBackup()
		{
            int x;
            int iCount = 0;
            string strPart = "";
            string strSerial = "";
            string strMfg = "";
            string strVersion = "";

            try
            {
                this.Cursor = Cursors.AppStarting;
                this.pnlBackup1.Visible = false;
                this.pnlBackup2.Top = 0;
                this.pnlBackup2.Left = 0;
                lsvBackup2.Items.Clear();
                this.pnlBackup2.Visible = true;

                m_bStop = false;
                lblBackupFile.Text = "";
                lblBackupDevice.Text = "";
                pnlBackupProgress1.Visible = false;
                mnuSetup.Enabled = false;
                mnuActions.Enabled = false;

                pgbBackup.Minimum = 0;
                pgbBackup.Maximum = NUM_ADDRESSES;
                // When the port cannot be opened, no address is probed and only an error text is
                // shown.
                if (CheckCommPort() == 0)
                {
                    iCount = 0;
                    pnlBackupProgress1.Visible = true;
                    int p;
                    // m_bStop is tested before each address, after the progress bar moves, so a
                    // stop request ends the scan before the next read.
                    for (p = 1; p <= NUM_ADDRESSES; p++)
                    {
                        pgbBackup.Value = p;
                        // Integer division truncates: if NUM_ADDRESSES were 50, p = 1 would give
                        // 2, and 100 appears only at the last address.
                        int iPercentComplete = p * 100 / NUM_ADDRESSES;
                        lblBackupProgress.Text = iPercentComplete + "% Complete";
                        if (m_bStop)
                        {
                            break;
                        }

                        lblBackupMessage2.Text = "Searching for Wireless Muxes - Please Wait.  Reading Device # " + p;

                        if (p != 22)
                        {
                            // strSerial and strVersion, filled by this call, supply the serial and
                            // version columns of the row.
                            x = IsWirelessDevice((byte)p, ref strPart, ref strSerial, ref strMfg, ref strVersion);
                            switch (x)
                            {
                                case 0:
                                    // not a device
                                    break;

                                case 1:
                                    // a good device
                                    lsvBackup2.Items.Add(p.ToString());
                                    // The list is cleared at the start and Items.Add appends, so
                                    // iCount always equals the index of the row just added.
                                    lsvBackup2.Items[iCount].SubItems.Add("Wireless Mux");
                                    lsvBackup2.Items[iCount].SubItems.Add(strSerial);
                                    lsvBackup2.Items[iCount].SubItems.Add(strVersion);
                                    lsvBackup2.Items[iCount].ForeColor = System.Drawing.Color.Black;
                                    iCount++;
                                    break;

                                case 2:
                                    // a mux whose firmware is older than 1.35
                                    lsvBackup2.Items.Add(p.ToString());
                                    lsvBackup2.Items[iCount].SubItems.Add("Wireless Mux");
                                    lsvBackup2.Items[iCount].SubItems.Add(strSerial);
                                    lsvBackup2.Items[iCount].SubItems.Add(strVersion);
                                    lsvBackup2.Items[iCount].ForeColor = System.Drawing.Color.Red;
                                    iCount++;
                                    break;
                            }
                        }
                    }

                    if (lsvBackup2.Items.Count != 0)
                    {
                        // The Backup button is shown but left disabled here, while the list is
                        // enabled so muxes can be selected.
                        btnBackup2.Top = 184;
                        btnBackup2.Left = 120;
                        btnBackup2.Visible = true;
                        btnBackup2.Enabled = false;
                        lsvBackup2.Enabled = true;
                        lblBackupMessage2.Text = "Select Wireless Muxes to backup, then click on the Backup button.";
                    }
                    else
                    {
                        lblBackupMessage2.ForeColor = Color.Red;
                        lblBackupMessage2.Text = "No Wireless Muxes were found.  Please make sure the mux is connected to the computer and is powered up.";
                    }

                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
                else
                {
                    lblBackupMessage2.Text = "Communications Port error.";
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }

                mnuSetup.Enabled = true;
                mnuActions.Enabled = true;
            }
            catch (Exception exc)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show("0x07: There was an error: " + exc.Message, "PELDELIN RX900 Utility");
            }
        }

		/// <summary>
		/// Runs the same scan as SearchForDevicesToBackup but feeds lsvClearMuxes for the clear
		/// wizard. It also keeps m_bInProgress set for the length of the scan and the wizard's Next
		/// and Back buttons disabled. On both the normal and the exception exit it clears
		/// m_bInProgress and m_bStop, so a later operation starts unstopped.
		/// </summary>
		private void SearchForDevicesToClear()
		{
            int x;
            int iCount = 0;
            string strPart = "";
            string strSerial = "";
            string strMfg = "";
            string strVersion = "";


            try
            {
                m_bInProgress = true;
                m_bStop = false;
                this.Cursor = System.Windows.Forms.Cursors.AppStarting;
                lsvClearMuxes.Items.Clear();
                btnClearNext1.Enabled = false;
                btnClearBack1.Enabled = false;
                btnCancelClear1.Enabled = true;
                btnClearStopSearch.Enabled = true;
                lsvClearMuxes.Enabled = false;
                pnlClearProgress1.Visible = false;
                lblClearMessage1.ForeColor = Color.Black;
                mnuSetup.Enabled = false;
                mnuActions.Enabled = false;

                pgbClear1.Minimum = 0;
                pgbClear1.Maximum = NUM_ADDRESSES;
                iCount = 0;
                if (CheckCommPort() == 0)
                {
                    pnlClearProgress1.Visible = true;
                    int p;
                    for (p = 1; p <= NUM_ADDRESSES; p++)
                    {
                        pgbClear1.Value = p;
                        int iPercentComplete = p * 100 / NUM_ADDRESSES;
                        lblClearProgressComplete1.Text = iPercentComplete + "% Complete";
                        if (m_bStop)
                        {
                            break;
                        }

                        lblClearMessage1.Text = "Searching for Wireless Muxes - Please Wait.  Reading Device # " + p;

                        // Address 22 is never probed, as in the backup scan.
                        if (p != 22)
                        {
                            x = this.IsWirelessDevice((byte)p, ref strPart, ref strSerial, ref strMfg, ref strVersion);
                            switch (x)
                            {
                                case 0:
                                    // not a device
                                    break;

                                case 1:
                                    // a good device
                                    lsvClearMuxes.Items.Add(p.ToString());
                                    lsvClearMuxes.Items[iCount].SubItems.Add("Wireless Mux");
                                    lsvClearMuxes.Items[iCount].SubItems.Add(strSerial);
                                    lsvClearMuxes.Items[iCount].SubItems.Add(strVersion);
                                    lsvClearMuxes.Items[iCount].ForeColor = System.Drawing.Color.Black;
                                    iCount++;
                                    break;

                                case 2:
                                    // a mux whose firmware is older than 1.35
                                    lsvClearMuxes.Items.Add(p.ToString());
                                    lsvClearMuxes.Items[iCount].SubItems.Add("Wireless Mux");
                                    lsvClearMuxes.Items[iCount].SubItems.Add(strSerial);
                                    lsvClearMuxes.Items[iCount].SubItems.Add(strVersion);
                                    lsvClearMuxes.Items[iCount].ForeColor = System.Drawing.Color.Red;
                                    iCount++;
                                    break;
                            }

                        }
                    }
                    if (lsvClearMuxes.Items.Count != 0)
                    {
                        // Next stays disabled even when muxes were found; only the list is enabled
                        // so a selection can be made.
                        btnClearNext1.Enabled = false;
                        btnClearBack1.Enabled = false;
                        btnCancelClear1.Enabled = true;
                        lsvClearMuxes.Enabled = true;
                        lblClearMessage1.Text = "Select Wireless Muxes to clear, then click on the Next button.";
                    }
                    else
                    {
                        lblClearMessage1.ForeColor = Color.Red;
                        lblClearMessage1.Text = "No Wireless Muxes were found.  Please make sure the mux is connected to the computer and is powered up.";
                    }
                }
                else
                {
                    lblClearMessage1.Text = "Communications Port error.";
                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
                // The stop button's caption returns to Search whether the scan finished or was
                // stopped.
                btnClearStopSearch.Text = "Search";
                m_bInProgress = false;
                m_bStop = false;
                mnuSetup.Enabled = true;
                mnuActions.Enabled = true;
            }
            catch (Exception exc)
            {
                m_bInProgress = false;
                m_bStop = false;
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show("0x1A: There was an error: " + exc.Message, "PELDELIN RX900 Utility");
            }
        }
		
		/// <summary>
		/// Reads every channel from 1 to NUM_DEVICES of the mux at bytAddress and produces three
		/// outputs: a backup file with one raw data line per channel, a print file of occupied
		/// channels, and rows in lsvBackup1. The run can be paused and stopped through m_bPause and
		/// m_bStop, and a stopped run deletes its backup file. At the end, m_iFunction decides
		/// which wizard state advances.
		/// </summary>
		private void BackupDevices(byte bytAddress, string strPart, string strDeviceType, string strSerialNum)
		{
			
			int p;
			int y;
			int iPercentComplete;
			int iSendCount;
			int x;
			string strData;
			string strChannel;
			string strHex;
			string strDeviceID;
			char chrOut;
			string strSource;
			int i;
			string strTransID;
			
			try
			{
				
				m_cAuditFile.Write("Backup Begun");
				
				// m_bInProgress stays set for the run and is what the abort path below tests
				// before deleting the partial file.
				m_bInProgress = true;
				m_bBackupComplete = false;
				btnBackup2.Visible = false;
				btnBackupStop2.Enabled = true;
				btnBackupStop2.Visible = true;
				btnBackupStop2.Text = "Pause";
				pnlBackup1.Visible = false;
				pnlBackup2.Top = 0;
				pnlBackup2.Left = 0;
				pnlBackup2.Visible = true;
				lsvBackup2.Visible = false;
				lsvBackup1.Visible = true;
				lsvBackup1.Items.Clear();
				mnuSetup.Enabled = false;
				mnuActions.Enabled = false;
				// x is the next row index in lsvBackup1 and counts only the channels that get
				// listed.
				x = 0;
				
				
				this.Cursor = System.Windows.Forms.Cursors.AppStarting;
				
				m_bStop = false;
				m_bPause = false;
				
				DateTime dtNow = DateTime.Now;
				// The name joins device type, serial number and a 24-hour timestamp to the second,
				// so backups of one device taken in different seconds get different names.
				m_strBackupFileName = strDeviceType + " " + strSerialNum + " - " + dtNow.ToString("MM-dd-yy HHmmss") + ".DORLERA";
				lblBackupLocation.Text = m_strDirectory;
				lblBackupFile.Text = m_strBackupFileName;
				lblBackupDevice.Text = strDeviceType + " - " + strSerialNum;
				pnlBackupInfo2.Visible = true;
				
				//Write Header to new backup file
				
				if (! Directory.Exists(m_strDirectory))
				{
					Directory.CreateDirectory(m_strDirectory);
				}
				// Created or overwritten (append is false) as UTF-8 with a 1024-character buffer.
				// m_strDirectory is joined by plain concatenation, so it must end with a path
				// separator.
				StreamWriter cBackupFile = new StreamWriter(m_strDirectory + m_strBackupFileName, false, System.Text.Encoding.UTF8, 1024);
				m_cAuditFile.Write("Created File: " + m_strDirectory + m_strBackupFileName);
				// The first line identifies the device, and one data line per channel follows.
				cBackupFile.WriteLine(strDeviceType + " " + strSerialNum);
				// The print file named by m_strPrintFile is overwritten on every backup and begins
				// with a readable header carrying a 12-hour timestamp.
				StreamWriter cPrintFile = new StreamWriter(m_strDirectory + m_strPrintFile);
				cPrintFile.WriteLine("Device Backup " + dtNow.ToString("MM-dd-yy hh:mm:ss tt"));
				cPrintFile.WriteLine("");
				cPrintFile.WriteLine(m_strDirectory + m_strBackupFileName);
				cPrintFile.WriteLine("");
				cPrintFile.WriteLine(strDeviceType + " Serial Num: " + strSerialNum);
				cPrintFile.WriteLine("");
				cPrintFile.WriteLine("Addr  Chan  Trans ID");
				
				pgbBackup.Visible = true;
				lblBackupProgress.Visible = true;
				lblProgress.Visible = true;
				pgbBackup.Minimum = 0;
				pgbBackup.Maximum = NUM_DEVICES;
				// Channels are numbered from 1 for progress, display and the print file, but are
				// requested as y - 1, so channel 1 is channel 0 in the frame.
				for (y = 1; y <= NUM_DEVICES; y++)
				{
					pgbBackup.Value = y;
					iPercentComplete = y * 100 / NUM_DEVICES;
					lblBackupProgress.Text = iPercentComplete + "% Complete";
					if (m_bStop)
					{
						break;
					}
					// While paused, only the message loop runs, so the user's controls can clear
					// m_bPause or set m_bStop; a stop ends the wait.
					while (m_bPause)
					{
						lblBackupMessage2.Text = "Backup Paused by user.  Please click on the Continue button to continue the backup.  Click on the Return to Main Menu button to exit.";
						Application.DoEvents();
						if (m_bStop)
						{
							break;
						}
					}
					lblBackupMessage2.Text = "Backing up Wireless Mux # " + bytAddress + " Channel #" + y + "";
					
					m_strDeviceInput = "";
					iSendCount = 0;
					// Only a reply of exactly 23 characters is accepted, so other input causes
					// another request. The red warning appears when the count equals
					// DEVICE_RETRY_COUNT, and requests continue until a valid reply arrives or
					// m_bStop is set.
					while (m_strDeviceInput.Length != 23)
					{
						SendReadDevice(bytAddress, y - 1);
						if (m_bStop)
						{
							break;
						}
						if (iSendCount == DEVICE_RETRY_COUNT)
						{
							lblBackupMessage2.ForeColor = System.Drawing.Color.Red;
							m_cAuditFile.Write("Comm Error during Backup");
							lblBackupMessage2.Text = "There is a problem communicating with the device.  Please check all connections.";
						}
						iSendCount = iSendCount + 1;
					}
					lblBackupMessage2.ForeColor = System.Drawing.Color.Black;
					strData = "";
					strTransID = "";
					strChannel = "";
					strDeviceID = "";
					strHex = "";
					// Layout used below: characters 6 to 21 are the 16 data bytes stored in the
					// backup file, character 9 is the device ID, and characters 10 to 12 are the
					// three transaction ID bytes.
					strSource = m_strDeviceInput;
					for (p = 0; p < strSource.Length; p++)
					{
						chrOut = strSource[p];
						if (p > 5 && p < 22)
						{
							// Each data byte is written as a decimal number followed by a space,
							// so bytes 0, 18 and 255 give "0 18 255 ".
							strData = strData + Conversion.Int(Strings.Asc(chrOut));
							strData = strData + " ";
						}
						if (p == 9)
						{
							strDeviceID = strDeviceID + Conversion.Int(Strings.Asc(chrOut));
						}
						if (p >= 10 && p <= 12)
						{
							// Each transaction byte becomes two uppercase hex digits, with a 0
							// prefixed below 16, so 10, 3 and 255 give "0A03FF".
							strHex = Conversion.Hex(Strings.Asc(chrOut));
							if (strHex.Length == 1)
							{
								strTransID = strTransID + "0";
							}
							strTransID = strTransID + strHex;
						}
					}
					// Three bytes of 255 give FFFFFF and mark an empty channel. An empty string
					// comes from a reply shorter than 11 characters, as after a stop. Such
					// channels get no row or print line, but they still get a data line in the
					// backup file.
					if (strTransID != "FFFFFF" && strTransID != "")
					{
						strChannel = y.ToString();
						lsvBackup1.Items.Add(bytAddress.ToString());
						lsvBackup1.Items[x].SubItems.Add(y.ToString());
						// The ID column is the device ID padded to two digits followed by the
						// transaction hex, so device 7 with 0A03FF gives 070A03FF.
						lsvBackup1.Items[x].SubItems.Add(strDeviceID.PadLeft(2, '0') + strTransID);
						x = x + 1;
						cPrintFile.Write(bytAddress.ToString());
						i = 0;
						// Pads the address to a 7-character column and the channel to 5 below, so
						// address 5 is followed by six spaces and channel 12 by three.
						while (i < 7 - bytAddress.ToString().Length)
						{
							cPrintFile.Write(" ");
							i = i + 1;
						}
						cPrintFile.Write(strChannel);
						i = 0;
						while (i < 5 - strChannel.Length)
						{
							cPrintFile.Write(" ");
							i = i + 1;
						}
						cPrintFile.WriteLine(strDeviceID.PadLeft(2, '0') + strTransID);
					}
					// Written for every channel reached, occupied or not, so the file holds the
					// header plus one line per channel read.
					cBackupFile.WriteLine(strData);
				}
                // Both files are closed before the stop check, so the abort path can delete the
                // backup file.
                cBackupFile.Close();
                cPrintFile.Close();
                btnReadDevices.Enabled = true;
                this.Cursor = System.Windows.Forms.Cursors.Default;
                if (m_bStop)
                {
                    m_cAuditFile.Write("!!!Backup Aborted by User!!!");
                    lblBackupMessage2.Text = "Backup Aborted.";
                    // While m_bInProgress is still set, the partial backup file is deleted; the
                    // print file is kept.
                    if (m_bInProgress)
                    {
                        File.Delete(m_strDirectory + m_strBackupFileName);
                    }
                }
                else
                {
                    btnBackupPrint.Top = 184;
                    btnBackupPrint.Left = 120;
                    btnBackupPrint.Visible = true;
                    btnBackupPrint.Enabled = true;
                    // m_bBackupComplete is set only on this path, so a finished backup can be told
                    // from a stopped one.
                    m_bBackupComplete = true;
                    btnBackupStop2.Enabled = false;
                    m_cAuditFile.Write("Backup Completed");
                    lblBackupMessage2.Text = "Backup Complete.";
                    lblBackupProgress.Text = "100% Complete";
                }
                // m_iFunction selects which wizard state advances and re-enables the Next and Back
                // buttons. For any other value, no wizard state changes.
                switch (m_iFunction)
                {
                    case 2:
                        m_iWriteWizardState = 4;
                        btnBackupNext2.Enabled = true;
                        btnBackupBack2.Enabled = true;
                        break;
                    case 3:
                        m_iClearWizardState = 3;
                        btnBackupNext2.Enabled = true;
                        btnBackupBack2.Enabled = true;
                        break;
                    case 5:
                        btnBackupNext2.Enabled = true;
                        btnBackupBack2.Enabled = true;
                        m_iAddWizardState = 3;
                        break;
                }
				m_bInProgress = false;
				m_bStop = false;
				btnReadDevices.Enabled = true;
				btnChkConn.Enabled = true;
				btnCheckSingle.Enabled = true;
				btnClearDevices.Enabled = true;
				btnStop.Enabled = false;
				mnuSetup.Enabled = true;
				mnuActions.Enabled = true;
				
				// Closes the port if the last read left it open.
				if (axMSComm1.PortOpen)
				{
					this.axMSComm1.PortOpen = false;
				}
			}
			catch (Exception exc)
			{
				m_cAuditFile.Write("Exception during Backup " + exc.Message);
				this.Cursor = System.Windows.Forms.Cursors.Default;
				MessageBox.Show("0x08: There was an error: " + exc.Message, "PELDELIN RX900 Utility");
			}
		}

	}
}
