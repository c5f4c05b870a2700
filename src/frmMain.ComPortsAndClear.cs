/*
 * Scans a serial bus for wireless muxes, stores the chosen com port, reads the channel list of
 * checked muxes and clears checked channels, all from the main form's wizards. Long operations run
 * inside click handlers and share the fields m_bStop, m_bPause, m_bInProgress and m_iClear with
 * the buttons clicked while they run, so a click changes a flag and the running loop reacts on its
 * next check. Replies arrive in m_strDeviceInput: ReadDevices parses them into rows of
 * lsvTransmitters, and ClearChannels takes the checked rows back out, sends one clear message per
 * row through SendMessage and removes each row whose clear got a reply. m_iFunction, set by the
 * main-menu buttons, picks which wizard btnBeginBackup_Click serves.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace AldaRia
{
    /// <summary>
    /// Summary description for frmMain.
    /// </summary>
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Resets the write wizard to its mux-selection tab and polls every address from 1 to
        /// NUM_ADDRESSES except 22 with IsWirelessDevice. Only results 1 and 2 add a row. j is the
        /// index of the next row, which is valid because the list is cleared first and rows are
        /// only added in address order.
        /// </summary>
        private void StartWriteWizard()
        {
            int i;
            int j;
            int a;
            double dblDivide;
            string strPart = "";
            string strSerial = "";
            string strMfg = "";
            string strVersion = "";

            try
            {
                // have to do this for threading reasons
                m_iWriteWizardState = 1;

                // intitalize controls
                this.Cursor = Cursors.AppStarting;
                // The mux list and the Next button stay disabled during the scan; the list is
                // enabled only when the scan ends normally with at least one row.
                tbcWriteWizard.SelectedTab = tabSelectMux;
                lsvRestoreMuxes.Enabled = false;
                btnNext.Enabled = false;
                tbcWriteWizard.Top = 0;
                tbcWriteWizard.Left = 0;
                tbcWriteWizard.Visible = true;
                lsvRestoreMuxes.Items.Clear();
                pnlRestoreProgress1.Visible = false;
                lblRestoreMessage1.ForeColor = System.Drawing.Color.Black;
                // Setup and Actions menus are locked for the scan and unlocked again after it, on
                // both the port-ok and the port-error path.
                mnuSetup.Enabled = false;
                mnuActions.Enabled = false;

                // clear our stop flag
                m_bStop = false;

                // first check to make sure the right com port is selected
                i = CheckCommPort();
                // Only a result of 0 from CheckCommPort starts the scan; any other value skips
                // straight to the cleanup with a port error message.
                if (i == 0)
                {
                    pnlRestoreProgress1.Visible = true;
                    // The minimum is 1, not 0, so the first assignment of Value = 1 is in range
                    // and the last one, NUM_ADDRESSES, fills the bar.
                    pgbRestore1.Minimum = 1;
                    pgbRestore1.Maximum = NUM_ADDRESSES;
                    lblRestoreProgress1.Text = "0% Complete";
                    j = 0;
                    for (i = 1; i <= NUM_ADDRESSES; i++)
                    {
                        pgbRestore1.Value = i;
                        // convert i to a percentage
                        dblDivide = i * (double)100 / NUM_ADDRESSES;
                        // cut off the decimals
                        a = (int)dblDivide;
                        // The percentage is truncated, not rounded, so 100% shows only on the last
                        // address; for example with 200 addresses, address 199 gives 99.5 and
                        // shows 99%.
                        lblRestoreProgress1.Text = a + "% Complete";
                        // check our stop button state
                        if (m_bStop == true)
                        {
                            // A stop leaves the loop before the current address is read, so the
                            // list keeps every mux found up to that point.
                            break;
                        }				

                        // The message is set before the skip check, so address 22 is still shown
                        // as being read although it is not polled.
                        lblRestoreMessage1.Text = "Searching for Wireless Muxes - Please Wait.  Reading Device # " + i;

                        // skip the hardwired runner
                        if (i == 22)
                        {
                            continue;
                        }

                        // The four strings are passed by ref; only the serial and version are
                        // shown in the row.
                        a = IsWirelessDevice((byte)i, ref strPart, ref strSerial, ref strMfg, ref strVersion);
                        if (a == 0)
                        {
                            continue;
                        }
                        else if (a == 1)
                        {
                            // Row layout is address, the fixed text "Wireless Mux", serial,
                            // version; result 1 is drawn in black.
                            lsvRestoreMuxes.Items.Add(i.ToString());
                            lsvRestoreMuxes.Items[j].SubItems.Add("Wireless Mux");
                            lsvRestoreMuxes.Items[j].SubItems.Add(strSerial);
                            lsvRestoreMuxes.Items[j].SubItems.Add(strVersion);
                            lsvRestoreMuxes.Items[j].ForeColor = System.Drawing.Color.Black;
                            j++;
                            continue;
                        }
                        else if (a == 2)
                        {
                            // Result 2 adds the same row layout as result 1 but in red, so the
                            // user can tell the two results apart in the list.
                            lsvRestoreMuxes.Items.Add(i.ToString());
                            lsvRestoreMuxes.Items[j].SubItems.Add("Wireless Mux");
                            lsvRestoreMuxes.Items[j].SubItems.Add(strSerial);
                            lsvRestoreMuxes.Items[j].SubItems.Add(strVersion);
                            lsvRestoreMuxes.Items[j].ForeColor = System.Drawing.Color.Red;
                            j++;
                            continue;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    // check to see if we were stopped
                    if (m_bStop == true)
                    {
                        // The stop message takes precedence, even if some muxes were already
                        // listed.
                        lblRestoreMessage1.Text = "Wireless Mux Search aborted by user.  Select a Wireless Mux if one is available.";
                    }
                    else
                    {
                        // With no rows the message turns red; the list stays disabled because
                        // nothing can be selected.
                        if (lsvRestoreMuxes.Items.Count == 0)
                        {
                            lblRestoreMessage1.ForeColor = System.Drawing.Color.Red;
                            lblRestoreMessage1.Text = "No Wireless Muxes were found.  Please make sure the mux is connected to the computer and is powered up.";
                        }
                        else
                        {
                            lblRestoreMessage1.Text = "Please Select a Wireless Mux from the list.";
                            lsvRestoreMuxes.Enabled = true;
                        }
                    }
                }
                else
                {
                    lblRestoreMessage1.Text = "Communications Port error.";
                }

                // This cleanup runs after both the scan and the port error, clearing m_bStop so
                // the next operation does not start already stopped.
                this.Cursor = Cursors.Default;
                m_bStop = false;
                btnStop1.Text = "Search";
                mnuSetup.Enabled = true;
                mnuActions.Enabled = true;
            }
            catch (Exception ex)
            {
                // Any exception in the scan ends here with error code 0x10 in the message box.
                MessageBox.Show("0x10: There was an error: " + ex.Message, "Contoso RX900 Utility");
            }
        }
        
        /// <summary>
        /// Opens the com settings form centred over this form and owned by it. It is shown
        /// modelessly through Visible, not as a dialog, and this form is disabled first, so the
        /// main form takes no input until something enables it again; the settings form receives
        /// this form in its constructor.
        /// </summary>
        private void menuComSettings_Click(object sender, System.EventArgs e)
        {
            frmCommSettings cCommSettings = new frmCommSettings( this );

            this.Enabled = false;
            cCommSettings.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            // Centring example: with this form at Left 100 and Width 800, and the settings form
            // 400 wide, Left is 100 + (800 - 400) / 2 = 300.
            cCommSettings.Left = this.Left+(this.Width - cCommSettings.Width)/2;
            cCommSettings.Top = this.Top +(this.Height - cCommSettings.Height)/2;
            cCommSettings.Owner = this;
            cCommSettings.Visible = true;
        }

        /// <summary>
        /// Each of the eight port handlers checks its own item, unchecks the other seven, saves its
        /// port number as text under section "Comm", key "port", in the INI file, and writes an
        /// audit line. Only the setting is stored; no port is opened or closed here.
        /// </summary>
        private void menuCom1_Click(object sender, System.EventArgs e)
        {
            menuCom1.Checked = true;
            menuCom2.Checked = false;
            menuCom3.Checked = false;
            menuCom4.Checked = false;
            menuCom5.Checked = false;
            menuCom6.Checked = false;
            menuCom7.Checked = false;
            menuCom8.Checked = false;
            // The value is written as the digit string of the port, matching the menu item that
            // was clicked.
            m_ConfigIni.WriteINIValue (m_ConfigIni.m_strConfigIni, "Comm", "port", "1");
            m_cAuditFile.Write("Changed to Comm Port 1");
        }

        /// <summary>
        /// Same steps as menuCom1_Click for port 2.
        /// </summary>
        private void menuCom2_Click(object sender, System.EventArgs e)
        {
            menuCom1.Checked = false;
            menuCom2.Checked = true;
            menuCom3.Checked = false;
            menuCom4.Checked = false;
            menuCom5.Checked = false;
            menuCom6.Checked = false;
            menuCom7.Checked = false;
            menuCom8.Checked = false;
            m_ConfigIni.WriteINIValue (m_ConfigIni.m_strConfigIni, "Comm", "port", "2");
            m_cAuditFile.Write("Changed to Comm Port 2");
        }

        /// <summary>
        /// Same steps for port 3; the unchecks are in a different order, which leaves the same end
        /// state.
        /// </summary>
        private void menuCom3_Click(object sender, System.EventArgs e)
        {
            menuCom1.Checked = false;
            menuCom2.Checked = false;
            menuCom3.Checked = true;
            menuCom5.Checked = false;
            menuCom6.Checked = false;
            menuCom7.Checked = false;
            menuCom8.Checked = false;
            menuCom4.Checked = false;
            m_ConfigIni.WriteINIValue (m_ConfigIni.m_strConfigIni, "Comm", "port", "3");
            m_cAuditFile.Write("Changed to Comm Port 3");
        }

        private void menuCom4_Click(object sender, System.EventArgs e)
        {
            menuCom1.Checked = false;
            menuCom2.Checked = false;
            menuCom3.Checked = false;
            menuCom4.Checked = true;
            menuCom5.Checked = false;
            menuCom6.Checked = false;
            menuCom7.Checked = false;
            menuCom8.Checked = false;
            m_ConfigIni.WriteINIValue (m_ConfigIni.m_strConfigIni, "Comm", "port", "4");
            m_cAuditFile.Write("Changed to Comm Port 4");
        }

        private void menuCom5_Click(object sender, System.EventArgs e)
        {
            menuCom1.Checked = false;
            menuCom2.Checked = false;
            menuCom3.Checked = false;
            menuCom4.Checked = false;
            menuCom5.Checked = true;
            menuCom6.Checked = false;
            menuCom7.Checked = false;
            menuCom8.Checked = false;
            m_ConfigIni.WriteINIValue (m_ConfigIni.m_strConfigIni, "Comm", "port", "5");
            m_cAuditFile.Write("Changed to Comm Port 5");
        }

        private void menuCom6_Click(object sender, System.EventArgs e)
        {
            menuCom1.Checked = false;
            menuCom2.Checked = false;
            menuCom3.Checked = false;
            menuCom4.Checked = false;
            menuCom5.Checked = false;
            menuCom6.Checked = true;
            menuCom7.Checked = false;
            menuCom8.Checked = false;
            m_ConfigIni.WriteINIValue (m_ConfigIni.m_strConfigIni, "Comm", "port", "6");
            m_cAuditFile.Write("Changed to Comm Port 6");
        }

        private void menuCom7_Click(object sender, System.EventArgs e)
        {
            menuCom1.Checked = false;
            menuCom2.Checked = false;
            menuCom3.Checked = false;
            menuCom4.Checked = false;
            menuCom5.Checked = false;
            menuCom6.Checked = false;
            menuCom7.Checked = true;
            menuCom8.Checked = false;
            m_ConfigIni.WriteINIValue (m_ConfigIni.m_strConfigIni, "Comm", "port", "7");
            m_cAuditFile.Write("Changed to Comm Port 7");
        }

        /// <summary>
        /// Port 8 is the highest the menu offers.
        /// </summary>
        private void menuCom8_Click(object sender, System.EventArgs e)
        {
            menuCom1.Checked = false;
            menuCom2.Checked = false;
            menuCom3.Checked = false;
            menuCom4.Checked = false;
            menuCom5.Checked = false;
            menuCom6.Checked = false;
            menuCom7.Checked = false;
            menuCom8.Checked = true;
            m_ConfigIni.WriteINIValue (m_ConfigIni.m_strConfigIni, "Comm", "port", "8");
            m_cAuditFile.Write("Changed to Comm Port 8");
        }

        /// <summary>
        /// Reads every channel, 1 to NUM_DEVICES, of each mux checked in lsvClearMuxes and lists
        /// each channel that holds a transmitter in lsvTransmitters. The search can be paused,
        /// stopped, or stopped by a clear button, in which case the requested clear runs once the
        /// search loop is left.
        /// </summary>
        private void ReadDevices()
        {
            int c;
            int i;
            int j;
            int iMuxCount;
            int iRow;
            int iAddress;
            int n;
            string strTransID = "";
            string strDeviceID = "";
            string strHex = "";
            bool bStopped;
            
            try
            {
                // clear our list of devices
                lsvTransmitters.Items.Clear();

                // disable the buttons
                btnClearNext2.Enabled = false;
                btnClearChannel1.Enabled = false;
                btnClearTransmitter1.Enabled =  false;
                lsvTransmitters.Enabled = false;
                pnlClearProgress2.Visible = true;
                lblClearProgress2.Visible = true;
                lblClearProgressComplete2.Visible = true;
                pgbClear2.Visible = true;
                btnClearStop2.Enabled = true;
                btnClearBack2.Enabled = false;
                btnClearNext2.Enabled = false;
                this.Cursor = Cursors.AppStarting;

                m_bStop = false;
                m_bPause = false;
                // While m_bInProgress is true, btnClearChannel1_Click records a clear request in
                // m_iClear instead of starting ClearChannels at once.
                m_bInProgress = true;
                
                // get the number of muxes selected to clear
                iMuxCount = lsvClearMuxes.CheckedItems.Count;
                // With no checked muxes the loops are skipped and the normal completion message is
                // shown over an empty list.
                if (iMuxCount != 0)
                {
                    btnBackupNext2.Enabled = false;
                    btnBackupBack2.Enabled = false;

                    // clear all the channels from the muxes they selected
                    for (i = 0; i < iMuxCount; i++)
                    {
                        // The mux address is read from the first column of the checked row.
                        iAddress = (byte)Conversion.Val(lsvClearMuxes.CheckedItems[i].SubItems[0].Text);

                        // check our stop button state
                        if (m_bStop == true)
                        {
                            break;
                        }				
                        
                        pgbClear2.Minimum = 0;
                        pgbClear2.Maximum = NUM_DEVICES;
                        // iRow starts at the current row count so that rows of a second or later
                        // mux index correctly after the first mux's rows.
                        iRow = lsvTransmitters.Items.Count;
                        // loop for all the devices on this mux
                        for (j = 1; j <= NUM_DEVICES; j++)
                        {                                
                            pgbClear2.Value = j;
                            // Integer percentage of channels read; for example with 250 channels,
                            // channel 5 gives 500 / 250 = 2%.
                            c = j * 100 / NUM_DEVICES;
                            lblClearProgressComplete2.Text = c + "% Complete";
                            // While paused, the loop pumps window messages with
                            // Application.DoEvents so that a Continue or stop click can run and
                            // change the flags; a stop breaks out of this wait and then, just
                            // below, out of the channel loop.
                            while (m_bPause == true)
                            {
                                lblClearMessage2.Text = "Search Paused by user.  Please click on the Continue button to continue the search.  Click on the Return to Main Menu button to exit.";
                                Application.DoEvents();

                                // see if we hit the clear button
                                if (m_bStop == true)
                                {
                                    break;
                                }
                            }
                            // see if we hit the clear button
                            if (m_bStop == true)
                            {
                                break;
                            }
                            lblClearMessage2.Text = "Reading Wireless Mux # " + iAddress + " Channel #" + j;                        

                            // send the read device command and wait for a response
                            // clear the return string just in case we're retrying
                            m_strDeviceInput = "";

                            // initialize our retry count
                            c = 0;
                            
                            // keep sending the message until we get the expected response or until we hit the retry count
                            while (m_strDeviceInput.Length != 23)
                            {
                                // see if we hit the clear button
                                if (m_bStop == true)
                                {
                                    break;
                                }
                                
                                // Channels are numbered from 1 in the list but requested as j - 1.
                                // The loop waits for a reply of exactly 23 characters; since the
                                // retry check comes after each send, up to DEVICE_RETRY_COUNT + 1
                                // requests go out, e.g. 4 when the count is 3.
                                SendReadDevice((byte)iAddress, j - 1);

                                // increment our retry count
                                if (c == DEVICE_RETRY_COUNT)
                                {
                                    lblClearMessage2.ForeColor = System.Drawing.Color.Red;
                                    m_cAuditFile.Write("Comm Error during Clear");
                                    lblClearMessage2.Text = "There is a problem communicating with the device.  Please check all connections.";
                                    // After the retries run out, the parse below still runs on
                                    // whatever reply is there.
                                    break;
                                }
                                c++;
                            }
                            // The colour is set back to black right after the loop, so it is black
                            // for every channel that follows.
                            lblClearMessage2.ForeColor = System.Drawing.Color.Black;
                            
                            // see if we hit the clear button
                            if (m_bStop == true)
                            {
                                break;
                            }


                            // The IDs and the position counter are reset for each channel so a
                            // short or empty reply cannot carry over values from the previous
                            // channel.
                            strDeviceID = "";
                            strTransID = "";
                            strHex = "";
                            n = 0;

                            // Byte 9 is the device ID, and bytes 10 to 12 form the transmitter ID.
                            foreach (char c1 in m_strDeviceInput)
                            {
                                if (n == 9)
                                {
                                    // The device ID byte is written as its decimal value, e.g.
                                    // character code 7 gives "7".
                                    strDeviceID += Conversion.Int(Strings.Asc(c1));
                                }

                                if (n >= 10 && n <= 12)
                                {
                                    // Each ID byte is two upper-case hex digits, zero-padded.
                                    // For example, bytes 0x0A, 0x3F, 0x05 give "0A3F05".
                                    strHex = Conversion.Hex(Strings.Asc(c1));
                                    if (strHex.Length == 1)
                                    {
                                        strTransID += "0";
                                    }
                                    strTransID += strHex;
                                }

                                n++;
                            }

                            // check to see if we have a device
                            // An ID of FFFFFF marks an empty channel, and an empty ID means
                            // no reply was parsed; neither is listed.
                            if (strTransID != "FFFFFF" && strTransID != "")
                            {
                                lsvTransmitters.Items.Add(iAddress.ToString());
                                // iRow counts the rows listed so far, for every mux, so it indexes the
                                // row just added.
                                lsvTransmitters.Items[iRow].SubItems.Add(j.ToString());
                                // The device ID is decimal and padded to two digits in front of the
                                // transmitter ID. For example, device ID 7 with 0A3F05 shows as
                                // "070A3F05".
                                lsvTransmitters.Items[iRow].SubItems.Add(strDeviceID.PadLeft(2, '0') + strTransID);
                                iRow++;
                            }
                        }
                    }
                }

                // The stop state is saved before the flags are cleared, because m_bStop must be
                // false for any clear that runs after the search, yet the message still has to say
                // the search was aborted.
                bStopped = m_bStop;
                m_bInProgress = false;
                m_bStop = false;
                m_bPause = false;
                btnReadDevices.Enabled = true;
                
                // check to see if we were stopped
                if (bStopped == true)
                {
                    lblClearProgressComplete2.Text = "Aborted";
                    lblClearMessage2.Text = "Device search aborted by user.  Select a device from the list to clear.";
                }
                else
                {
                    // inform user we are done
                    lblClearMessage2.Text = "Device search complete.  Select a device from the list to clear.";
                }
                this.Cursor = Cursors.Default;
                lsvTransmitters.Enabled = true;
                btnClearBack2.Enabled = true;
                btnClearNext2.Enabled = true;
                btnClearStop2.Text = "Pause";
                btnClearStop2.Enabled = false;
                btnClearTransmitter1.Enabled = true;
                // The port is closed only when it is open, so an early stop or an empty mux list
                // does not touch a closed port.
                if (axMSComm1.PortOpen == true)
                {
                    axMSComm1.PortOpen = false;
                }
                // m_iClear is set by a clear button clicked during the search. The search was
                // stopped so that the requested clear runs now, with the flags reset first; the
                // request is then reset so that a later search does not run it again.
                switch (m_iClear)
                {
                    // Request 1 comes from btnClearChannel1_Click during a search and runs the
                    // channel clear over the rows found so far.
                    case 1:
                        m_bStop = false;
                        m_bPause = false;
                        ClearChannels();
                        break;
                    // Request 2 shows the abort message and hands over to HandleClearTransmitter.
                    case 2:
                        lblClearMessage2.Text = "Device search aborted by user.";
                        m_bStop = false;
                        m_bPause = false;
                        HandleClearTransmitter();
                        break;
                }
                m_iClear = 0;
            }
            catch (Exception ex)
            {
                // Errors in the search or the follow-up clear end here with code 0x11.
                MessageBox.Show("0x11: There was an error: " + ex.Message, "Contoso RX900 Utility");
            }
        }

        /// <summary>
        /// Waits, pumping window messages, until axMSComm1.Input reads null, then writes m_strSend
        /// to the port, sleeps m_iWaitTime milliseconds and collects the reply into
        /// m_strDeviceInput. Callers build m_strSend beforehand and check m_strDeviceInput
        /// afterwards.
        /// </summary>
        private void SendMessage()
        {
            do
            {
                Application.DoEvents();
            }
            while (axMSComm1.Input != null);

            // Output is written only after the wait loop ends, so data read by that loop's
            // condition is not mixed with the reply to this message.
            axMSComm1.Output = m_strSend;

            // wait a bit for the mux to reply
            System.Threading.Thread.Sleep(m_iWaitTime);

            // receive the response and save it
            m_strDeviceInput = "";
            
            // Input is read 47 times and each read is appended; a null read appends nothing,
            // because C# string concatenation treats null as empty, so a silent mux leaves the
            // reply empty.
            for (int i = 1; i <= 47; i++)
            {
                m_strDeviceInput += axMSComm1.Input;
            }
        }

        
        // clears all the transmitters in the list selected
        private void ClearChannels()
        {
            int c;
            int i;
            int j;
            int k = 0;
            int iRetryCount = 0;
            byte bytAddress = 0;

            byte bytChannelLow = 0;
            byte bytChannelHigh = 0;

            try
            {
                // make sure they have at least one transmitter selected
                if (lsvTransmitters.CheckedItems.Count != 0)
                {
                    if (MessageBox.Show(this, "This will clear all selected channels from your mux.  All door alarms from the selected channels will not report.  Do not continue unless you have backed up your mux.  Do you wish to continue?","RX900 Utility",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        this.Cursor = Cursors.AppStarting;
                        m_bInProgress = true;

                        // disable some buttons
                        btnClearNext2.Enabled = false;
                        btnClearBack2.Enabled = false;
                        btnClearChannel1.Enabled = false;
                        btnClearTransmitter1.Enabled = false;
                        lblClearMessage2.Text = "Clearing channels.  Please wait.";

                        // first check to make sure the right com port is selected
                        i = CheckCommPort();

                        if (i == 0)
                        {
                        // find out how many devices are selected first
                        k = lsvTransmitters.CheckedItems.Count-1;
                        pgbClear2.Minimum = 0;
                        pgbClear2.Maximum = k + 1;
                        
                        // clear each one
                        for (j = 0; j <= k; j++)
                        {
                            m_bClearComplete = false;

                            // check our stop button state
                            if (m_bStop == true)
                            {
                                break;
                            }				
                       
                            // update our progress bar
                            pgbClear2.Value = j;
                            c = (pgbClear2.Value * 100) / (k + 1);
                            lblClearProgressComplete2.Text = c + "% Complete";
                                                    
                            // get the mux address
                            bytAddress = (byte)Conversion.Val(lsvTransmitters.CheckedItems[0].SubItems[0].Text);

                            // get the channel to clear
                            c = ((int)Conversion.Val(lsvTransmitters.CheckedItems[0].SubItems[1].Text)-1);
                            // The listed channel is made zero-based and split into two bytes; for
                            // example channel 300 becomes 299 = 0x012B, so the high byte is 0x01
                            // and the low byte is 0x2B.
                            bytChannelHigh = (byte)((c & 0xFF00) >> 8);
                            bytChannelLow = (byte)(c & 0xFF);

                            // clearing the channel involves sending channel information, then deleting the channel number in the devices eeprom
                            // then send the transmitter information with hex value 0
                            // build the message
                            m_bytCkSum = 0;
                            // The message starts with two Chr(22) bytes, then the fields below,
                            // each added through BuildMessage in this order, ending with the
                            // checksum.
                            m_strSend = "";
                            m_strSend += Strings.Chr(22);
                            m_strSend += Strings.Chr(22);
                            BuildMessage(bytAddress);            // mux address
                            BuildMessage(4);       // message size
                            BuildMessage(138);       // command to clear
                            BuildMessage(18);      // hi byte is a 18
                            BuildMessage(bytChannelHigh);
                            BuildMessage(bytChannelLow);
                            // The checksum is the negated low byte of m_bytCkSum, so adding it to
                            // that value gives 0 modulo 256; for example 0x35 gives ~0x35 + 1,
                            // masked to 0xCB.
                            m_bytCkSum = (byte)(~(m_bytCkSum & 0xFF) + 1);
                            m_bytCkSum &= 0xFF;
                            BuildMessage((byte)m_bytCkSum);
                            
                            // try to clear it until it works
                            m_strDeviceInput = "";
                            iRetryCount = 0;
                            // Resends until any non-empty reply arrives; the content is not
                            // checked. SendMessage runs before the stop and retry checks, so even
                            // a stop sends once, and at most DEVICE_RETRY_COUNT + 1 sends are
                            // made.
                            while (m_strDeviceInput == "")
                            {
                                SendMessage();
                                
                                // check our stop button state
                                if (m_bStop == true)
                                {
                                    break;
                                }				
                       
                                // increment our retry count
                                if (iRetryCount == DEVICE_RETRY_COUNT)
                                {
                                    lblClearMessage2.ForeColor = System.Drawing.Color.Red;
                                    m_cAuditFile.Write("Comm Error during Clear Channel");
                                    lblClearMessage2.Text = "There is a problem communicating with the device.  Please check all connections.";
                                    break;
                                }
                                iRetryCount++;
                            }
                            lblClearMessage2.ForeColor = System.Drawing.Color.Black;

                            // A stop, or no reply after DEVICE_RETRY_COUNT resends, is treated as a
                            // failure and audited; otherwise the channel counts as cleared.
                            if ((m_strDeviceInput == "") || (m_bStop == true))
                            {
                                // The failure audit line records the mux, channel and ID columns
                                // of the row that stays in the list.
                                m_cAuditFile.Write("Error Clearing Channel: " + lsvTransmitters.CheckedItems[0].SubItems[0].Text + " " + lsvTransmitters.CheckedItems[0].SubItems[1].Text + " " + lsvTransmitters.CheckedItems[0].SubItems[2].Text);
                                lblClearMessage1.Text = "Error Clearing channel #" + c;
                            }
                            else
                            {
                                // post a message after each one is cleared
                                lblClearMessage2.Text = "Clearing Channnel #" + c + ".";
                                // The success audit line takes its first field from the first
                                // checked mux in lsvClearMuxes, column 2, and the rest from the
                                // transmitter row.
                                m_cAuditFile.Write("Channel Cleared: " + lsvClearMuxes.CheckedItems[0].SubItems[2].Text + " " + lsvTransmitters.CheckedItems[0].SubItems[1].Text + " " + lsvTransmitters.CheckedItems[0].SubItems[2].Text);

                                // remove the device from the list
                                lsvTransmitters.Items.RemoveAt(lsvTransmitters.CheckedItems[0].Index);
                            }
                        }
                        
                        // post a message saying we're done
                        m_bClearComplete = true;
                        m_bInProgress = false;
                        if (m_bStop == true)
                        {
                            lblClearMessage2.Text = "Clearing channels aborted by user.";
                        }
                        else
                        {
                            lblClearMessage2.Text = "Finished clearing channels.";
                            // On a normal finish the bar is filled to k + 1, since inside the loop
                            // it only reached k.
                            pgbClear2.Value = k + 1;
                            lblClearProgressComplete2.Text = "100% Complete";
                        }
                        this.Cursor = Cursors.Default;
                        // The port is closed after the loop whether the clear ended normally or
                        // was stopped.
                        axMSComm1.PortOpen = false;
                        btnClearBack2.Enabled = true;
                        btnClearNext2.Enabled = true;
                        btnClearTransmitter1.Enabled = true;
                        }
                        else
                        {
                            // CheckCommPort has shown the port message and set m_bStop.
                            lblClearMessage2.Text = "Communications Port error.";
                            // Clearing m_bStop here keeps the next operation from ending at its
                            // first stop check.
                            m_bStop = false;
                            m_bInProgress = false;
                            this.Cursor = Cursors.Default;
                            btnClearBack2.Enabled = true;
                            btnClearNext2.Enabled = true;
                            btnClearChannel1.Enabled = true;
                            btnClearTransmitter1.Enabled = true;
                        }
                    }//! they hit no
                }//! no transmitters selected
                else
                {
                    // With no checked rows, nothing is sent and no dialog is shown.
                    lblClearMessage2.Text = "Please select a device to clear.";
                }
            }
            catch (Exception ex)
            {
                // The catch puts the cursor, the in-progress flag, the port and the buttons back
                // so the wizard can be used again.
                this.Cursor = Cursors.Default;
                m_bInProgress = false;
                axMSComm1.PortOpen = false;
                btnClearBack2.Enabled = true;
                btnClearNext2.Enabled = true;
                btnClearChannel1.Enabled = true;
                btnClearTransmitter1.Enabled = true;
                // Errors whose stack trace passes through the AxMSComm control are swallowed
                // without a message box; the cursor, flag, port and buttons are still reset.
                if (ex.StackTrace.IndexOf("AxMSComm") == -1)
                {
                    MessageBox.Show("0x1D: There was an error: " + ex.Message, "Contoso RX900 Utility");
                }
            }
        }
        /// <summary>
        /// While a search runs, the click only asks for a clear: it sets the stop flag, lifts a
        /// pause so a paused search wakes and sees the stop, and records request 1 for ReadDevices
        /// to act on. Otherwise it clears at once and drops any leftover request.
        /// </summary>
        private void btnClearChannel1_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (m_bInProgress == true)
                {
                    m_bStop = true;
                    m_bPause = false;
                    m_iClear = 1;
                }
                else
                {
                    ClearChannels();
                    m_iClear = 0;
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("0x12: There was an error: " + ex.Message, "Contoso RX900 Utility");
            }
        }

        /// <summary>
        /// Stops any running loop through m_bStop, then hides the clear wizard and returns to the
        /// main menu.
        /// </summary>
        private void btnCancelClear1_Click(object sender, System.EventArgs e)
        {
            m_bStop = true;
            tbcClearWizard.Hide();
            pnlMainMenu.Visible = true;
        }

        /// <summary>
        /// Opens the clear wizard on its mux-selection tab with function 3, which
        /// btnBeginBackup_Click uses to pick the clear case. The backup-done flag is reset so a
        /// backup from an earlier run does not count, the shared backup panel is moved onto the
        /// clear wizard's backup tab, and SearchForDevicesToClear is started last, after the panels
        /// are set up.
        /// </summary>
        private void btnClearDevices_Click(object sender, System.EventArgs e)
        {
            try
            {
                m_iFunction = 3;
                m_iClearWizardState = 1;

                // make sure we clear our flag that says we did a backup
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
                lblBackupMessage11.Text = "It is recommended that you backup any mux before you clear it.  Click the Begin Backup button if you have not backed up this mux.";

                // initialize the backup panel
                pnlBackup1.Top = 0;
                pnlBackup1.Left = 0;
                // pnlBackup1 and pnlBackup2 are shared between wizards; setting Parent moves the
                // panel onto this wizard's tab.
                pnlBackup1.Parent = tabClearBackup;
                pnlBackup1.Visible = true;

                pnlBackup2.Visible = false;
                lsvBackup2.Enabled = false;

                pnlClearProgress1.Visible = false;
                pnlClearProgress2.Visible = false;
                lblClearMessage2.Text = "Click on the Search button to search for all of the available devices on this mux.";

                SearchForDevicesToClear();
            }
            catch (Exception ex)
            {
                MessageBox.Show("0x13: There was an error: " + ex.Message, "Contoso RX900 Utility");
            }
        }

        private void menuReadAll_Click(object sender, System.EventArgs e)
        {
        
        }

        /// <summary>
        /// Cancel the read if in progress
        /// </summary>

        private void button1_Click_1(object sender, System.EventArgs e)
        {
            m_bStop = true; 
        }

        /// <summary>
        /// Stops a running read and hides the backup wizard; the main menu is not shown again here.
        /// </summary>
        private void btnReadCancel_Click(object sender, System.EventArgs e)
        {
            m_bStop = true; 
            tbcBackupWizard.Hide();
        }

        /// <summary>
        /// Opens the diagnostics view with function 4, which the switch in btnBeginBackup_Click
        /// does not handle.
        /// </summary>
        private void btnDiagnostics_Click(object sender, System.EventArgs e)
        {
            lsvDiagnostics.Items.Clear();
            pnlMainMenu.Visible = false;
            m_iFunction = 4;
            tabDiagnostics.Top = 0;
            tabDiagnostics.Left = 0;
            lblDiagnosticsMessage.ForeColor = System.Drawing.Color.Black;
            tabDiagnostics.Show();
        }

        /// <summary>
        /// Stops any running loop, hides diagnostics and returns to the main menu.
        /// </summary>
        private void btnCancelDiagnostics_Click(object sender, System.EventArgs e)
        {
            m_bStop = true;
            tabDiagnostics.Hide();
            pnlMainMenu.Visible = true;
        }

        private void btnRestoreBackup_Click(object sender, System.EventArgs e)
        {
		
        }

        /// <summary>
        /// Moves the write wizard forward to its finish tab.
        /// </summary>
        private void btnNext3_Click(object sender, System.EventArgs e)
        {
            tbcWriteWizard.SelectedTab = tabFinish;
        }

        /// <summary>
        /// Moves the write wizard back to its file tab.
        /// </summary>
        private void btnBack3_Click_1(object sender, System.EventArgs e)
        {
            tbcWriteWizard.SelectedTab = tabSelectFile;
        }

        /// <summary>
        /// Stops any running loop and hides the write wizard; unlike the other cancel handlers it
        /// does not show the main menu.
        /// </summary>
        private void btnCancel3_Click_1(object sender, System.EventArgs e)
        {
            m_bStop = true;
            tbcWriteWizard.Hide();
        }

        /// <summary>
        /// Shows the second backup panel on the clear wizard's backup tab and empties the
        /// transmitter list, so a new search is needed before clearing.
        /// </summary>
        private void btnClearBackup_Click(object sender, System.EventArgs e)
        {
            pnlBackup2.Top = 0;
            pnlBackup2.Left = 0;
            lsvTransmitters.Items.Clear();
            pnlBackup2.Parent = tabClearBackup;
            pnlBackup2.Visible = true;
        }

        /// <summary>
        /// Starts a backup for the wizard picked by m_iFunction, first moving the shared pnlBackup2
        /// onto that wizard's tab. Cases 2, 3 and 5 take the device type and serial from the first
        /// checked row of that wizard's list and pass them to BackupDevices with m_iAddress and
        /// m_strPartNum, which are set elsewhere.
        /// </summary>
        private void btnBeginBackup_Click(object sender, System.EventArgs e)
        {
            string strSerialNum;
            string strDeviceType;

            // have to do this so we don't get in trouble when we change threads
            m_iBackupWizardState = 2;

            // 1 backup, 2 restore, 3 clear, 5 add. Any other value, such as
            // diagnostics (4), returns without doing anything.
            switch (m_iFunction)
            {
                // A plain backup hides the Back and Next buttons, shows lsvBackup2 in place of
                // lsvBackup1, and searches for devices instead of backing up one chosen mux.
                case 1:     // backup
                    pnlBackup2.Parent = tabBackupMuxes;

                    btnBackupBack2.Visible = false;
                    btnBackupNext2.Visible = false;
                    lsvBackup1.Visible = false;
                    lsvBackup2.Visible = true;

                    SearchForDevicesToBackup();
                    break;
                case 2:     // restore
                    // Restore, clear and add all show Back and Next but disabled, and hide the
                    // Print button.
                    pnlBackup2.Parent = tabBackup;
                    btnBackupBack2.Visible = true;
                    btnBackupBack2.Enabled = false;
                    btnBackupNext2.Visible = true;
                    btnBackupNext2.Enabled = false;
                    btnBackupPrint.Visible = false;
                    btnBackupPrint.Enabled = false;

                    strDeviceType = lsvRestoreMuxes.CheckedItems[0].SubItems[1].Text;
                    strSerialNum = lsvRestoreMuxes.CheckedItems[0].SubItems[2].Text;
                    
                    BackupDevices((byte)m_iAddress, m_strPartNum, strDeviceType, strSerialNum);
                    break;
                case 3:     // clear muxes
                    pnlBackup2.Parent = tabClearBackup;

                    btnBackupBack2.Visible = true;
                    btnBackupBack2.Enabled = false;
                    btnBackupNext2.Visible = true;
                    btnBackupNext2.Enabled = false;
                    btnBackupPrint.Visible = false;
                    btnBackupPrint.Enabled = false;

                    strDeviceType = lsvClearMuxes.CheckedItems[0].SubItems[1].Text;
                    strSerialNum = lsvClearMuxes.CheckedItems[0].SubItems[2].Text;

                    BackupDevices((byte)m_iAddress, m_strPartNum, strDeviceType, strSerialNum);
                    break;
                case 5:     // add
                    pnlBackup2.Parent = tabAddTrans2;

                    btnBackupBack2.Visible = true;
                    btnBackupBack2.Enabled = false;
                    btnBackupNext2.Visible = true;
                    btnBackupNext2.Enabled = false;
                    btnBackupPrint.Visible = false;
                    btnBackupPrint.Enabled = false;

                    strDeviceType = lsvAddTransmitter.CheckedItems[0].SubItems[1].Text;
                    strSerialNum = lsvAddTransmitter.CheckedItems[0].SubItems[2].Text;

                    BackupDevices((byte)m_iAddress, m_strPartNum, strDeviceType, strSerialNum);
                    break;

                default:
                    return;
            }
        }						
    }
}
