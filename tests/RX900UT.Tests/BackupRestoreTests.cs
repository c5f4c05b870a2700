/*
 * Drives the main form's Backup and Restore wizards against mux 5 and checks the files, lists and
 * print output they produce. Small helpers build backup files from channel records, walk the
 * Restore wizard to its finish step and run a backup. Register chains these helpers so other test
 * classes can seed the mux before they start. Each test runs its App inside Ui.Run, and the
 * helpers write under app.Dir, where the tests also read the program's Data folder and audit file.
 * Every class in the "mux" collection talks to the same muxes, so xUnit runs them one at a time
 * and what one test writes can be seen by the next.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RX900UT.Tests
{
	[Collection("mux")]
	public class BackupRestoreTests
	{
		// One channel record as a backup file holds it: 16 decimals, each followed by a space.
		internal static string Record(int channel, params int[] id)
		{
			// Bytes 2 to 15 start as 255 for an empty record and as 0 for a registered one, then
			// bytes 3 to 6 take the four ID values, so an id must hold at least four. Example:
			// Record(299, 0x55, 0xAA, 0x55, 0xAA) gives "1 43 0 85 170 85 170 0 0 0 0 0 0 0 0 0 ",
			// since 299 >> 8 is 1 and 299 & 0xFF is 43; Record(40) gives "0 40 " and then fourteen
			// "255 ".
			int[] bytes = new int[16];
			for (int i = 2; i < 16; i++) bytes[i] = id.Length == 0 ? 255 : 0;
			bytes[0] = channel >> 8;
			bytes[1] = channel & 0xFF;
			if (id.Length > 0) Array.Copy(id, 0, bytes, 3, 4);
			return string.Concat(bytes.Select(b => b + " "));
		}

		/// <summary>Writes the records into mux 5 through the Restore wizard, past its backup step.</summary>
		internal static void Register(App app, params string[] records)
		{
			// The header names serial 90000005, which the file check requires for mux 5;
			// btnCancel4 then leaves the finished wizard.
			ToRestoreStep(app, WriteFile(app, "register.DORLERA", "Wireless Mux 90000005", records));
			BeginRestore(app);
			app.Click("btnCancel4");
		}

		/// <summary>Runs the Restore wizard on mux 5 with the file, past its backup step.</summary>
		private static void ToRestoreStep(App app, string file)
		{
			// Starts from the main-menu Restore button. The "Yes" is queued before btnBackupNext1
			// so that the warning about a mux that was not backed up is accepted and the wizard
			// goes on to its finish step.
			app.Click("btnWriteAllDevices");
			SelectMux5ForRestore(app);
			SelectFile(app, file);
			app.Click("btnNext2");
			app.Answers.Enqueue("Yes");
			app.Click("btnBackupNext1");
		}

		internal static string WriteFile(App app, string name, string header, params string[] records)
		{
			string file = Path.Combine(app.Dir, name);
			File.WriteAllLines(file, new[] { header }.Concat(records));
			return file;
		}

		private static string[] BackupFiles(App app)
		{
			// Sorted by last write time, so Last() is the newest backup; the Data folder must
			// already exist, or Directory.GetFiles throws.
			return Directory.GetFiles(Path.Combine(app.Dir, "Data"), "*.DORLERA").OrderBy(f => File.GetLastWriteTime(f)).ToArray();
		}

		/// <summary>Backs up mux 5 from the search list and returns the new backup file.</summary>
		private static string BackUpMux5(App app)
		{
			ListView muxes = app.Get<ListView>("lsvBackup2");
			// Both muxes are listed, and mux 12 is red; the message checked below shows that its
			// firmware is refused for backup.
			Assert.Equal(new[] { "5", "12" }, muxes.Items.Cast<ListViewItem>().Select(i => i.Text));
			Assert.Equal(Color.Red, muxes.Items[1].ForeColor);
			// Mono's ListView keeps the check that ItemCheck refuses, so the refusal shows as the
			// message and a Backup button that stays off.
			muxes.Items[1].Checked = true;
			Assert.Contains("correct firmware", app.Get<Label>("lblBackupMessage2").Text);
			Assert.False(app.Get<Button>("btnBackup2").Enabled);
			muxes.Items[1].Checked = false;
			muxes.Items[0].Checked = true;
			Assert.True(app.Get<Button>("btnBackup2").Enabled);
			// Counted before the click because Data may not exist until the first backup; one more
			// file afterwards shows that the backup wrote exactly one.
			int before = Directory.Exists(Path.Combine(app.Dir, "Data")) ? BackupFiles(app).Length : 0;
			app.Click("btnBackup2");
			Assert.Equal("Backup Complete.", app.Get<Label>("lblBackupMessage2").Text);
			Assert.Equal(before + 1, BackupFiles(app).Length);
			return BackupFiles(app).Last();
		}

		/// <summary>Runs the Restore wizard on mux 5 up to its file step, which it leaves on.</summary>
		internal static void SelectMux5ForRestore(App app)
		{
			ListView muxes = app.Get<ListView>("lsvRestoreMuxes");
			Assert.Equal(new[] { "5", "12" }, muxes.Items.Cast<ListViewItem>().Select(i => i.Text));
			muxes.Items[0].Checked = true;
			app.Click("btnNext");
			// Only mux 5 is checked, and Next must land on the file tab.
			Assert.Same(app.Get<TabPage>("tabSelectFile"), app.Get<TabControl>("tbcWriteWizard").SelectedTab);
		}

		internal static void SelectFile(App app, string file)
		{
			app.FileToOpen = file;
			app.Click("btnSelectFile");
		}

		internal static void BeginRestore(App app)
		{
			// Must already be on the finish tab; the label is read straight after the click, so
			// the restore has finished by the time Click returns.
			Assert.Same(app.Get<TabPage>("tabFinish"), app.Get<TabControl>("tbcWriteWizard").SelectedTab);
			app.Click("btnBeginWriteAll");
			Assert.Equal("Restore Complete", app.Get<Label>("lblRestoreMessage4").Text);
		}

		[Fact]
		public void RegistrationsSurviveBackupClearAndRestore()
		{
			Ui.Run(() =>
			{
				using (App app = new App())
				{
					// Wire channels 0, 1 and 299 are registered; the lists and the print file show
					// them one higher, as 1, 2 and 300.
					string[] registered = { Record(0, 0x1A, 0x2B, 0x3C, 0x4D), Record(1, 0x0A, 0, 0, 1), Record(299, 0x55, 0xAA, 0x55, 0xAA) };
					// Every channel, so that nothing another test left in the mux stays.
					string start = WriteFile(app, "start.DORLERA", "Wireless Mux 90000005",
						Enumerable.Range(0, 512).Select(c => c == 0 ? registered[0] : c == 1 ? registered[1] : c == 299 ? registered[2] : Record(c)).ToArray());
					// Holds empty records for just those three channels, so restoring it undoes
					// the registrations.
					string cleared = WriteFile(app, "cleared.DORLERA", "Wireless Mux 90000005", Record(0), Record(1), Record(299));

					// Restore from the main-menu button: file checks, then Next past the backup step.
					app.Click("btnWriteAllDevices");
					SelectMux5ForRestore(app);
					// A .txt file holding only "x" is refused at once, with a message on the file
					// step.
					SelectFile(app, WriteFile(app, "notes.txt", "x"));
					Assert.Equal("A valid file was not selected.", app.Get<Label>("lblRestoreMessage2").Text);
					// "No" answers the question about the serial mismatch for a file headed
					// 90000099; this aborts the selection and leaves the wizard on the file step.
					app.Answers.Enqueue("No");
					SelectFile(app, WriteFile(app, "other.DORLERA", "Wireless Mux 90000099", registered));
					Assert.Contains("do not have the same serial number", app.Boxes.Last());
					Assert.Equal("The file selection was aborted by the user.", app.Get<Label>("lblRestoreMessage2").Text);
					SelectFile(app, start);
					// The start file carries the right serial, so Next is enabled.
					Assert.True(app.Get<Button>("btnNext2").Enabled);
					app.Click("btnNext2");
					app.Answers.Enqueue("Yes");
					app.Click("btnBackupNext1");
					Assert.Contains("You have not backed up this mux", app.Boxes.Last());
					BeginRestore(app);

					// Backup from Actions > Backup lists the registrations and writes both files.
					app.Menu("mnuBackup");
					string first = BackUpMux5(app);
					// 513 lines are the header plus one line per wire channel 0 to 511, so wire
					// channel c sits at line c + 1 and channel 299 at lines[300].
					string[] lines = File.ReadAllLines(first);
					Assert.Equal("Wireless Mux 90000005", lines[0]);
					Assert.Equal(513, lines.Length);
					Assert.Equal(registered, new[] { lines[1], lines[2], lines[300] });
					// Each row is mux, channel + 1 and ID; the first ID byte is shown in decimal
					// and the other three in hex, so 0x1A 0x2B 0x3C 0x4D shows as 262B3C4D and
					// 0x0A 0 0 1 as 10000001.
					Assert.Equal(new[] { "5 1 262B3C4D", "5 2 10000001", "5 300 85AA55AA" },
						app.Get<ListView>("lsvBackup1").Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
					string print = File.ReadAllText(Path.Combine(app.Dir, "Data", "RX900UT Print.txt"));
					Assert.Contains("5      300  85AA55AA", print);

					// Print hands the print file to Notepad.
					string shown = Path.Combine(app.Dir, "shown.txt");
					Directory.CreateDirectory(Path.Combine(app.Dir, "bin"));
					// A shell script named Notepad.exe in app.Dir/bin runs the Notepad program
					// from App.Stubs with the same arguments and sends its output to shown.txt;
					// chmod then makes the script runnable.
					File.WriteAllText(Path.Combine(app.Dir, "bin", "Notepad.exe"), "#!/bin/sh\nexec " + Path.Combine(App.Stubs, "Notepad.exe") + " \"$@\" > " + shown + "\n");
					System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(app.Dir, "bin", "Notepad.exe")).WaitForExit();
					string path = Environment.GetEnvironmentVariable("PATH");
					// The bin folder is put first on PATH only around the click, so Print finds
					// the script there, and the old PATH is put back right after.
					Environment.SetEnvironmentVariable("PATH", Path.Combine(app.Dir, "bin") + ":" + path);
					app.Click("btnBackupPrint");
					Environment.SetEnvironmentVariable("PATH", path);
					// The script may still be running after the click returns, so this waits up to
					// 100 pumps of 50 ms, about five seconds, for shown.txt to hold the last row.
					for (int i = 0; i < 100 && !(File.Exists(shown) && File.ReadAllText(shown).Contains("85AA55AA")); i++) App.Pump(50);
					Assert.Contains(print, File.ReadAllText(shown));

					// Actions > Restore of the cleared file, with Begin Backup first.
					app.Menu("mnuRestore");
					SelectMux5ForRestore(app);
					SelectFile(app, cleared);
					app.Click("btnNext2");
					// Begin Backup backs up the mux before the cleared file is restored. Its
					// records must equal those of the first backup, since nothing has changed the
					// mux in between.
					app.Click("btnBeginBackup");
					Assert.Equal("Backup Complete.", app.Get<Label>("lblBackupMessage2").Text);
					Assert.Equal(lines.Skip(1), File.ReadAllLines(BackupFiles(app).Last()).Skip(1));
					app.Click("btnBackupNext2");
					BeginRestore(app);

					// The first backup restored gives the same backup again.
					app.Menu("mnuRestore");
					SelectMux5ForRestore(app);
					// Restoring the first backup writes all 512 records back, so the next backup
					// must match it line for line, header included.
					SelectFile(app, first);
					app.Click("btnNext2");
					app.Answers.Enqueue("Yes");
					app.Click("btnBackupNext1");
					BeginRestore(app);
					app.Menu("mnuBackup");
					Assert.Equal(lines, File.ReadAllLines(BackUpMux5(app)));
				}
			});
		}

		[Fact]
		public void ARestoreWhoseFileIsGoneEndsWithTheWizardAndMenusBack()
		{
			Ui.Run(() =>
			{
				using (App app = new App())
				{
					string file = WriteFile(app, "gone.DORLERA", "Wireless Mux 90000005", Record(40));
					ToRestoreStep(app, file);
					// The file is removed after the wizard has accepted it, so the failure only
					// shows up at Begin.
					File.Delete(file);
					app.Click("btnBeginWriteAll");
					Assert.Contains("0x0F: There was an error", app.Boxes.Last());
					// After the error box, the progress flag must be clear and Back and both menus
					// enabled again, so the user can go on.
					Assert.False(app.Get<bool>("m_bInProgress"));
					Assert.True(app.Get<Button>("btnBack4").Enabled);
					Assert.True(app.Get<MenuItem>("mnuSetup").Enabled);
					Assert.True(app.Get<MenuItem>("mnuActions").Enabled);
				}
			});
		}

		[Fact]
		public void BackupPausesContinuesAndAStopDeletesThePartialFile()
		{
			Ui.Run(() =>
			{
				using (App app = new App())
				{
					app.Click("btnReadDevices");
					app.Get<ListView>("lsvBackup2").Items[0].Checked = true;
					ProgressBar progress = app.Get<ProgressBar>("pgbBackup");
					Button pause = app.Get<Button>("btnBackupStop2");
					int pausedAt = 0, stillAt = 0, ticks = 0;
					string paused = "";
					// At 20 percent, btnBackupStop2 pauses the backup and its text turns to
					// Continue.
					app.When(() => progress.Value >= 20, () => app.Click("btnBackupStop2"));
					// ticks only rises while the left-hand test of its hook holds, so pausedAt is
					// read several checks into the pause and stillAt several checks later; equal
					// values show that the backup did not move while paused.
					app.When(() => pause.Text == "Continue" && ++ticks > 5, () => pausedAt = progress.Value);
					app.When(() => pausedAt > 0 && ++ticks > 10, () =>
					{
						stillAt = progress.Value;
						paused = pause.Text + ": " + app.Get<Label>("lblBackupMessage2").Text;
						// This second click is Continue, which resumes the backup.
						app.Click("btnBackupStop2");
					});
					// At 100, Cancel is clicked and Yes answers the question about the running
					// backup, which aborts it.
					app.When(() => progress.Value >= 100, () => { app.Answers.Enqueue("Yes"); app.Click("btnBackupCancel2"); });
					app.Click("btnBackup2");

					Assert.Equal(pausedAt, stillAt);
					Assert.StartsWith("Continue: Backup Paused by user.", paused);
					Assert.Contains("You are currently backing up a device.", app.Boxes.Single());
					Assert.Equal("Backup Aborted.", app.Get<Label>("lblBackupMessage2").Text);
					Assert.InRange(progress.Value, 100, 110);
					// No .DORLERA file is left, so the aborted backup's partial file was deleted.
					Assert.Empty(Directory.GetFiles(Path.Combine(app.Dir, "Data"), "*.DORLERA"));
					Assert.True(app.Get<Panel>("pnlMainMenu").Visible);
					Assert.Contains("!!!Backup Aborted by User!!!", File.ReadAllText(Path.Combine(app.Dir, "RX900UT Audit.txt")));
				}
			});
		}
	}
}
