/*
 * Event handlers for the main form's backup, restore, clear and add-registration wizards, plus a
 * routine that sends a clear-transmitter command to a mux over the comm port. One set of backup
 * buttons and panels serves all of these wizards. m_iFunction picks the tab control they act on: 1
 * backup, 2 write/restore, 3 clear and 5 add, while 4 is ignored by every handler here. pnlBackup1
 * is moved between wizard tabs by changing its Parent. Running work is steered through shared
 * flags rather than calls: buttons set m_bStop and m_bPause, m_bInProgress and the per-wizard
 * state numbers decide which tabs are reachable, and several button captions double as toggle
 * state. ClearTransmitter asks for confirmation, frames and checksums the command, retries until a
 * reply arrives, then updates lsvTransmitters and the audit file.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;
using RegistryAccess;
using Microsoft.Win32;

namespace AldaRia
{
    /// <summary>
    /// RX900UT Main Form
    /// </summary>
    public partial class frmMain : Form
    {

        #region Event Handlers

        /// <summary>
        /// The caption doubles as the pause flag: 'Pause' means running, so a click flips it to
        /// 'Continue' and sets m_bPause, and the next click flips it back. For function 1, backup
        /// state 1 raises m_bStop instead, and other backup states do nothing.
        /// </summary>
        private void btnBackupStop2_Click(object sender, System.EventArgs e)
        {
            switch (m_iFunction)
            {
                case 1:
                    switch (m_iBackupWizardState)
                    {
                        case 1:
                            // Returning here skips the outer break; the flag only requests a stop,
                            // and this handler does not wait for it.
                            m_bStop = true;
                            return;
                        case 2:
                            if (btnBackupStop2.Text == "Pause")
                            {
                                btnBackupStop2.Text = "Continue";
                                // While paused, Next and Back are enabled so the user can leave
                                // this step of the backup wizard.
                                btnBackupNext2.Enabled = true;
                                btnBackupBack2.Enabled = true;
                                m_bPause = true;
                            }
                            else
                            {
                                btnBackupStop2.Text = "Pause";
                                m_bPause = false;
                            }
                            return;
                    }
                    break;
                case 2:
                case 3:
                case 5:
                    // The write, clear and add wizards share the same caption toggle but leave
                    // Next and Back untouched.
                    if (btnBackupStop2.Text == "Pause")
                    {
                        btnBackupStop2.Text = "Continue";
                        m_bPause = true;
                    }
                    else
                    {
                        btnBackupStop2.Text = "Pause";
                        m_bPause = false;
                    }
                    break;
                case 4:
                    break;
            }
        }

        /// <summary>
        /// Abandons the current wizard and returns to the main menu by raising m_bStop, hiding the
        /// shared backup panels and the active tab control. A running operation is only abandoned
        /// after confirmation; with nothing running there is no prompt, though for functions 2, 3
        /// and 5 pnlBackup1 is then left visible.
        /// </summary>
        private void btnBackupCancel2_Click(object sender, System.EventArgs e)
        {
            if (m_bInProgress)
            {
                // Only a No answer keeps the operation going; no default button is passed, so the
                // first button, Yes, is the default.
                if (MessageBox.Show(this, "You are currently backing up a device.  Do you wish to cancel the backup and exit?", "RX900 Utility", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.No)
                {
                    m_bStop = true;
                    switch (m_iFunction)
                    {
                        case 4:
                            break;
                        case 1:
                            pnlBackup2.Visible = false;
                            pnlBackup1.Visible = false;
                            tbcBackupWizard.Hide();
                            pnlMainMenu.Visible = true;
                            break;
                        case 2:
                            pnlBackup2.Visible = false;
                            pnlBackup1.Visible = false;
                            tbcWriteWizard.Hide();
                            pnlMainMenu.Visible = true;
                            break;
                        case 3:
                            pnlBackup2.Visible = false;
                            pnlBackup1.Visible = false;
                            tbcClearWizard.Hide();
                            pnlMainMenu.Visible = true;
                            break;
                        case 5:
                            pnlBackup2.Visible = false;
                            pnlBackup1.Visible = false;
                            tbcAddWizard.Hide();
                            pnlMainMenu.Visible = true;
                            break;
                    }
                }
            }
            else
            {
                // m_bStop is raised even though nothing is marked in progress, so later operations
                // must clear it before they start, as ClearTransmitter does.
                m_bStop = true;
                switch (m_iFunction)
                {
                    case 1:
                        pnlBackup2.Visible = false;
                        pnlBackup1.Visible = false;
                        tbcBackupWizard.Hide();
                        pnlMainMenu.Visible = true;
                        break;
                    case 2:
                        pnlBackup2.Visible = false;
                        pnlBackup1.Visible = true;
                        tbcWriteWizard.Hide();
                        pnlMainMenu.Visible = true;
                        break;
                    case 3:
                        pnlBackup2.Visible = false;
                        pnlBackup1.Visible = true;
                        tbcClearWizard.Hide();
                        pnlMainMenu.Visible = true;
                        break;
                    case 5:
                        pnlBackup2.Visible = false;
                        pnlBackup1.Visible = true;
                        tbcAddWizard.Hide();
                        pnlMainMenu.Visible = true;
                        break;
                    case 4:
                        break;
                }
            }
        }

        /// <summary>
        /// Cancel on the first backup panel raises m_bStop and returns to the main menu for
        /// functions 1, 2, 3 and 5; for function 2 pnlBackup1 keeps its current visibility.
        /// </summary>
        private void btnBackupCancel1_Click(object sender, System.EventArgs e)
        {
            switch (m_iFunction)
            {
                case 1:
                    m_bStop = true;
                    pnlBackup1.Visible = false;
                    tbcBackupWizard.Hide();
                    pnlMainMenu.Visible = true;
                    break;
                case 2:
                    m_bStop = true;
                    tbcWriteWizard.Hide();
                    pnlMainMenu.Visible = true;
                    break;
                case 3:
                    m_bStop = true;
                    pnlBackup1.Visible = false;
                    tbcClearWizard.Hide();
                    pnlMainMenu.Visible = true;
                    break;
                case 5:
                    m_bStop = true;
                    pnlBackup1.Visible = false;
                    tbcAddWizard.Hide();
                    pnlMainMenu.Visible = true;
                    break;
                case 4:
                    break;
            }
        }

        /// <summary>
        /// Moves on from the backup step of the restore, clear or add wizard. If m_bBackupComplete
        /// is false the user is warned, with No as the default button, and answering No keeps the
        /// wizard on this step.
        /// </summary>
        private void btnBackupNext1_Click(object sender, System.EventArgs e)
        {
            var bGo = true;

            switch (m_iFunction)
            {
                case 1:
                    break;
                case 2:
                    if (m_bBackupComplete == false)
                    {
                        if (MessageBox.Show(this, "You have not backed up this mux.  It is recommended that you backup any mux " + 
                                "before you restore to it.  Do you wish to continue without backing up?", "RX900 Utility", 
                                MessageBoxButtons.YesNo, 
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) ==  DialogResult.No)
                        {
                            bGo = false;
                        }
                    }
                    if (bGo)
                    {
                        // The restore finish page opens with its progress bar and labels reset and
                        // btnStop4 disabled with caption 'Pause', so once enabled the pause toggle
                        // starts in its running state.
                        btnStop4.Text = "Pause";
                        m_iWriteWizardState = 4;
                        tbcWriteWizard.SelectedTab = tabFinish;
                        pgbRestore3.Value = 0;
                        pgbRestore3.Visible = false;
                        lblRestoreProgress3.Text = "% Complete";
                        lblRestoreProgress3.Visible = false;
                        lblRestoreProgress.Visible = false;
                        btnStop4.Enabled=false;
                    }
                    break;
                case 3:
                    if (m_bBackupComplete == false)
                    {
                        if (MessageBox.Show(this, "You have not backed up this mux.  It is recommended that you backup any mux " + 
                                "before you clear it.  Do you wish to continue without backing up?", "RX900 Utility", 
                                MessageBoxButtons.YesNo, 
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)                      
                        {
                            bGo = false;
                        }
                    }
                    if (bGo)
                    {
                        // m_bStop and state 3 are set before SelectedTab changes, so
                        // tbcClearWizard_SelectedIndexChanged already applies its state 3 rules to
                        // this change and, seeing the stop flag without a pause, lets the user
                        // leave the devices tab.
                        m_bStop = true;
                        m_iClearWizardState = 3;
                        tbcClearWizard.SelectedTab = tabClearDevices;
                        // The devices page opens with the old transmitter list hidden and the
                        // search button shown, so a fresh search is needed.
                        lsvTransmitters.Visible = false;
                        btnClearSearch2.Visible = true;
                        pnlClearProgress2.Visible = false;
                    }
                    break;
                case 5:
                    if (m_bBackupComplete == false)
                    {
                        if (MessageBox.Show(this, "You have not backed up this mux.  It is recommended that you backup any mux " + 
                                "before you add a channel registration to it.  Do you wish to continue without backing up?", "RX900 Utility", 
                                MessageBoxButtons.YesNo, 
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            bGo = false;
                        }
                    }
                    if (bGo)
                    {
                        // The add wizard follows the same pattern: stop requested, state 3, then
                        // its third tab.
                        m_bStop = true;
                        m_iAddWizardState = 3;     
                        tbcAddWizard.SelectedTab = tabAddTrans3;
                    }
                    break;
                case 4:
                    break;
            }
        }
        /// <summary>
        /// Steps back one wizard page; the clear and add wizards also reset their search buttons to
        /// 'Search', since those captions act as the search state.
        /// </summary>
        private void btnBackupBack1_Click(object sender, System.EventArgs e)
        {
            switch (m_iFunction)
            {
                case 1:
                    break;
                case 2:
                    tbcWriteWizard.SelectedTab = tabSelectFile;
                    break;
                case 3:
                    tbcClearWizard.SelectedTab = tabClearSelectMux;
                    btnClearStopSearch.Text = "Search";
                    break;
                case 5:
                    tbcAddWizard.SelectedTab = tabAddTrans1;
                    btnAddStopSearch1.Text = "Search";
                    break;
                case 4:
                    break;
            }

        }

        /// <summary>
        /// The caption is the search state: 'Stop' means a search is running, so a click raises
        /// m_bStop and reports the stop; any other caption switches to 'Stop' and starts
        /// SearchForDevicesToClear.
        /// </summary>
        private void btnClearStopSearch_Click(object sender, System.EventArgs e)
        {
            if (btnClearStopSearch.Text == "Stop")
            {
                btnClearStopSearch.Text = "Search";
                m_bStop = true;
                lblClearMessage1.Text = "Search stopped by user.  Please select device(s) to clear.";
            }
            else
            {
                // The caption changes before the search starts, so that the next click takes the
                // stop branch.
                btnClearStopSearch.Text = "Stop";
                SearchForDevicesToClear();
            }
        }

        /// <summary>
        /// Keeps the user on the tabs allowed in the current clear wizard state by selecting an
        /// allowed tab again when another is picked. The redirects pair tab pages 0, 1 and 2 with
        /// tabClearSelectMux, tabClearBackup and tabClearDevices, so any reordering of the tabs
        /// must keep that pairing.
        /// </summary>
        private void tbcClearWizard_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (m_iClearWizardState)
            {
                case 1:
                    // In state 1 only the select-mux tab is allowed, and while an operation is in
                    // progress even that selection is applied again.
                    if (m_bInProgress || tbcClearWizard.SelectedTab != tabClearSelectMux)
                    {
                        tbcClearWizard.TabPages[tbcClearWizard.SelectedIndex].Hide();
                        tbcClearWizard.TabPages[0].Show();
                        tbcClearWizard.SelectedTab = tabClearSelectMux;
                    }
                    break;
                case 2:
                    // Needs at least one checked row in lsvClearMuxes. The label joins m_iAddress
                    // with that row's second and third columns: address 12 gives '12: ' followed
                    // by the two column texts separated by a space.
                    lblSelectedMux2.Text = m_iAddress + ": " + lsvClearMuxes.CheckedItems[0].SubItems[1].Text + " " + lsvClearMuxes.CheckedItems[0].SubItems[2].Text;
                    // In state 2 the backup tab is forced while an operation runs, and the devices
                    // tab can never be reached by clicking; only Next leads there.
                    if (m_bInProgress)
                    {
                        tbcClearWizard.TabPages[tbcClearWizard.SelectedIndex].Hide();
                        tbcClearWizard.TabPages[1].Show();
                        tbcClearWizard.SelectedTab = tabClearBackup;
                    }
                    if (tbcClearWizard.SelectedTab == tabClearDevices)
                    {
                        tbcClearWizard.TabPages[tbcClearWizard.SelectedIndex].Hide();
                        tbcClearWizard.TabPages[1].Show();
                        tbcClearWizard.SelectedTab = tabClearBackup;
                    }
                    break;
                case 3:
                    // In state 3 the devices tab stays locked while an operation is in progress,
                    // unless m_bStop is set and m_bPause is not; a paused operation keeps the lock
                    // even after a stop request.
                    if (m_bInProgress && (m_bStop == false || m_bPause))
                    {
                        tbcClearWizard.TabPages[tbcClearWizard.SelectedIndex].Hide();
                        tbcClearWizard.TabPages[2].Show();
                        tbcClearWizard.SelectedTab = tabClearDevices;
                    }
                    else if (tbcClearWizard.SelectedTab == tabClearDevices)
                    {
                        // Coming back to the devices tab hides the old transmitter list and the
                        // progress panel, so the user starts again from the search button.
                        lsvTransmitters.Visible = false;
                        btnClearSearch2.Visible = true;
                        pnlClearProgress2.Visible=false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Follows the warn-then-advance flow of btnBackupNext1_Click for the second backup panel;
        /// for the restore wizard it also raises m_bStop before moving to the finish page.
        /// </summary>
        private void btnBackupNext2_Click(object sender, System.EventArgs e)
        {
            var bGo = true;

            switch (m_iFunction)
            {
                case 1:
                    break;
                case 2:
                    if (m_bBackupComplete == false)
                    {
                        if (MessageBox.Show(this, "You have not backed up this mux.  It is recommended that you backup any mux " + 
                                "before you restore to it.  Do you wish to continue without backing up?", "RX900 Utility", 
                                MessageBoxButtons.YesNo, 
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            bGo = false;
                        }
                    }
                    if (bGo)
                    {
                        m_bStop = true;
                        btnStop4.Text = "Pause";
                        m_iWriteWizardState = 4;
                        tbcWriteWizard.SelectedTab = tabFinish;
                        pgbRestore3.Value = 0;
                        pgbRestore3.Visible = false;
                        lblRestoreProgress3.Text = "% Complete";
                        lblRestoreProgress3.Visible = false;
                        lblRestoreProgress.Visible = false;
                        btnStop4.Enabled = false;
                    }
                    break;
                case 3:
                    if (m_bBackupComplete == false)
                    {
                        if (MessageBox.Show(this, "You have not backed up this mux.  It is recommended that you " + 
                            "backup any mux before you clear it.  Do you wish to continue without backing up?", "RX900 Utility", 
                            MessageBoxButtons.YesNo, 
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            bGo = false;
                        }
                    }
                    if (bGo)
                    {
                        m_bStop = true;
                        m_iClearWizardState = 3;
                        tbcClearWizard.SelectedTab = tabClearDevices;
                        lsvTransmitters.Visible = false;
                        btnClearSearch2.Visible = true;
                    }
                    break;
                case 5:
                    if (m_bBackupComplete == false)
                    {
                        if (MessageBox.Show(this, "You have not backed up this mux.  It is recommended that you backup any mux before " + 
                                "you add a channel registration to it.  Do you wish to continue without backing up?", 
                                "RX900 Utility", MessageBoxButtons.YesNo, 
                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            bGo = false;
                        }
                    }
                    if (bGo)
                    {
                        m_bStop = true;
                        m_iAddWizardState = 3;
                        tbcAddWizard.SelectedTab = tabAddTrans3;
                    }
                    break;
                case 4:
                    break;
            }
        }

        /// <summary>
        /// For the clear and add wizards, Back returns to the first backup panel by moving the
        /// shared pnlBackup1 into that wizard's tab at its top-left corner and hiding pnlBackup2;
        /// the clear wizard also empties the transmitter list.
        /// </summary>
        private void btnBackupBack2_Click(object sender, System.EventArgs e)
        {
            switch (m_iFunction)
            {
                case 1:
                    break;
                case 2:
                    tbcWriteWizard.SelectedTab = tabSelectFile;
                    break;
                case 3:
                    lsvTransmitters.Items.Clear();
                    pnlBackup1.Top = 0;
                    pnlBackup1.Left = 0;
                    // Setting Parent moves the single pnlBackup1 instance between wizard tabs, so
                    // it has to be placed in the shown tab before it is made visible.
                    pnlBackup1.Parent = tabClearBackup;
                    pnlBackup1.Visible = true;
                    pnlBackup2.Visible = false;
                    break;
                case 5:
                    pnlBackup1.Top = 0;
                    pnlBackup1.Left = 0;
                    pnlBackup1.Parent = tabAddTrans2;
                    pnlBackup1.Visible = true;
                    pnlBackup2.Visible = false;
                    break;
                case 4:
                    break;
            }

        }

        /// <summary>
        /// The caption is the restore search state: 'Stop' raises m_bStop and re-enables the mux
        /// list if it has rows, 'Search' switches to 'Stop' and restarts StartWriteWizard, and any
        /// other caption is ignored.
        /// </summary>
        private void btnStop1_Click(object sender, System.EventArgs e)
        {
            if (btnStop1.Text == "Stop")
            {
                btnStop1.Text = "Search";
                m_bStop = true;
                if (lsvRestoreMuxes.Items.Count > 0)
                {
                    lsvRestoreMuxes.Enabled = true;
                }
            }
            else if (btnStop1.Text == "Search")
            {
                btnStop1.Text = "Stop";
                StartWriteWizard();
            }
        }

        /// <summary>
        /// Back on the restore wizard restarts it through StartWriteWizard.
        /// </summary>
        private void btnBack1_Click(object sender, System.EventArgs e)
        {
            StartWriteWizard();
        }

        /// <summary>
        /// Pause toggle for the restore finish page; the caption holds the state and m_bPause is
        /// set to match.
        /// </summary>
        private void btnStop4_Click(object sender, System.EventArgs e)
        {
            if (btnStop4.Text == "Pause")
            {
                btnStop4.Text = "Continue";
                m_bPause = true;
            }
            else
            {
                btnStop4.Text = "Pause";
                m_bPause = false;
            }
        }

        /// <summary>
        /// Returns the clear wizard to its backup tab: the transmitter list is emptied, pnlBackup1
        /// is moved into tabClearBackup, and both backup panels are shown.
        /// </summary>
        private void btnClearBack1_Click(object sender, System.EventArgs e)
        {
            pnlBackup1.Top = 0;
            pnlBackup1.Left = 0;
            lsvTransmitters.Items.Clear();
            pnlBackup1.Parent = tabClearBackup;
            pnlBackup1.Visible = true;
            pnlBackup2.Visible = true;
            tbcClearWizard.SelectedTab = tabClearBackup;
        }

        /// <summary>
        /// Clear Transmitter
        /// </summary>
        /// <param name="strTransmitterID"></param>
        /// <returns></returns>
        public int ClearTransmitter(string strTransmitterID)
        {
            //Returns 0 if clear is successful
            //Returns 1 if clear was not successful
            //Returns 2 if comm port is not open
            var iReturn = 1;
            // After a confirmation, the command is framed as two 0x16 characters, the mux address,
            // three fixed bytes, the four ID bytes and a checksum, then sent with retries; a reply
            // removes the transmitter's row from lsvTransmitters. Counts send attempts, giving at
            // most DEVICE_RETRY_COUNT + 1 sends.
            int iRetryCount;
            var bytAddress = (byte)0;
            var bytID1 = (byte)0;
            var bytID2 = (byte)0;
            var bytID3 = (byte)0;
            var bytID4 = (byte)0;
            // Holds each two-character slice of the ID with an '&H' prefix, which Conversion.Val
            // parses as hexadecimal.
            var strID = new string[4];

            try
            {

                // No is the default button, so only an explicit Yes sends the command; any other
                // answer returns 1 with nothing sent.
                if (MessageBox.Show(this, "This will clear the specified transmitter from your mux.  " +
                        "All door alarms from the transmitter will not report.  Do not continue unless you have backed up your mux.  Do " + 
                        "you wish to continue?", "RX900 Utility", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, 
                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {

                    Cursor = Cursors.AppStarting;
                    // A nonzero CheckCommPort result skips the command and the method returns 2.
                    if (this.CheckCommPort() == 0)
                    {
                        //Send the RF-Writer Clear Command
                        bytAddress = (byte)m_iAddress;
                        // The ID must have at least eight hex characters, split into four pairs:
                        // '0A1B2C3D' gives 0x0A, 0x1B, 0x2C and 0x3D. A shorter string makes
                        // Substring throw; the catch handles it and the method returns 1.
                        strID[0] = "&H" + strTransmitterID.Substring(0, 2);
                        strID[1] = "&H" + strTransmitterID.Substring(2, 2);
                        strID[2] = "&H" + strTransmitterID.Substring(4, 2);
                        strID[3] = "&H" + strTransmitterID.Substring(6, 2);
                        // Val returns a Double; any two-digit hex pair lies in 0-255, so the byte
                        // cast keeps the value.
                        bytID1 = (byte)Conversion.Val(strID[0]);
                        bytID2 = (byte)Conversion.Val(strID[1]);
                        bytID3 = (byte)Conversion.Val(strID[2]);
                        bytID4 = (byte)Conversion.Val(strID[3]);

                        // The checksum accumulator is reset and the send buffer restarted before
                        // the leading characters and the framed bytes are added.
                        m_bytCkSum = 0;
                        m_strSend = "";
                        m_strSend = m_strSend + Strings.Chr(0x16);
                        m_strSend = m_strSend + Strings.Chr(0x16);

                        //Start of message
                        BuildMessage(bytAddress);
                        BuildMessage(0x06);
                        BuildMessage(0x8A);
                        BuildMessage(0x15);
                        BuildMessage(bytID1);          //ID 1
                        BuildMessage(bytID2);          //ID 2
                        BuildMessage(bytID3);          //ID 3
                        BuildMessage(bytID4);          //ID 4

                        //End of message
                        m_bytCkSum = (short)(~(m_bytCkSum & 0xFF) + 1);
                        // The line above negates the low byte of the accumulated value in two's
                        // complement, and this mask keeps the result in 0-255. An accumulated 0x34
                        // gives ~0x34 + 1 = -0x34, masked to 0xCC; since 0x34 + 0xCC = 0x100, the
                        // low byte of sum plus checksum is zero.
                        m_bytCkSum &= 0xFF;
                        BuildMessage((byte)m_bytCkSum);

                        //Send the message and process the response
                        m_strDeviceInput = "";

                        // Both flags are cleared here, so a stop raised earlier by another handler
                        // is not read as a user stop for this clear.
                        iRetryCount = 0;
                        m_bStop = false;
                        m_bPause = false;
                        // Each pass sends once. If DEVICE_RETRY_COUNT were 3, sends would happen
                        // at counts 0, 1, 2 and 3, and the loop would break after the fourth empty
                        // reply. Any nonempty m_strDeviceInput ends the loop, and its content is
                        // not examined.
                        while (m_strDeviceInput == "")
                        {
                            SendMessage();
                            if (m_strDeviceInput == "" && iRetryCount == DEVICE_RETRY_COUNT)
                            {
                                m_cAuditFile.Write("Comm Error during Clear Transmitter");
                                break;
                            }
                            iRetryCount++;
                        }
                        // No reply after the last attempt and a user stop both count as failure,
                        // and the list is left as it was.
                        if (m_strDeviceInput == "" || m_bStop)
                        {
                            m_cAuditFile.Write("Unsuccessful Clear Transmitter - " + strTransmitterID);
                            iReturn = 1;
                        }
                        else
                        {
                            // Rows are matched on their third column against the upper-cased last
                            // eight characters of the ID, so '0a1b2c3d' matches a row showing
                            // '0A1B2C3D'.
                            for (var i = 0; i < lsvTransmitters.Items.Count; i++)
                            {
                                if (lsvTransmitters.Items[i].SubItems[2].Text == Strings.UCase(Strings.Right(strTransmitterID, 8)))
                                {
                                    lsvTransmitters.Items.RemoveAt(lsvTransmitters.Items[i].Index);
                                }
                            }
                            m_cAuditFile.Write("Successful Clear Transmitter - " + strTransmitterID);
                            iReturn = 0;
                        }
                    }
                    else
                    {
                        iReturn = 2;
                    }
                }
                else
                {
                    iReturn = 1;
                }
                // The port is closed on both the normal path and the exception path.
                Cursor = Cursors.Default;
                axMSComm1.PortOpen = false;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                axMSComm1.PortOpen = false;
                // Errors whose stack trace mentions the AxMSComm control are not shown to the
                // user; the method then returns whatever iReturn held when the exception was
                // thrown, starting from 1.
                if (ex.StackTrace.IndexOf("AxMSComm") == -1)
                {
                    MessageBox.Show("0x14: There was an error: " + ex.Message, "Contoso RX900 Utility");
                }
            }
            return iReturn;
        }

        /// <summary>
        /// While an operation is in progress, a click asks it to stop: m_bStop is set, m_bPause
        /// cleared and m_iClear set to 2. Otherwise it opens frmClearTrans without blocking,
        /// centred over this form, and sets m_iClear to 0.
        /// </summary>
        private void HandleClearTransmitter()
        {
            //This function will process a button click of the Clear button for single transmitters.
            try
            {
                if (m_bInProgress)
                {
                    m_bStop = true;
                    m_bPause = false;
                    m_iClear = 2;
                }
                else
                {
                    var frmClearTrans = new frmClearTrans(this);
                    //Disable main form while child form is active       
                    this.Enabled = false;
                    frmClearTrans.StartPosition = FormStartPosition.Manual;
                    // Centring example: a main form at Left 100 and 600 wide with a 200-wide child
                    // gives 100 + (600 - 200) / 2 = 300.
                    frmClearTrans.Left = this.Left + ((this.Width - frmClearTrans.Width) / 2);
                    frmClearTrans.Top = this.Top + ((this.Height - frmClearTrans.Height) / 2);
                    // Setting Owner keeps the child above this form and minimises it along with
                    // this form.
                    frmClearTrans.Owner = this;
                    frmClearTrans.Visible = true;
                    m_iClear = 0;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show("0x14: There was an error: " + ex.Message, "Contoso RX900 Utility");
            }
        }

        private void btnClearTransmitter1_Click(object sender, System.EventArgs e)
        {
            HandleClearTransmitter();
        }

        /// <summary>
        /// Any selection change in lstBackup enables the Backup button.
        /// </summary>
        private void lstBackup_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            btnBackup2.Enabled = true;
        }

        private void lsvBackup2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Backs up each checked mux in lsvBackup2 in turn. It reads the address from column 0
        /// (parsed with Val, so '12' gives 12), the device type and the serial number, then calls
        /// BackupDevices with m_strPartNum. Next, Back and the list are disabled first and are not
        /// re-enabled here; with nothing checked it only shows a prompt.
        /// </summary>
        private void btnBackup2_Click(object sender, System.EventArgs e)
        {
            try
            {
                // State 2 is set even when nothing is checked; it is the state in which
                // btnBackupStop2 acts as a pause toggle.
                m_iBackupWizardState = 2;
                var iNumberOfMuxes = lsvBackup2.CheckedItems.Count;
                if (iNumberOfMuxes != 0)
                {
                    btnBackupNext2.Enabled = false;
                    btnBackupBack2.Enabled = false;
                    lsvBackup2.Enabled = false;
                    for (var i = 0; i < iNumberOfMuxes; i++)
                    {
                        var bytAddress = (byte)Conversion.Val(lsvBackup2.CheckedItems[i].SubItems[0].Text);
                        var strDeviceType = lsvBackup2.CheckedItems[i].SubItems[1].Text;
                        var strSerialNum = lsvBackup2.CheckedItems[i].SubItems[2].Text;
                        BackupDevices(bytAddress, m_strPartNum, strDeviceType, strSerialNum);
                    }
                }
                else
                {
                    lblBackupMessage2.Text = "Please select a mux to backup.";
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show("0x16: There was an error: " + ex.Message, "Contoso RX900 Utility");
            }
        }

        /// <summary>
        /// ItemCheck fires before the check changes, so CheckedItems.Count is the count before this
        /// click and e.NewValue is the requested state. Red items are refused by forcing NewValue
        /// back to Unchecked. Example: 0 checked plus a new check, or 3 checked minus one, leaves
        /// at least one and enables Backup; 1 checked minus one leaves none and disables it.
        /// </summary>
        private void lsvBackup2_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if (m_iFunction == 1)
                {
                    if (lsvBackup2.Items[e.Index].ForeColor.Name == "Red")
                    {
                        lblBackupMessage2.Text = "This Wireless Mux does not have the correct firmware version.  It must have version 1.35 or later.";
                        e.NewValue = CheckState.Unchecked;
                    }
                    else if ((lsvBackup2.CheckedItems.Count == 0 && e.NewValue == CheckState.Checked) || 
                            (lsvBackup2.CheckedItems.Count > 1 && e.NewValue == CheckState.Unchecked))
                    {
                        lblBackupMessage2.Text = "Select Wireless Muxes to backup, then click on the Backup button.";
                        btnBackup2.Visible = true;
                        btnBackup2.Enabled = true;
                    }
                    else if (lsvBackup2.CheckedItems.Count == 1 && e.NewValue == CheckState.Unchecked)
                    {
                        lblBackupMessage2.Text = "Select Wireless Muxes to backup, then click on the Backup button.";
                        btnBackup2.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show("0x17: There was an error: " + ex.Message, "Contoso RX900 Utility");
            }
        }

        /// <summary>
        /// Uses the same before-change counting as lsvBackup2_ItemCheck, for the restore wizard. A
        /// first check, or an uncheck that leaves others checked, enables Next and Select File,
        /// clears the file label and sets write state 2. Unchecking the last mux disables both
        /// buttons and sets state 1, and red items are refused.
        /// </summary>
        private void lsvRestoreMuxes_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                if (lsvRestoreMuxes.Items[e.Index].ForeColor.Name == "Red")
                {
                    lblRestoreMessage1.Text = "This Wireless Mux does not have the correct firmware version.  It must have version 1.35 or later.";
                    e.NewValue = CheckState.Unchecked;
                }
                else if ((lsvRestoreMuxes.CheckedItems.Count == 0 && e.NewValue == CheckState.Checked) || 
                        (lsvRestoreMuxes.CheckedItems.Count > 1 && e.NewValue == CheckState.Unchecked))
                {
                    btnNext.Enabled = true;
                    btnSelectFile.Enabled = true;
                    btnNext2.Enabled = false;
                    lblRestoreFile1.Text = "";
                    lblRestoreMessage1.Text = "Click on the Next button to continue.";
                    lblRestoreMessage2.Text = "Click on the Select File button to select a file.";
                    m_iWriteWizardState = 2;
                }
                else if (lsvRestoreMuxes.CheckedItems.Count == 1 && e.NewValue == CheckState.Unchecked)
                {
                    btnNext.Enabled = false;
                    btnSelectFile.Enabled = false;
                    btnNext2.Enabled = false;
                    lblRestoreMessage1.Text = "Please Select a Wireless Mux.";
                    lblRestoreMessage2.Text = "Click on the Select File button to select a file.";
                    m_iWriteWizardState = 1;
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show("0x18: There was an error: " + ex.Message, "Contoso RX900 Utility");
            }
        }

        /// <summary>
        /// Leaves the clear wizard's select step by copying the first checked mux's four columns
        /// into lsvBackup2, so that the shared backup panel, now moved into tabClearBackup, backs
        /// up only that mux. State 1 becomes 2, and any other state is kept. At least one mux must
        /// be checked.
        /// </summary>
        private void btnClearNext1_Click(object sender, System.EventArgs e)
        {
            if (m_iClearWizardState == 1)
            {
                m_iClearWizardState = 2;
            }
            // m_iAddress and the state are set before the tab switch, so
            // tbcClearWizard_SelectedIndexChanged runs its state 2 rules and can show the address
            // in lblSelectedMux2.
            m_iAddress = (int)Conversion.Val(lsvClearMuxes.CheckedItems[0].SubItems[0].Text);
            lsvBackup2.Items.Clear();
            lsvBackup2.Items.Add(lsvClearMuxes.CheckedItems[0].SubItems[0].Text);
            lsvBackup2.Items[0].SubItems.Add(lsvClearMuxes.CheckedItems[0].SubItems[1].Text);
            lsvBackup2.Items[0].SubItems.Add(lsvClearMuxes.CheckedItems[0].SubItems[2].Text);
            lsvBackup2.Items[0].SubItems.Add(lsvClearMuxes.CheckedItems[0].SubItems[3].Text);
            lblBackupPanelStep1.Text = "Clear Wireless Mux - Step 2 of 3";
            pnlBackup1.Top = 0;
            pnlBackup1.Left = 0;
            pnlBackup1.Parent = tabClearBackup;
            pnlBackup1.Visible = true;
            pnlBackup2.Visible = false;
            // The caption is reset to 'Pause' so that btnBackupStop2 starts in its running state
            // on this page.
            btnBackupStop2.Text = "Pause";
            tbcClearWizard.SelectedTab = tabClearBackup;
        }

        #endregion
    }
}
