/*
 * RX900 Utility - frmMain.cs
 *  
 * The following conventions for naming of variables 
 * will be used throughout the program to improve code readability.
 *  
 * Order of precedence is as follows:
 * 
 * BOOLEAN - prefixed with an "b"
 * INTEGER - prefixed with an "i"
 * STRING - prefixed with an "str"
 * DOUBLE - prefixed with an "d"
 * STRUCTURE - prefixed with an "u"
 * 
 * If a variable has global scope, an "m_" is to be inserted between the first letter of the prefix and the 
 * variable data type as described above.
 * 
 * If an array is used, "arr" is placed before the variable name and data type container...
 * Example: byte[] arrByteArray = new byte[8];
 */

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using Microsoft.Win32;
using Microsoft.VisualBasic;

namespace AldaRia
{
	public partial class frmMain : Form
	{
        #region Event Handlers

        private void lsvClearMuxes_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // Items drawn in red cannot be checked: setting NewValue to Unchecked vetoes the
                // user's click before it takes effect, and the label tells why.
                if (lsvClearMuxes.Items[e.Index].ForeColor.Name == "Red")
                {
                    lblClearMessage1.Text = "This Wireless Mux does not have the correct firmware version.  It must have version 1.35 or later.";
                    e.NewValue = CheckState.Unchecked;
                }
                else
                {
                    // ItemCheck fires before the check state changes, so CheckedItems.Count still
                    // holds the old count. With no mux checked and this click checking one (count
                    // 0, NewValue Checked), Next is enabled and the clear wizard moves to state 2.
                    // The second clause tests the restore list's checked count as the code stands.
                    if ((lsvClearMuxes.CheckedItems.Count == 0) && (e.NewValue == CheckState.Checked)
                       || (lsvRestoreMuxes.CheckedItems.Count > 1) && (e.NewValue == CheckState.Unchecked))
                    {
                        btnClearNext1.Enabled = true;
                        lblClearMessage1.Text = "Click on the Next button to continue.";
                        m_iClearWizardState = 2;
                    }
                    else
                    {
                        // Unchecking the only checked mux (count 1 before the change) drops the
                        // wizard back to state 1 and disables Next, so Next can be pressed only
                        // while a mux is selected.
                        if ((lsvClearMuxes.CheckedItems.Count == 1) && (e.NewValue == CheckState.Unchecked))
                        {
                            btnClearNext1.Enabled = false;
                            lblClearMessage1.Text = "Please Select a Wireless Mux.";
                            m_iClearWizardState = 1;
                        }
                        else
                        {
                            // Only one mux may be selected. A second check while one is already
                            // checked is vetoed through NewValue, and the label points the user to
                            // Next instead.
                            if ((lsvClearMuxes.CheckedItems.Count == 1) && (e.NewValue == CheckState.Checked))
                            {
                                lblClearMessage1.Text = "You have already selected a mux to clear.  Click on the Next button to continue.";
                                e.NewValue = CheckState.Unchecked;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The cursor is reset before the message box so an error raised during a busy
                // operation does not leave the wait cursor showing.
                this.Cursor = Cursors.Default;
                MessageBox.Show("0x19: There was an error: " + ex.Message, "Northwind RX900 Utility");
            }
        }

        private void btnClearBack2_Click(object sender, EventArgs e)
        {
            // m_bStop and m_bPause are shared with the running clear work. Setting stop while
            // clearing pause leaves only the stop request in effect, and the wizard then returns
            // to the backup tab with the progress panel hidden.
            m_bStop = true;
            m_bPause = false;
            pnlClearProgress2.Visible = false;
            tbcClearWizard.SelectedTab = tabClearBackup;
        }

        private void btnClearStop2_Click(object sender, EventArgs e)
        {
            // The button caption doubles as its state. "Pause" means the work is running, and
            // pressing it pauses and unlocks the transmitter list and navigation. Any other
            // caption means paused, and pressing it resumes and locks them again.
            if (btnClearStop2.Text == "Pause")
            {
                m_bPause = true;
                lsvTransmitters.Enabled = true;
                btnClearStop2.Text = "Continue";
                btnClearNext2.Enabled = true;
                btnClearBack2.Enabled = true;
                btnClearTransmitter1.Enabled = true;
            }
            else
            {
                // Resuming also disables btnClearChannel1, which pausing does not re-enable. After
                // a pause the user can reach Clear Transmitter and Next but not Clear Channel.
                m_bPause = false;
                lsvTransmitters.Enabled = false;
                btnClearStop2.Text = "Pause";
                btnClearChannel1.Enabled = false;
                btnClearNext2.Enabled = false;
                btnClearBack2.Enabled = false;
                btnClearTransmitter1.Enabled = false;
            }
        }

        private void btnCancelClear2_Click(object sender, EventArgs e)
        {
            // A confirmation is asked only while a clear is running and not yet complete. The
            // default button is No (Button2), so pressing Enter keeps the clear going and leaves
            // every control as it was.
            if ((m_bInProgress == true) && (m_bClearComplete == false))
            {
                if (MessageBox.Show(this, "You are currently clearing a device.  Canceling now could cause your wireless devices to stop working.  Do you wish to cancel the clear and exit?", "RX900 Utility", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // After a confirmed cancel, the progress bar, percent caption and selected-mux
                    // label are reset before the main menu returns, so the next run starts from an
                    // empty progress display.
                    this.m_bStop = true;
                    this.pgbClear2.Value = 0;
                    this.lblClearProgressComplete2.Text = "% Complete";
                    this.lblSelectedMux2.Text = "";
                    this.pnlMainMenu.Visible = true;
                    this.tbcClearWizard.Hide();
                }
            }
            else
            {
                // With nothing running, or once the clear is complete, the wizard closes at once
                // without a prompt. The stop flag is still set for any loop that checks it.
                this.m_bStop = true;
                this.pnlMainMenu.Visible = true;
                this.tbcClearWizard.Hide();
            }
            return;
        }

        private void lsvTransmitters_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // btnClearNext2_Click sets m_bSelectAll while it checks every item in code. This
                // early return keeps the per-item button and label logic from running once for
                // each item.
                if (m_bSelectAll)
                    return;
                // The counts are from before this change. Checking the first device (count 0)
                // enables both clear buttons, and unchecking while more than one stays checked
                // keeps them enabled.
                if ((lsvTransmitters.CheckedItems.Count == 0) && (e.NewValue == CheckState.Checked)
                   || (lsvTransmitters.CheckedItems.Count > 1) && (e.NewValue == CheckState.Unchecked))
                {
                    btnClearChannel1.Enabled = true;
                    btnClearTransmitter1.Enabled = true;
                    lblClearMessage2.Text = "Click on the Clear Channel, or the Clear Transmitter buttons to clear the selected devices.";
                }
                else
                {
                    // Unchecking the last checked device disables only Clear Channel. Clear
                    // Transmitter keeps whatever state it had.
                    if ((lsvTransmitters.CheckedItems.Count == 1) && (e.NewValue == CheckState.Unchecked))
                    {
                        btnClearChannel1.Enabled = false;
                        lblClearMessage2.Text = "Please Select a Wireless Device.";
                    }
                }
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("0x1B: There was an error: " + ex.Message, "Northwind RX900 Utility");
            }
        }

        private void frmMain_Closing(object sender, CancelEventArgs e)
        {
            string strMessage = "";
            // The warning text depends on what is running. A backup is detected by pnlBackup2
            // being visible, a restore by m_iFunction 2, and an unfinished clear by m_iFunction 3.
            // Checks run in that order and the first match wins.
            if ((this.m_bInProgress == true) && (this.pnlBackup2.Visible == true))
            {
                strMessage = "You are currently backing up a device.\nIf you cancel now, your system will not be backed up.\nDo you wish to cancel the backup and exit?";
            }
            else
            {
                if ((this.m_bInProgress == true) && (this.m_iFunction == 2))
                {
                    strMessage = "You are currently restoring a device.\nCanceling now could have unpredictable effects on your system.\nDo you wish to cancel the restore and exit?";
                }
                else
                {
                    if ((this.m_bInProgress == true) && (this.m_iFunction == 3) && (this.m_bClearComplete == false))
                    {
                        strMessage = "You are currently clearing a device.\nCanceling now could have unpredictable effects on you system.\nDo you wish to cancel the clear device and exit?";
                    }
                }
            }
            // An empty message means nothing risky is running, so no prompt is shown. Answering No
            // cancels the close, and the default button is No.
            if (strMessage != "" && MessageBox.Show(this, strMessage, "RX900 Utility", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                e.Cancel = true;
            }
            // The stop flag is set only when the form will really close, so a declined exit leaves
            // the running operation untouched.
            if (e.Cancel == false)
            {
                this.m_bStop = true;
            }
            return;
        }

        private void btnClearNext2_Click(object sender, EventArgs e)
        {
            // Every transmitter is checked with m_bSelectAll raised so the ItemCheck handler
            // ignores each change. The flag is lowered after the if as well, so it is always false
            // on return, even for an empty list.
            if (lsvTransmitters.Items.Count > 0)
            {
                m_bSelectAll = true;
                for (int i = 0; i < this.lsvTransmitters.Items.Count; i++)
                {
                    this.lsvTransmitters.Items[i].Checked = true;
                }
                btnClearChannel1.Enabled = true;
            }
            m_bSelectAll = false;
            return;
        }

        private void btnClearBack3_Click(object sender, EventArgs e)
        {
            tbcClearWizard.SelectedTab = tabClearDevices;
        }

        private void btnDiagSearch_Click(object sender, EventArgs e)
        {
            int i, iCount;
            string strPart = "", strSerial = "", strVersion = "", strMfg = "";
            try
            {
                // Search, connection check and clear buttons are disabled for the whole scan and
                // re-enabled after the try/catch, so they come back on both the normal and the
                // error path.
                lblDiagnosticsMessage.ForeColor = Color.Black;
                btnDiagSearch.Enabled = false;
                btnChkConn.Enabled = false;
                btnClearWindow.Enabled = false;
                this.Cursor = Cursors.AppStarting;
                this.m_bStop = false;
                iCount = 0;
                // Addresses run from 1 through NUM_ADDRESSES inclusive, and address 22 is never
                // queried. The stop flag is checked before each address, so a stop ends the scan
                // at the next address.
                for (i = 1; i <= NUM_ADDRESSES; i++)
                {
                    if (this.m_bStop == true)
                        break;
                    lblDiagnosticsMessage.Text = "Searching for Wireless Muxes - Please Wait.  Reading Device # " + i;
                    if (i != 22)
                    {
                        // IsWirelessDevice returns 0 when nothing is found, so no row is added. It
                        // returns 1 for a mux shown in black and 2 for a mux shown in red. Only
                        // cases 1 and 2 count toward iCount.
                        switch (IsWirelessDevice((byte)i, ref strPart, ref strSerial, ref strMfg, ref strVersion))
                        {
                            case 0:
                                break;
                            case 1:
                                // Inserting at index 0 puts the newest result at the top, so after
                                // a full scan the highest address found is listed first. Items[0]
                                // is then the row just inserted.
                                this.lsvDiagnostics.Items.Insert(0, i.ToString());
                                // The version text is characters 21 through 25 of
                                // m_strDeviceInput, using Mid's 1-based positions. The text is
                                // read right after the IsWirelessDevice call for this address.
                                this.lsvDiagnostics.Items[0].SubItems.Add("Wireless Mux " + strSerial + " V" + Strings.Mid(m_strDeviceInput, 21, 5));
                                this.lsvDiagnostics.Items[0].ForeColor = Color.Black;
                                iCount++;
                                break;
                            case 2:
                                //The mux does not have the version we are looking for...
                                this.lsvDiagnostics.Items.Insert(0, i.ToString());
                                this.lsvDiagnostics.Items[0].SubItems.Add("Wireless Mux " + strSerial + " V" + Strings.Mid(m_strDeviceInput, 21, 5));
                                this.lsvDiagnostics.Items[0].ForeColor = Color.Red;
                                iCount++;
                                break;
                        }
                    }
                }
                // When no mux answers, a single "0" row saying "No Devices Found" is added and the
                // message turns red. Earlier rows in the list are kept, since this handler never
                // clears it.
                if (iCount == 0)
                {
                    this.lsvDiagnostics.Items.Insert(0, "0");
                    this.lsvDiagnostics.Items[0].SubItems.Add("No Devices Found");
                    this.lblDiagnosticsMessage.ForeColor = Color.Red;
                    this.lblDiagnosticsMessage.Text = "No Wireless Muxes were found.  Please make sure the mux is connected to the computer and is powered up.";
                }
                else
                {
                    this.lblDiagnosticsMessage.Text = "Search Complete";
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("0x1C: There was an error: " + ex.Message, "Northwind RX900 Utility");
            }
            btnDiagSearch.Enabled = true;
            btnChkConn.Enabled = true;
            btnClearWindow.Enabled = true;
            return;
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            // The main form is disabled and the dialog is placed at the centre of the main form's
            // current bounds, then shown modelessly through Visible. This method does not
            // re-enable the main form.
            frmAbout objAbout = new frmAbout(this);
            this.Enabled = false;
            objAbout.StartPosition = FormStartPosition.Manual;
            objAbout.Left = this.Left + (this.Width - objAbout.Width) / 2;
            objAbout.Top = this.Top + (this.Height - objAbout.Height) / 2;
            objAbout.Owner = this;
            objAbout.Visible = true;
            return;
        }

        private void btnClearSearch2_Click(object sender, EventArgs e)
        {
            // Once pressed, the search button hides itself and the transmitter list appears. Clear
            // Transmitter stays off until ReadDevices fills the list and a device is checked.
            btnClearSearch2.Visible = false;
            lsvTransmitters.Visible = true;
            btnClearTransmitter1.Enabled = false;
            ReadDevices();
        }

        private void btnClearTest_Click(object sender, EventArgs e)
        {
            // The dialog is centred over the main form and shown modelessly. Setting Visible does
            // not block, so the main form is enabled again straight away and m_iClear is reset to
            // 0.
            frmClearTrans objClearTrans = new frmClearTrans(this);
            this.Enabled = false;
            objClearTrans.StartPosition = FormStartPosition.Manual;
            objClearTrans.Left = this.Left + (this.Width - objClearTrans.Width) / 2;
            objClearTrans.Top = this.Top + (this.Height - objClearTrans.Height) / 2;
            objClearTrans.Owner = this;
            objClearTrans.Visible = true;
            this.Enabled = true;
            m_iClear = 0;
        }

        private void lsvTransmitters_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // A new comparer is built for the clicked column on each click, then the list is
            // re-sorted with it.
            this.lsvTransmitters.ListViewItemSorter = new ListViewItemComparer(e.Column);
            this.lsvTransmitters.Sort();
        }

        private void btnBackupPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The print file path is m_strDirectory plus m_strPrintFile. m_strDirectory is set
                // in frmMain_Load as the working directory at startup plus "\Data\".
                System.Diagnostics.Process.Start("Notepad.exe", this.m_strDirectory + this.m_strPrintFile);
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("0x1D: There was an error: " + ex.Message, "Northwind RX900 Utility");
            }
        }

        private void btnWriteAllDevices_MouseDown(object sender, MouseEventArgs e)
        {
            
        }               

        private void frmMain_Load(object sender, EventArgs e)
        {
            string strFirstRun = "", strPortName = "";
            // The form is shown first so its Left, Top, Width and Height are final before the
            // setup dialog is centred on it.
            this.Show();
            strFirstRun = this.m_ConfigIni.GetINIValue(this.m_ConfigIni.m_strConfigIni, "Application", "FirstRun");
            // The compare is exact and case-sensitive, so only the string "True" opens the setup
            // dialog. FirstRun is then written as "False", so the dialog appears only until this
            // write succeeds.
            if (strFirstRun == "True")
            {
                frmSetup frm = new frmSetup(this);
                this.Enabled = false;
                frm.StartPosition = FormStartPosition.Manual;
                frm.Left = this.Left + (this.Width - frm.Width) / 2;
                frm.Top = this.Top + (this.Height - frm.Height) / 2;
                frm.Owner = this;
                frm.Visible = true;
                this.m_ConfigIni.WriteINIValue(this.m_ConfigIni.m_strConfigIni, "Application", "FirstRun", "False");
            }
            // Comm settings are kept as the strings read from the INI file. Only TransIDLen is
            // turned into a number, through Val, which gives 0 when the value has no leading
            // digits.
            this.m_strPort = this.m_ConfigIni.GetINIValue(this.m_ConfigIni.m_strConfigIni, "Comm", "Port");
            this.m_strBaud = this.m_ConfigIni.GetINIValue(this.m_ConfigIni.m_strConfigIni, "Comm", "Baud");
            this.m_strParity = this.m_ConfigIni.GetINIValue(this.m_ConfigIni.m_strConfigIni, "Comm", "Parity");
            this.m_strDataBits = this.m_ConfigIni.GetINIValue(this.m_ConfigIni.m_strConfigIni, "Comm", "DataBits");
            this.m_strStopBits = this.m_ConfigIni.GetINIValue(this.m_ConfigIni.m_strConfigIni, "Comm", "StopBits");
            this.m_strWaitTime = this.m_ConfigIni.GetINIValue(this.m_ConfigIni.m_strConfigIni, "Comm", "WaitTime");
            this.m_iTransIDLen = (int)Conversion.Val(this.m_ConfigIni.GetINIValue(this.m_ConfigIni.m_strConfigIni, "Application", "TransIDLen"));
            // All eight COM menu items start disabled, and only ports named in the registry are
            // enabled again.
            this.menuCom1.Enabled = false;
            this.menuCom2.Enabled = false;
            this.menuCom3.Enabled = false;
            this.menuCom4.Enabled = false;
            this.menuCom5.Enabled = false;
            this.menuCom6.Enabled = false;
            this.menuCom7.Enabled = false;
            this.menuCom8.Enabled = false;
            RegistryKey rk = Registry.LocalMachine;
            // SERIALCOMM holds one value per serial port present, and each value's data is the
            // port name such as "COM3". If the key cannot be opened, rk is null and every COM menu
            // stays disabled.
            rk = rk.OpenSubKey("HARDWARE\\DEVICEMAP\\SERIALCOMM");
            if (rk != null)
            {
                string[] values = rk.GetValueNames();
                foreach (string s in values)
                {
                    strPortName = rk.GetValue(s).ToString();
                    // Only COM1 through COM8 have menu items. Any other port name, such as COM9,
                    // is ignored.
                    switch (strPortName)
                    {
                        case "COM1":
                            this.menuCom1.Enabled = true;
                            break;
                        case "COM2":
                            this.menuCom2.Enabled = true;
                            break;
                        case "COM3":
                            this.menuCom3.Enabled = true;
                            break;
                        case "COM4":
                            this.menuCom4.Enabled = true;
                            break;
                        case "COM5":
                            this.menuCom5.Enabled = true;
                            break;
                        case "COM6":
                            this.menuCom6.Enabled = true;
                            break;
                        case "COM7":
                            this.menuCom7.Enabled = true;
                            break;
                        case "COM8":
                            this.menuCom8.Enabled = true;
                            break;
                        default:
                            break;
                    }
                }
                rk.Close();
            }
            // Unlike the registry names, the stored port is a bare number such as "3".
            // SetCommChecked maps it to the matching menu item.
            SetCommChecked(this.m_strPort);
            this.m_strDirectory = System.Environment.CurrentDirectory + "\\Data\\";
        }

        #endregion

        #region Functions

        public bool IsPortValid(short iPort)
        {
            bool bValid = true;
            // Any open port is closed before the port number changes, so calling this always
            // closes the current port. It reopens a port only if the new one opens.
            if(this.axMSComm1.PortOpen == true)
            {
                this.axMSComm1.PortOpen = false;
            }
            this.axMSComm1.CommPort = iPort;
            try
            {
                // When the open succeeds, the new port is left open and true is returned. When it
                // throws, the port stays closed and false is returned.
                this.axMSComm1.PortOpen = true;
            }
            catch 
            {
                bValid = false;
            }
            return bValid;
        }

        public void SetCommChecked(string strPort)
        {
            // Every item is unchecked first, so at most one stays checked. Values other than "1"
            // through "8" leave none checked.
            this.menuCom1.Checked = false;
            this.menuCom2.Checked = false;
            this.menuCom3.Checked = false;
            this.menuCom4.Checked = false;
            this.menuCom5.Checked = false;
            this.menuCom6.Checked = false;
            this.menuCom7.Checked = false;
            this.menuCom8.Checked = false;
            switch(strPort)
            {
                case "1":
                    this.menuCom1.Checked = true;
                    break;
                case "2":
                    this.menuCom2.Checked = true;
                    break;
                case "3":
                    this.menuCom3.Checked = true;
                    break;
                case "4":
                    this.menuCom4.Checked = true;
                    break;
                case "5":
                    this.menuCom5.Checked = true;
                    break;
                case "6":
                    this.menuCom6.Checked = true;
                    break;
                case "7":
                    this.menuCom7.Checked = true;
                    break;
                case "8":
                    this.menuCom8.Checked = true;
                    break;
                default:
                    break;
            }
        }

        private void SearchForDevicesToAdd()
        {
            int i, j, k;
            string strPart = "", strSerial = "", strVersion = "", strMfg = "";
            try
            {
                // m_bInProgress marks the add search as busy for the wizard's tab handler and the
                // closing prompt. m_bStop is cleared so a stale stop from an earlier run does not
                // end this scan at once.
                this.m_bInProgress = true;
                this.m_bStop = false;
                this.Cursor = Cursors.AppStarting;
                this.lsvAddTransmitter.Items.Clear();
                btnAddNext1.Enabled = false;
                btnAddCancel1.Enabled = true;
                btnAddStopSearch1.Enabled = true;
                lsvAddTransmitter.Enabled = false;
                pnlAddProgress1.Visible = false;
                lblAddMessage1.ForeColor = Color.Black;
                this.mnuSetup.Enabled = false;
                this.mnuActions.Enabled = false;
                this.pgbAdd1.Minimum = 0;
                // The bar runs from 0 to NUM_ADDRESSES, so its value can be the loop index
                // directly.
                this.pgbAdd1.Maximum = NUM_ADDRESSES;
                k = 0;
                // CheckCommPort returning 0 lets the scan run. Any other result skips the scan and
                // shows a port error.
                if (CheckCommPort() == 0)
                {
                    pnlAddProgress1.Visible = true;
                    for (i = 1; i <= NUM_ADDRESSES; i++)
                    {
                        // The bar and percent are updated before the stop check, so a stopped scan
                        // shows the address where it stopped. The percent uses integer division:
                        // at i = 5 with NUM_ADDRESSES of 32, 500 / 32 gives "15% Complete".
                        this.pgbAdd1.Value = i;
                        j = i * 100 / NUM_ADDRESSES;
                        this.lblAddProgressComplete1.Text = j + "% Complete";
                        if (this.m_bStop == true)
                        {
                            break;
                        }
                        lblAddMessage1.Text = "Searching for Wireless Muxes - Please Wait.  Reading Device # " + i;
                        if (i != 22)
                        {
                            // k always equals the list count before each Add, since the list is
                            // cleared above and Add appends. Items[k] is therefore the row just
                            // added, and rows stay in address order.
                            switch (IsWirelessDevice((byte)i, ref strPart, ref strSerial, ref strMfg, ref strVersion))
                            {
                                case 0:
                                    break;
                                case 1:
                                    this.lsvAddTransmitter.Items.Add(i.ToString());
                                    this.lsvAddTransmitter.Items[k].SubItems.Add("Wireless Mux");
                                    this.lsvAddTransmitter.Items[k].SubItems.Add(strSerial);
                                    this.lsvAddTransmitter.Items[k].SubItems.Add(strVersion);
                                    this.lsvAddTransmitter.Items[k].ForeColor = Color.Black;
                                    k++;
                                    break;
                                case 2:
                                    //The mux does not have the version we are looking for...
                                    this.lsvAddTransmitter.Items.Add(i.ToString());
                                    this.lsvAddTransmitter.Items[k].SubItems.Add("Wireless Mux");
                                    this.lsvAddTransmitter.Items[k].SubItems.Add(strSerial);
                                    this.lsvAddTransmitter.Items[k].SubItems.Add(strVersion);
                                    this.lsvAddTransmitter.Items[k].ForeColor = Color.Red;
                                    k++;
                                    break;
                            }
                        }
                    }
                    // When any mux is found, the list is unlocked for selection while Next stays
                    // disabled in this method. An empty result only changes the message to red.
                    if (this.lsvAddTransmitter.Items.Count != 0)
                    {
                        this.btnAddNext1.Enabled = false;
                        this.btnAddCancel1.Enabled = true;
                        this.lsvAddTransmitter.Enabled = true;
                        this.lblAddMessage1.Text = "Select the Wireless Mux to which the transmitter is to be added, then click on the Next button.";
                    }
                    else
                    {
                        this.lblAddMessage1.ForeColor = Color.Red;
                        this.lblAddMessage1.Text = "No Wireless Muxes were found.  Please make sure the mux is connected to the computer and is powered up.";
                    }
                }
                else
                {
                    this.lblAddMessage1.Text = "Communications Port error.";
                }
                // Busy state, caption and menus are restored on the normal path and, on an
                // exception, in the catch.
                this.Cursor = Cursors.Default;
                this.btnAddStopSearch1.Text = "Search";
                this.m_bInProgress = false;
                this.m_bStop = false;
                this.mnuSetup.Enabled = true;
                this.mnuActions.Enabled = true;
            }
            catch (Exception ex)
            {
                // This restores the same busy flags, cursor, caption and menus as the normal path,
                // but the list and progress panel are left as they were when the error occurred.
                this.m_bInProgress = false;
                this.m_bStop = false;
                this.Cursor = Cursors.Default;
                this.btnAddStopSearch1.Text = "Search";
                this.mnuSetup.Enabled = true;
                this.mnuActions.Enabled = true;
                MessageBox.Show("0x1F: There was an error: " + ex.Message, "Northwind RX900 Utility");
            }
        }

        private void btnAddTransmitter_Click(object sender, System.EventArgs e)
        {
            // m_iFunction 5 marks the add operation and state 1 confines the wizard to its first
            // tab. The backup flags and buttons are reset so a new backup can run inside this
            // wizard.
            m_iFunction = 5; //Adding
            m_iAddWizardState = 1;
            m_bBackupComplete = false;
            btnAddStopSearch1.Text = "Stop";
            btnBackupBack1.Enabled = true;
            btnBackupNext1.Visible = true; //Backup next button
            btnBackup2.Enabled = false;
            btnBackupBack2.Enabled = false;
            btnBackupNext2.Enabled = false; //Backup panel 2 next button
            tbcAddWizard.Top = 0;
            tbcAddWizard.Left = 0;
            lsvAddTransmitter.Items.Clear();
            tabAddTrans1.Height = 500;
            tabAddTrans1.Width = 760;
            tbcAddWizard.Visible = true;
            tbcAddWizard.SelectedTab = tabAddTrans1;
            this.pnlMainMenu.Visible = false;
            txtAddTransChan.Text = "";
            txtAddTransID.Text = "";
            lblBackupMessage11.Text = "It is recommended that you backup any mux before you clear it.  Click the Begin Backup button if you have not backed up this mux.";
            pnlBackup1.Top = 0; // Backup controls
            pnlBackup1.Left = 0;
            // The backup panel is parented to tabClearBackup here. When the wizard reaches step 2,
            // tbcAddWizard_SelectedIndexChanged moves it onto tabAddTrans2.
            pnlBackup1.Parent = tabClearBackup;
            pnlBackup1.Visible = true;
            pnlBackup2.Visible = false;
            lsvBackup2.Enabled = false;
            pnlAddProgress1.Visible = false; 
            // The search runs synchronously in this click, so the wizard is shown first and then
            // filled when the scan ends.
            this.SearchForDevicesToAdd();
        }


        private void btnAddCancel1_Click(object sender, System.EventArgs e)
        {
            // Setting m_bStop ends a running search at its next address check, and the wizard
            // closes without a confirmation.
            m_bStop = true;
            tbcAddWizard.Hide();
            pnlMainMenu.Visible = true;
        }

        private void tbcAddWizard_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // m_iAddWizardState gates which tab the user may reach. Setting SelectedTab inside
            // this handler raises it again when the tab changes, and the re-entered call finds the
            // allowed tab already selected and changes nothing.
            switch (m_iAddWizardState)
            {
                case 1:
                    // In state 1, any other tab is undone by switching back to the first tab.
                    if (tbcAddWizard.SelectedTab != tabAddTrans1)
                    {
                        tbcAddWizard.TabPages[tbcAddWizard.SelectedIndex].Hide();
                        tbcAddWizard.TabPages[0].Show();
                        tbcAddWizard.SelectedTab = tabAddTrans1;
                    }
                    break;
                case 2:
                    // This expects at least one checked mux. The first subitem holds the address
                    // text written by the search, so Val("7") gives 7, and the label shows the
                    // type and serial columns.
                    m_iAddress = (int)Conversion.Val(lsvAddTransmitter.CheckedItems[0].SubItems[0].Text);
                    btnAddTransmitterNow.Enabled = false;
                    lblAddDevice.Text = lsvAddTransmitter.CheckedItems[0].SubItems[1].Text + " - " + lsvAddTransmitter.CheckedItems[0].SubItems[2].Text;
                    // While an operation is in progress, the wizard is held on step 2.
                    if (m_bInProgress == true)
                    {
                        tbcAddWizard.TabPages[tbcAddWizard.SelectedIndex].Hide();
                        tbcAddWizard.TabPages[1].Show();
                        tbcAddWizard.SelectedTab = tabAddTrans2;
                    }
                    else
                    {
                        // Moving back from step 3 lands on step 2. Any other arrival places the
                        // backup panel on step 2 with its first page showing.
                        if (tbcAddWizard.SelectedTab == tabAddTrans3)
                        {
                            tbcAddWizard.TabPages[tbcAddWizard.SelectedIndex].Hide();
                            tbcAddWizard.TabPages[1].Show();
                            tbcAddWizard.SelectedTab = tabAddTrans2;
                        }
                        else
                        {
                            lblBackupPanelStep1.Text = "Add Channel Registrations - Step 2 of 3";
                            pnlBackup1.Top = 0;
                            pnlBackup1.Left = 0;
                            pnlBackup1.Parent = tabAddTrans2;
                            pnlBackup1.Visible = true;
                            pnlBackup2.Visible = false; 
                        }
                    }
                    break;
                case 3:
                    // While an operation is in progress, the wizard is held on step 3.
                    if (m_bInProgress == true)
                    {
                        tbcAddWizard.TabPages[tbcAddWizard.SelectedIndex].Hide();
                        tbcAddWizard.TabPages[2].Show();
                        tbcAddWizard.SelectedTab = tabAddTrans3;
                    }
                    else
                    {
                        if (tbcAddWizard.SelectedTab == tabAddTrans2)
                        {
                            lblBackupPanelStep1.Text = "Add Channel Registrations - Step 2 of 3";
                            pnlBackup1.Top = 0;
                            pnlBackup1.Left = 0;
                            pnlBackup1.Parent = tabAddTrans2;
                            pnlBackup1.Visible = true;
                            pnlBackup2.Visible = false;
                        }
                        else
                        {
                            if (tbcAddWizard.SelectedTab == tabAddTrans3)
                            {
                                // Reaching step 3 reads every channel of the chosen mux. If the
                                // read fails, the state drops to 2 and the user is sent back to
                                // the backup panel on step 2.
                                if (memGetAllChannels((byte)m_iAddress) == false)
                                {
                                    m_iAddWizardState = 2; //we must be in the second state, because we are going backward...
                                    lblBackupPanelStep1.Text = "Add Channel Registrations - Step 2 of 3";
                                    pnlBackup1.Top = 0;
                                    pnlBackup1.Left = 0;
                                    pnlBackup1.Parent = tabAddTrans2;
                                    pnlBackup1.Visible = true;
                                    pnlBackup2.Visible = false;
                                    tbcAddWizard.SelectedTab = tabAddTrans2;
                                }
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        private void txtAddTransID_TextChanged(object sender, System.EventArgs e)
        {
            // Only the length is checked: exactly 8 characters enables Add Now, whatever they are,
            // and any other length disables it.
            if (txtAddTransID.Text.Length == 8)
            {
                btnAddTransmitterNow.Enabled = true;

            }
            else
            {
                btnAddTransmitterNow.Enabled = false;
            }
        }

        #endregion

    }
}
