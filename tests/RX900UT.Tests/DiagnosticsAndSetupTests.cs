/*
 * Covers the Diagnostics page and the Setup and Help menus. The tests check mux search, connection
 * checks, a single-channel read shown as raw frames, COM port and serial settings saved to the ini
 * file and used by the next exchange, and the help forms that disable the main window while open.
 * Each test drives the main form through App, reading its controls and private fields by name.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AldaRia;
using AxMSCommLib;
using RegistryAccess;
using Xunit;

namespace RX900UT.Tests
{
	[Collection("mux")]
	public class DiagnosticsAndSetupTests
	{
		[Fact]
		public void DiagnosticsSearchesChecksAConnectionAndReadsOneChannel()
		{
			Ui.Run(() =>
			{
				using (App app = new App())
				{
					app.Menu("mnuDiagnostics");
					ListView list = app.Get<ListView>("lsvDiagnostics");
					app.Click("btnDiagSearch");
					// The search lists 12 before 5, with serial and version. Mux 12, at V1.20, is
					// red; mux 5, at V1.40, is black.
					Assert.Equal(new[] { "12", "5" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
					Assert.Equal("Wireless Mux 90000012 V1.20 ", list.Items[0].SubItems[1].Text);
					Assert.Equal(Color.Red, list.Items[0].ForeColor);
					Assert.Equal("Wireless Mux 90000005 V1.40 ", list.Items[1].SubItems[1].Text);
					Assert.Equal(Color.Black, list.Items[1].ForeColor);

					// Check Connection writes its result into the first row: mux 5 answers, and
					// address 7 has no mux.
					app.Get<NumericUpDown>("nudAddress").Value = 5;
					app.Click("btnChkConn");
					Assert.Equal("Device responded - good connection", list.Items[0].SubItems[1].Text);
					app.Get<NumericUpDown>("nudAddress").Value = 7;
					app.Click("btnChkConn");
					Assert.Equal("Device did not respond.", list.Items[0].SubItems[1].Text);

					app.Get<NumericUpDown>("nudAddress").Value = 5;
					app.Click("btnCheckSingle");
					// Both new rows hold the reply to a read of wire channel 0 on mux 5, one in
					// hex and one in decimal. Its length 0x12 = 18 is 8A 10 0 0 plus fourteen
					// empty record bytes.
					Assert.StartsWith("16 16 5 12 8A 10 0 0 FF FF FF", list.Items[1].Text);
					Assert.StartsWith("22 22 5 18 138 16 0 0 255", list.Items[0].Text);

					app.Click("btnClearWindow");
					Assert.Empty(list.Items);
				}
			});
		}

		[Theory]
		[InlineData("2", 0)] // COM2 opens on /dev/null and nothing answers
		[InlineData("4", 1)] // COM4 is not set, so the open fails and the warning is answered
		public void DiagnosticsSearchThatFindsNoMuxSaysNoDevicesFound(string port, int warnings)
		{
			// Set in this process before the App starts: COM2 points at /dev/null and COM4 has no
			// path.
			Environment.SetEnvironmentVariable("COM2", "/dev/null");
			Environment.SetEnvironmentVariable("COM4", null);
			Ui.Run(() =>
			{
				using (App app = new App(port: port))
				{
					app.Menu("mnuDiagnostics");
					app.Click("btnDiagSearch");
					// Port 2 opens but gets no answer, so no warning box appears; port 4 fails to
					// open and gives one. Both end with a single "No Devices Found" row.
					Assert.Equal(warnings, app.Boxes.Count(b => b.Contains("not a valid comm port")));
					ListViewItem row = Assert.Single(app.Get<ListView>("lsvDiagnostics").Items.Cast<ListViewItem>());
					Assert.Equal("No Devices Found", row.SubItems[1].Text);
					Assert.StartsWith("No Wireless Muxes were found.", app.Get<Label>("lblDiagnosticsMessage").Text);
				}
			});
		}

		[Fact]
		public void ComPortMenuSavesThePortAndAPortWithNothingOnItGivesAPortError()
		{
			Ui.Run(() =>
			{
				using (App app = new App())
				{
					app.Menu("menuCom3");
					// The menu item saves the port and moves the check mark. Nothing answers on
					// COM3, so the next Backup read fails with exactly one port box.
					Assert.Equal("3", new ConfigIni().GetINIValue(app.Ini, "Comm", "Port"));
					Assert.True(app.Get<MenuItem>("menuCom3").Checked);
					Assert.False(app.Get<MenuItem>("menuCom1").Checked);

					app.Click("btnReadDevices");
					Assert.Contains("not a valid comm port", Assert.Single(app.Boxes));
					Assert.Equal("Communications Port error.", app.Get<Label>("lblBackupMessage2").Text);

					app.Menu("menuCom1");
					Assert.Equal("1", new ConfigIni().GetINIValue(app.Ini, "Comm", "Port"));
				}
			});
		}

		[Fact]
		public void ComSettingsAreSavedAndUsedByTheNextExchange()
		{
			Ui.Run(() =>
			{
				using (App app = new App())
				{
					app.Menu("menuComSettings");
					frmCommSettings settings = App.Open<frmCommSettings>();
					Assert.False(app.Form.Enabled);
					// The dialog starts at 9600; OK saves the settings, closes the dialog and
					// re-enables the main form.
					Assert.Equal("9600", settings.Controls["cboBaud"].Text);
					settings.Controls["cboBaud"].Text = "19200";
					settings.Controls["cboParity"].Text = "Even";
					settings.Controls["txtWaitTime"].Text = "25";
					App.Click(settings.Controls["btnOK"]);
					Assert.True(app.Form.Enabled);
					Assert.Null(App.Open<frmCommSettings>());
					Assert.Equal("19200", new ConfigIni().GetINIValue(app.Ini, "Comm", "Baud"));

					app.Menu("mnuDiagnostics");
					app.Get<NumericUpDown>("nudAddress").Value = 5;
					app.Click("btnChkConn");
					// The next exchange uses the saved settings: the control's Settings string is
					// baud 19200, even parity, 8 data bits and 1 stop bit, and the wait time is
					// 25.
					Assert.Equal("19200,E,8,1", app.Get<AxMSComm>("axMSComm1").Settings);
					Assert.Equal(25, app.Get<int>("m_iWaitTime"));
					Assert.Equal("Device responded - good connection", app.Get<ListView>("lsvDiagnostics").Items[0].SubItems[1].Text);
				}
			});
		}

		[Fact]
		public void HelpFormsOpenOverTheDisabledMainWindowAndGiveItBackWhenClosed()
		{
			Ui.Run(() =>
			{
				using (App app = new App())
				{
					app.Menu("mnuSupportContactInfo");
					frmTechnicalSupport support = App.Open<frmTechnicalSupport>();
					Assert.False(app.Form.Enabled);
					App.Click(support.Controls["btnOK"]);
					Assert.True(app.Form.Enabled);

					app.Menu("mnuAbout");
					frmAbout about = App.Open<frmAbout>();
					Assert.False(app.Form.Enabled);
					// Each help form disables the main form while it is open, and OK gives it
					// back.
					Assert.StartsWith("Version 1.0.0", about.Controls["lblVersion"].Text);
					App.Click(about.Controls["btnOK"]);
					Assert.True(app.Form.Enabled);
				}
			});
		}
	}
}
