/*
 * Drives the program's pages through the shared App window against a server process that each
 * Session starts, calling private handlers by reflection on the UI thread. Each test opens a
 * Session, logs in, shows a page through its toolbar handler, then uses WaitFor until grids,
 * labels or fields hold the values from the data file. A helper sets app.Dialog before calling a
 * handler that opens a dialog, because the App timer passes the next dialog that is not a message
 * box to that action once and then clears it. Message boxes are recorded in app.Messages, so each
 * refused action is checked by its resource string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using Xunit;

namespace VisulogWeb.Tests
{
	/// <summary>
	/// Current values, trend curves, logs, alarms and channel limits.
	/// </summary>
	public class PageTests : IDisposable
	{
		/// <summary>
		/// One App serves every test: the window and its UI thread are started once for the whole
		/// run.
		/// </summary>
		App app = App.Instance;

		// The chosen channels are saved: the next login would offer to restore them
		public void Dispose()
		{
			// Each channel page keeps its own saved list, so both lists are cleared.
			Properties.Settings.Default.listVoiesVCourantes.Clear();
			Properties.Settings.Default.listVoiesCtendance.Clear();
		}

		void Click(Form f, string button)
		{
			// PerformClick raises Click as a user click would; the dialog actions that call it run
			// on the UI thread from the App timer.
			App.Field<Button>(f, button).PerformClick();
		}

		/// <summary>Shows a channel page and chooses channels in FormSelecVoies with one "&gt;&gt;".</summary>
		T ShowWithChannels<T>(Session s, string button, string page, params string[] names) where T : Control
		{
			s.Show(button);
			T c = app.Page<T>(page);
			// Opening the channel dialog before the page holds all three channels from the data
			// file would offer a shorter list.
			app.WaitFor(() => App.Field<Hashtable>(c, "m_HTableVoiesDispo").Count == 3, "channel list");
			// The first refresh period is chosen; the current values test then expects a 1000 ms
			// timer.
			app.Ui(() => App.Field<ComboBox>(c, "m_cbRefresh").SelectedIndex = 0);
			// Dialog must be set before the handler runs: the handler shows FormSelecVoies
			// modally, and the App timer, which keeps ticking in that modal loop, hands the form
			// to this action.
			app.Dialog = f =>
			{
				ListBox l = App.Field<ListBox>(f, "m_listVoiesDispo");
				foreach (string n in names)
					l.SetSelected(l.Items.IndexOf(n), true);
				Click(f, "m_btAddVoies");
				Click(f, "m_btValider");
			};
			// Call blocks in Form.Invoke until the action above closes the dialog, so the channels
			// are already chosen when this returns.
			app.Call(c, "m_btSelectionVoies_Click", null, EventArgs.Empty);
			return c;
		}

		void Password(string pwd)
		{
			// Only sets the answer; the caller then calls the handler that opens the password
			// prompt.
			app.Dialog = f => { App.Field<TextBox>(f, "m_tbPassword").Text = pwd; Click(f, "m_btOk"); };
		}

		[Fact]
		public void CurrentValuesShowTheChosenChannelsRefreshAndPrint()
		{
			// The Session starts a server process and connects; leaving the using block signs out
			// and kills that process.
			using (Session s = new Session())
			{
				s.LogIn("admin", "admin");
				// The print texts come with the home page's last reply
				app.WaitFor(() => App.Field<DataGridView>(app.Page<CtrlAccueil>("m_ctrlAccueil"), "m_dgvListeAlarmes").RowCount == 1, "home page");
				// The asserts below show the rows in dialog order: row 0 is Cuve and row 2 is
				// Four.
				CtrlVCourantes vc = ShowWithChannels<CtrlVCourantes>(s, "tsb_vCourantes", "m_ctrlVCourantes", "Cuve", "Debit", "Four");
				DataGridView dgv = App.Field<DataGridView>(vc, "m_dgvValCour");
				// Waiting for Four's 250.0 in the last row makes sure the first reply has filled
				// all three rows before they are read.
				app.WaitFor(() => dgv.RowCount == 3 && "250.0".Equals(dgv[1, 2].Value), "values");
				// The two rows carry different state icons, icons[0] on Cuve and icons[1] on Four.
				Image[] icons = App.Field<Image[]>(vc, "m_aImgList");
				app.Ui(() =>
				{
					Assert.Equal(new object[] { "Cuve", "5.00", "bar", icons[0] }, dgv.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
					Assert.Equal(new object[] { "Four", "250.0", "°C", icons[1] }, dgv.Rows[2].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
					Assert.Equal(1000, App.Field<Timer>(vc, "timerRefresh").Interval);
					// Blanking Cuve's value lets the next wait see a later refresh write "5.00"
					// again, which shows the timer keeps polling.
					dgv[1, 0].Value = "";
				});
				app.WaitFor(() => "5.00".Equals(dgv[1, 0].Value), "refreshed value");
				// Mono takes the paper size from a printer queue: without one there is no page to print on
				if (!new PrinterSettings().IsValid)
					return;
				// The table printed on a short paper: each row's state icon on one page, over several pages
				PrintDocument doc = new PrintDocument();
				// PaperSize is in hundredths of an inch: 400 by 250 with 100 on each side leaves
				// 200 by 50 to print on, too short for three rows on one page.
				doc.DefaultPageSettings.PaperSize = new PaperSize("test", 400, 250);
				doc.DefaultPageSettings.Margins = new Margins(100, 100, 100, 100);
				// Each page is drawn into a bitmap instead of on a printer, so the pages can be
				// inspected afterwards.
				BitmapPrintController pc = new BitmapPrintController();
				doc.PrintController = pc;
				// The page's private print handlers are bound by name; CreateDelegate throws if no
				// instance method has that name and signature.
				doc.BeginPrint += (PrintEventHandler)Delegate.CreateDelegate(typeof(PrintEventHandler), vc, "BeginPrintPageListe_Evt");
				doc.PrintPage += (PrintPageEventHandler)Delegate.CreateDelegate(typeof(PrintPageEventHandler), vc, "PrintPageListe_Evt");
				// Each object goes into the first private field of CtrlVCourantes whose type is
				// exactly its own, so the handlers use this document and a new UtilPrinting.
				foreach (object o in new object[] { doc, new UtilPrinting() })
					typeof(CtrlVCourantes).GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).First(f => f.FieldType == o.GetType()).SetValue(vc, o);
				// The print runs on the UI thread because its handlers read the grid.
				app.Ui(() => doc.Print());
				// The colour at pixel (8, 8) of each icon is the mark that is searched for on the
				// pages.
				int[] colours = icons.Select(i => ((Bitmap)i).GetPixel(8, 8).ToArgb()).ToArray();
				int[] counts = pc.Pages.Select(b => IconsOn(b, colours)).ToArray();
				// At least two pages, an icon on each, and three in total: each row is printed
				// once and the rows are split over pages. For example, counts "2 1" pass and "3"
				// fails.
				Assert.True(counts.Length >= 2 && counts.All(c => c > 0) && counts.Sum() == 3, string.Join(" ", counts));
			}
		}

		/// <summary>
		/// Adds one white bitmap sized to PageBounds for each page and returns its Graphics, which
		/// PrintPage draws on.
		/// </summary>
		class BitmapPrintController : PrintController
		{
			public List<Bitmap> Pages = new List<Bitmap>();

			public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
			{
				Pages.Add(new Bitmap(e.PageBounds.Width, e.PageBounds.Height));
				Graphics g = Graphics.FromImage(Pages[Pages.Count - 1]);
				g.Clear(Color.White);
				return g;
			}
		}

		// Icons stacked in the state column: runs of pixel lines holding a state icon colour
		static int IconsOn(Bitmap b, int[] colours)
		{
			// n counts the lines where a run of lines that hold an icon colour begins.
			int n = 0;
			bool prev = false;
			for (int y = 0; y < b.Height; y++)
			{
				bool on = false;
				// The scan of a line stops at its first matching pixel.
				for (int x = 0; x < b.Width && !on; x++)
					on = colours.Contains(b.GetPixel(x, y).ToArgb());
				n += (on && !prev) ? 1 : 0;
				prev = on;
			}
			return n;
		}

		[Fact]
		public void TrendCurvesFollowTheZoomTheirScalesAndTheContextMenu()
		{
			using (Session s = new Session())
			{
				s.LogIn("admin", "admin");
				// Plot 0 is Debit and plot 1 is Four, as the units in column 2 show.
				CtrlCTendance ct = ShowWithChannels<CtrlCTendance>(s, "tsb_cTendance", "m_ctrlCTendance", "Debit", "Four");
				ScatterGraph g = App.Field<ScatterGraph>(ct, "m_sgCTendance");
				DataGridView dgv = App.Field<DataGridView>(ct, "m_dgvListVoies");
				ComboBox zoom = App.Field<ComboBox>(ct, "m_cbZoom");
				YAxis y1 = App.Field<YAxis>(ct, "yAxis1"), y2 = App.Field<YAxis>(ct, "yAxis2");
				XAxis x = App.Field<XAxis>(ct, "xAxis1");
				// Both plots must hold points, the zoom combo must be enabled again and Four's
				// unit must be shown, so each channel's replies have been applied.
				app.WaitFor(() => g.Plots.Count == 2 && g.Plots.All(p => p.HistoryCount > 0) && zoom.Enabled && "°C".Equals(dgv[2, 1].Value), "curves");
				Assert.Equal("m3/h", app.Ui(() => dgv[2, 0].Value));
				// The next wait reads index 4 as a span of 3600 on the X axis, the one hour of its
				// label.
				app.Ui(() => zoom.SelectedIndex = 4);
				app.WaitFor(() => zoom.Enabled && Math.Abs(x.Range.Maximum - x.Range.Minimum - 3600) < 0.01, "1 h zoom");
				app.Ui(() =>
				{
					double[] aX = g.Plots[0].GetXData();
					// After the zoom, Debit's points cover more than 3000 of that span.
					Assert.True(aX.Max() - aX.Min() > 3000);
					// Debit on Y2 with the scale column's combo, as the user picks it; passing by its box changes no box
					dgv.CurrentCell = dgv[0, 0];
					// From column 0 of Debit's row into the scale column; BeginEdit then shows
					// that column's combo as EditingControl.
					dgv.CurrentCell = dgv[1, 0];
					dgv.BeginEdit(false);
					((ComboBox)dgv.EditingControl).SelectedIndex = 1;
					Assert.True(g.Plots[0].YAxis == y2 && g.Plots[1].YAxis == y1 && y2.Visible && y1.Visible && true.Equals(dgv[0, 0].Value));
					// Call nested in Ui does not deadlock: Form.Invoke on the UI thread runs the
					// delegate at once. This click toggles Four's box and hides its plot.
					app.Call(ct, "m_dgvListVoies_CellContentClick", dgv, new DataGridViewCellEventArgs(0, 1));
					Assert.False(g.Plots[1].Visible);
					// A click on the box column's header toggles nothing
					app.Call(ct, "m_dgvListVoies_CellContentClick", dgv, new DataGridViewCellEventArgs(0, -1));
				});
				// A minimum above its maximum is refused and the scale dialog stays open
				FormEchelleManuelle bad = app.Ui(() => new FormEchelleManuelle(0, 1, 0, 1));
				app.Ui(() => App.Field<TextBox>(bad, "m_tbY1Min").Text = "2");
				app.Call(bad, "m_btOk_Click", null, EventArgs.Empty);
				// The refusal appears as a message box, which the App timer records and closes
				// while Call waits.
				Assert.Contains(ResourceGlobal.IDS_MINMAX_Y1_ERR, app.LastMessages());
				Assert.NotEqual(DialogResult.OK, bad.DialogResult);
				app.Ui(bad.Dispose);
				// The next dialog, opened by the Manual menu item, gets Y1 0–300 and Y2 0–50
				// before OK.
				app.Dialog = f =>
				{
					// Each entry is "field=text", split on '='.
					foreach (string t in new[] { "m_tbY1Min=0", "m_tbY1Max=300", "m_tbY2Min=0", "m_tbY2Max=50" })
						App.Field<TextBox>(f, t.Split('=')[0]).Text = t.Split('=')[1];
					Click(f, "m_btOk");
				};
				app.Call(ct, "manuelToolStripMenuItem_Click", null, EventArgs.Empty);
				app.Ui(() =>
				{
					// The Fixed mode and the typed range show the values reached the axes.
					Assert.True(y1.Mode == AxisMode.Fixed && y1.Range.Minimum == 0 && y1.Range.Maximum == 300 && y2.Range.Maximum == 50);
					app.Call(ct, "autoToolStripMenuItem_Click", null, EventArgs.Empty);
					Assert.True(y1.Mode == AxisMode.AutoScaleLoose && y2.Mode == AxisMode.AutoScaleLoose);
					// The asserts show that one item collapses the legend panel and the other
					// turns on point markers on every plot.
					foreach (string item in new[] { "MasquerLaLegendeToolStripMenuItem", "affichToolStripMenuItem" })
						App.Field<ToolStripMenuItem>(ct, item).PerformClick();
					Assert.True(App.Field<SplitContainer>(ct, "m_splitContainer").Panel1Collapsed);
					Assert.True(g.Plots.All(p => p.PointStyle != PointStyle.None));
				});
			}
		}

		/// <summary>Channel dialog of a page: the chosen channel is taken out, then the named one put in.</summary>
		void Replace(Control page, string name)
		{
			app.Dialog = f =>
			{
				ListBox sel = App.Field<ListBox>(f, "m_listVoiesSelec"), dispo = App.Field<ListBox>(f, "m_listVoiesDispo");
				// Only the first chosen channel is taken out, which is enough for a page holding
				// one channel.
				if (sel.Items.Count != 0)
				{
					sel.SelectedIndex = 0;
					Click(f, "m_btRemove");
				}
				// A null name leaves the page with no channel.
				if (name != null)
				{
					dispo.SetSelected(dispo.Items.IndexOf(name), true);
					Click(f, "m_btAddVoies");
				}
				Click(f, "m_btValider");
			};
			app.Call(page, "m_btSelectionVoies_Click", null, EventArgs.Empty);
		}

		/// <summary>
		/// The server answers late: replies for channels the user took out meanwhile, or for
		/// curves no longer drawn, are left aside and the next ones still come.
		/// </summary>
		[Fact]
		public void LateTrendRepliesOfChannelsTakenOutAreLeftAside()
		{
			using (Session s = new Session())
			{
				s.LogIn("admin", "admin");
				// With one channel the grid has one row, and shows depends on plot 0 only.
				CtrlCTendance ct = ShowWithChannels<CtrlCTendance>(s, "tsb_cTendance", "m_ctrlCTendance", "Four");
				ScatterGraph g = App.Field<ScatterGraph>(ct, "m_sgCTendance");
				DataGridView dgv = App.Field<DataGridView>(ct, "m_dgvListVoies");
				// The unit tells whose channel info was applied, and HistoryCount tells whether
				// points came.
				Func<string, bool> shows = unit => dgv.RowCount == 1 && unit.Equals(dgv[2, 0].Value) && g.Plots[0].HistoryCount > 0;
				app.WaitFor(() => shows("°C"), "curve of Four");
				// The channel info of Cuve comes once Debit replaced it
				Server.Signal(s.Server.Id, "STOP");
				Replace(ct, "Cuve");
				Replace(ct, "Debit");
				Server.Signal(s.Server.Id, "CONT");
				// Reaching m3/h shows that the late Cuve reply did not take the row and that
				// Debit's own replies still arrived.
				app.WaitFor(() => shows("m3/h"), "curve of Debit");
				// The points of Debit come once no curve is left
				Server.Signal(s.Server.Id, "STOP");
				// A tick sent while the server is stopped asks for Debit's points; the channel is
				// then taken out, so the reply finds no curve.
				app.Call(ct, "timerRefresh_Tick", null, EventArgs.Empty);
				Replace(ct, null);
				Server.Signal(s.Server.Id, "CONT");
				// Passes only if the page got past the stale points and still handles new replies.
				Replace(ct, "Four");
				app.WaitFor(() => shows("°C"), "curve of Four again");
			}
		}

		[Fact]
		public void LogPagesMoveWithButtonsAndKeysAndStopAtBothEnds()
		{
			using (Session s = new Session())
			{
				s.LogIn("admin", "admin");
				s.Show("tsb_journaux");
				CtrlJournaux j = app.Page<CtrlJournaux>("m_ctrlJournaux");
				// Two logs are listed by the server.
				app.WaitFor(() => App.Field<Hashtable>(j, "m_HTableJournauxDispo").Count == 2, "log list");
				// Keys go straight to the page's ProcessCmdKey with an empty Message.
				Action<Keys> key = k => app.Call(j, "ProcessCmdKey", new Message(), k);
				// No log chosen yet: the keys ask for no page
				key(Keys.End);
				key(Keys.Home);
				app.Dialog = f =>
				{
					ListBox l = App.Field<ListBox>(f, "m_listJournauxDispo");
					// The entry chosen is the log whose text ends with a tab and "Archive".
					l.SelectedItem = l.Items.Cast<string>().First(i => i.EndsWith("\tArchive"));
					Click(f, "m_btValider");
				};
				app.Call(j, "m_btSelectionJournal_Click", null, EventArgs.Empty);
				DataGridView dgv = App.Field<DataGridView>(j, "m_dgvEnregJournal");
				Label page = App.Field<Label>(j, "m_lbPageEnCours");
				// CalculerRowMax returns a short, so it is unboxed as short before widening; n is
				// the number of rows on a page.
				int n = app.Ui(() => (int)(short)typeof(CtrlJournaux).GetMethod("CalculerRowMax", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(j, null));
				// Ceiling division of 30 records: with n = 12, (30 + 11) / 12 = 3 pages.
				int pages = (30 + n - 1) / n;
				Assert.True(pages >= 2);
				// Waits for "Evenement first" in the first row, first + n - 1 capped at 30 in the
				// last row, and "page p of pages" in the label.
				Action<int, int> shows = (first, p) => app.WaitFor(() => dgv.RowCount > 0 && ("Evenement " + first).Equals(dgv[1, 0].Value)
					&& ("Evenement " + Math.Min(30, first + n - 1)).Equals(dgv[1, dgv.RowCount - 1].Value) && page.Text == string.Format(ResourceGlobal.IDS_PAGE_EN_COURS, p, pages), "page from " + first);
				// A chosen log opens on its last page (after the replies to any request sent before); nothing after it
				shows(31 - n, pages);
				Assert.Empty(app.LastMessages());
				key(Keys.PageDown);
				// PageDown on the last page leaves m_iPremierEnreg at 30 - n, one below the first
				// record shown, so no page past the end was asked for.
				Assert.Equal(30 - n, app.Ui(() => App.Field<int>(j, "m_iPremierEnreg")));
				key(Keys.Home);
				shows(1, 1);
				key(Keys.PageUp);
				// Likewise, PageUp on the first page leaves m_iDernierEnreg at n - 1.
				Assert.Equal(n - 1, app.Ui(() => App.Field<int>(j, "m_iDernierEnreg")));
				// The Next and Previous buttons are clicked on the UI thread, unlike the keys.
				app.Ui(() => App.Field<Button>(j, "m_btSelectionSuivant").PerformClick());
				shows(n + 1, 2);
				app.Ui(() => App.Field<Button>(j, "m_btSelectionPrecedent").PerformClick());
				shows(1, 1);
				key(Keys.End);
				shows(31 - n, pages);
			}
		}

		[Fact]
		public void AcknowledgedAlarmLeavesTheList()
		{
			using (Session s = new Session())
			{
				s.LogIn("admin", "admin");
				s.Show("tsb_alarmes");
				CtrlAlarmes a = app.Page<CtrlAlarmes>("m_ctrlAlarmes");
				DataGridView dgv = App.Field<DataGridView>(a, "m_dgvListeAlarmes");
				Label count = App.Field<Label>(a, "m_lbNbAlarmes");
				// The data file holds one alarm, on Four.
				app.WaitFor(() => dgv.RowCount == 1 && "Four".Equals(dgv[1, 0].Value), "alarm of Four");
				Assert.Equal(ResourceGlobal.IDS_NB_CHANNEL_ALARME_SING, app.Ui(() => count.Text));
				// The alarm page polls every 5000 ms.
				Assert.True(app.Ui(() => App.Field<Timer>(a, "timerRefresh").Enabled && App.Field<Timer>(a, "timerRefresh").Interval == 5000));
				// Nothing ticked: nothing to acknowledge
				app.Call(a, "m_btAcquitter_Click", null, EventArgs.Empty);
				Assert.Contains(ResourceGlobal.IDS_NO_VOIE_ERR, app.LastMessages());
				// Column 3 is the row's tick box; the comment goes with the acknowledgement.
				app.Ui(() => { dgv[3, 0].Value = true; App.Field<TextBox>(a, "m_tbCommentaire").Text = "Purge"; });
				// Acknowledging opens the password prompt, which is answered with admin.
				Password("admin");
				app.Call(a, "m_btAcquitter_Click", null, EventArgs.Empty);
				app.WaitFor(() => dgv.RowCount == 0 && count.Text == ResourceGlobal.IDS_NB_CHANNEL_ALARME_NULL, "alarm list emptied");
			}
		}

		/// <summary>Selects Cuve on the channel page and waits for its limits.</summary>
		CtrlGestionVx ShowCuveLimits(Session s)
		{
			s.Show("tsb_gestionVx");
			CtrlGestionVx gv = app.Page<CtrlGestionVx>("m_ctrlGestionVx");
			ListBox l = App.Field<ListBox>(gv, "m_listVoiesDispo");
			// Debit's limits may not change: not listed
			app.WaitFor(() => l.Items.Count == 2, "channels whose limits may change");
			Assert.Equal(new[] { "Four", "Cuve" }, app.Ui(() => l.Items.Cast<string>().ToArray()));
			// Index 1 is Cuve; its first limit value, 7, comes from the data file.
			app.Ui(() => l.SelectedIndex = 1);
			app.WaitFor(() => App.Field<TextBox>(gv, "m_tbL1Valeur").Text == "7", "limits of Cuve");
			return gv;
		}

		[Fact]
		public void LimitsAreReadAndWrittenAndTheRightsEnableTheFields()
		{
			using (Session s = new Session())
			{
				s.LogIn("admin", "admin");
				CtrlGestionVx gv = ShowCuveLimits(s);
				app.Ui(() =>
				{
					// As read, the channel is served and L1 is a high limit, but L1 is not served,
					// so its box is disabled until it is ticked.
					Assert.True(App.Field<CheckBox>(gv, "m_cbVxServ").Checked && App.Field<RadioButton>(gv, "m_rbL1High").Checked);
					Assert.False(App.Field<CheckBox>(gv, "m_cbL1Serv").Checked || App.Field<TextBox>(gv, "m_tbL1Valeur").Enabled);
					App.Field<CheckBox>(gv, "m_cbL1Serv").Checked = true;
					App.Field<TextBox>(gv, "m_tbL1Valeur").Text = "4";
					Assert.True(App.Field<TextBox>(gv, "m_tbL1Valeur").Enabled);
				});
				TextBox value = App.Field<TextBox>(gv, "m_tbL1Valeur");
				List<string> texts = new List<string>();
				// Each TextChanged records the box's text, keeping the order of the values written
				// into it.
				EventHandler changed = (o, e) => texts.Add(value.Text);
				app.Ui(() => value.TextChanged += changed);
				Password("admin");
				// A read asked with the password check is answered before the write: the file's limits, then the written ones
				app.Ui(() =>
				{
					// The read handler is called right after the write handler returns, in the
					// same UI delegate.
					app.Call(gv, "m_btValider_Click", null, EventArgs.Empty);
					app.Call(gv, "m_listVoiesDispo_SelectedValueChanged", null, EventArgs.Empty);
				});
				// "7 4": the box first takes 7 from the file, then the written 4.
				app.WaitFor(() => string.Join(" ", texts) == "7 4" && App.Field<CheckBox>(gv, "m_cbL1Serv").Checked, "written limits");
				app.Ui(() => value.TextChanged -= changed);
			}
			using (Session s = new Session())
			{
				// oper's rights leave the limit fields and the button disabled.
				s.LogIn("oper", "oper");
				CtrlGestionVx gv = ShowCuveLimits(s);
				Assert.False(app.Ui(() => App.Field<CheckBox>(gv, "m_cbVxServ").Enabled || App.Field<CheckBox>(gv, "m_cbL1Serv").Enabled
					|| App.Field<Button>(gv, "m_btValider").Enabled));
			}
		}

		[Fact]
		public void WrongPasswordOrRefusedLimitValueChangesNothing()
		{
			using (Session s = new Session())
			{
				s.LogIn("admin", "admin");
				s.Show("tsb_alarmes");
				CtrlAlarmes a = app.Page<CtrlAlarmes>("m_ctrlAlarmes");
				DataGridView dgv = App.Field<DataGridView>(a, "m_dgvListeAlarmes");
				Label count = App.Field<Label>(a, "m_lbNbAlarmes");
				app.WaitFor(() => dgv.RowCount == 1, "alarm of Four");
				app.Ui(() => dgv[3, 0].Value = true);
				// "faux" is refused, and the identification error is shown.
				Password("faux");
				app.Call(a, "m_btAcquitter_Click", null, EventArgs.Empty);
				app.WaitMessage(ResourceGlobal.IDS_IDENTIFICATION_ERR);
				// Blanking the count label lets the wait see that a fresh refresh rewrote it.
				app.Ui(() => count.Text = "");
				app.Call(a, "timerRefresh_Tick", null, EventArgs.Empty);
				app.WaitFor(() => count.Text == ResourceGlobal.IDS_NB_CHANNEL_ALARME_SING && dgv.RowCount == 1, "alarm still listed");

				CtrlGestionVx gv = ShowCuveLimits(s);
				app.Ui(() => { App.Field<CheckBox>(gv, "m_cbL1Serv").Checked = true; App.Field<TextBox>(gv, "m_tbL1Valeur").Text = "4"; });
				app.ClearMessages();
				Password("faux");
				app.Call(gv, "m_btValider_Click", null, EventArgs.Empty);
				app.WaitMessage(ResourceGlobal.IDS_IDENTIFICATION_ERR);
				// With the right password, "quatre" is not a number and the write is refused.
				app.Ui(() => App.Field<TextBox>(gv, "m_tbL1Valeur").Text = "quatre");
				Password("admin");
				app.Call(gv, "m_btValider_Click", null, EventArgs.Empty);
				app.WaitMessage(ResourceGlobal.IDS_LIMITE_WRITE_ERR);
				// Read again: the limits are those of the data file
				app.Call(gv, "m_listVoiesDispo_SelectedValueChanged", null, EventArgs.Empty);
				app.WaitFor(() => !App.Field<CheckBox>(gv, "m_cbL1Serv").Checked && App.Field<TextBox>(gv, "m_tbL1Valeur").Text == "7", "limits unchanged");
				// No exception in any handler was recorded while the test ran.
				Assert.DoesNotContain(app.LastMessages(), m => m.StartsWith("EXCEPTION"));
			}
		}
	}
}
