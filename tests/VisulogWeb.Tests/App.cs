using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ReseauTCP;

namespace VisulogWeb.Tests
{
	/// <summary>
	/// The program's main window, built once as Program.Main builds it, on its own UI thread (the
	/// network link is a singleton whose send thread lives as long as the program). Modal dialogs
	/// are answered by the test: message boxes are recorded and closed, other dialogs go to Dialog.
	/// </summary>
	public sealed class App
	{
		static App s_instance;
		public static App Instance { get { return s_instance ?? (s_instance = new App()); } }

		public FormVisulogWeb Form;
		public readonly List<string> Messages = new List<string>();
		/// <summary>Answer to the next Yes/No message box (the restore prompt).</summary>
		public DialogResult YesNoAnswer = DialogResult.No;
		/// <summary>Fills and closes the next dialog other than a message box.</summary>
		public Action<Form> Dialog;
		/// <summary>The page shown and the page buttons enabled when the window first showed.</summary>
		public bool StartOnLoginPage;
		public bool StartButtonsEnabled;

		App()
		{
			Properties.Settings.Default.Reset();
			// The program starts from its own Main, on a UI thread of its own
			Thread ui = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
			ui.SetApartmentState(ApartmentState.STA);
			ui.IsBackground = true;
			ui.Start();
			Stopwatch sw = Stopwatch.StartNew();
			while ((Program.mainForm == null || !Program.mainForm.IsHandleCreated || !Program.mainForm.Visible) && sw.ElapsedMilliseconds < 30000)
				Thread.Sleep(50);
			Form = (FormVisulogWeb)Program.mainForm;
			Ui(() =>
			{
				StartOnLoginPage = Page<Control>("panelAuthentification").Visible && !Page<Control>("panelAccueil").Visible;
				foreach (string b in new string[] { "tsb_accueil", "tsb_vCourantes", "tsb_cTendance", "tsb_journaux", "tsb_fResultats", "tsb_alarmes", "tsb_gestionVx", "tsb_options" })
					StartButtonsEnabled |= Field<ToolStripButton>(Form, b).Enabled;
				// An exception in a page's handler is kept as a message, so the test that caused it fails
				Application.ThreadException += (s, e) => { lock (Messages) Messages.Add("EXCEPTION " + e.Exception); };
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
				timer.Interval = 50;
				timer.Tick += (s, e) => AnswerDialogs();
				timer.Start();
			});
			// The run ends as the program does: closing the window stops the network thread.
			AppDomain.CurrentDomain.DomainUnload += (s, e) => Form.Invoke((Action)Form.Close);
		}

		void AnswerDialogs()
		{
			foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
			{
				if (f == Form || !f.Visible || f.IsDisposed)
					continue;
				FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				if (text != null)
				{
					lock (Messages)
						Messages.Add((string)text.GetValue(f));
					FieldInfo buttons = f.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance);
					f.DialogResult = ((MessageBoxButtons)buttons.GetValue(f) == MessageBoxButtons.YesNo) ? YesNoAnswer : DialogResult.OK;
				}
				else if (Dialog != null)
				{
					Action<Form> answer = Dialog;
					Dialog = null;
					answer(f);
				}
			}
		}

		/// <summary>Runs on the UI thread and returns its result.</summary>
		public T Ui<T>(Func<T> f)
		{
			return (T)Form.Invoke(f);
		}

		public void Ui(Action a)
		{
			Form.Invoke(a);
		}

		/// <summary>Waits until the condition, checked on the UI thread, holds.</summary>
		public void WaitFor(Func<bool> condition, string what, int ms = 10000)
		{
			Stopwatch sw = Stopwatch.StartNew();
			while (!Ui(condition))
			{
				if (sw.ElapsedMilliseconds > ms)
					throw new TimeoutException(what + " ; messages: " + string.Join(" | ", LastMessages()));
				Thread.Sleep(50);
			}
		}

		public string[] LastMessages()
		{
			lock (Messages)
				return Messages.ToArray();
		}

		public void WaitMessage(string part)
		{
			WaitFor(() => Array.Exists(LastMessages(), m => m.Contains(part)), "message " + part);
		}

		public void ClearMessages()
		{
			lock (Messages)
				Messages.Clear();
		}

		/// <summary>A private field of an object of the program.</summary>
		public static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
		}

		/// <summary>Calls a private handler of an object of the program on the UI thread.</summary>
		public void Call(object o, string name, params object[] args)
		{
			MethodInfo m = o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
			Ui(() => m.Invoke(o, args));
		}

		public T Page<T>(string field) where T : Control
		{
			return Field<T>(Form, field);
		}
	}

	/// <summary>
	/// A session of the program with the stand-in: started on a free port with the test data,
	/// connected from the login page as a user does; Dispose signs out and stops the stand-in.
	/// </summary>
	public sealed class Session : IDisposable
	{
		public readonly App App = App.Instance;
		public readonly Server Server;
		public readonly CtrlAuthentification Login;

		public Session(string dataFile = "test.dat")
		{
			Server = new Server(dataFile);
			Login = App.Page<CtrlAuthentification>("m_ctrlAuthentification");
			App.ClearMessages();
			App.Ui(() =>
			{
				App.Field<RadioButton>(Login, "m_rbURL").Checked = true;
				App.Field<TextBox>(Login, "m_tbURL").Text = "localhost";
				App.Field<NumericUpDown>(Login, "m_nudPort").Value = Server.Port;
			});
			App.Call(Login, "m_btConnexion_Click", null, EventArgs.Empty);
			App.WaitFor(() => App.Field<GroupBox>(Login, "m_gbIdentification").Enabled, "login fields unlocked");
		}

		/// <summary>Logs in from the login page; waits for the home page when it is expected.</summary>
		public void LogIn(string user, string password, bool expectHome = true)
		{
			App.Ui(() =>
			{
				App.Field<TextBox>(Login, "m_tbUtilisateur").Text = user;
				App.Field<TextBox>(Login, "m_tbPasswd").Text = password;
			});
			App.Call(Login, "m_btValider_Click", null, EventArgs.Empty);
			if (expectHome)
				App.WaitFor(() => App.Page<Control>("panelAccueil").Visible, "home page");
		}

		/// <summary>Shows a page with its toolbar button, as a click does.</summary>
		public void Show(string button)
		{
			App.Call(App.Form, button + "_Click", null, EventArgs.Empty);
		}

		public void Dispose()
		{
			App.Call(App.Form, "tsb_authentification_Click", null, EventArgs.Empty);
			Server.Dispose();
		}
	}

	static class FormCollectionExtension
	{
		public static IEnumerable<Form> Cast(this FormCollection forms)
		{
			foreach (Form f in forms)
				yield return f;
		}
	}

	/// <summary>
	/// The server stand-in, started on a free loopback port with a test's own data file.
	/// </summary>
	public sealed class Server : IDisposable
	{
		Process m_process;
		public int Port;

		public Server(string dataFile)
		{
			string dir = Path.GetDirectoryName(typeof(Server).Assembly.Location);
			ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "VisulogServer.exe") + "\" 0 \"" + Path.Combine(dir, dataFile) + "\"");
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			m_process = Process.Start(psi);
			string line = m_process.StandardOutput.ReadLine();
			Port = int.Parse(line.Substring(line.LastIndexOf(':') + 1));
		}

		public int Id { get { return m_process.Id; } }

		/// <summary>Stops ("STOP") or resumes ("CONT") a stand-in: a server that answers late or not at all.</summary>
		public static void Signal(int id, string name)
		{
			Process.Start("kill", "-" + name + " " + id).WaitForExit();
		}

		public void Dispose()
		{
			if (!m_process.HasExited)
				m_process.Kill();
			m_process.WaitForExit();
		}
	}
}
