using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Drawing;
using System.Drawing.Printing;

using NationalInstruments.UI.WindowsForms;


namespace VisulogWeb
{
    static class Program
    {
        /// <summary>
        /// Le numéro de version du protocole et autres propriétés globales des programmes sont définis ici.
        /// </summary>
		public const int NB_LIM_PER_CHAN = 4 ;


		public static Form  mainForm ;

		// User name
		public static string sUserName ;

		// Specifies if labels on printed pages have to be changed
		public static bool bPrintComment ;


		// Rights
		public static UInt32 iUserRights ;

		// Printing texts
		public static string sTxtComment ;
		
		// Printing Header texts
		public static string sTxtHdrLeft ;
		public static string sTxtHdrCenter ;
		public static string sTxtHdrRight ;

		// Printing Footer texts
		public static string sTxtFootLeft ;
		public static string sTxtFootCenter ;
		public static string sTxtFootRight ;


		// Logo position in printed pages. 0 : no logo, 1 : left, 2 : center, 3 : right. 
		public static int iLogoPosition ;

		// Logo image bitmap.
		public static Bitmap btImageLogo ;

		// Program main
		[STAThread]

		static void Main()
        {
			sUserName				= "" ;
			iUserRights				= 0 ;
			bPrintComment			= false ;
			sTxtComment				= "" ;
			sTxtHdrLeft				= "" ;
			// The &[...] tokens are placeholders in the print header and footer texts, replaced
			// when a page is printed; keep the exact spelling, including the French names.
			sTxtHdrCenter			= "&[Fichier]\n&[Element]" ;
			sTxtHdrRight			= "" ;
			sTxtFootLeft			= "&[ProductVersion]" ;
			sTxtFootCenter			= "Imprimé par &[Utilisateur] le &[Date] à &[Heure]" ;
			sTxtFootRight 			= "Page &[Page] sur &[Pages]" ;

			// 0 means no logo, so btImageLogo stays null until a position is chosen.
			iLogoPosition			= 0 ;
			btImageLogo				= null ;

			// An empty appLanguage setting keeps the system culture; otherwise both format and UI
			// cultures follow the saved language, before any form is created so resources load in
			// that language.
			if (VisulogWeb.Properties.Settings.Default.appLanguage.Length != 0)
			{
				CultureInfo	culture		= new CultureInfo(VisulogWeb.Properties.Settings.Default.appLanguage, false);
				CultureInfo	uiCulture	= new CultureInfo(VisulogWeb.Properties.Settings.Default.appLanguage, false);

				Thread.CurrentThread.CurrentCulture = culture;
				Thread.CurrentThread.CurrentUICulture = uiCulture;
			}

			// Settings values may come back null on first run; replacing them with empty values
			// lets later code read them without null checks.
			if (VisulogWeb.Properties.Settings.Default.lastConfigName == null)
			{
				VisulogWeb.Properties.Settings.Default.lastConfigName = "" ;
			}
			
			if (VisulogWeb.Properties.Settings.Default.listVoiesVCourantes == null)
			{
				VisulogWeb.Properties.Settings.Default.listVoiesVCourantes = new System.Collections.Specialized.StringCollection() ;
			}
			
			if (VisulogWeb.Properties.Settings.Default.listVoiesCtendance == null)
			{
				VisulogWeb.Properties.Settings.Default.listVoiesCtendance = new System.Collections.Specialized.StringCollection() ;
			}
			
			if (VisulogWeb.Properties.Settings.Default.listVoiesFResultats == null)
			{
				VisulogWeb.Properties.Settings.Default.listVoiesFResultats = new System.Collections.Specialized.StringCollection() ;
			}
			

			// Visual styles and text rendering must be set before the first form is created.
			Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
			mainForm = new FormVisulogWeb();

			Application.Run(mainForm);

        }

		public static int VisulogProtoVers = 0;
		/// <summary>
		/// Protocol version this client speaks; VisulogProtoVers stays 0 until a server reports its
		/// own.
		/// </summary>
		public static int MyProtoVers		= 5 ;
		
		public static bool	JustConnected		= false ;

					//	If the program restore the last known channels configuration, this value is set
					// to true. The next time the program establish the connection with its server, this
					// value is used to determine if a voltmeter configuration is the last known configuration 
					// and so must be restored for the visualisation
		public static bool VCourantesToRestore	= false ;
		/// <summary>
		/// Same restore flag as VCourantesToRestore, for the trend curve channels.
		/// </summary>
		public static bool CTendanceToRestore	= false ;
		/// <summary>
		/// Same restore flag as VCourantesToRestore, for the results file channels.
		/// </summary>
		public static bool FResultatsToRestore	= false ;
		
    }
}
