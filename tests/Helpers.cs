using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using DRAVEVIO.PCM.PCMInterfaces;
using ObjectTypeWizard.Example;

namespace ObjectTypeWizard.Tests
{
	/// <summary>
	/// Opens the wizard as the example does, on a copy of a sample object file with some lines
	/// changed, shows it without blocking, and drives it through its controls.
	/// </summary>
	public class Wizard : IDisposable
	{
		public static readonly string Samples = Path.Combine(Path.GetDirectoryName(typeof(Wizard).Assembly.Location), "samples");
		public readonly string Folder = Path.Combine(Path.GetTempPath(), "otw-" + Guid.NewGuid().ToString("N"));
		public readonly IPCMNavigatorStructureObject Nso;
		public readonly ObjectTypeWizardMain Form;
		public readonly List<string> Boxes = new List<string>();

		public Wizard(string sample = "ref-spa.txt", params string[] lines)
		{
			Directory.CreateDirectory(Folder);
			foreach (string file in Directory.GetFiles(Samples, "*", SearchOption.AllDirectories))
			{
				string copy = Path.Combine(Folder, file.Substring(Samples.Length + 1));
				Directory.CreateDirectory(Path.GetDirectoryName(copy));
				File.Copy(file, copy);
			}
			Dictionary<string, string> values = File.ReadAllLines(Path.Combine(Folder, sample)).Where(l => l.Contains("="))
				.ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l);
			foreach (string line in lines)
				values[line.TrimStart('-').Split('=')[0]] = line;
			File.WriteAllLines(Path.Combine(Folder, sample), values.Values.Where(l => !l.StartsWith("-")));
			Nso = Program.LoadObject(Path.Combine(Folder, sample));
			Form = Program.Open(Nso);
			Form.Show();
			Application.DoEvents();
		}

		public T Get<T>(string name) where T : Control
		{
			return (T)Form.Controls.Find(name, true).Single();
		}

		public string Text(string name)
		{
			return Get<Control>(name).Text;
		}

		public Button Button(string text)
		{
			return All(Form).OfType<Button>().Single(b => b.Text == text);
		}

		/// <summary>
		/// Clicks a wizard or page button.
		/// </summary>
		public void Click(string text, Action<Form> answer = null)
		{
			Answer(() => Button(text).PerformClick(), answer);
		}

		/// <summary>
		/// Runs the action; a message box or dialog that it opens is answered by answer, or
		/// closed, and its caption and text are kept in Boxes.
		/// </summary>
		private void Answer(Action action, Action<Form> answer)
		{
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += delegate
			{
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Form && f.Visible);
				if (box == null)
					return;
				FieldInfo message = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				Boxes.Add(box.Text + ": " + (message != null ? message.GetValue(box) : ""));
				if (answer != null && message == null)
					answer(box);
				else
					box.Close();
			};
			timer.Start();
			action();
			Application.DoEvents();
			timer.Dispose();
		}

		public string Page
		{
			get { return Control.WizardPages[Control.SelectedIndex].Name; }
		}

		public WizardControl Control
		{
			get { return Form.Controls.OfType<WizardControl>().Single(); }
		}

		/// <summary>
		/// Presses keys in the wizard's window (xdotool) inside a real message loop, which runs
		/// the key preprocessing that Application.DoEvents skips.
		/// </summary>
		public void Keys(string keys)
		{
			Answer(() => RunLoop(keys), null);
		}

		private void RunLoop(string keys)
		{
			Process xdotool = Process.Start("xdotool", "search --name \"" + Form.Text + "\" windowfocus --sync key " + keys);
			ApplicationContext loop = new ApplicationContext();
			Timer timer = new Timer { Interval = 50 };
			int ticks = 0;
			timer.Tick += delegate
			{
				if (xdotool.HasExited && ++ticks > 10)
					loop.ExitThread();
			};
			timer.Start();
			Application.Run(loop);
			timer.Dispose();
		}

		/// <summary>
		/// Sets one of the wizard's own fields as a host could leave it.
		/// </summary>
		public void SetField(string name, object value)
		{
			typeof(ObjectTypeWizardMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value);
		}

				public object Property(string name)
		{
			return Nso.Dso.GetPropertyValue(name);
		}

		private static IEnumerable<Control> All(Control control)
		{
			foreach (Control child in control.Controls)
			{
				yield return child;
				foreach (Control grandChild in All(child))
					yield return grandChild;
			}
		}

		public void Dispose()
		{
			Form.Dispose();
			Directory.Delete(Folder, true);
		}
	}

	/// <summary>
	/// The relay's FTP server for IEC 61850 reads: Debian's pyftpdlib on 127.0.0.1, by default on
	/// the wizard's port 21.
	/// </summary>
	public class FtpServer : IDisposable
	{
		private readonly Process server;

		public FtpServer(string folder, string user, string password, int port = 21)
		{
			server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -u " + user + " -P " + password + " -d \"" + folder + "\"")
				{ UseShellExecute = false, RedirectStandardError = true });
			server.ErrorDataReceived += delegate { };
			server.BeginErrorReadLine();
			for (int i = 0; i < 100; i++)
			{
				try
				{
					using (System.Net.Sockets.TcpClient client = new System.Net.Sockets.TcpClient("127.0.0.1", port))
						return;
				}
				catch (System.Net.Sockets.SocketException)
				{
					System.Threading.Thread.Sleep(100);
				}
			}
			throw new InvalidOperationException("pyftpdlib did not start");
		}

		public void Dispose()
		{
			server.Kill();
			server.WaitForExit();
		}
	}

	/// <summary>
	/// Passes the FTP control connection from port 21 to a server on another port and sends each
	/// piece of the server's replies in two TCP segments, the first of three bytes.
	/// </summary>
	public class SplittingRelay : IDisposable
	{
		private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 21);

		public SplittingRelay(int port)
		{
			listener.Start();
			new System.Threading.Thread(() =>
			{
				try
				{
					using (TcpClient client = listener.AcceptTcpClient())
					using (TcpClient server = new TcpClient("127.0.0.1", port))
					{
						client.NoDelay = true;
						NetworkStream toClient = client.GetStream(), toServer = server.GetStream();
						new System.Threading.Thread(() => { try { toClient.CopyTo(toServer); } catch (IOException) { } }) { IsBackground = true }.Start();
						byte[] buffer = new byte[1024];
						for (int bytes; (bytes = toServer.Read(buffer, 0, buffer.Length)) > 0; )
						{
							toClient.Write(buffer, 0, Math.Min(3, bytes));
							System.Threading.Thread.Sleep(50);
							toClient.Write(buffer, Math.Min(3, bytes), bytes - Math.Min(3, bytes));
						}
					}
				}
				catch (Exception) { }
			}) { IsBackground = true }.Start();
		}

		public void Dispose()
		{
			listener.Stop();
		}
	}
}
