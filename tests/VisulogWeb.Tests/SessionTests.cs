/*
 * Exercises the login page, the home page, options, sign-out, server loss and program close
 * against local test servers. Most tests use a Session on the shared App and poll with WaitFor or
 * WaitMessage, because replies come back from the network asynchronously. The two close tests
 * instead start the program's Main again in a second AppDomain through NextStart, which drives its
 * own UI thread and returns a summary string. Settings and Program flags that a test changes are
 * put back in finally blocks, because every test shares them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Windows.Forms;
using IPAddressControlLib;
using ReseauTCP;
using Xunit;

namespace VisulogWeb.Tests
{
	/// <summary>
	/// Connect, log in, home, options, sign out and server loss, close.
	/// </summary>
	public class SessionTests
	{
		App app = App.Instance;

		bool OnLoginPageSignedOut()
		{
			// Signed out means the login panel is visible and the home button is disabled.
			return app.Page<Control>("panelAuthentification").Visible && !App.Field<ToolStripButton>(app.Form, "tsb_accueil").Enabled;
		}

		string ConfName()
		{
			return App.Field<Label>(app.Page<CtrlAccueil>("m_ctrlAccueil"), "m_lbNomConfVal").Text;
		}

		/// <summary>Waits for the last of the home page's replies (none is left pending).</summary>
		void HomeLoaded()
		{
			// Both labels start empty and are set by different replies, so waiting for both leaves
			// nothing in flight.
			app.WaitFor(() => ConfName() != "" && App.Field<Label>(app.Page<CtrlAccueil>("m_ctrlAccueil"), "m_lbNbAlarmes").Text != "", "home page replies");
		}

		[Fact]
		public void ConnectByIpAddressOpensHomeWhenNoLoginIsRequired()
		{
			CtrlAuthentification login = app.Page<CtrlAuthentification>("m_ctrlAuthentification");
			IPAddressControl ip = App.Field<IPAddressControl>(login, "m_ipAddress");
			ErrorProvider error = App.Field<ErrorProvider>(login, "m_epErrorIP");
			using (Server server = new Server("nologin.dat"))
			{
				app.Call(login, "m_rbAdresseIP_Click", null, EventArgs.Empty);
				// "127.0..1" has an empty part and must raise the IP format error.
				app.Ui(() => { App.Field<RadioButton>(login, "m_rbAdresseIP").Checked = true; ip.Text = "127.0..1"; });
				app.Call(login, "m_ipAddress_Validating", ip, new CancelEventArgs());
				Assert.Equal(ResourceGlobal.IDS_IP_FORMAT_ERR, app.Ui(() => error.GetError(ip)));
				// The port comes from the test server, which listens on its own port.
				app.Ui(() => { ip.Text = "127.0.0.1"; App.Field<NumericUpDown>(login, "m_nudPort").Value = server.Port; });
				app.Call(login, "m_ipAddress_Validating", ip, new CancelEventArgs());
				Assert.Equal("", app.Ui(() => error.GetError(ip)));
				app.Call(login, "m_btConnexion_Click", null, EventArgs.Empty);
				HomeLoaded();
				Assert.Equal("Sans identification", app.Ui(ConfName));
				Assert.True(Properties.Settings.Default.isAddresseIp);
				// Signs out so the shared App is back on the login page before the server is
				// disposed.
				app.Call(app.Form, "tsb_authentification_Click", null, EventArgs.Empty);
			}
		}

		[Fact]
		public void WrongPasswordAndBlockedUserStayOnTheLoginPage()
		{
			using (Session s = new Session())
			{
				s.LogIn("admin", "faux", false);
				app.WaitMessage(ResourceGlobal.IDS_LOGIN_ERR);
				// Each failed login shows its own message: first a wrong password, then a blocked
				// account.
				s.LogIn("bloque", "bloque", false);
				app.WaitMessage(ResourceGlobal.IDS_LOCKED_LOGIN_ERR);
				Assert.True(app.Ui(OnLoginPageSignedOut));
			}
		}

		[Fact]
		public void ExpiredPasswordIsChangedThenTheUserIsLoggedIn()
		{
			using (Session s = new Session())
			{
				// answer builds a handler that types "nouveau" and the given confirmation, then
				// presses OK. The first handler installs the matching one before its own click, so
				// the dialog shown again gets the right answer.
				Func<string, Action<Form>> answer = confirm => f =>
				{
					FormChangePasswd d = (FormChangePasswd)f;
					d.NewPwdText = "nouveau";
					d.ConfirmPwdText = confirm;
					App.Field<Button>(d, "m_btOk").PerformClick();
				};
				// A confirmation that differs shows the dialog again
				app.Dialog = f => { app.Dialog = answer("nouveau"); answer("autre")(f); };
				s.LogIn("expire", "ancien");
				HomeLoaded();
				Assert.Contains(ResourceGlobal.IDS_MESS_INF_PASSWORD_EXPIRED, app.LastMessages());
				Assert.Contains(ResourceGlobal.IDS_ERR_CONFIRM_PASSWORD, app.LastMessages());
				// Program.sUserName holds the logged-in user once the password change succeeds.
				Assert.Equal("expire", Program.sUserName);
			}
		}

		[Fact]
		public void HomeShowsTheConfigurationAlarmsAndPrintParametersAndOffersToRestoreTheChannels()
		{
			// A saved configuration name matching the server's, a saved channel and a Yes answer
			// lead the home page to ask about restoring and to set all three restore flags.
			Properties.Settings.Default.lastConfigName = "Banc de test";
			Properties.Settings.Default.listVoiesVCourantes.Add("Four");
			app.YesNoAnswer = DialogResult.Yes;
			try
			{
				using (Session s = new Session())
				{
					s.LogIn("admin", "admin");
					DataGridView alarms = App.Field<DataGridView>(app.Page<CtrlAccueil>("m_ctrlAccueil"), "m_dgvListeAlarmes");
					app.WaitFor(() => alarms.Rows.Count == 1 && (string)alarms[1, 0].Value == "Four", "alarm of Four");
					// The first column must be at least as wide as its text measured without
					// padding, so the text is not cut.
					Assert.True(app.Ui(() => alarms.Columns[0].Width >= TextRenderer.MeasureText((string)alarms[0, 0].Value, alarms.Font, System.Drawing.Size.Empty, TextFormatFlags.NoPadding).Width));
					Assert.Contains(string.Format(ResourceGlobal.IDS_ASK_RESTORE_CHANNELS_CHOICE, "Banc de test"), app.LastMessages());
					Assert.True(Program.VCourantesToRestore && Program.CTendanceToRestore && Program.FResultatsToRestore);
					Assert.Equal("&[Fichier]", Program.sTxtHdrCenter);
					CtrlAccueil home = app.Page<CtrlAccueil>("m_ctrlAccueil");
					Assert.Equal("Banc de test", app.Ui(() => App.Field<Label>(home, "m_lbNomConfVal").Text));
					Assert.Equal(ResourceGlobal.IDS_CONF_STATE_STOP, app.Ui(() => App.Field<Label>(home, "m_lbEtatConfVal").Text));
				}
			}
			finally
			{
				// Undoes the changes so later tests get no restore question and start with no
				// flags set.
				app.YesNoAnswer = DialogResult.No;
				Properties.Settings.Default.listVoiesVCourantes.Clear();
				Program.VCourantesToRestore = Program.CTendanceToRestore = Program.FResultatsToRestore = false;
			}
		}

		[Fact]
		public void OptionsReachTheSettingsAndTheRightsRequest()
		{
			using (Session s = new Session())
			{
				s.LogIn("admin", "admin");
				HomeLoaded();
				s.Show("tsb_options");
				CtrlOptions o = app.Page<CtrlOptions>("m_ctrlOptions");
				// Unchecking the default language saves the current language, fr-FR here; choosing
				// index 1 then saves en-US.
				app.Ui(() => App.Field<CheckBox>(o, "ckbDefaultLang").Checked = false);
				Assert.Equal("fr-FR", Properties.Settings.Default.appLanguage);
				app.Ui(() => App.Field<ComboBox>(o, "cbChoiceLang").SelectedIndex = 1);
				app.Ui(() => App.Field<CheckBox>(o, "ckbFiltering").Checked = true);
				Assert.Equal("en-US", Properties.Settings.Default.appLanguage);
				byte[] msg;
				Protocol.PackMsgInfosManageUser(out msg);
				// With filtering checked, the rights request built by Protocol ends with the byte
				// 1.
				Assert.Equal(1, msg[msg.Length - 1]);
				app.Ui(() => App.Field<CheckBox>(o, "ckbDefaultLang").Checked = true);
				app.Ui(() => App.Field<CheckBox>(o, "ckbFiltering").Checked = false);
				// Checking the default language again clears appLanguage, and unchecking filtering
				// resets the level to 0.
				Assert.Equal("", Properties.Settings.Default.appLanguage);
				Assert.Equal(0, Properties.Settings.Default.cmdFilteringLevel);
			}
		}

		[Fact]
		public void SignOutShowsTheLoginPageAndResetsThePages()
		{
			using (Session s = new Session())
			{
				s.LogIn("admin", "admin");
				HomeLoaded();
				s.Show("tsb_authentification");
				Assert.True(app.Ui(() => OnLoginPageSignedOut() && ConfName() == ""));
				// Signing out also drops the network link.
				Assert.False(VisulogTCP.GetInstance(null, 4, false).IsConnected());
			}
		}

		[Fact]
		public void ServerLossShowsTheLoginPageWithAMessageAndResetsThePages()
		{
			using (Session s = new Session())
			{
				s.LogIn("admin", "admin");
				HomeLoaded();
				// Earlier messages are cleared so the message awaited below comes from this loss.
				app.ClearMessages();
				s.Server.Dispose();
				// The next request finds the server gone
				s.Show("tsb_alarmes");
				app.WaitMessage(ResourceGlobal.IDS_DECONNEXION_ERR);
				app.WaitFor(() => OnLoginPageSignedOut() && ConfName() == "", "login page, pages reset");
			}
		}

		/// <summary>
		/// The program started again in an AppDomain of its own (same name, so same settings file):
		/// it starts in the saved language; closing it sends the exit message to its network thread
		/// and saves its settings.
		/// </summary>
		[Fact]
		public void CloseStopsTheNetworkThreadAndSavesTheSettingsUsedAtTheNextStart()
		{
			// The language is saved first so the second program starts in English, which the
			// expected "Home" text checks.
			Properties.Settings.Default.appLanguage = "en-US";
			Properties.Settings.Default.Save();
			AppDomain domain = AppDomain.CreateDomain(AppDomain.CurrentDomain.FriendlyName, null, AppDomain.CurrentDomain.SetupInformation);
			try
			{
				using (Server server = new Server("test.dat"))
				{
					// This returns a proxy, so Run executes in the other domain and only its
					// string result comes back.
					NextStart next = (NextStart)domain.CreateInstanceAndUnwrap(typeof(NextStart).Assembly.FullName, typeof(NextStart).FullName);
					Assert.Equal("Home, stopped, port " + server.Port, next.Run(server.Port));
				}
			}
			finally
			{
				// Unloading ends the second program; the language is then cleared and saved so
				// later starts use the default.
				AppDomain.Unload(domain);
				Properties.Settings.Default.appLanguage = "";
				Properties.Settings.Default.Save();
			}
		}

		/// <summary>Closed while a server that stopped answering keeps a reply waiting: the program still ends.</summary>
		[Fact]
		public void CloseEndsTheProgramWhileAReplyOfASilentServerIsAwaited()
		{
			AppDomain domain = AppDomain.CreateDomain(AppDomain.CurrentDomain.FriendlyName, null, AppDomain.CurrentDomain.SetupInformation);
			using (Server server = new Server("test.dat"))
			{
				try
				{
					NextStart next = (NextStart)domain.CreateInstanceAndUnwrap(typeof(NextStart).Assembly.FullName, typeof(NextStart).FullName);
					// Only the end of the string is checked: the program ended and saved the port.
					Assert.EndsWith(", stopped, port " + server.Port, next.Run(server.Port, server.Id));
				}
				finally
				{
					AppDomain.Unload(domain);
				}
			}
		}
	}

	/// <summary>Takes the network link's events and does nothing with them.</summary>
	class NoReceiver : RealProxy
	{
		/// <summary>
		/// A RealProxy over iEvtReceive: every call made through its transparent proxy arrives in
		/// Invoke.
		/// </summary>
		public NoReceiver() : base(typeof(iEvtReceive)) { }

		public override IMessage Invoke(IMessage msg)
		{
			// Each call returns null with no out arguments, so every event method returns at once.
			return new ReturnMessage(null, null, 0, null, (IMethodCallMessage)msg);
		}
	}

	/// <summary>
	/// Runs in the second AppDomain: it starts the program's Main on its own STA thread and
	/// connects through the login page by reflection. It then closes every window and reports the
	/// home button text with the port read back from the saved settings.
	/// </summary>
	public class NextStart : MarshalByRefObject
	{
		/// <summary>
		/// The main form of this domain's program, set by Run once the form has a handle.
		/// </summary>
		Form f;

		T Ui<T>(Func<T> func)
		{
			// Control.Invoke runs func on the form's UI thread and waits for its result.
			return (T)f.Invoke(func);
		}

		void Until(Func<bool> condition)
		{
			Stopwatch sw = Stopwatch.StartNew();
			// Polls every 50 ms and throws a TimeoutException after 10 seconds.
			while (!condition())
			{
				if (sw.ElapsedMilliseconds > 10000)
					throw new TimeoutException();
				Thread.Sleep(50);
			}
		}

		public string Run(int port, int silentServer = 0)
		{
			// Main is private and static, so it is reached by reflection.
			Thread ui = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
			// Windows Forms needs its UI thread to be STA.
			ui.SetApartmentState(ApartmentState.STA);
			ui.Start();
			// f is assigned inside the condition, so it is set once the condition succeeds.
			Until(() => (f = Program.mainForm) != null && f.IsHandleCreated);
			CtrlAuthentification login = App.Field<CtrlAuthentification>(f, "m_ctrlAuthentification");
			string home;
			Thread send;
			try
			{
				// The login page takes the network link when it shows
				Until(() => Ui(() => App.Field<VisulogTCP>(login, "myVisulog") != null));
				home = Ui(() => App.Field<ToolStripButton>(f, "tsb_accueil").Text);
				// BeginInvoke lets this thread go on polling while the UI thread handles the
				// connection click.
				f.BeginInvoke((Action)(() =>
				{
					App.Field<RadioButton>(login, "m_rbURL").Checked = true;
					App.Field<TextBox>(login, "m_tbURL").Text = "localhost";
					App.Field<NumericUpDown>(login, "m_nudPort").Value = port;
					login.GetType().GetMethod("m_btConnexion_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, new object[] { null, EventArgs.Empty });
				}));
				// The identification group becomes enabled once the connection is up.
				Until(() => Ui(() => App.Field<GroupBox>(login, "m_gbIdentification").Enabled));
				if (silentServer != 0)
				{
					// The server stops answering while the login waits for its reply
					Server.Signal(silentServer, "STOP");
					// Validate is clicked after STOP, so its reply never comes; the sleep gives
					// the request time to be sent.
					f.BeginInvoke((Action)(() => login.GetType().GetMethod("m_btValider_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(login, new object[] { null, EventArgs.Empty })));
					Thread.Sleep(500);
				}
			}
			finally
			{
				// Closed as the user closes it; a message box of a failed step too (the domain unloads only then)
				send = App.Field<Thread>(VisulogTCP.GetInstance(null, 4, false), "m_threadSend");
				// OpenForms is copied to a list first, because closing a form removes it from the
				// collection.
				Ui(() => { new List<Form>(Application.OpenForms.Cast()).ForEach(o => o.Close()); return 0; });
				// The reply still awaited then reaches no closed page
				if (silentServer != 0)
					VisulogTCP.GetInstance(null, 4, false).SetiEvtReceive((iEvtReceive)new NoReceiver().GetTransparentProxy());
			}
			// A send thread still waiting for a reply does not keep the program alive
			Until(() => !ui.IsAlive && (!send.IsAlive || send.IsBackground));
			// The port was kept in memory at the connection, and saved only by the close
			Properties.Settings.Default.Reload();
			// Reload rereads the settings file, so the reported port is the one the close saved,
			// not the value held in memory.
			return home + ", stopped, port " + Properties.Settings.Default.numPortTcp;
		}
	}
}
