/*
 * Each test builds the main window through the App harness on the shared UI thread and checks what
 * it shows or writes: start-up port detection and the COM menu, Main freeing its probed ports so
 * the window it runs can reach the mux at address 5, and first-run setup refusing an empty port
 * before saving the mux's. The last test checks INI reads and writes directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AldaRia;
using RegistryAccess;
using Xunit;

namespace RX900UT.Tests
{
	[Collection("mux")]
	public class StartTests
	{
		[Fact]
		public void StartFindsNoFalconLoadsTheSavedPortAndEnablesTheListedOne()
		{
			Ui.Run(() =>
			{
				using (App app = new App(port: "3"))
				{
					Assert.False((bool)app.Call("AutoDetectFalcon"));
					// Port 3 comes from the test's own settings file; COM1 is enabled because the
					// mux fixture points it at a live line, while COM2 points nowhere.
					Assert.True(app.Get<MenuItem>("menuCom3").Checked);
					Assert.False(app.Get<MenuItem>("menuCom1").Checked);
					Assert.True(app.Get<MenuItem>("menuCom1").Enabled);
					Assert.False(app.Get<MenuItem>("menuCom2").Enabled);
					Assert.True(app.Form.Visible);
					app.Menu("mnuExit");
					Assert.False(app.Form.Visible);
				}
			});
		}

		[Fact]
		public void MainLetsGoOfTheProbedPortsSoTheWindowItRunsCanTalkToTheMux()
		{
			// The mux's line is COM8 too: the last port that Main's probe tries, and keeps open.
			Environment.SetEnvironmentVariable("COM8", Environment.GetEnvironmentVariable("COM1"));
			// Main reads the settings beside the program, so that file is overwritten here and its
			// old text put back at the end.
			string ini = Path.Combine(Application.StartupPath, "RX900UT.ini");
			string saved = File.Exists(ini) ? File.ReadAllText(ini) : null;
			Ui.Run(() =>
			{
				using (App app = new App())
				{
					File.Copy(app.Ini, ini, true);
					new ConfigIni().WriteINIValue(ini, "Comm", "Port", "8");
					string reply = null;
					// The hook fires once a second visible frmMain exists, which is the window
					// Main runs; closing it there lets the Invoke below return.
					app.When(() => Application.OpenForms.OfType<frmMain>().Any(f => f != app.Form && f.Visible), () =>
					{
						frmMain running = Application.OpenForms.OfType<frmMain>().Single(f => f != app.Form && f.Visible);
						Func<string, object> field = name => typeof(frmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(running);
						((NumericUpDown)field("nudAddress")).Value = 5;
						App.Click((Button)field("btnChkConn"));
						ListView list = (ListView)field("lsvDiagnostics");
						// "no row" makes a failed check show a readable value in the assertion
						// instead of throwing.
						reply = list.Items.Count > 0 ? list.Items[0].SubItems[1].Text : "no row";
						running.Close();
					});
					typeof(frmMain).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
					Assert.Equal("Device responded - good connection", reply);
				}
			});
			Environment.SetEnvironmentVariable("COM8", null);
			if (saved != null) File.WriteAllText(ini, saved);
		}

		[Fact]
		public void FirstRunSetupRefusesAPortWithNothingOnItThenSavesAndTicksTheMuxPort()
		{
			Ui.Run(() =>
			{
				using (App app = new App(firstRun: "True", port: "3"))
				{
					frmSetup setup = App.Open<frmSetup>();
					Assert.False(app.Form.Enabled);
					// FirstRun is already written back as False while the setup form is still
					// open.
					Assert.Equal("False", new ConfigIni().GetINIValue(app.Ini, "Application", "FirstRun"));
					App.Click(setup.Controls["btnOK"]);
					// Port 3 has nothing on it, so exactly one message box is expected and setup
					// stays open.
					Assert.Contains("not a valid comm port", Assert.Single(app.Boxes));
					Assert.True(setup.Visible);

					((ComboBox)setup.Controls["cboPort"]).SelectedIndex = 0;
					App.Click(setup.Controls["btnOK"]);
					Assert.Null(App.Open<frmSetup>());
					Assert.True(app.Form.Enabled);
					Assert.Equal("1", new ConfigIni().GetINIValue(app.Ini, "Comm", "Port"));
					Assert.True(app.Get<MenuItem>("menuCom1").Checked);
				}
			});
		}
	}

	public class ConfigIniTests
	{
		[Fact]
		public void NamesMatchWhateverTheirCaseMissingReadsEmptyAndAWriteKeepsTheRest()
		{
			string file = Path.GetTempFileName();
			File.WriteAllLines(file, new[] { "; settings", "[Comm]", "Port=2", "Baud = 9600", "", "[Application]", "FirstRun=True" });
			ConfigIni ini = new ConfigIni();

			Assert.Equal("9600", ini.GetINIValue(file, "COMM", "baud"));
			Assert.Equal("", ini.GetINIValue(file, "Comm", "WaitTime"));
			Assert.Equal("", ini.GetINIValue(file, "Nothing", "Port"));
			Assert.Equal("", ini.GetINIValue(file + ".missing", "Comm", "Port"));

			ini.WriteINIValue(file, "comm", "port", "5");
			ini.WriteINIValue(file, "Comm", "WaitTime", "50");
			ini.WriteINIValue(file, "New", "Key", "x");
			// Port is rewritten in place, WaitTime goes after Comm's last key before the blank
			// line, and the new section is appended last.
			Assert.Equal(new[] { "; settings", "[Comm]", "Port=5", "Baud = 9600", "WaitTime=50", "", "[Application]", "FirstRun=True", "[New]", "Key=x" },
				File.ReadAllLines(file));
		}
	}
}
