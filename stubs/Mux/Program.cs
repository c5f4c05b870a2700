// Stand-in for RX900 wireless muxes (a device; it is not rebuilt). A console program, run with
// mono, that opens one end of a virtual serial line and answers as one or more muxes, each at
// the bus address and with the firmware version given on its command line:
//     mono Mux.exe COM1 <path of its end of the line> 5:1.40 12:1.20
// Like the Windows serial driver, it lists the program's port (COM1 above) under
// HKLM\HARDWARE\DEVICEMAP\SERIALCOMM in Mono's registry. Each mux keeps NUM_DEVICES channel
// records in memory, all empty (FF) at start, and answers the frames the program sends:
// check connection, model/serial, read, write and clear channel, clear transmitter. A frame
// with a wrong checksum or another address, and anything that is not a frame, gets no answer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Win32;

namespace MuxStandIn
{
	internal class Mux
	{
		// Channels per mux, as frmMain.NUM_DEVICES.
		public const int NUM_DEVICES = 512;
		// Record bytes 2 to 15 of each channel (bytes 0 and 1 are the channel number).
		private readonly byte[][] m_channels = new byte[NUM_DEVICES][];
		private readonly string m_version;
		private readonly string m_serial;

		public Mux(byte address, string version)
		{
			m_version = version;
			m_serial = (90000000 + address).ToString();
			for (int i = 0; i < NUM_DEVICES; i++) m_channels[i] = Empty();
		}

		private static byte[] Empty()
		{
			return Enumerable.Repeat((byte)0xFF, 14).ToArray();
		}

		/// <summary>The reply payload for a request payload, or null for no reply.</summary>
		public byte[] Answer(byte[] request)
		{
			if (request.Length == 1 && request[0] == 0x80) return new byte[] { 0x80 };
			if (request.Length == 1 && request[0] == 0x89)
			{
				// Part number, version, serial number and manufacturer at the places read.
				string text = "AX-WM900-RX".PadRight(15) + m_version.PadRight(5).Substring(0, 5) + new string(' ', 5)
					+ m_serial + "  " + "PELDEL";
				return new byte[] { 0x89 }.Concat(Encoding.ASCII.GetBytes(text)).ToArray();
			}
			if (request.Length < 2 || request[0] != 0x8A) return null;
			int channel = request.Length >= 4 ? (request[2] << 8) + request[3] : -1;
			bool inRange = channel >= 0 && channel < NUM_DEVICES;
			switch (request[1])
			{
				case 0x10:
					if (request.Length != 4 || !inRange) return null;
					return new byte[] { 0x8A, 0x10, request[2], request[3] }.Concat(m_channels[channel]).ToArray();
				case 0x11:
					if (request.Length != 18 || !inRange) return null;
					m_channels[channel] = request.Skip(4).ToArray();
					return new byte[] { 0x8A, 0x11 };
				case 0x12:
					if (request.Length != 4 || !inRange) return null;
					m_channels[channel] = Empty();
					return new byte[] { 0x8A, 0x12 };
				case 0x15:
					if (request.Length != 6) return null;
					for (int i = 0; i < NUM_DEVICES; i++)
					{
						if (m_channels[i].Skip(1).Take(4).SequenceEqual(request.Skip(2))) m_channels[i] = Empty();
					}
					return new byte[] { 0x8A, 0x15 };
			}
			return null;
		}
	}

	public static class Program
	{
		private static int Main(string[] args)
		{
			if (args.Length < 3)
			{
				Console.Error.WriteLine("usage: mono Mux.exe COMn <line path> <address>:<version> ...");
				return 2;
			}
			Dictionary<byte, Mux> muxes = new Dictionary<byte, Mux>();
			foreach (string arg in args.Skip(2))
			{
				string[] parts = arg.Split(':');
				muxes[byte.Parse(parts[0])] = new Mux(byte.Parse(parts[0]), parts[1]);
			}
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM"))
			{
				key.SetValue(@"\Device\Serial0", args[0]);
			}

			// Separate streams for reading and writing: one stream both ways on a tty writes back
			// what it read.
			using (FileStream input = new FileStream(args[1], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1))
			using (FileStream output = new FileStream(args[1], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1))
			{
				Console.WriteLine("Mux stand-in on " + args[1] + ": " + string.Join(", ", args.Skip(2)));
				Serve(input, output, (address, payload) =>
				{
					Mux mux;
					return muxes.TryGetValue(address, out mux) ? mux.Answer(payload) : null;
				});
			}
			return 0;
		}

		/// <summary>
		/// Answers the frames read from input until it ends. answer gets a frame's address and
		/// payload and gives the reply payload, or null for no reply.
		/// </summary>
		public static void Serve(Stream input, Stream output, Func<byte, byte[], byte[]> answer)
		{
			List<byte> pending = new List<byte>();
			byte[] chunk = new byte[512];
			int n;
			while ((n = input.Read(chunk, 0, chunk.Length)) > 0)
			{
				pending.AddRange(chunk.Take(n));
				AnswerFrames(pending, answer, output);
			}
		}

		/// <summary>Answers each whole frame in pending: 0x16 0x16 addr len payload[len] cksum.</summary>
		private static void AnswerFrames(List<byte> pending, Func<byte, byte[], byte[]> answer, Stream output)
		{
			while (true)
			{
				int start = 0;
				while (start + 1 < pending.Count && !(pending[start] == 0x16 && pending[start + 1] == 0x16)) start++;
				pending.RemoveRange(0, start);
				if (pending.Count < 4 || pending.Count < 5 + pending[3]) return;
				byte address = pending[2];
				byte[] payload = pending.Skip(4).Take(pending[3]).ToArray();
				int sum = pending.Skip(2).Take(3 + pending[3]).Sum(b => b);
				pending.RemoveRange(0, 5 + pending[3]);
				if ((sum & 0xFF) != 0) continue;
				byte[] reply = answer(address, payload);
				if (reply == null) continue;
				List<byte> frame = new List<byte> { 0x16, 0x16, address, (byte)reply.Length };
				frame.AddRange(reply);
				frame.Add((byte)(-frame.Skip(2).Sum(b => b) & 0xFF));
				output.Write(frame.ToArray(), 0, frame.Count);
				output.Flush();
			}
		}
	}
}
