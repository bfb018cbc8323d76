using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace VisulogWeb
{
	/// <summary>
	/// Imprime un DataGridView (en-tetes de colonnes puis lignes) a partir de YPosition, une page par
	/// appel de DrawDataGridView. Les appelants creent un objet par page : la ligne suivante a imprimer
	/// est donc gardee par document, jusqu'a la fin de l'impression (EndPrint).
	/// </summary>
	class DataGridVPrinter
	{
		private static Dictionary<PrintDocument, int[]> s_dicEtat = new Dictionary<PrintDocument, int[]>() ;	// { ligne suivante, page }

		private DataGridView m_dgv ;
		private PrintDocument m_printDoc ;
		private bool m_bCenterOnPage ;
		private bool m_bWithTitle ;
		private string m_sTitle ;
		private Font m_ftTitle ;
		private Color m_clrTitle ;
		private bool m_bWithPaging ;

		public float ColumnsMargin ;	// espace entre deux colonnes
		public float RowsMargin ;		// espace ajoute a la hauteur d'une ligne
		public float YPosition ;		// haut du tableau sur la page

		public DataGridVPrinter(DataGridView dgv, PrintDocument printDoc, bool bCenterOnPage, bool bWithTitle,
								string sTitle, Font ftTitle, Color clrTitle, bool bWithPaging)
		{
			m_dgv = dgv ;
			m_printDoc = printDoc ;
			m_bCenterOnPage = bCenterOnPage ;
			m_bWithTitle = bWithTitle ;
			m_sTitle = sTitle ;
			m_ftTitle = ftTitle ;
			m_clrTitle = clrTitle ;
			m_bWithPaging = bWithPaging ;
			if (!s_dicEtat.ContainsKey(printDoc))
			{
				s_dicEtat[printDoc] = new int[2] ;
				printDoc.EndPrint += delegate { s_dicEtat.Remove(printDoc) ; } ;
			}
		}

		/// <summary>
		/// Imprime la page suivante du tableau ; retourne true s'il reste des lignes a imprimer.
		/// </summary>
		public bool DrawDataGridView(Graphics g)
		{
			int[] etat = s_dicEtat[m_printDoc] ;
			// Taille de la page d'apres le papier (PageSettings.Bounds ne la donne pas sous Mono), en 1/100
			// pouce ou en points si UtilPrinting.InitPageInfo y a mis la page
			PageSettings ps = m_printDoc.DefaultPageSettings ;
			float k = (g.PageUnit == GraphicsUnit.Point) ? 0.72F : 1F ;
			float fPageWidth = (ps.Landscape ? ps.PaperSize.Height : ps.PaperSize.Width) * k ;
			float fPageHeight = (ps.Landscape ? ps.PaperSize.Width : ps.PaperSize.Height) * k ;
			float fLeft = ps.Margins.Left * k ;
			float fWidth = fPageWidth - (ps.Margins.Left + ps.Margins.Right) * k ;
			float fBottom = fPageHeight - ps.Margins.Bottom * k ;
			float y = YPosition ;

			// Colonnes visibles dans l'ordre affiche, largeur mesuree sur toutes les lignes
			List<DataGridViewColumn> lCols = new List<DataGridViewColumn>() ;
			foreach (DataGridViewColumn col in m_dgv.Columns)
				if (col.Visible)
					lCols.Add(col) ;
			lCols.Sort(delegate(DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex) ; }) ;
			float[] aWidth = new float[lCols.Count] ;
			float fTotal = 0 ;
			float fHdrHeight = 0 ;
			for (int c = 0 ; c < lCols.Count ; c++)
			{
				SizeF sz = g.MeasureString(lCols[c].HeaderText, HeaderFont()) ;
				aWidth[c] = sz.Width ;
				fHdrHeight = Math.Max(fHdrHeight, sz.Height) ;
				foreach (DataGridViewRow row in m_dgv.Rows)
					aWidth[c] = Math.Max(aWidth[c], CellSize(g, row.Cells[lCols[c].Index]).Width) ;
				aWidth[c] += ColumnsMargin ;
				fTotal += aWidth[c] ;
			}
			// Trop large : on reduit toutes les colonnes dans la meme proportion
			if (fTotal > fWidth)
			{
				for (int c = 0 ; c < aWidth.Length ; c++)
					aWidth[c] *= fWidth / fTotal ;
				fTotal = fWidth ;
			}
			if (m_bCenterOnPage)
				fLeft = (fPageWidth - fTotal) / 2 ;

			if (m_bWithTitle && etat[1] == 0)
			{
				using (Brush br = new SolidBrush(m_clrTitle))
				{
					StringFormat fmt = new StringFormat() ;
					fmt.Alignment = StringAlignment.Center ;
					g.DrawString(m_sTitle, m_ftTitle, br, new RectangleF(fLeft, y, fTotal, m_ftTitle.GetHeight(g)), fmt) ;
				}
				y += m_ftTitle.GetHeight(g) * 1.5F ;
			}

			// En-tetes de colonnes (sur chaque page)
			fHdrHeight += RowsMargin ;
			float x = fLeft ;
			for (int c = 0 ; c < lCols.Count ; c++)
			{
				RectangleF rc = new RectangleF(x, y, aWidth[c], fHdrHeight) ;
				g.FillRectangle(Brushes.LightGray, rc) ;
				g.DrawRectangle(Pens.Black, rc.X, rc.Y, rc.Width, rc.Height) ;
				rc.Inflate(-ColumnsMargin / 2, 0) ;
				g.DrawString(lCols[c].HeaderText, HeaderFont(), Brushes.Black, rc, Format(lCols[c].HeaderCell.InheritedStyle)) ;
				x += aWidth[c] ;
			}
			y += fHdrHeight ;

			// Lignes, tant qu'elles tiennent sur la page (au moins une par page)
			int nRow = etat[0] ;
			for ( ; nRow < m_dgv.Rows.Count ; nRow++)
			{
				DataGridViewRow row = m_dgv.Rows[nRow] ;
				float h = 0 ;
				foreach (DataGridViewColumn col in lCols)
					h = Math.Max(h, CellSize(g, row.Cells[col.Index]).Height) ;
				h += RowsMargin ;
				if (y + h > fBottom && nRow > etat[0])
					break ;
				x = fLeft ;
				for (int c = 0 ; c < lCols.Count ; c++)
				{
					DataGridViewCell cell = row.Cells[lCols[c].Index] ;
					RectangleF rc = new RectangleF(x, y, aWidth[c], h) ;
					g.DrawRectangle(Pens.Black, rc.X, rc.Y, rc.Width, rc.Height) ;
					rc.Inflate(-ColumnsMargin / 2, 0) ;
					Image img = cell.FormattedValue as Image ;
					if (img != null)
					{
						float ih = Math.Min(img.Height, h) ;
						float iw = img.Width * ih / img.Height ;
						g.DrawImage(img, rc.X + (rc.Width - iw) / 2, rc.Y + (rc.Height - ih) / 2, iw, ih) ;
					}
					else if (cell.FormattedValue != null)
					{
						g.DrawString(cell.FormattedValue.ToString(), cell.InheritedStyle.Font, Brushes.Black, rc, Format(cell.InheritedStyle)) ;
					}
					x += aWidth[c] ;
				}
				y += h ;
			}
			etat[0] = nRow ;
			etat[1]++ ;

			if (m_bWithPaging)
			{
				StringFormat fmt = new StringFormat() ;
				fmt.Alignment = StringAlignment.Center ;
				g.DrawString(etat[1].ToString(), HeaderFont(), Brushes.Black, new RectangleF(fLeft, fBottom, fTotal, ps.Margins.Bottom * k), fmt) ;
			}
			return nRow < m_dgv.Rows.Count ;
		}

		private Font HeaderFont()
		{
			return m_dgv.ColumnHeadersDefaultCellStyle.Font ?? m_dgv.Font ;
		}

		private static SizeF CellSize(Graphics g, DataGridViewCell cell)
		{
			object val = cell.FormattedValue ;
			if (val is Image)
				return ((Image)val).Size ;
			return g.MeasureString(val == null ? "" : val.ToString(), cell.InheritedStyle.Font) ;
		}

		// Alignement du texte d'une cellule d'apres son style
		private static StringFormat Format(DataGridViewCellStyle style)
		{
			StringFormat fmt = new StringFormat(StringFormatFlags.NoWrap) ;
			fmt.Trimming = StringTrimming.EllipsisCharacter ;
			fmt.LineAlignment = StringAlignment.Center ;
			string s = style.Alignment.ToString() ;
			fmt.Alignment = s.EndsWith("Right") ? StringAlignment.Far : (s.EndsWith("Center") ? StringAlignment.Center : StringAlignment.Near) ;
			return fmt ;
		}
	}
}
