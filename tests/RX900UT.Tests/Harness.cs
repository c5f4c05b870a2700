using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using AldaRia;
using Xunit;

namespace RX900UT.Tests
{
	/// <summary>
	/// The virtual serial line (socat) with the mux stand-in on its far end, muxes at 5 (firmware
	/// 1.40) and 12 (firmware 1.20); COM1 points the program at the near end.
	/// </summary>
	public sealed class MuxLine : IDisposable
	{
		private readonly Process m_socat;
		private readonly Process m_mux;

		public MuxLine()
		{
			string dir;
			m_socat = StartLine(out dir);
			m_mux = Start("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mux.exe") + " COM1 " + dir + "/mux 5:1.40 12:1.20");
			m_mux.StandardOutput.ReadLine();
			Environment.SetEnvironmentVariable("COM1", dir + "/program");
		}

		/// <summary>Starts socat on a virtual serial line between dir/program and dir/mux, in a new dir.</summary>
		internal static Process StartLine(out string dir)
		{
			dir = Path.Combine(Path.GetTempPath(), "rx900-line-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			Process socat = Start("socat", "pty,raw,echo=0,link=" + dir + "/program pty,raw,echo=0,link=" + dir + "/mux");
			for (int i = 0; i < 100 && !(File.Exists(dir + "/program") && File.Exists(dir + "/mux")); i++) Thread.Sleep(50);
			return socat;
		}

		private static Process Start(string file, string args)
		{
			return Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true });
		}

		public void Dispose()
		{
			foreach (Process p in new[] { m_mux, m_socat }) { try { p.Kill(); } catch (InvalidOperationException) { } }
		}
	}

	/// <summary>
	/// A line on COM3 whose far end the test answers itself, through the mux stand-in's frame
	/// handling: Answer gets each frame's payload and gives the reply payload, or null for none.
	/// Hangup closes the far end, as a pulled cable.
	/// </summary>
	public sealed class TestMux : IDisposable
	{
		private readonly Process m_socat;
		public Func<byte[], byte[]> Answer = payload => null;

		public TestMux()
		{
			string dir;
			m_socat = MuxLine.StartLine(out dir);
			FileStream input = new FileStream(dir + "/mux", FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
			FileStream output = new FileStream(dir + "/mux", FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
			new Thread(() =>
			{
				try { MuxStandIn.Program.Serve(input, output, (address, payload) => Answer(payload)); }
				catch (IOException) { }
			}) { IsBackground = true }.Start();
			Environment.SetEnvironmentVariable("COM3", dir + "/program");
		}

		public void Hangup()
		{
			try { m_socat.Kill(); } catch (InvalidOperationException) { }
		}

		public void Dispose()
		{
			Hangup();
		}
	}

	[CollectionDefinition("mux")]
	public class MuxCollection : ICollectionFixture<MuxLine> { }

	/// <summary>Runs everything on one STA thread, as WinForms wants.</summary>
	public static class Ui
	{
		private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

		static Ui()
		{
			Thread thread = new Thread(() => { foreach (Action a in Work.GetConsumingEnumerable()) a(); }) { IsBackground = true };
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
		}

		public static void Run(Action action)
		{
			Exception error = null;
			ManualResetEventSlim done = new ManualResetEventSlim();
			Work.Add(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } });
			if (!done.Wait(TimeSpan.FromMinutes(5))) throw new TimeoutException("UI work did not finish");
			if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
		}
	}

	/// <summary>
	/// frmMain as Main builds it, on a settings file of the test's own in a folder of its own
	/// (the working folder, where Data\ goes). Message boxes are answered from Answers (else OK,
	/// or No) and their texts kept in Boxes; When runs an action once its condition holds, from
	/// a timer that ticks while the program pumps messages.
	/// </summary>
	public sealed class App : IDisposable
	{
		private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
		public readonly frmMain Form;
		public readonly string Dir;
		public readonly string Ini;
		public readonly Queue<string> Answers = new Queue<string>();
		public readonly List<string> Boxes = new List<string>();
		/// <summary>The file the next open-file dialog is given.</summary>
		public string FileToOpen;
		private readonly List<KeyValuePair<Func<bool>, Action>> m_hooks = new List<KeyValuePair<Func<bool>, Action>>();
		private readonly System.Windows.Forms.Timer m_timer = new System.Windows.Forms.Timer { Interval = 20 };

		public App(string firstRun = "False", string port = "1")
		{
			Dir = Path.Combine(Path.GetTempPath(), "rx900-app-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Dir);
			Environment.CurrentDirectory = Dir;
			Ini = Path.Combine(Dir, "RX900UT.ini");
			File.WriteAllLines(Ini, new[] { "[Application]", "FirstRun=" + firstRun, "TransIDLen=8", "", "[Comm]", "Port=" + port,
				"Baud=9600", "Parity=None", "DataBits=8", "StopBits=1", "WaitTime=15" });
			m_timer.Tick += Tick;
			m_timer.Start();
			Form = new frmMain();
			Get<RegistryAccess.ConfigIni>("m_ConfigIni").m_strConfigIni = Ini;
			Form.Show();
		}

		public T Get<T>(string name)
		{
			FieldInfo field = typeof(frmMain).GetField(name, Any);
			return (T)field.GetValue(field.IsStatic ? null : Form);
		}

		public object Call(string method, params object[] args)
		{
			return typeof(frmMain).GetMethod(method, Any).Invoke(Form, args);
		}

		public void Click(string control)
		{
			Click(Get<Control>(control));
		}

		public static void Click(Control control)
		{
			typeof(Control).GetMethod("OnClick", Any).Invoke(control, new object[] { EventArgs.Empty });
		}

		public void Menu(string item)
		{
			Get<MenuItem>(item).PerformClick();
		}

		public void When(Func<bool> condition, Action action)
		{
			m_hooks.Add(new KeyValuePair<Func<bool>, Action>(condition, action));
		}

		/// <summary>The folder of the stand-ins (stubs/).</summary>
		public static string Stubs
		{
			get
			{
				DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
				while (!File.Exists(Path.Combine(dir.FullName, "stubs", "Notepad.exe"))) dir = dir.Parent;
				return Path.Combine(dir.FullName, "stubs");
			}
		}

		public static T Open<T>() where T : Form
		{
			return Application.OpenForms.OfType<T>().SingleOrDefault();
		}

		/// <summary>Lets the timer and the forms run for a while.</summary>
		public static void Pump(int milliseconds)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (watch.ElapsedMilliseconds < milliseconds) { Application.DoEvents(); Thread.Sleep(5); }
		}

		private void Tick(object sender, EventArgs e)
		{
			foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
			{
				if (!box.Visible) continue;
				Boxes.Add(string.Join(" | ", box.GetType().GetFields(Any).Where(f => f.FieldType == typeof(string))
					.Select(f => (string)f.GetValue(box)).Where(s => s != null)));
				List<Button> buttons = box.Controls.OfType<Button>().ToList();
				string answer = Answers.Count > 0 ? Answers.Dequeue() : (buttons.Any(b => b.Text.Replace("&", "") == "OK") ? "OK" : "No");
				Click(buttons.Single(b => b.Text.Replace("&", "") == answer));
				return;
			}
			Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
			if (dialog != null && FileToOpen != null)
			{
				dialog.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = FileToOpen;
				FileToOpen = null;
				Click(dialog.Controls.OfType<Button>().Single(b => b.Text == "Open"));
				return;
			}
			KeyValuePair<Func<bool>, Action> hook = m_hooks.FirstOrDefault(h => h.Key());
			if (hook.Value != null)
			{
				m_hooks.Remove(hook);
				// Run from the message queue, not in the tick, so that a message box it opens can be
				// answered by the next tick.
				Form.BeginInvoke(hook.Value);
			}
		}

		public void Dispose()
		{
			m_timer.Stop();
			foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != Form).ToList()) form.Dispose();
			Form.Dispose();
			Environment.CurrentDirectory = Path.GetTempPath();
		}
	}
}
