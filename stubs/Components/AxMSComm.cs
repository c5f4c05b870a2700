// Stand-in for the MSComm serial-port ActiveX control (AxMSCommLib.AxMSComm) that the program
// was built with; that control is Windows-only. This one does the serial I/O itself on a Linux
// tty through libc: port N is the path in the environment variable COMN (COM1, COM2, ...).
// Only the members the program uses are here. Bytes and text are converted with Strings.Chr and
// Strings.Asc, the same calls the program builds and reads its frames with.
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace AxMSCommLib
{
	public class AxMSComm : Control, ISupportInitialize
	{
		private const int O_RDWR = 2, O_NOCTTY = 0x100, O_NONBLOCK = 0x800, LOCK_EX = 2, LOCK_NB = 4;
		// struct termios on Linux: c_iflag, c_oflag, c_cflag, c_lflag, c_line, c_cc[32], speeds.
		private const int TERMIOS_SIZE = 60, CFLAG_OFFSET = 8;
		private const uint CSIZE = 0x30, CSTOPB = 0x40, CREAD = 0x80, PARENB = 0x100, PARODD = 0x200, CLOCAL = 0x800;

		[DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
		[DllImport("libc")] private static extern int close(int fd);
		[DllImport("libc")] private static extern int flock(int fd, int operation);
		[DllImport("libc", SetLastError = true)] private static extern IntPtr read(int fd, byte[] buf, IntPtr count);
		[DllImport("libc", SetLastError = true)] private static extern IntPtr write(int fd, byte[] buf, IntPtr count);
		[DllImport("libc")] private static extern int tcgetattr(int fd, byte[] termios);
		[DllImport("libc")] private static extern int tcsetattr(int fd, int actions, byte[] termios);
		[DllImport("libc")] private static extern void cfmakeraw(byte[] termios);
		[DllImport("libc")] private static extern int cfsetspeed(byte[] termios, uint speed);

		private static readonly Dictionary<int, uint> Speeds = new Dictionary<int, uint>
		{
			{ 1200, 9 }, { 2400, 11 }, { 4800, 12 }, { 9600, 13 }, { 19200, 14 }, { 38400, 15 },
			{ 57600, 0x1001 }, { 115200, 0x1002 }
		};
		// "9600,E,7,1": baud, parity, data bits, stop bits, separated by commas.
		private static readonly Regex SettingsForm = new Regex(@"^(\d+),([NEO]),([5-8]),([12])$", RegexOptions.IgnoreCase);

		private int m_fd = -1;
		private short m_commPort = 1;
		private string m_settings = "9600,N,8,1";

		public short CommPort
		{
			get { return m_commPort; }
			set
			{
				if (PortOpen) throw new InvalidOperationException("Port already open");
				if (value < 1) throw new ArgumentException("Invalid port number");
				m_commPort = value;
			}
		}

		public string Settings
		{
			get { return m_settings; }
			set
			{
				Match m = SettingsForm.Match(value ?? "");
				if (!m.Success || !Speeds.ContainsKey(int.Parse(m.Groups[1].Value)))
					throw new ArgumentException("Invalid property value: " + value);
				m_settings = value;
				if (PortOpen) ApplySettings();
			}
		}

		/// <summary>Characters Input returns at most; 0 returns all that has arrived.</summary>
		public short InputLen { get; set; }

		public AxHost.State OcxState { get; set; }

		public ContainerControl ContainingControl { get; set; }

		public bool PortOpen
		{
			get { return m_fd >= 0; }
			set
			{
				if (value && PortOpen) throw new InvalidOperationException("Port already open");
				if (!value)
				{
					if (PortOpen) close(m_fd);
					m_fd = -1;
					return;
				}
				string path = Environment.GetEnvironmentVariable("COM" + m_commPort);
				int fd = string.IsNullOrEmpty(path) ? -1 : open(path, O_RDWR | O_NOCTTY | O_NONBLOCK);
				if (fd < 0) throw new IOException("Invalid port number: COM" + m_commPort);
				// A port is one program's at a time, as on Windows: a second open fails while it is held.
				if (flock(fd, LOCK_EX | LOCK_NB) != 0) { close(fd); throw new IOException("Port already in use: COM" + m_commPort); }
				m_fd = fd;
				ApplySettings();
			}
		}

		public string Output
		{
			set
			{
				RequireOpen();
				byte[] bytes = new byte[value.Length];
				for (int i = 0; i < value.Length; i++) bytes[i] = (byte)Strings.Asc(value[i]);
				int done = 0;
				while (done < bytes.Length)
				{
					byte[] rest = new byte[bytes.Length - done];
					Array.Copy(bytes, done, rest, 0, rest.Length);
					int n = (int)write(m_fd, rest, (IntPtr)rest.Length);
					if (n > 0) done += n;
					else if (Marshal.GetLastWin32Error() == 11) Thread.Sleep(1);
					else throw new IOException("Write failed on COM" + m_commPort);
				}
			}
		}

		/// <summary>What has arrived since the last read, or null when nothing has.</summary>
		public string Input
		{
			get
			{
				RequireOpen();
				byte[] buf = new byte[InputLen > 0 ? InputLen : 4096];
				int n = (int)read(m_fd, buf, (IntPtr)buf.Length);
				if (n <= 0) return null;
				StringBuilder text = new StringBuilder(n);
				for (int i = 0; i < n; i++) text.Append(Strings.Chr(buf[i]));
				return text.ToString();
			}
		}

		public void BeginInit() { }

		public void EndInit() { }

		protected override void Dispose(bool disposing)
		{
			PortOpen = false;
			base.Dispose(disposing);
		}

		private void RequireOpen()
		{
			if (!PortOpen) throw new InvalidOperationException("Operation valid only when the port is open");
		}

		private void ApplySettings()
		{
			byte[] termios = new byte[TERMIOS_SIZE + 4];
			if (tcgetattr(m_fd, termios) != 0) return; // not a terminal: nothing to set
			Match m = SettingsForm.Match(m_settings);
			cfmakeraw(termios);
			cfsetspeed(termios, Speeds[int.Parse(m.Groups[1].Value)]);
			uint cflag = BitConverter.ToUInt32(termios, CFLAG_OFFSET) & ~(CSIZE | CSTOPB | PARENB | PARODD);
			cflag |= CREAD | CLOCAL | (uint)((m.Groups[3].Value[0] - '5') << 4);
			if (m.Groups[4].Value == "2") cflag |= CSTOPB;
			char parity = char.ToUpper(m.Groups[2].Value[0]);
			if (parity != 'N') cflag |= PARENB | (parity == 'O' ? PARODD : 0);
			BitConverter.GetBytes(cflag).CopyTo(termios, CFLAG_OFFSET);
			tcsetattr(m_fd, 0, termios);
		}
	}
}
