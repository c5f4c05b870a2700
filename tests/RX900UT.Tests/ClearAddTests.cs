/*
 * Exercises the Clear and Add wizards and the Clear Transmitter form against mux 5, checking the
 * transmitter list, the audit file and what the mux holds afterwards. Most tests first seed
 * channels with BackupRestoreTests.Register. SearchMux5ForClear then walks the Clear wizard to its
 * search and returns the list it fills, and Rows flattens that list to "mux channel id" strings.
 * Port writes the Comm port into the program's ini file, so a test can switch ports between steps.
 * Two tests add a TestMux and set its Answer callback to script replies, which makes channels
 * silent, makes them answer late or cuts the line.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AldaRia;
using RegistryAccess;
using Xunit;
using static RX900UT.Tests.BackupRestoreTests;

namespace RX900UT.Tests
{
	[Collection("mux")]
	public class ClearAddTests
	{
		private static string[] Rows(ListView list)
		{
			// Each row joins its sub-items with spaces; for example, mux 5, channel 3 and ID
			// 05000004 give "5 3 05000004".
			return list.Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
		}

		private static void ClickColumn(ListView list, int column)
		{
			// OnColumnClick is protected, so reflection calls it to raise ColumnClick as a header
			// click would.
			typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { new ColumnClickEventArgs(column) });
		}

		/// <summary>Runs the Clear wizard on mux 5, past its backup step, through its Search on port.</summary>
		private static ListView SearchMux5ForClear(App app, string port = "1")
		{
			// The "Yes" accepts the warning at btnBackupNext1 about the mux not being backed up.
			// The port is written just before Search, so the search uses it.
			app.Click("btnClearDevices");
			ListView muxes = app.Get<ListView>("lsvClearMuxes");
			Assert.Equal(new[] { "5", "12" }, muxes.Items.Cast<ListViewItem>().Select(i => i.Text));
			muxes.Items[0].Checked = true;
			app.Click("btnClearNext1");
			app.Answers.Enqueue("Yes");
			app.Click("btnBackupNext1");
			Assert.Same(app.Get<TabPage>("tabClearDevices"), app.Get<TabControl>("tbcClearWizard").SelectedTab);
			Port(app, port);
			app.Click("btnClearSearch2");
			return app.Get<ListView>("lsvTransmitters");
		}

		private static void Port(App app, string port)
		{
			// Writes Comm/Port in app.Ini; tests pass the COM number alone, such as "1".
			new ConfigIni().WriteINIValue(app.Ini, "Comm", "Port", port);
		}

		private static void ClearChecked(App app, params string[] channels)
		{
			// Checks exactly the rows whose channel column is in channels and unchecks the rest;
			// the queued "Yes" accepts the clear question.
			foreach (ListViewItem item in app.Get<ListView>("lsvTransmitters").Items) item.Checked = channels.Contains(item.SubItems[1].Text);
			app.Answers.Enqueue("Yes");
			app.Click("btnClearChannel1");
		}

		private static string Audit(App app)
		{
			return File.ReadAllText(Path.Combine(app.Dir, "RX900UT Audit.txt"));
		}

		[Fact]
		public void ClearListsTheMuxTransmittersAndClearsCheckedChannelsAndATransmitterById()
		{
			Ui.Run(() =>
			{
				using (App app = new App())
				{
					// Wire channels 2, 3, 9 and 10 are listed one higher, as 3, 4, 10 and 11, and
					// ID 5 0 0 n shows as 0500000n. Filtering by ours leaves out rows that earlier
					// tests left on the mux.
					Register(app, Record(2, 5, 0, 0, 4), Record(3, 5, 0, 0, 3), Record(9, 5, 0, 0, 9), Record(10, 5, 0, 0, 1));

					ListView list = SearchMux5ForClear(app);
					string[] ours = { "5 3 05000004", "5 4 05000003", "5 10 05000009", "5 11 05000001" };
					Assert.Equal(ours, Rows(list).Where(ours.Contains));

					// Column 2 sorts by ID as text, column 1 by channel as a number.
					ClickColumn(list, 2);
					Assert.Equal(new[] { "5 11 05000001", "5 4 05000003", "5 3 05000004", "5 10 05000009" }, Rows(list).Where(ours.Contains));
					// A text sort would put "10" before "3", so getting back the order 3, 4, 10,
					// 11 shows that the channel sort is numeric.
					ClickColumn(list, 1);
					Assert.Equal(ours, Rows(list).Where(ours.Contains));

					// Next checks every row; the loop then keeps only channels 3 and 4 checked.
					app.Click("btnClearNext2");
					Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.True(i.Checked));
					foreach (ListViewItem item in list.Items) item.Checked = item.SubItems[1].Text == "3" || item.SubItems[1].Text == "4";
					Assert.True(app.Get<Button>("btnClearChannel1").Enabled);
					app.Answers.Enqueue("Yes");
					// Fires while the clear is running. It queues No and closes the form; the No
					// refuses the close, so clearing finishes, and the two boxes checked below are
					// the clear question and then the close question.
					app.When(() => app.Get<bool>("m_bInProgress") && !app.Get<bool>("m_bClearComplete"), () => { app.Answers.Enqueue("No"); app.Form.Close(); });
					app.Click("btnClearChannel1");
					Assert.Contains("This will clear all selected channels", app.Boxes[app.Boxes.Count - 2]);
					Assert.Contains("You are currently clearing a device.", app.Boxes.Last());
					Assert.Equal("Finished clearing channels.", app.Get<Label>("lblClearMessage2").Text);
					Assert.Equal(new[] { "5 10 05000009", "5 11 05000001" }, Rows(list).Where(ours.Contains));

					app.Click("btnClearTransmitter1");
					// The Clear Transmitter form opens with the main form disabled, and its
					// controls are reached by name.
					frmClearTrans clear = App.Open<frmClearTrans>();
					Assert.False(app.Form.Enabled);
					clear.Controls["txtTransID"].Text = "05000009";
					// No at the confirm leaves 05000009 on channel 10; Yes then clears it from the
					// mux and from the main list.
					app.Answers.Enqueue("No");
					App.Click(clear.Controls["btnClear"]);
					Assert.Equal("Transmitter 05000009 was not cleared.", clear.Controls["lblMessage"].Text);
					Assert.Contains("5 10 05000009", Rows(list));
					app.Answers.Enqueue("Yes");
					App.Click(clear.Controls["btnClear"]);
					Assert.Equal("Transmitter 05000009 was cleared.", clear.Controls["lblMessage"].Text);
					Assert.Equal(new[] { "5 11 05000001" }, Rows(list).Where(ours.Contains));
					App.Click(clear.Controls["btnClose"]);
					Assert.True(app.Form.Enabled);

					// What the mux itself now holds.
					app.Click("btnClearSearch2");
					Assert.Equal(new[] { "5 11 05000001" }, Rows(list).Where(ours.Contains));
				}
			});
		}

		[Fact]
		public void ClearGivesUpOnASilentChannelAfterItsRetriesAndTakesALateReply()
		{
			Ui.Run(() =>
			{
				using (App app = new App())
				using (TestMux mux = new TestMux())
				{
					// Channels 5 and 7 (4 and 6 on the wire) hold 05000007 and 05000009; channel 3
					// never answers a read. Clear Channel is answered from the sixth try on channel 5
					// only, Clear Transmitter from the sixth try.
					int[] clearTries = new int[512];
					int transmitterTries = 0;
					mux.Answer = p =>
					{
						// The channel is taken from bytes 2 and 3, and p[1] is the command: 0x10
						// read, 0x12 clear channel, 0x15 clear transmitter. In the record, index 1
						// is record byte 3, the first ID byte, and index 4 is byte 6, the last ID
						// byte, set to channel + 3: wire channel 4 gives 05000007 and wire channel
						// 6 gives 05000009. Any other channel but 2 reads as empty, and null sends
						// no reply.
						int channel = p.Length == 4 ? (p[2] << 8) + p[3] : -1;
						if (p[1] == 0x10 && channel != 2)
						{
							byte[] record = Enumerable.Repeat((byte)0xFF, 14).ToArray();
							if (channel == 4 || channel == 6) record = new byte[] { 0, 5, 0, 0, (byte)(channel + 3), 0, 0, 0, 0, 0, 0, 0, 0, 0 };
							return new byte[] { 0x8A, 0x10, p[2], p[3] }.Concat(record).ToArray();
						}
						// && skips the increment for every channel but 4, so only its count rises.
						if (p[1] == 0x12) return channel == 4 && ++clearTries[4] >= 6 ? new byte[] { 0x8A, 0x12 } : null;
						if (p[1] == 0x15) return ++transmitterTries >= 6 ? new byte[] { 0x8A, 0x15 } : null;
						return null;
					};
					// Only a guard: without it a search that never gives up would run on for ever.
					Stopwatch watch = Stopwatch.StartNew();
					app.When(() => watch.Elapsed.TotalSeconds > 60, () => typeof(frmMain).GetField("m_bStop", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(app.Form, true));

					// Port 3 reaches the TestMux. The search still finishes past silent wire
					// channel 2 and logs that comm error in the audit file.
					ListView list = SearchMux5ForClear(app, "3");
					Assert.Equal("Device search complete.  Select a device from the list to clear.", app.Get<Label>("lblClearMessage2").Text);
					Assert.Equal(new[] { "5 5 05000007", "5 7 05000009" }, Rows(list));
					Assert.Contains("Comm Error during Clear", Audit(app));

					// Channel 5 is cleared on its sixth try, so the program tries at least six
					// times. Channel 7 never answers, so it stays listed and is logged as an
					// error.
					ClearChecked(app, "5", "7");
					Assert.Equal(new[] { "5 7 05000009" }, Rows(list));
					Assert.Contains("Channel Cleared: 90000005 5 05000007", Audit(app));
					Assert.Contains("Error Clearing Channel: 5 7 05000009", Audit(app));

					app.Click("btnClearTransmitter1");
					frmClearTrans clear = App.Open<frmClearTrans>();
					// Clearing by ID also needs six tries; once it is answered, the last row
					// leaves the list.
					clear.Controls["txtTransID"].Text = "05000009";
					app.Answers.Enqueue("Yes");
					App.Click(clear.Controls["btnClear"]);
					Assert.Equal("Transmitter 05000009 was cleared.", clear.Controls["lblMessage"].Text);
					Assert.Empty(list.Items);
					App.Click(clear.Controls["btnClose"]);
				}
			});
		}

		[Fact]
		public void AClearThatLosesItsPortLeavesTheWizardReadyForTheNext()
		{
			Ui.Run(() =>
			{
				using (App app = new App())
				using (TestMux mux = new TestMux())
				{
					// Wire channels 20 and 21 are listed as channels 21 and 22, with IDs 05000020
					// and 05000021.
					Register(app, Record(20, 5, 0, 0, 0x20), Record(21, 5, 0, 0, 0x21));
					ListView list = SearchMux5ForClear(app);
					string[] ours = { "5 21 05000020", "5 22 05000021" };
					Assert.Equal(ours, Rows(list).Where(ours.Contains));

					// COM4 is not set, so the port check fails; then the line to COM3 is cut after
					// the first frame.
					mux.Answer = p => { mux.Hangup(); return null; };
					foreach (string port in new[] { "4", "3" })
					{
						Port(app, port);
						ClearChecked(app, "21", "22");
						Assert.False(app.Get<bool>("m_bInProgress"));
						Assert.Equal(Cursors.Default, app.Form.Cursor);
						Assert.True(app.Get<Button>("btnClearChannel1").Enabled);
						Assert.True(app.Get<Button>("btnClearBack2").Enabled);
						Assert.Equal(ours, Rows(list).Where(ours.Contains));
					}
					// Only the port-4 try shows the comm port box, and neither try writes a
					// channel error to the audit file.
					Assert.Contains(app.Boxes, b => b.Contains("not a valid comm port"));
					Assert.DoesNotContain("Error Clearing Channel", Audit(app));

					// On port 1 the mux answers, so the same wizard clears both rows without a new
					// search.
					Port(app, "1");
					ClearChecked(app, "21", "22");
					Assert.Equal("Finished clearing channels.", app.Get<Label>("lblClearMessage2").Text);
					Assert.DoesNotContain(Rows(list), ours.Contains);
				}
			});
		}

		[Fact]
		public void AStoppedClearSaysSoAndAClearAskedForDuringASearchRunsOnce()
		{
			Ui.Run(() =>
			{
				using (App app = new App())
				{
					// Wire channels 1 to 6 get IDs 5 0 0 0x31 to 0x36 and are listed as channels 2
					// to 7; for example, c = 1 gives "5 2 05000031".
					Register(app, Enumerable.Range(1, 6).Select(c => Record(c, 5, 0, 0, 0x30 + c)).ToArray());
					ListView list = SearchMux5ForClear(app);
					string[] ours = Enumerable.Range(1, 6).Select(c => "5 " + (c + 1) + " 050000" + (0x30 + c).ToString("X2")).ToArray();

					// Return to Main Menu (Yes) once the first channel is cleared.
					app.When(() => Rows(list).Count(ours.Contains) < ours.Length, () => { app.Answers.Enqueue("Yes"); app.Click("btnCancelClear2"); });
					// The hook fires when the first of the six rows leaves the list and cancels
					// with Yes, so clearing stops part way and the progress label goes back to "%
					// Complete".
					ClearChecked(app, "2", "3", "4", "5", "6", "7");
					Assert.Contains("You are currently clearing a device.", app.Boxes.Last());
					Assert.Equal("Clearing channels aborted by user.", app.Get<Label>("lblClearMessage2").Text);
					Assert.Equal("% Complete", app.Get<Label>("lblClearProgressComplete2").Text);

					// Clear Channel while the search is paused stops it and then asks, once.
					Button pause = app.Get<Button>("btnClearStop2");
					// Pauses the search once rows exist and a mux is being read; the next hook
					// then checks the first row and clicks Clear Channel during the pause.
					app.When(() => list.Items.Count > 0 && app.Get<Label>("lblClearMessage2").Text.StartsWith("Reading Wireless Mux"), () => app.Click("btnClearStop2"));
					app.When(() => pause.Text == "Continue", () => { list.Items[0].Checked = true; app.Click("btnClearChannel1"); });
					SearchMux5ForClear(app);
					// The clear question is the last box. A further Search must add none, which
					// shows the clear was asked for only once.
					Assert.Contains("This will clear all selected channels", app.Boxes.Last());
					int boxes = app.Boxes.Count;
					app.Click("btnClearSearch2");
					Assert.Equal(boxes, app.Boxes.Count);
					Assert.Equal("Device search complete.  Select a device from the list to clear.", app.Get<Label>("lblClearMessage2").Text);
				}
			});
		}

		[Fact]
		public void AddWritesARegistrationAfterItsChecks()
		{
			Ui.Run(() =>
			{
				using (App app = new App())
				{
					// Wire channel 6 holds 05000070 and wire channel 7 is empty; they are shown as
					// channels 7 and 8.
					Register(app, Record(6, 5, 0, 0, 0x70), Record(7));

					app.Menu("mnuAdd");
					ListView muxes = app.Get<ListView>("lsvAddTransmitter");
					Assert.Equal(new[] { "5", "12" }, muxes.Items.Cast<ListViewItem>().Select(i => i.Text));
					muxes.Items[0].Checked = true;
					app.Click("btnAddNext1");
					app.Answers.Enqueue("Yes");
					app.Click("btnBackupNext1");
					Assert.Same(app.Get<TabPage>("tabAddTrans3"), app.Get<TabControl>("tbcAddWizard").SelectedTab);
					Assert.StartsWith("Enter the channel number", app.Get<Label>("lblAddMessage2").Text);

					TextBox channel = app.Get<TextBox>("txtAddTransChan");
					TextBox id = app.Get<TextBox>("txtAddTransID");
					Func<string, string, string> add = (chan, trans) =>
					{
						// Fills both boxes and clicks Add. It returns the newest box text if a box
						// appeared, or else the message label.
						int boxes = app.Boxes.Count;
						channel.Text = chan;
						id.Text = trans;
						app.Click("btnAddTransmitterNow");
						return app.Boxes.Count > boxes ? app.Boxes.Last() : app.Get<Label>("lblAddMessage2").Text;
					};
					// Refused in turn: a blank channel, a channel outside 1 to 512, an ID that is
					// not 8 characters, an ID with a space, and an ID with a non-hex character.
					Assert.Contains("Please enter a Channel Number.", add("", "05000071"));
					Assert.Contains("between 1 and 512", add("0", "05000071"));
					Assert.Contains("between 1 and 512", add("513", "05000071"));
					Assert.Contains("must be 8 characters long", add("8", "0500007"));
					Assert.Contains("must not contain any spaces", add("8", "0500 071"));
					Assert.Contains("Please check the ID you have entered.", add("8", "0500G071"));
					// No refuses to overwrite channel 7, which holds 05000070. Then 05000070 is
					// refused on channel 8 because it is already registered on channel 7.
					app.Answers.Enqueue("No");
					Assert.Contains("A transmitter already exists for this channel.", add("7", "05000071"));
					Assert.Contains("05000070 is already registered on channel 7", add("8", "05000070"));

					// "0a000071" is taken as 0A000071, as the refusal on channel 9 shows. It reads
					// back from the mux as 10000071, because the first ID byte, 0x0A, is shown in
					// decimal.
					Assert.Equal("Channel registration successfully written: Mux # 5 Channel #8", add("8", "0a000071"));
					Assert.Contains("0A000071 is already registered on channel 8", add("9", "0A000071"));
					// Yes accepts overwriting channel 7, so 05000072 is written there.
					app.Answers.Enqueue("Yes");
					Assert.Contains("A transmitter already exists for this channel.", add("7", "05000072"));
					Assert.Equal("Channel registration successfully written: Mux # 5 Channel #7", app.Get<Label>("lblAddMessage2").Text);

					// A port that fails at the write writes and reports nothing.
					Port(app, "4");
					Assert.Contains("not a valid comm port", add("9", "05000073"));
					// The label still shows the earlier success and the audit file has no
					// 05000073, so nothing was written on port 4.
					Assert.Equal("Channel registration successfully written: Mux # 5 Channel #7", app.Get<Label>("lblAddMessage2").Text);
					Assert.DoesNotContain("05000073", Audit(app));
					Port(app, "1");
					Assert.Equal("Channel registration successfully written: Mux # 5 Channel #9", add("9", "05000073"));

					// What the mux itself now holds, read as Clear lists it.
					string[] rows = Rows(SearchMux5ForClear(app));
					Assert.Contains("5 7 05000072", rows);
					Assert.Contains("5 8 10000071", rows);
					Assert.Contains("5 9 05000073", rows);
				}
			});
		}

		[Fact]
		public void ExitWhileABackupOrRestoreRunsAsksFirstAndThenCloses()
		{
			Ui.Run(() =>
			{
				using (App app = new App())
				{
					// At 5 percent, the hook closes the form and No keeps it open, so the backup
					// runs to completion.
					app.Click("btnReadDevices");
					app.Get<ListView>("lsvBackup2").Items[0].Checked = true;
					app.When(() => app.Get<ProgressBar>("pgbBackup").Value >= 5, () => { app.Answers.Enqueue("No"); app.Form.Close(); });
					app.Click("btnBackup2");
					Assert.Contains("You are currently backing up a device.", app.Boxes.Single());
					Assert.Equal("Backup Complete.", app.Get<Label>("lblBackupMessage2").Text);

					// Set before Register, so it fires during the restore of 40 empty records on
					// wire channels 100 to 139; No again keeps the form visible.
					app.When(() => app.Get<ProgressBar>("pgbRestore3").Value >= 5, () => { app.Answers.Enqueue("No"); app.Form.Close(); });
					Register(app, Enumerable.Range(100, 40).Select(c => Record(c)).ToArray());
					Assert.Contains("You are currently restoring a device.", app.Boxes.Last());
					Assert.True(app.Form.Visible);

					// With nothing running, Exit hides the form.
					app.Menu("mnuExit");
					Assert.False(app.Form.Visible);
				}
			});
		}
	}
}
