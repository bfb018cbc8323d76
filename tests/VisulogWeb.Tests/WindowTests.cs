/*
 * Checks that the window starts on the login page, then builds every concrete Control type of the
 * program's assembly under the French and English UI cultures, so a resource missing in either
 * language throws.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VisulogWeb.Tests
{
	public class WindowTests
	{
		[Fact]
		public void StartShowsTheLoginPageWithThePageButtonsDisabled()
		{
			App app = App.Instance;
			Assert.True(app.StartOnLoginPage);
			Assert.False(app.StartButtonsEnabled);
		}

		/// <summary>
		/// Builds every page and dialog of the program in both languages: a resource key that an
		/// InitializeComponent reads and that is missing throws.
		/// </summary>
		[Theory]
		[InlineData("fr-FR")]
		[InlineData("en-US")]
		public void EveryPageAndDialogLoadsItsResources(string culture)
		{
			string accueilText = null;
			App.Instance.Ui(() =>
			{
				CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
				try
				{
					foreach (Type t in typeof(FormVisulogWeb).Assembly.GetTypes().Where(t => typeof(Control).IsAssignableFrom(t) && !t.IsAbstract))
					{
						// Takes the constructor with the fewest parameters and fills each one from
						// Default.
						ConstructorInfo ctor = t.GetConstructors().OrderBy(c => c.GetParameters().Length).First();
						object[] args = ctor.GetParameters().Select(p => Default(p.ParameterType)).ToArray();
						using (Control c = (Control)ctor.Invoke(args))
						{
							// Only the main form's home button text is kept, showing that the
							// culture took effect.
							if (c is FormVisulogWeb)
								accueilText = App.Field<ToolStripButton>(c, "tsb_accueil").Text;
						}
					}
				}
				finally
				{
					// The UI thread's culture is put back so later tests keep their language.
					Thread.CurrentThread.CurrentUICulture = saved;
				}
			});
			Assert.Equal(culture == "en-US" ? "Home" : "Accueil", accueilText);
		}

		static object Default(Type t)
		{
			// A by-ref parameter uses its element type.
			t = t.IsByRef ? t.GetElementType() : t;
			if (t == typeof(Hashtable))
				return new Hashtable { { 1, "Voie 1" } };
			if (t == typeof(double))
				return 1.0;
			return t.IsValueType ? Activator.CreateInstance(t) : null;
		}
	}
}
