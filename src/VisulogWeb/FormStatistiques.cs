/*
 * A statistics dialog shows read-only text under a date-range label and can copy it to the
 * clipboard or print it. Printing builds a PrintDocument and hooks two events. BeginPrint resets
 * the page counter and snapshots the text. Each PrintPage recomputes the page count, draws the
 * header and footer, then prints either a comments page or a slice of statistics lines. The page
 * counter is shared across those events and advances once per PrintPage.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;

namespace VisulogWeb
{
	public class FormStatistiques : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button m_btValider;
		private System.Windows.Forms.Label m_lbVoiesDispo;
    public System.Windows.Forms.RichTextBox m_rtbStat;
		private System.Windows.Forms.Button m_btImprimer;
		private System.Windows.Forms.Button m_btCopie;
    private ResourceManager m_resourceFile;
    /// <summary>
    /// Print helper
    /// </summary>
    private int m_nCurrentPrintPage;
    /// <summary>
    /// Total page count, recomputed on every PrintPage and used to decide when HasMorePages becomes
    /// false.
    /// </summary>
    private int m_nPrintPageQty;
    private PrintDocument m_printDoc;
    private UtilPrinting m_utilPrint;
    private string m_sNomFichier;
    private string m_sTexteStat; // text en cours d'impression (pour pouvoir avancer page par page independement du texte affiché)

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStatistiques));
      this.m_rtbStat = new System.Windows.Forms.RichTextBox();
      this.m_btValider = new System.Windows.Forms.Button();
      this.m_lbVoiesDispo = new System.Windows.Forms.Label();
      this.m_btImprimer = new System.Windows.Forms.Button();
      this.m_btCopie = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // m_rtbStat
      // 
      this.m_rtbStat.BackColor = System.Drawing.Color.White;
      resources.ApplyResources(this.m_rtbStat, "m_rtbStat");
      this.m_rtbStat.Name = "m_rtbStat";
      this.m_rtbStat.ReadOnly = true;
      // 
      // m_btValider
      // 
      this.m_btValider.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.m_btValider.DialogResult = System.Windows.Forms.DialogResult.OK;
      resources.ApplyResources(this.m_btValider, "m_btValider");
      this.m_btValider.Name = "m_btValider";
      this.m_btValider.UseVisualStyleBackColor = false;
      // 
      // m_lbVoiesDispo
      // 
      resources.ApplyResources(this.m_lbVoiesDispo, "m_lbVoiesDispo");
      this.m_lbVoiesDispo.Name = "m_lbVoiesDispo";
      // 
      // m_btImprimer
      // 
      this.m_btImprimer.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.m_btImprimer.DialogResult = System.Windows.Forms.DialogResult.OK;
      resources.ApplyResources(this.m_btImprimer, "m_btImprimer");
      this.m_btImprimer.Name = "m_btImprimer";
      this.m_btImprimer.UseVisualStyleBackColor = false;
      this.m_btImprimer.Click += new System.EventHandler(this.m_btImprimer_Click);
      // 
      // m_btCopie
      // 
      this.m_btCopie.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.m_btCopie.DialogResult = System.Windows.Forms.DialogResult.OK;
      resources.ApplyResources(this.m_btCopie, "m_btCopie");
      this.m_btCopie.Name = "m_btCopie";
      this.m_btCopie.UseVisualStyleBackColor = false;
      this.m_btCopie.Click += new System.EventHandler(this.m_btCopie_Click);
      // 
      // FormStatistiques
      // 
      this.AcceptButton = this.m_btValider;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Lavender;
      this.Controls.Add(this.m_btCopie);
      this.Controls.Add(this.m_btImprimer);
      this.Controls.Add(this.m_lbVoiesDispo);
      this.Controls.Add(this.m_btValider);
      this.Controls.Add(this.m_rtbStat);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormStatistiques";
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    /// <summary>
    /// Used as the suffix of the printed header after the last configuration name.
    /// </summary>
    public string NomFichierResultats
    {
      get { return m_sNomFichier; }
      set { m_sNomFichier = value; }
    }
    public FormStatistiques()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
      m_resourceFile = new ResourceManager("VisulogWeb.ResourceGlobal", System.Reflection.Assembly.GetExecutingAssembly());
		}

    /// <summary>
    /// Fills the label with the short date and long time of both bounds. This label is printed at
    /// the top of the first statistics page and heads the clipboard copy.
    /// </summary>
    public void SetMinMax(DateTime _dtMin, DateTime _dtMax)
    {
      m_lbVoiesDispo.Text =  String.Format(m_resourceFile.GetString("IDS_DATES"), _dtMin.ToShortDateString(), _dtMin.ToLongTimeString(), _dtMax.ToShortDateString(), _dtMax.ToLongTimeString());
    }

    /// <summary>
    /// Each click creates a fresh document and printing helper. Any exception, including one thrown
    /// during Print, is shown as a warning instead of propagating.
    /// </summary>
    private void m_btImprimer_Click(object sender, EventArgs e)
    {
      try
      {
        m_printDoc = new PrintDocument();
        m_printDoc.PrintPage += PrintPageStat_Evt;
        m_printDoc.BeginPrint += BeginPrintPageStat_Evt;
        m_printDoc.DocumentName = String.Format("VisulogWeb Stat");
        m_utilPrint = new UtilPrinting();
        PrintDialog printDlg = new PrintDialog();
        printDlg.Document = m_printDoc;
        if (printDlg.ShowDialog() == DialogResult.OK)
        {
          m_printDoc.Print();
        }
      }
      catch (Exception exc)
      {
        System.Windows.Forms.MessageBox.Show(ResourceGlobal.IDS_ERR_PRINTING + " : " + exc.Message, Utility.GetAssemblyTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }
    /// <summary>
    /// Runs once per print job, before the first PrintPage.
    /// </summary>
    private void BeginPrintPageStat_Evt(object sender, PrintEventArgs ev)
    {
      m_nCurrentPrintPage = 1;
      m_sTexteStat = String.Copy(m_rtbStat.Text);
    }
    private void PrintPageStat_Evt(object sender, PrintPageEventArgs ev)
    {
      sPrintPageInfo pi = new sPrintPageInfo();
      m_utilPrint.InitPageInfo(ev, ref pi);

      // Lines per page, with two extra lines for the date label and the gap after it. For example,
      // 50 lines per page and 120 text lines give ceil(122/50) = 3 pages, or 4 when comments are
      // printed first.
      int fNbLine = (int)Math.Floor(pi.fUtilHeight / pi.fBodyLineHeight);
      m_nPrintPageQty = (int)Math.Ceiling((Single)(Utility.GetLinesQtyInString(m_rtbStat.Text) + 2) / (Single)fNbLine);
      if (Program.bPrintComment)
        m_nPrintPageQty += 1;
      m_utilPrint.CurrentPrintPage = m_nCurrentPrintPage;
      m_utilPrint.PrintPageQty = m_nPrintPageQty;
      m_utilPrint.PrintPageHdrFoot(ev, pi, Properties.Settings.Default.lastConfigName + "-" + m_sNomFichier);

      // nPage is 0 only on the first physical page when comments are enabled. That page always
      // asks for more pages.
      int nPage = Program.bPrintComment ? m_nCurrentPrintPage - 1 : m_nCurrentPrintPage;

      switch (nPage)
      {
        case 0:
          m_utilPrint.PrintComments(ev, pi);
          ev.HasMorePages = true;
          break;
        default:
          PrintStatistiques(ev, pi);
          // Stops once the physical page number reaches the computed total.
          ev.HasMorePages = !(m_nCurrentPrintPage == m_nPrintPageQty);
          break;

      }  // switch (nPage)
      m_nCurrentPrintPage++;
    }

    private void PrintStatistiques(PrintPageEventArgs ev, sPrintPageInfo pi)
    {
      int fNbLine = (int)Math.Floor(pi.fUtilHeight / pi.fBodyLineHeight);
      StringFormat format = new StringFormat();
      format.Alignment = StringAlignment.Near;
      format.LineAlignment = StringAlignment.Center;
      Single yPos = pi.fUtilY;
      Single xPos = pi.fUtilX;
      // Zero-based index among the statistics pages only, skipping the comments page when there is
      // one.
      int nPage = Program.bPrintComment ? m_nCurrentPrintPage - 2 : m_nCurrentPrintPage - 1;
      int cptLigne = 0;
      if (nPage == 0)
      {
        ev.Graphics.DrawString(m_lbVoiesDispo.Text, pi.ftBodyFont, System.Drawing.Brushes.Black, xPos, yPos, format);
        yPos += 2 * pi.fBodyLineHeight;
        cptLigne += 2;
      }
      // nPage>=0 si pas de commentaire, sinon en premier on imprime les commentaires
      for (int i = Math.Max(0, nPage * fNbLine - (nPage == 0 ? 0 : 2)); (i < m_sTexteStat.Split('\n').Length) && (cptLigne < fNbLine); i++, cptLigne++)
      {
        ev.Graphics.DrawString(m_sTexteStat.Split('\n')[i], pi.ftBodyFont, System.Drawing.Brushes.Black, xPos, yPos, format);
        yPos += pi.fBodyLineHeight;
      }
      format.Dispose();
    }
    /// <summary>
    /// Builds clipboard text from the label, followed by every line that is non-empty and does not
    /// start with "-", each ending in CRLF.
    /// </summary>
    private void m_btCopie_Click(object sender, EventArgs e)
    {
      String csLV = String.Copy(m_lbVoiesDispo.Text);
      csLV += "\r\n";
      foreach (String sLine in m_rtbStat.Text.Split('\n'))
      {
        if (sLine.StartsWith("-") || (sLine.Length == 0))
          continue;
        csLV += sLine;
        csLV += "\r\n";
      }
      System.Windows.Forms.Clipboard.SetDataObject(csLV);
    }
	} //FormStatistiques
}
