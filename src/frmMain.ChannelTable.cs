using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace AldaRia
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// The Add wizard's copy of the selected mux's channels: the transmitter ID on each
		/// 0-based channel, as the Add tab takes it (8 hex digits, device ID then transmitter ID),
		/// or null for an empty channel.
		/// </summary>
		private string[] m_arrstrChannelIDs = new string[NUM_DEVICES];

		/// <summary>
		/// Reads every channel of the mux at bytAddress into m_arrstrChannelIDs. Each channel is
		/// read until a 23-byte reply comes, as in BackupDevices; false when a stop or a port error
		/// ended the read.
		/// </summary>
		private bool memGetAllChannels(byte bytAddress)
		{
			int y;
			int p;
			int iSendCount;
			string strID;
			bool bRead = false;

			try
			{
				// btnBackupNext1 sets m_bStop just before this runs.
				m_bStop = false;
				this.Cursor = Cursors.AppStarting;
				for (y = 1; y <= NUM_DEVICES; y++)
				{
					lblAddMessage2.Text = "Reading Wireless Mux # " + bytAddress + " Channel #" + y + " - Please Wait.";
					m_strDeviceInput = "";
					iSendCount = 0;
					while (m_strDeviceInput.Length != 23)
					{
						SendReadDevice(bytAddress, y - 1);
						if (m_bStop)
						{
							break;
						}
						if (iSendCount == DEVICE_RETRY_COUNT)
						{
							m_cAuditFile.Write("Comm Error during Add");
							lblAddMessage2.Text = "There is a problem communicating with the device.  Please check all connections.";
						}
						iSendCount++;
					}
					if (m_bStop)
					{
						break;
					}
					// Reply characters 9 to 12 are the device ID and the transmitter ID; FFFFFF
					// in 10 to 12 marks an empty channel.
					strID = "";
					for (p = 9; p <= 12; p++)
					{
						strID = strID + Conversion.Hex(Strings.Asc(m_strDeviceInput[p])).PadLeft(2, '0');
					}
					m_arrstrChannelIDs[y - 1] = strID.EndsWith("FFFFFF") ? null : strID;
				}
				bRead = !m_bStop;
				lblAddMessage2.Text = bRead ? "Enter the channel number and the transmitter ID, then click on the Add button." : "The channels of the mux could not be read.";
				m_bStop = false;
				if (axMSComm1.PortOpen)
				{
					axMSComm1.PortOpen = false;
				}
			}
			catch (Exception exc)
			{
				if (exc.StackTrace.IndexOf("AxMSComm") == -1)
				{
					MessageBox.Show("0x20: There was an error: " + exc.Message, "PELDELIN RX900 Utility");
				}
			}
			this.Cursor = Cursors.Default;
			return bRead;
		}

		/// <summary>True when the 0-based channel holds a transmitter.</summary>
		private bool memCheckChannel(int iChannel)
		{
			return m_arrstrChannelIDs[iChannel] != null;
		}

		/// <summary>
		/// True, after a warning to the user, when the transmitter ID is already registered on a
		/// channel of the mux.
		/// </summary>
		private bool memCheckForTransmitter(string strTransID)
		{
			for (int i = 0; i < NUM_DEVICES; i++)
			{
				if (String.Compare(m_arrstrChannelIDs[i], strTransID, true) == 0)
				{
					MessageBox.Show(this, "Transmitter " + strTransID + " is already registered on channel " + (i + 1)
						+ ".  Please clear that channel first, or enter another transmitter ID.",
						"RX900 Utility", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return true;
				}
			}
			return false;
		}

		/// <summary>Records a transmitter written to the 0-based channel.</summary>
		private void memAddTransmitter(string strTransID, int iChannel)
		{
			m_arrstrChannelIDs[iChannel] = strTransID.ToUpper();
		}
	}
}
