using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace VisulogWeb
{
	/// <summary>
	/// Outils d'impression communs : mesure de la page, en-tete / pied de page (Program.sTxtHdr*,
	/// sTxtFoot*, logo), page de commentaires et apercu avant impression.
	/// </summary>
	class UtilPrinting
	{
		// Page en cours et nombre total de pages, pour &[Page] et &[Pages]
		public int CurrentPrintPage ;
		public int PrintPageQty ;

		private const int LOGO_MIN_LINES = 3 ;	// hauteur minimale du bandeau en-tete quand un logo est imprime

		public UtilPrinting()
		{
			CurrentPrintPage = 1 ;
			PrintPageQty = 1 ;
		}

		/// <summary>
		/// Mesure la page : marges (reglages printHorzMarge/printVertMarge, en mm), polices et leurs
		/// hauteur de ligne / largeur de caractere, zone utile sous l'en-tete et au-dessus du pied.
		/// Unites : celles de ev.Graphics (1/100 pouce, points sur une imprimante).
		/// </summary>
		public void InitPageInfo(PrintPageEventArgs ev, ref sPrintPageInfo pi)
		{
			Graphics g = ev.Graphics ;
			// Mono place le texte en unites du peripherique quelle que soit PageUnit : sur une imprimante
			// (points) on compte donc en points ; l'apercu (bitmap a 96 dpi) reste en 1/100 pouce
			float k = 1F ;
			if (g.DpiX != 96F)
			{
				g.PageUnit = GraphicsUnit.Point ;
				k = 0.72F ;
			}
			pi.ftHeaderFont = new Font("Arial", 8F) ;
			pi.fHeaderLineHeight = pi.ftHeaderFont.GetHeight(g) ;
			pi.fHeaderCharWidth = g.MeasureString("X", pi.ftHeaderFont, PointF.Empty, StringFormat.GenericTypographic).Width ;
			pi.ftBodyFont = new Font("Arial", 10F) ;
			pi.fBodyLineHeight = pi.ftBodyFont.GetHeight(g) ;
			pi.fBodyCharWidth = g.MeasureString("X", pi.ftBodyFont, PointF.Empty, StringFormat.GenericTypographic).Width ;

			pi.fMargeHorz = Properties.Settings.Default.printHorzMarge * 100F / 25.4F * k ;
			pi.fMargeVert = Properties.Settings.Default.printVertMarge * 100F / 25.4F * k ;
			pi.fPageWidth = ev.PageBounds.Width * k ;
			pi.fPageHeight = ev.PageBounds.Height * k ;

			float fHdr = HeaderHeight(pi) ;
			float fFoot = FooterHeight(pi) ;
			// Une ligne d'ecart entre le bandeau et la zone utile
			pi.fUtilX = pi.fMargeHorz ;
			pi.fUtilY = pi.fMargeVert + (fHdr > 0 ? fHdr + pi.fHeaderLineHeight : 0) ;
			pi.fUtilWidth = pi.fPageWidth - 2 * pi.fMargeHorz ;
			pi.fUtilHeight = pi.fPageHeight - pi.fMargeVert - (fFoot > 0 ? fFoot + pi.fHeaderLineHeight : 0) - pi.fUtilY ;
		}

		/// <summary>
		/// Imprime en-tete, pied de page et logo. sFichierElement est "configuration-element" ; la
		/// configuration (lastConfigName) remplace &[Fichier], le reste &[Element].
		/// </summary>
		public void PrintPageHdrFoot(PrintPageEventArgs ev, sPrintPageInfo pi, string sFichierElement)
		{
			string sFichier = Properties.Settings.Default.lastConfigName ;
			string sElement = sFichierElement ;
			if (!String.IsNullOrEmpty(sFichier) && sElement.StartsWith(sFichier + "-"))
				sElement = sElement.Substring(sFichier.Length + 1) ;

			Graphics g = ev.Graphics ;
			float fHdr = HeaderHeight(pi) ;
			float fFoot = FooterHeight(pi) ;
			RectangleF rcHdr = new RectangleF(pi.fMargeHorz, pi.fMargeVert, pi.fUtilWidth, fHdr) ;
			RectangleF rcFoot = new RectangleF(pi.fMargeHorz, pi.fPageHeight - pi.fMargeVert - fFoot, pi.fUtilWidth, fFoot) ;

			if (LogoVisible())
			{
				Image img = Program.btImageLogo ;
				float h = fHdr ;
				float w = Math.Min(img.Width * h / img.Height, pi.fUtilWidth / 3) ;
				h = img.Height * w / img.Width ;
				float x = rcHdr.X ;
				if (Program.iLogoPosition == 2)
					x = rcHdr.X + (rcHdr.Width - w) / 2 ;
				else if (Program.iLogoPosition == 3)
					x = rcHdr.Right - w ;
				g.DrawImage(img, x, rcHdr.Y, w, h) ;
			}

			string[] aTxt = { Program.sTxtHdrLeft, Program.sTxtHdrCenter, Program.sTxtHdrRight,
							  Program.sTxtFootLeft, Program.sTxtFootCenter, Program.sTxtFootRight } ;
			StringAlignment[] aAlign = { StringAlignment.Near, StringAlignment.Center, StringAlignment.Far } ;
			for (int i = 0 ; i < aTxt.Length ; i++)
			{
				StringFormat fmt = new StringFormat() ;
				fmt.Alignment = aAlign[i % 3] ;
				fmt.LineAlignment = (i < 3) ? StringAlignment.Near : StringAlignment.Far ;
				g.DrawString(ReplaceTokens(aTxt[i], sFichier, sElement), pi.ftHeaderFont, Brushes.Black, (i < 3) ? rcHdr : rcFoot, fmt) ;
			}

			// Traits de separation
			if (fHdr > 0)
				g.DrawLine(Pens.Black, rcHdr.Left, rcHdr.Bottom + pi.fHeaderLineHeight / 2, rcHdr.Right, rcHdr.Bottom + pi.fHeaderLineHeight / 2) ;
			if (fFoot > 0)
				g.DrawLine(Pens.Black, rcFoot.Left, rcFoot.Top - pi.fHeaderLineHeight / 2, rcFoot.Right, rcFoot.Top - pi.fHeaderLineHeight / 2) ;
		}

		// Page de titre : le commentaire Program.sTxtComment dans la zone utile
		public void PrintComments(PrintPageEventArgs ev, sPrintPageInfo pi)
		{
			if (Program.bPrintComment && !String.IsNullOrEmpty(Program.sTxtComment))
			{
				ev.Graphics.DrawString(Program.sTxtComment, pi.ftBodyFont, Brushes.Black,
									   new RectangleF(pi.fUtilX, pi.fUtilY, pi.fUtilWidth, pi.fUtilHeight)) ;
			}
		}

		// Apercu avant impression du document (l'impression est possible depuis l'apercu)
		public void DoPrintPreview(PrintDocument doc)
		{
			using (PrintPreviewDialog dlg = new PrintPreviewDialog())
			{
				dlg.Document = doc ;
				dlg.Text = Utility.GetAssemblyTitle() ;
				dlg.UseAntiAlias = true ;
				dlg.WindowState = FormWindowState.Maximized ;
				dlg.ShowDialog() ;
			}
		}

		// Remplace les &[...] (textes IDS_REF*, en francais et en anglais) par leur valeur
		private string ReplaceTokens(string sTxt, string sFichier, string sElement)
		{
			if (String.IsNullOrEmpty(sTxt))
				return "" ;
			string sUser = Program.sUserName ;
			string sDate = DateTime.Now.ToShortDateString() ;
			string sHeure = DateTime.Now.ToLongTimeString() ;
			string[,] aTok = {
				{ ResourceGlobal.IDS_REFFICHIER_FR, sFichier }, { ResourceGlobal.IDS_REFFICHIER_EN, sFichier },
				{ ResourceGlobal.IDS_REFELEMENT_FR, sElement }, { ResourceGlobal.IDS_REFELEMENT_EN, sElement },
				{ ResourceGlobal.IDS_REFPRODUCTNAMEVER_FR, Application.ProductVersion },
				{ ResourceGlobal.IDS_REFUSER_FR, sUser }, { ResourceGlobal.IDS_REFUSER_EN, sUser },
				{ ResourceGlobal.IDS_REFDATE_FR, sDate },
				{ ResourceGlobal.IDS_REFHEURE_FR, sHeure }, { ResourceGlobal.IDS_REFHEURE_EN, sHeure },
				{ ResourceGlobal.IDS_REFNUMPAGE_FR, CurrentPrintPage.ToString() },
				{ ResourceGlobal.IDS_REFQTYPAGES_FR, PrintPageQty.ToString() } } ;
			for (int i = 0 ; i < aTok.GetLength(0) ; i++)
				sTxt = sTxt.Replace(aTok[i, 0], aTok[i, 1]) ;
			return sTxt ;
		}

		private static int LinesQty(string sTxt)
		{
			return String.IsNullOrEmpty(sTxt) ? 0 : sTxt.Split('\n').Length ;
		}

		private static bool LogoVisible()
		{
			return Program.btImageLogo != null && Program.iLogoPosition >= 1 && Program.iLogoPosition <= 3 ;
		}

		// Hauteur du bandeau en-tete (0 si vide)
		private static float HeaderHeight(sPrintPageInfo pi)
		{
			int n = Math.Max(LinesQty(Program.sTxtHdrLeft), Math.Max(LinesQty(Program.sTxtHdrCenter), LinesQty(Program.sTxtHdrRight))) ;
			if (LogoVisible())
				n = Math.Max(n, LOGO_MIN_LINES) ;
			return n * pi.fHeaderLineHeight ;
		}

		// Hauteur du pied de page (0 si vide)
		private static float FooterHeight(sPrintPageInfo pi)
		{
			int n = Math.Max(LinesQty(Program.sTxtFootLeft), Math.Max(LinesQty(Program.sTxtFootCenter), LinesQty(Program.sTxtFootRight))) ;
			return n * pi.fHeaderLineHeight ;
		}
	}
}
