/*
 * Drives the results-files page end to end through a Session started with resfiles.dat. Each test
 * logs in, opens the page, and picks a file and all its channels through dialogs answered by the
 * App.Dialog callback. It then waits in WaitPoints until the page's channel buffers hold an
 * expected span of samples, whose first and last times come from Mac. Navigation, statistics and
 * export are only checked after that wait. Expected texts are built on the UI thread from the
 * page's own format strings and resources, so they follow the page's language.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VisulogWeb.Tests
{
	/// <summary>
	/// The results-files page against the stand-in with resfiles.dat.
	/// </summary>
	public class ResultsFilesTests
	{
		// Date of sample k of file 1, as a Mac timestamp
		static double Mac(int k)
		{
			// Sample k lies k seconds after the first sample of file 1, and the result counts
			// seconds from the second DateTime. The tests compare page dates against these values,
			// so Mac(0) and Mac(499) bound the first 500-sample view.
			return (new DateTime(2026, 12, 1, 8, 0, 0).AddSeconds(k) - new DateTime(1904, 1, 1)).TotalSeconds;
		}

		static strProVoie[] Voies(CtrlFResultats p)
		{
			// This is read again on every poll rather than kept, because choosing a file replaces
			// it: the restore test sees it empty right after the choice.
			return App.Field<strProVoie[]>(p, "m_aPropVoies");
		}

		static void ChooseFile(Session s, CtrlFResultats p, int index)
		{
			// The callback is set before the handler is called, so it answers the file dialog that
			// the handler opens: it selects the entry at index and validates.
			s.App.Dialog = f => { App.Field<ListBox>(f, "m_listFichiersDispo").SelectedIndex = index; App.Field<Button>(f, "m_btValider").PerformClick(); };
			s.App.Call(p, "m_btSelectionFichier_Click", null, EventArgs.Empty);
		}

		/// <summary>Logs in, shows the page, chooses the file (index in the list) and all its channels.</summary>
		static CtrlFResultats Open(Session s, int index)
		{
			s.LogIn("admin", "admin");
			s.Show("tsb_fResultats");
			CtrlFResultats p = s.App.Page<CtrlFResultats>("m_ctrlFResultats");
			// The list is filled from server replies, and resfiles.dat offers two files, so
			// indexes 0 and 1 both exist once the count reaches 2.
			s.App.WaitFor(() => App.Field<Hashtable>(p, "m_HTableFichiersDispo").Count == 2, "file list");
			ChooseFile(s, p, index);
			// The channel dialog is opened only after the dates flag is set and the channel table
			// is non-empty.
			s.App.WaitFor(() => App.Field<bool>(p, "m_bDatesRecues") && App.Field<Hashtable>(p, "m_HTableVoiesDispo").Count != 0, "file channels and dates");
			s.App.Dialog = f =>
			{
				ListBox l = App.Field<ListBox>(f, "m_listVoiesDispo");
				// Every entry is selected, so Add takes all the file's channels before the dialog
				// is validated.
				for (int i = 0; i < l.Items.Count; i++)
					l.SetSelected(i, true);
				App.Field<Button>(f, "m_btAddVoies").PerformClick();
				App.Field<Button>(f, "m_btValider").PerformClick();
			};
			s.App.Call(p, "m_btSelectionVoies_Click", null, EventArgs.Empty);
			return p;
		}

		/// <summary>Waits until every channel shows samples first..last.</summary>
		static void WaitPoints(Session s, CtrlFResultats p, int first, int last)
		{
			// A channel matches only when it holds exactly last - first + 1 dates running from
			// Mac(first) to Mac(last); for 0..499 that is 500 dates. The Length check matters
			// because All is true on an empty array.
			s.App.WaitFor(() => Voies(p).Length != 0 && Voies(p).All(v => v.adbDate.Length == last - first + 1 && v.adbDate[0] == Mac(first) && v.GetLastDateInBuffer() == Mac(last)), "samples " + first + ".." + last);
		}

		static void Go(Session s, CtrlFResultats p, string button, int first, int last)
		{
			// The handler name is built from the button, so "Suivant" calls
			// m_navigation_SuivantClick.
			s.App.Call(p, "m_navigation_" + button + "Click", null, EventArgs.Empty);
			WaitPoints(s, p, first, last);
		}

		/// <summary>Statistics of the shown span: the dialog's date line and text, then Copy (which closes it).</summary>
		static string Stats(Session s, CtrlFResultats p)
		{
			string text = null;
			// The label and text are read before Copy is clicked, since the click closes the form.
			// text stays null until the callback runs, which the WaitFor below relies on.
			s.App.Dialog = f => { text = App.Field<Label>(f, "m_lbVoiesDispo").Text + "\n" + ((FormStatistiques)f).m_rtbStat.Text; App.Field<Button>(f, "m_btCopie").PerformClick(); };
			s.App.Call(p, "m_btStatistiques_Click", null, EventArgs.Empty);
			s.App.WaitFor(() => text != null, "statistics");
			return text;
		}

		// Lines the page writes for a channel's statistics and for a span, in the page's language
		static string StatLines(Session s, CtrlFResultats p, string voie, string unite, int n, double min, double max, double moy)
		{
			// Uses the page's own m_sFormatStat on the UI thread, so the expected lines match the
			// language the page was loaded in.
			return s.App.Ui(() => String.Format(App.Field<string>(p, "m_sFormatStat"), voie, unite, n, min, max, moy));
		}

		static string Dates(Session s, int first, int last)
		{
			// first and last are sample numbers: 0 and 499 give the first sample's time and the
			// time 499 seconds later, each shown as a short date and a long time.
			DateTime d = new DateTime(2026, 12, 1, 8, 0, 0), f = d.AddSeconds(last);
			d = d.AddSeconds(first);
			return s.App.Ui(() => String.Format(ResourceGlobal.IDS_DATES, d.ToShortDateString(), d.ToLongTimeString(), f.ToShortDateString(), f.ToLongTimeString()));
		}

		/// <summary>Answers Mono's save dialog (its form's owner is the FileDialog) with a path and a filter index.</summary>
		static void Export(Session s, CtrlFResultats p, string path, int filter)
		{
			s.App.Dialog = f =>
			{
				// The save form's owner field holds the FileDialog, whose private combo boxes and
				// button are set directly. Filter 0 gives the text export and filter 1 the CSV
				// export in the tests below.
				FileDialog d = App.Field<FileDialog>(f, "owner");
				Func<string, object> c = n => typeof(FileDialog).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d);
				((ComboBox)c("fileTypeComboBox")).SelectedIndex = filter;
				((ComboBox)c("fileNameComboBox")).Text = path;
				((Button)c("openSaveButton")).PerformClick();
			};
			s.App.Call(p, "m_btExport_Click", null, EventArgs.Empty);
		}

		static string Caption(Session s, CtrlFResultats p)
		{
			return s.App.Ui(() => App.Field<NationalInstruments.UI.WindowsForms.ScatterGraph>(p, "m_sgFResultats").Caption);
		}

		static void NoException(Session s)
		{
			// Any logged message starting with EXCEPTION fails the test, even when every visible
			// check passed.
			Assert.DoesNotContain(s.App.LastMessages(), m => m.StartsWith("EXCEPTION"));
		}

		[Fact]
		public void ChoosingAFileAndChannelsPlotsFromTheFileStartAndTheChoiceIsRestored()
		{
			using (Session s = new Session("resfiles.dat"))
			{
				CtrlFResultats p = Open(s, 0);
				WaitPoints(s, p, 0, 499);
				// A file with data is captioned with IDS_GRAPH_CAPTION_C and its name; the
				// empty-file test expects IDS_GRAPH_CAPTION_NC instead.
				Assert.Equal(String.Format(s.App.Ui(() => ResourceGlobal.IDS_GRAPH_CAPTION_C), "Essai"), Caption(s, p));
				DataGridView legende = App.Field<DataGridView>(p, "m_dgvListVoies");
				// Row 1 is the second channel; its cells are the name, the unit and the range
				// written as min / max.
				Assert.Equal(new object[] { "Rampe", "bar", "-50 / 50" }, s.App.Ui(() => legende.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray()));
				strProVoie[] v = Voies(p);
				Assert.Equal(new[] { "Four", "Rampe" }, v.Select(x => x.sName));
				Assert.Equal(20, v[0].adbMeasure[499]);
				// The tolerance of six decimal places absorbs rounding in the ramp value.
				Assert.Equal(-40, v[1].adbMeasure[110], 6);
				// Error code 3 starts at sample 100, with 0 on both sides of it; samples with an
				// error are the ones left out of the statistics count of 400.
				Assert.Equal(new[] { 0, 3, 0 }, new[] { v[1].aiError[99], v[1].aiError[100], v[1].aiError[200] });

				// The names saved with the choice come back when the file is chosen again
				Program.FResultatsToRestore = true;
				// The restore flag is set before the file is chosen again. The channel array is
				// empty right after the choice, then fills with the same two names.
				Assert.Empty(s.App.Ui(() => { ChooseFile(s, p, 0); return Voies(p); }));
				WaitPoints(s, p, 0, 499);
				Assert.Equal(new[] { "Four", "Rampe" }, Voies(p).Select(x => x.sName));
				NoException(s);
			}
		}

		[Fact]
		public void NavigationMovesThroughTheFile()
		{
			using (Session s = new Session("resfiles.dat"))
			{
				CtrlFResultats p = Open(s, 0);
				WaitPoints(s, p, 0, 499);
				// Each view holds 500 samples: Suivant moves one span forward and Precedent one
				// span back.
				Go(s, p, "Suivant", 500, 999);
				Go(s, p, "Precedent", 0, 499);
				// Ten minutes after the first sample is sample 600, so OkDate then shows
				// 600..1099.
				s.App.Ui(() => App.Field<UserControl1>(p, "m_navigation").DateChoisie = new DateTime(2026, 12, 1, 8, 10, 0));
				Go(s, p, "OkDate", 600, 1099);
				// The file has 1200 samples (0..1199), so Fin shows the last 500 of them:
				// 700..1199.
				Go(s, p, "Fin", 700, 1199);
				Go(s, p, "Debut", 0, 499);
				// EntireFile shows all 1200 samples in one view.
				Go(s, p, "EntireFile", 0, 1199);
				NoException(s);
			}
		}

		/// <summary>
		/// Nothing before the start or after the end is asked for (statistics, answered after any
		/// earlier reply, show that the points stayed); a date outside the file is refused.
		/// </summary>
		[Fact]
		public void NavigationStopsAtTheFileEnds()
		{
			using (Session s = new Session("resfiles.dat"))
			{
				CtrlFResultats p = Open(s, 0);
				WaitPoints(s, p, 0, 499);
				s.App.Call(p, "m_navigation_PrecedentClick", null, EventArgs.Empty);
				Stats(s, p);
				WaitPoints(s, p, 0, 499);
				Go(s, p, "Suivant", 500, 999);
				// Only 200 samples follow sample 1000, so the last forward span is shorter than
				// 500.
				Go(s, p, "Suivant", 1000, 1199);
				s.App.Call(p, "m_navigation_SuivantClick", null, EventArgs.Empty);
				Stats(s, p);
				WaitPoints(s, p, 1000, 1199);

				UserControl1 nav = App.Field<UserControl1>(p, "m_navigation");
				// One second before sample 0 is refused as too early. Twenty minutes after the
				// first sample is sample 1200, one past the last, and is refused as too late.
				s.App.Ui(() => nav.DateChoisie = new DateTime(2026, 12, 1, 7, 59, 59));
				s.App.Call(p, "m_navigation_OkDateClick", null, EventArgs.Empty);
				s.App.Ui(() => nav.DateChoisie = new DateTime(2026, 12, 1, 8, 20, 0));
				s.App.Call(p, "m_navigation_OkDateClick", null, EventArgs.Empty);
				Assert.Contains(s.App.Ui(() => ResourceGlobal.IDS_DATE_SELECTED_INF), s.App.LastMessages());
				Assert.Contains(s.App.Ui(() => ResourceGlobal.IDS_DATE_SELECTED_SUP), s.App.LastMessages());
				NoException(s);
			}
		}

		[Fact]
		public void StatisticsOfTheShownSpanAndTheirCopy()
		{
			using (Session s = new Session("resfiles.dat"))
			{
				CtrlFResultats p = Open(s, 0);
				WaitPoints(s, p, 0, 499);
				string text = Stats(s, p);
				Assert.StartsWith(Dates(s, 0, 499) + "\n", text);
				// Four is constant at 20 over all 500 samples, so its minimum, maximum and mean
				// are all 20.
				Assert.Contains(StatLines(s, p, "Four", "°C", 500, 20, 20, 20), text);
				// Samples in error are left out
				Assert.Contains(StatLines(s, p, "Rampe", "bar", 400, -50, 49, -0.5), text);
				string copie = s.App.Ui(() => Clipboard.GetText());
				// The copied text ends each line with \r\n where the dialog text has \n.
				Assert.StartsWith(Dates(s, 0, 499) + "\r\n", copie);
				Assert.Contains(StatLines(s, p, "Rampe", "bar", 400, -50, 49, -0.5).Replace("\n", "\r\n"), copie);
				Assert.DoesNotContain("--", copie);
				NoException(s);
			}
		}

		[Fact]
		public void AnEmptyFileShowsNoPointAndEmptyStatisticsOverItsSpan()
		{
			using (Session s = new Session("resfiles.dat"))
			{
				CtrlFResultats p = Open(s, 1);
				// The empty file's span shrinks to one instant: the end of the view is sample 0's
				// time, and the x axis minimum and maximum are equal.
				s.App.WaitFor(() => App.Field<double>(p, "m_dbDateFinAff") == Mac(0), "span of the empty file");
				NationalInstruments.UI.Range x = s.App.Ui(() => App.Field<NationalInstruments.UI.XAxis>(p, "xAxis1").Range);
				Assert.True(x.Minimum == Mac(0) && x.Maximum == Mac(0));
				Assert.Equal(String.Format(s.App.Ui(() => ResourceGlobal.IDS_GRAPH_CAPTION_NC), "Vide"), Caption(s, p));
				string text = Stats(s, p);
				Assert.Empty(Voies(p)[0].adbDate);
				Assert.StartsWith(Dates(s, 0, 0) + "\n", text);
				// A count of 0 still produces a line, with zeros for the minimum, maximum and
				// mean.
				Assert.Contains(StatLines(s, p, "Four", "°C", 0, 0, 0, 0), text);
				NoException(s);
			}
		}

		[Fact]
		public void ExportWritesTheShownPointsAsTextOrCsv()
		{
			// A fresh directory on each run ensures a.txt and a.csv do not exist yet; the next
			// test shows that export refuses an existing file.
			string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
			using (Session s = new Session("resfiles.dat"))
			{
				CtrlFResultats p = Open(s, 0);
				WaitPoints(s, p, 0, 499);
				Export(s, p, Path.Combine(dir, "a.txt"), 0);
				Export(s, p, Path.Combine(dir, "a.csv"), 1);
				foreach (string sep in new[] { "\t", ";" })
				{
					string[] l = File.ReadAllLines(Path.Combine(dir, sep == ";" ? "a.csv" : "a.txt"));
					// Caption, span, then per channel: blank line, name and unit, header, 500 points
					Assert.Equal(2 + 2 * 503, l.Length);
					Assert.Equal(Caption(s, p), l[0]);
					Assert.Equal(Dates(s, 0, 499), l[1]);
					Assert.EndsWith(sep + "Rampe" + sep + s.App.Ui(() => ResourceGlobal.IDS_LIBELLE_UNITE) + sep + "bar", l[506]);
					// l[608] is Rampe's sample 100: number 101, counting from 1, value -50 and
					// error 3, with column 1 skipped.
					Assert.Equal(new[] { "101", "-50", "3" }, l[508 + 100].Split(sep[0]).Where((x, i) => i != 1));
				}
				NoException(s);
			}
			Directory.Delete(dir, true);
		}

		[Fact]
		public void ExportIsRefusedForAnExistingFileOrAWriteFailure()
		{
			// GetTempFileName creates an empty file, so the path already exists when the export is
			// tried.
			string path = Path.GetTempFileName();
			using (Session s = new Session("resfiles.dat"))
			{
				CtrlFResultats p = Open(s, 0);
				WaitPoints(s, p, 0, 499);
				Export(s, p, path, 0);
				s.App.WaitMessage(s.App.Ui(() => ResourceGlobal.IDS_EXPORT_FILE_ALREADY_EXIST));
				// The refused export leaves the file at length 0.
				Assert.Equal(0, new FileInfo(path).Length);
				// A name too long for the file system
				Export(s, p, Path.Combine(Path.GetTempPath(), new string('x', 300) + ".txt"), 0);
				s.App.WaitMessage(s.App.Ui(() => ResourceGlobal.IDS_ERR_WRITING_EXPORT_FILE));
				NoException(s);
			}
			File.Delete(path);
		}
	}
}
