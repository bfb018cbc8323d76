using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using NationalInstruments.UI;
using ReseauTCP;

namespace VisulogWeb
{
    /// <summary>
    /// Page des fichiers de resultats : un fichier, ses voies en courbes, navigation, statistiques,
    /// export et impression
    /// </summary>
    public partial class CtrlFResultats : UserControl, iEvtReceive
    {
        #region Membres

        VisulogTCP myVisulog;
        iEvtMenu myiEvtMenu;

        // Fichiers disponibles (id => nom) et non clotures (id => 0)
        private Hashtable m_HTableFichiersDispo = null;
        private Hashtable m_HTableFichiersNonClotures = null;

        /* Fichier en cours (0 : aucun), son nom, ses premiere et derniere dates (Mac timestamps) */
        int m_iIdFichier = 0;
        string m_sNomFichier = "";
        double m_dbDateDebut;
        double m_dbDateFin;
        bool m_bDatesRecues;

        // Dates extremes des points affiches (0 : aucun point)
        double m_dbDateDebAff;
        double m_dbDateFinAff;

        // Voies du fichier (id => nom court) et voies choisies
        private Hashtable m_HTableVoiesDispo = new Hashtable();
        private List<voieElem> m_ListVoiesSelec = new List<voieElem>();

        /// <summary>
        /// One entry per shown channel. Index i is also legend row i, plot i and colour i.
        /// </summary>
        private strProVoie[] m_aPropVoies = new strProVoie[0];

        // Statistiques en cours : le dialogue s'ouvre a la reponse de la derniere voie
        private FormStatistiques m_frmStat;
        private StringBuilder m_sbStat;
        private int m_nStatAttendues;

        // Impression
        private int m_nCurrentPrintPage;
        private int m_nPrintPageQty;
        private PrintDocument m_printDoc;
        private UtilPrinting m_utilPrint;
        private Bitmap m_bmpGraph;
        private List<string> m_lstLignesPrint;

        CmdDelegateHandler m_evtFichierResDispo;
        CmdDelegateHandler m_evtFichierResVx;
        CmdDelegateHandler m_evtFichierResDate;
        CmdDelegateHandler m_evtVxInfo;
        CmdDelegateHandler m_evtFichierResVxPlot;
        CmdDelegateHandler m_evtFichierResStat;
        private DeconnexionSrvHandler m_evtDeconnexionServeur;

        ResourceManager m_resourceFile;

        private Color[] m_aColorVoies = 
            {
                Color.FromArgb(255, 0,0),
                Color.FromArgb(0, 0,255),
                Color.FromArgb(0, 255, 0),
                Color.FromArgb(0, 255, 255),
                Color.FromArgb(255, 0,255),
                Color.FromArgb(128, 128,0),
                Color.FromArgb(187, 201,7),
                Color.FromArgb(152, 251,152)
            };

        #endregion

        #region Constructeur

        public CtrlFResultats()
        {
            InitializeComponent();

            m_evtFichierResDispo = new CmdDelegateHandler(TraitementCmdFichierResDispo);
            m_evtFichierResVx = new CmdDelegateHandler(TraitementCmdFichierResVx);
            m_evtFichierResDate = new CmdDelegateHandler(TraitementCmdFichierResDate);
            m_evtVxInfo = new CmdDelegateHandler(TraitementCmdVxInfo);
            m_evtFichierResVxPlot = new CmdDelegateHandler(TraitementCmdFichierResVxPlot);
            m_evtFichierResStat = new CmdDelegateHandler(TraitementCmdFichierResStat);
            m_evtDeconnexionServeur = new DeconnexionSrvHandler(TraitementDeconnexionSrv);

            m_resourceFile = new ResourceManager("VisulogWeb.ResourceGlobal", Assembly.GetExecutingAssembly());

            // Axe des dates
            xAxis1.MajorDivisions.LabelFormat = new FormatString(FormatStringMode.DateTime, "dd/MM/yyyy HH:mm:ss");
            xAxis1.Mode = AxisMode.Fixed;
        }
        #endregion

        #region Methode Public

        public void SetiEvtMenu(iEvtMenu _myiEvtMenu)
        {
            myiEvtMenu = _myiEvtMenu;
        }

        public void DefaultCtrlState()
        {
            if (m_HTableFichiersDispo != null)
            {
                m_HTableFichiersDispo.Clear();
                // Dropped so that the next VisibleChanged asks the server for the list again
                m_HTableFichiersDispo = null;
            }
            if (m_HTableFichiersNonClotures != null)
            {
                m_HTableFichiersNonClotures.Clear();
            }
            m_frmStat = null;
            ChangerFichier(0, "");
        }

        #endregion

        #region Methodes prives

        private void CtrlFResultats_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                myVisulog = VisulogTCP.GetInstance(this, 3, false);

                // The file list is requested only while this table is null, that is on first
                // display or after DefaultCtrlState.
                if (m_HTableFichiersDispo == null)
                {
                    byte[] aMsgSend;
                    m_HTableFichiersDispo = new Hashtable();
                    Protocol.PackMsgFichierResDispo(out aMsgSend);
                    Protocol.SendMessage(ref aMsgSend, myVisulog);
                }
                if (m_HTableFichiersNonClotures == null)
                {
                    m_HTableFichiersNonClotures = new Hashtable();
                }
            }
        }

        /// <summary>
        /// Waits while the send queue is full, and gives up when the link is down. Never called
        /// with the receive mutex held: the network thread takes it before it empties the queue.
        /// </summary>
        private void EnvoyerMessage(ref byte[] _aMsgSend)
        {
            while (!myVisulog.AddMessageToSend(ref _aMsgSend, _aMsgSend.Length))
            {
                if (!myVisulog.IsConnected())
                    return;

                System.Threading.Thread.Sleep(100);
            }
        }

        private static DateTime Date(double _dbDateMac)
        {
            return (DateTime)NationalInstruments.DataConverter.Convert(_dbDateMac, typeof(DateTime));
        }

        private static string TexteDate(double _dbDateMac)
        {
            DateTime dt = Date(_dbDateMac);
            return dt.ToShortDateString() + " " + dt.ToLongTimeString();
        }

        private void Message(string _sIds)
        {
            MessageBox.Show(m_resourceFile.GetString(_sIds), Utility.GetAssemblyTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// True when a file (with its dates) and at least one channel are there; otherwise says
        /// what is missing.
        /// </summary>
        private bool VerifSelection()
        {
            if (m_iIdFichier == 0 || !m_bDatesRecues)
                Message("IDS_NO_FICHIER_SELECTED");
            else if (m_aPropVoies.Length == 0)
                Message("IDS_NO_CHANNEL_SELECTED");
            else
                return true;
            return false;
        }

        /// <summary>
        /// Nouveau fichier (0 : aucun) : ses voies et ses dates sont demandees, la selection de
        /// voies et les courbes du fichier precedent sont videes.
        /// </summary>
        private void ChangerFichier(int _iIdFichier, string _sNomFichier)
        {
            m_iIdFichier = _iIdFichier;
            m_sNomFichier = _sNomFichier;
            m_bDatesRecues = false;
            m_HTableVoiesDispo.Clear();
            m_ListVoiesSelec.Clear();
            InitDisplay();

            if (m_iIdFichier == 0)
            {
                m_sgFResultats.Caption = m_resourceFile.GetString("IDS_NO_FICHIER_SELECTED");
                return;
            }
            m_sgFResultats.Caption = String.Format(m_resourceFile.GetString(m_HTableFichiersNonClotures.ContainsKey(m_iIdFichier) ? "IDS_GRAPH_CAPTION_NC" : "IDS_GRAPH_CAPTION_C"), m_sNomFichier);

            byte[] aMsgSend;
            Protocol.PackMsgFichierResVx(out aMsgSend, m_iIdFichier);
            EnvoyerMessage(ref aMsgSend);
            Protocol.PackMsgFichierResDates(out aMsgSend, m_iIdFichier);
            EnvoyerMessage(ref aMsgSend);
        }

        private void m_btSelectionFichier_Click(object sender, EventArgs e)
        {
            FormSelecFRes frm = new FormSelecFRes(ref m_HTableFichiersDispo, ref m_HTableFichiersNonClotures);
            frm.ShowDialog();

            if (frm.DialogResult == DialogResult.OK)
            {
                // An OK with no name leaves the page with no file.
                string sNom = frm.GetNomFichierSelec();
                ChangerFichier(sNom == "" ? 0 : frm.GetIdFichierSelec(), sNom);
            }
        }

        private void m_btSelectionVoies_Click(object sender, EventArgs e)
        {
            if (m_iIdFichier == 0)
            {
                Message("IDS_NO_FICHIER_SELECTED");
                return;
            }
            FormSelecVoies frm = new FormSelecVoies(ref m_HTableVoiesDispo, ref m_ListVoiesSelec, NB_VOIES_MAX);
            frm.ShowDialog();

            if (frm.DialogResult == DialogResult.OK)
            {
                m_ListVoiesSelec.Clear();
                string[] aszVoiesSelect = null;
                int iNbVoiesSelect = frm.GetListVoiesSelec(out aszVoiesSelect);

                // Channels are matched by name, in the order the dialog returned them.
                for (int i = 0; i < iNbVoiesSelect; ++i)
                {
                    foreach (DictionaryEntry HTelem in m_HTableVoiesDispo)
                    {
                        if ((string)HTelem.Value == aszVoiesSelect[i])
                            m_ListVoiesSelec.Add(new voieElem((int)HTelem.Key, (string)HTelem.Value));
                    }
                }

                // Read back by name in TraitementCmdFichierResVx when Program.FResultatsToRestore is set
                Properties.Settings.Default.listVoiesFResultats.Clear();
                foreach (voieElem voie in m_ListVoiesSelec)
                {
                    Properties.Settings.Default.listVoiesFResultats.Add(voie.Name);
                }

                AfficherVoies();
            }
        }

        /// <summary>
        /// Legend rows, one curve and one Y axis per chosen channel, then FICHIER_RES_VX_INFO for
        /// their units and scales.
        /// </summary>
        private void InitDisplay()
        {
            m_dgvListVoies.Rows.Clear();
            m_sgFResultats.Plots.Clear();
            m_sgFResultats.YAxes.Clear();
            m_dbDateDebAff = m_dbDateFinAff = 0;

            m_aPropVoies = new strProVoie[m_ListVoiesSelec.Count];
            int[] aiIdVx = new int[m_ListVoiesSelec.Count];
            for (int i = 0; i < m_ListVoiesSelec.Count; i++)
            {
                m_aPropVoies[i].iId = aiIdVx[i] = m_ListVoiesSelec[i].Id;
                m_aPropVoies[i].sName = m_ListVoiesSelec[i].Name;
                m_aPropVoies[i].sUnit = "";
                m_aPropVoies[i].adbDate = new double[0];
                m_aPropVoies[i].adbMeasure = new double[0];
                m_aPropVoies[i].aiError = new int[0];

                m_dgvListVoies.Rows.Add(m_ListVoiesSelec[i].Name, "", "");
                m_dgvListVoies.Rows[i].DefaultCellStyle.ForeColor = m_aColorVoies[i];
                m_dgvListVoies.Rows[i].DefaultCellStyle.SelectionForeColor = m_aColorVoies[i];

                // Each curve has its own axis at its channel's scale; the first two are shown,
                // on the left and on the right.
                YAxis axe = new YAxis();
                axe.Mode = AxisMode.Fixed;
                axe.Visible = i < 2;
                axe.Position = (i == 1) ? YAxisPosition.Right : YAxisPosition.Left;
                m_sgFResultats.YAxes.Add(axe);

                ScatterPlot sp = new ScatterPlot();
                sp.LineColor = m_aColorVoies[i];
                sp.HistoryCapacity = HISTORY_CAPACITY;
                sp.XAxis = xAxis1;
                sp.YAxis = axe;
                m_sgFResultats.Plots.Add(sp);
                m_aPropVoies[i].scMeasPlot = sp;
            }
            xAxis1.Visible = m_ListVoiesSelec.Count != 0;

            if (m_ListVoiesSelec.Count != 0)
            {
                byte[] aMsgSend;
                Protocol.PackMsgVxInfo(out aMsgSend, aiIdVx);
                EnvoyerMessage(ref aMsgSend);
            }
        }

        /// <summary>
        /// Shows the chosen channels from the start of the file once its dates are known (else
        /// TraitementCmdFichierResDate does it).
        /// </summary>
        private void AfficherVoies()
        {
            InitDisplay();
            if (m_bDatesRecues && m_aPropVoies.Length != 0)
                AfficherDebut();
        }

        /// <summary>
        /// One FICHIER_RES_VX_PLOT per channel; each reply replaces that channel's points.
        /// </summary>
        private void DemanderPoints(double _dbDate, int _iMode)
        {
            byte[] aMsgSend;
            for (int i = 0; i < m_aPropVoies.Length; i++)
            {
                Protocol.PackMsgFichierResVxPlot(out aMsgSend, m_iIdFichier, m_aPropVoies[i].iId, _dbDate, NB_PTS_GRAPH, _iMode);
                EnvoyerMessage(ref aMsgSend);
            }
        }

        private void AfficherDebut()
        {
            DemanderPoints(m_dbDateDebut, MODE_SUIVANTS);
        }

        // Debut : les points a partir de la premiere date du fichier
        private void m_navigation_DebutClick(object sender, EventArgs e)
        {
            if (VerifSelection())
                AfficherDebut();
        }

        // Precedent : les points avant le premier affiche (rien avant le debut du fichier)
        private void m_navigation_PrecedentClick(object sender, EventArgs e)
        {
            if (VerifSelection() && m_dbDateDebAff > m_dbDateDebut)
                DemanderPoints(m_dbDateDebAff, MODE_PRECEDENTS);
        }

        // Aller a : les points a partir de la date et de l'heure choisies
        private void m_navigation_OkDateClick(object sender, EventArgs e)
        {
            if (!VerifSelection())
                return;
            double dbDate = (double)NationalInstruments.DataConverter.Convert(m_navigation.DateChoisie, typeof(double));
            if (dbDate < m_dbDateDebut)
                Message("IDS_DATE_SELECTED_INF");
            else if (dbDate > m_dbDateFin)
                Message("IDS_DATE_SELECTED_SUP");
            else
                DemanderPoints(dbDate, MODE_SUIVANTS);
        }

        // Suivant : les points apres le dernier affiche (rien apres la fin du fichier)
        private void m_navigation_SuivantClick(object sender, EventArgs e)
        {
            // 1 ms past the last shown point, so that it is not shown again
            if (VerifSelection() && m_dbDateFinAff < m_dbDateFin)
                DemanderPoints(m_dbDateFinAff + 0.001, MODE_SUIVANTS);
        }

        // Fin : les derniers points du fichier
        private void m_navigation_FinClick(object sender, EventArgs e)
        {
            if (VerifSelection())
                DemanderPoints(m_dbDateFin, MODE_FIN);
        }

        // Fichier entier : FICHIER_RES_BY_DATE de la premiere a la derniere date, par voie
        private void m_navigation_EntireFileClick(object sender, EventArgs e)
        {
            if (!VerifSelection())
                return;
            byte[] aMsgSend;
            for (int i = 0; i < m_aPropVoies.Length; i++)
            {
                Protocol.PackMsgFichierResMeasByDate(out aMsgSend, m_iIdFichier, m_aPropVoies[i].iId, m_dbDateDebut, m_dbDateFin);
                EnvoyerMessage(ref aMsgSend);
            }
        }

        /// <summary>
        /// FICHIER_RES_STAT per channel over the shown span; the dialog opens with the last reply.
        /// </summary>
        private void m_btStatistiques_Click(object sender, EventArgs e)
        {
            if (!VerifSelection())
                return;
            m_frmStat = new FormStatistiques();
            m_frmStat.SetMinMax(Date(m_dbDateDebAff), Date(m_dbDateFinAff));
            m_frmStat.NomFichierResultats = m_sNomFichier;
            m_sbStat = new StringBuilder();
            m_nStatAttendues = m_aPropVoies.Length;

            byte[] aMsgSend;
            for (int i = 0; i < m_aPropVoies.Length; i++)
            {
                Protocol.PackMsgFichierResStat(out aMsgSend, m_iIdFichier, m_aPropVoies[i].iId, m_dbDateDebAff, m_dbDateFinAff);
                EnvoyerMessage(ref aMsgSend);
            }
        }

        /// <summary>
        /// Export of the shown points; the filter chosen in the dialog gives the format.
        /// </summary>
        private void m_btExport_Click(object sender, EventArgs e)
        {
            if (!VerifSelection())
                return;
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Title = m_resourceFile.GetString("IDS_EXPORT_FILE_CHOICE_TITLE");
            dlg.Filter = m_resourceFile.GetString("IDS_FIELD_TEXT_FILES") + "|" + m_resourceFile.GetString("IDS_FIELD_CSV_FILES");
            // An existing file is refused below rather than overwritten
            dlg.OverwritePrompt = false;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                sExportParam param = new sExportParam(true, Date(m_dbDateDebAff), Date(m_dbDateFinAff), false,
                    dlg.FilterIndex == 2 ? eExportFormat.ID_EXPORT_FORMAT_CSV : eExportFormat.ID_EXPORT_FORMAT_TEXT);
                ExporterFichier(dlg.FileName, param);
            }
        }

        /// <summary>
        /// Writes the shown points of the channels: tab-separated for text, ';'-separated for CSV.
        /// An existing file or a write failure gives its message.
        /// </summary>
        private void ExporterFichier(string _sFichier, sExportParam _param)
        {
            if (File.Exists(_sFichier))
            {
                MessageBox.Show(m_resourceFile.GetString("IDS_EXPORT_FILE_ALREADY_EXIST") + "\n" + _sFichier, Utility.GetAssemblyTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                string sSep = _param.fileFormat == eExportFormat.ID_EXPORT_FORMAT_CSV ? ";" : "\t";
                File.WriteAllLines(_sFichier, Lignes(sSep, GetChanData(), _param.dateDebut, _param.dateFin).ToArray(), Encoding.Default);
            }
            catch (Exception exc)
            {
                MessageBox.Show(m_resourceFile.GetString("IDS_ERR_WRITING_EXPORT_FILE") + " : " + exc.Message, Utility.GetAssemblyTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The shown points of each channel. The arrays are shared, not copied: a reply replaces a
        /// channel's arrays and never writes into them, so this stays as it was taken.
        /// </summary>
        private sChanData[] GetChanData()
        {
            sChanData[] aChanData = new sChanData[m_aPropVoies.Length];
            for (int i = 0; i < m_aPropVoies.Length; i++)
                aChanData[i] = new sChanData(m_aPropVoies[i].iId, m_aPropVoies[i].adbDate, m_aPropVoies[i].adbMeasure, m_aPropVoies[i].aiError);
            return aChanData;
        }

        /// <summary>
        /// Lines of the export and of the printed values: caption, span, then per channel its name
        /// and unit, a column header and one line per point (number, date, value, error code).
        /// </summary>
        private List<string> Lignes(string _sSep, sChanData[] _aChanData, DateTime _dtDebut, DateTime _dtFin)
        {
            List<string> lst = new List<string>();
            lst.Add(m_sgFResultats.Caption);
            lst.Add(String.Format(m_resourceFile.GetString("IDS_DATES"), _dtDebut.ToShortDateString(), _dtDebut.ToLongTimeString(), _dtFin.ToShortDateString(), _dtFin.ToLongTimeString()));
            for (int i = 0; i < _aChanData.Length; i++)
            {
                lst.Add("");
                lst.Add(m_resourceFile.GetString("IDS_LIBELLE_VOIE") + _sSep + m_aPropVoies[i].sName + _sSep + m_resourceFile.GetString("IDS_LIBELLE_UNITE") + _sSep + m_aPropVoies[i].sUnit);
                lst.Add(m_resourceFile.GetString("IDS_LIBELLE_NUMERO") + _sSep + m_resourceFile.GetString("IDS_LIBELLE_DATE") + _sSep + m_resourceFile.GetString("IDS_LIBELLE_VALEUR") + _sSep + m_resourceFile.GetString("IDS_LIBELLE_ERREUR"));
                for (int k = 0; k < _aChanData[i].adbDate.Length; k++)
                    lst.Add((k + 1) + _sSep + TexteDate(_aChanData[i].adbDate[k]) + _sSep + _aChanData[i].adbMeasure[k].ToString("0.###") + _sSep + _aChanData[i].aiError[k]);
            }
            return lst;
        }

        /// <summary>
        /// Recomputes the shown span from the channels' points and fits the X axis to it.
        /// </summary>
        private void MajPlageAffichee()
        {
            m_dbDateDebAff = m_dbDateFinAff = 0;
            foreach (strProVoie voie in m_aPropVoies)
            {
                if (voie.adbDate.Length == 0)
                    continue;
                if (m_dbDateDebAff == 0 || voie.GetFirstDateInBuffer() < m_dbDateDebAff)
                    m_dbDateDebAff = voie.GetFirstDateInBuffer();
                m_dbDateFinAff = Math.Max(m_dbDateFinAff, voie.GetLastDateInBuffer());
            }
            // No point shown (empty file): the span is the file's, for statistics, export and print
            if (m_dbDateFinAff == 0)
            {
                m_dbDateDebAff = m_dbDateDebut;
                m_dbDateFinAff = m_dbDateFin;
            }
            xAxis1.Range = new NationalInstruments.UI.Range(m_dbDateDebAff, m_dbDateFinAff);
        }

        private void m_sgFResultats_MouseClick(object sender, MouseEventArgs e)
        {
            // The menu opens only when curves exist, so printing always has something to draw.
            if (e.Button == MouseButtons.Right && m_aPropVoies.Length != 0)
            {
                m_contextMenu.Show(m_sgFResultats, e.X, e.Y);
            }
        }

        #region Gestion Impression

        private void CreerPrintDoc()
        {
            // A new document per click, so handlers never stack.
            m_printDoc = new PrintDocument();
            m_printDoc.PrintPage += new PrintPageEventHandler(PrintPage_Evt);
            m_printDoc.BeginPrint += new PrintEventHandler(BeginPrintPage_Evt);
            m_printDoc.DocumentName = String.Format("VisulogWeb Results");
            m_utilPrint = new UtilPrinting();
        }

        private void m_menuImprimer_Click(object sender, EventArgs e)
        {
            try
            {
                CreerPrintDoc();
                PrintDialog dlgPrint = new PrintDialog();
                dlgPrint.Document = m_printDoc;
                if (dlgPrint.ShowDialog() == DialogResult.OK)
                {
                    m_printDoc.Print();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ResourceGlobal.IDS_ERR_PRINTING + " : " + ex.Message, Utility.GetAssemblyTitle(),
                                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void m_menuApercu_Click(object sender, EventArgs e)
        {
            try
            {
                CreerPrintDoc();
                m_utilPrint.DoPrintPreview(m_printDoc);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ResourceGlobal.IDS_ERR_PRINTING + " : " + ex.Message, Utility.GetAssemblyTitle(),
                                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void BeginPrintPage_Evt(object sender, PrintEventArgs ev)
        {
            // Restarts at page 1 on each run; the graph and the values are taken once for the
            // whole job.
            m_nCurrentPrintPage = 1;
            m_bmpGraph = new Bitmap(m_sgFResultats.Width, m_sgFResultats.Height);
            m_sgFResultats.DrawToBitmap(m_bmpGraph, new Rectangle(0, 0, m_bmpGraph.Width, m_bmpGraph.Height));
            m_lstLignesPrint = Lignes("\t", GetChanData(), Date(m_dbDateDebAff), Date(m_dbDateFinAff));
        }

        // Pages : commentaires (option), graphe, puis les valeurs
        private void PrintPage_Evt(object sender, PrintPageEventArgs ev)
        {
            sPrintPageInfo pi = new sPrintPageInfo();
            m_utilPrint.InitPageInfo(ev, ref pi);
            int nLignesPage = Math.Max(1, (int)Math.Floor(pi.fUtilHeight / pi.fBodyLineHeight));
            m_nPrintPageQty = (Program.bPrintComment ? 2 : 1) + (m_lstLignesPrint.Count + nLignesPage - 1) / nLignesPage;
            m_utilPrint.CurrentPrintPage = m_nCurrentPrintPage;
            m_utilPrint.PrintPageQty = m_nPrintPageQty;
            m_utilPrint.PrintPageHdrFoot(ev, pi, Properties.Settings.Default.lastConfigName + "-" + m_sNomFichier);

            int nPage = Program.bPrintComment ? m_nCurrentPrintPage - 1 : m_nCurrentPrintPage;
            switch (nPage)
            {
                case 0:
                    m_utilPrint.PrintComments(ev, pi);
                    break;
                case 1:
                    PrintGraph(ev, pi);
                    break;
                default:
                    PrintValeurs(ev, pi, (nPage - 2) * nLignesPage, nLignesPage);
                    break;
            }
            ev.HasMorePages = m_nCurrentPrintPage < m_nPrintPageQty;
            m_nCurrentPrintPage++;
        }

        /// <summary>
        /// The graph over the usable width (at most 2/3 of the height), then each channel's name
        /// and unit in its colour.
        /// </summary>
        private void PrintGraph(PrintPageEventArgs ev, sPrintPageInfo pi)
        {
            float fEchelle = Math.Min(pi.fUtilWidth / m_bmpGraph.Width, pi.fUtilHeight * 2 / 3 / m_bmpGraph.Height);
            ev.Graphics.DrawImage(m_bmpGraph, pi.fUtilX, pi.fUtilY, m_bmpGraph.Width * fEchelle, m_bmpGraph.Height * fEchelle);
            float yPos = pi.fUtilY + m_bmpGraph.Height * fEchelle + pi.fBodyLineHeight;
            for (int i = 0; i < m_aPropVoies.Length; i++)
            {
                using (Brush br = new SolidBrush(m_aColorVoies[i]))
                    ev.Graphics.DrawString(m_aPropVoies[i].sName + " (" + m_aPropVoies[i].sUnit + ")", pi.ftBodyFont, br, pi.fUtilX, yPos);
                yPos += pi.fBodyLineHeight;
            }
        }

        private void PrintValeurs(PrintPageEventArgs ev, sPrintPageInfo pi, int _iPremiere, int _nLignes)
        {
            StringFormat format = new StringFormat();
            // Colonnes numero, date, valeur, erreur
            format.SetTabStops(0, new float[] { pi.fBodyCharWidth * 10, pi.fBodyCharWidth * 24, pi.fBodyCharWidth * 14 });
            float yPos = pi.fUtilY;
            for (int i = _iPremiere; i < Math.Min(m_lstLignesPrint.Count, _iPremiere + _nLignes); i++)
            {
                ev.Graphics.DrawString(m_lstLignesPrint[i], pi.ftBodyFont, Brushes.Black, pi.fUtilX, yPos, format);
                yPos += pi.fBodyLineHeight;
            }
        }
        #endregion

        #endregion

        #region Fonction d'Event
        #region Callback d'Event appeller depuis le thread de ReadReceive

        public void Evt_CmdFichierResDispo(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            object[] param = { _aMsgRcv, _shNbElt, _byFlagErr };
            // On the receiving thread: the handler runs on the UI thread.
            this.BeginInvoke(m_evtFichierResDispo, param);
        }

        public void Evt_CmdFichierResVx(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            object[] param = { _aMsgRcv, _shNbElt, _byFlagErr };
            this.BeginInvoke(m_evtFichierResVx, param);
        }

        public void Evt_CmdFichierResDate(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            object[] param = { _aMsgRcv, _shNbElt, _byFlagErr };
            this.BeginInvoke(m_evtFichierResDate, param);
        }

        public void Evt_CmdVxInfo(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            object[] param = { _aMsgRcv, _shNbElt, _byFlagErr };
            this.BeginInvoke(m_evtVxInfo, param);
        }

        public void Evt_CmdFichierResVxPlot(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            object[] param = { _aMsgRcv, _shNbElt, _byFlagErr };
            this.BeginInvoke(m_evtFichierResVxPlot, param);
        }

        // Same reply as FICHIER_RES_VX_PLOT
        public void Evt_CmdFichierResultMeasByDat(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            object[] param = { _aMsgRcv, _shNbElt, _byFlagErr };
            this.BeginInvoke(m_evtFichierResVxPlot, param);
        }

        public void Evt_CmdFichierResStat(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            object[] param = { _aMsgRcv, _shNbElt, _byFlagErr };
            this.BeginInvoke(m_evtFichierResStat, param);
        }

        public void Evt_DeconnexionServeur()
        {
            this.BeginInvoke(m_evtDeconnexionServeur, null);
        }

        #region Unsupported callbacks
        public void Evt_CmdAuthent(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr) { }
        public void Evt_CmdVxDispo(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr) { }
        public void Evt_CmdVxValCourantes(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr) { }
        public void Evt_CmdConfNom(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr) { }
        public void Evt_CmdVxListeAlarmes(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr) { }
        public void Evt_CmdVxReadEtat(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr) { }
        public void Evt_CmdVxWriteEtat(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr) { }
        public void Evt_CmdJournDispo(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr) { }
        public void Evt_CmdJournVal(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr) { }
        public void Evt_CmdJournNbEnreg(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr) { }
        public void Evt_CmdAcquitAlarmes(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr) { }
        public void Evt_CmdCTendanceVxPlot(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr) { }
        public void Evt_CmdInfosManageUser(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr) { }
        public void Evt_CmdVerifPassword(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr) { }
        public void Evt_CmdProtocolVersion(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr) { }
        public void Evt_CmdPrintingParameters(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr) { }
        public void Evt_CmdChangePassword(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr) { }
        #endregion

        #endregion

        #region Traitement de la reponse

        /// <summary>
        /// FICHIER_RES_DISPO, nb elements = nb fichiers, par fichier :
        ///   INT : id du fichier, CHARS : nom, BYTE : 'N' non cloture (sinon cloture)
        /// </summary>
        private void TraitementCmdFichierResDispo(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            myVisulog.PrendreReceiveMutex();

            // Both tables are emptied even on an error, so a failed reply leaves no file to pick.
            m_HTableFichiersDispo.Clear();
            m_HTableFichiersNonClotures.Clear();
            if (_byFlagErr == 0)
            {
                int iIndex = 0;
                for (short i = 0; i < _shNbElt; i++)
                {
                    int idFichier = Protocol.ReadInteger(_aMsgRcv, ref iIndex);
                    String strNomFichier = Protocol.ReadString(_aMsgRcv, ref iIndex);
                    byte Status = Protocol.ReadByte(_aMsgRcv, ref iIndex);
                    if (Status == (byte)'N')
                    {
                        m_HTableFichiersNonClotures.Add(idFichier, 0);
                    }
                    m_HTableFichiersDispo.Add(idFichier, strNomFichier);
                }
            }
            else
            {
                Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr, m_resourceFile.GetString("IDS_FILE_LOAD_ERR"));
            }

            myVisulog.RendreReceiveMutex();
        }

        /// <summary>
        /// FICHIER_RES_VX, nb elements = nb voies du fichier, par voie :
        ///   INT : id de la voie, CHARS : nom court, CHARS : nom long, CHARS : description
        /// </summary>
        private void TraitementCmdFichierResVx(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            myVisulog.PrendreReceiveMutex();

            m_HTableVoiesDispo.Clear();
            if (_byFlagErr == 0)
            {
                int iPos = 0;
                for (short i = 0; i < _shNbElt; i++)
                {
                    int iId = Protocol.ReadInteger(_aMsgRcv, ref iPos);
                    String szNomCourt = Protocol.ReadString(_aMsgRcv, ref iPos);
                    Protocol.ReadString(_aMsgRcv, ref iPos);
                    Protocol.ReadString(_aMsgRcv, ref iPos);
                    m_HTableVoiesDispo.Add(iId, szNomCourt);
                }

                // The saved names are matched against this file's channels, once.
                if (Program.FResultatsToRestore)
                {
                    Program.FResultatsToRestore = false;
                    m_ListVoiesSelec.Clear();
                    foreach (String item in Properties.Settings.Default.listVoiesFResultats)
                    {
                        foreach (DictionaryEntry HTelem in m_HTableVoiesDispo)
                        {
                            if ((String)HTelem.Value == item)
                                m_ListVoiesSelec.Add(new voieElem((int)HTelem.Key, (string)HTelem.Value));
                        }
                    }
                    // Run after the mutex is released: its requests may wait for room in the queue.
                    this.BeginInvoke(new MethodInvoker(AfficherVoies));
                }
            }
            else
            {
                Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr, m_resourceFile.GetString("IDS_CHANNEL_LOAD_ERR"));
            }

            myVisulog.RendreReceiveMutex();
        }

        /// <summary>
        /// FICHIER_RES_DATE, nb elements = 1 :
        ///   DOUBLE : premiere date, DOUBLE : derniere date du fichier (Mac timestamps)
        /// </summary>
        private void TraitementCmdFichierResDate(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            myVisulog.PrendreReceiveMutex();

            if (_byFlagErr == 0)
            {
                int iPos = 0;
                m_dbDateDebut = Protocol.ReadDouble(_aMsgRcv, ref iPos);
                m_dbDateFin = Protocol.ReadDouble(_aMsgRcv, ref iPos);
                m_bDatesRecues = true;
                m_navigation.DateChoisie = Date(m_dbDateDebut);

                // Channels restored before the dates came: shown now, once the mutex is released.
                if (m_aPropVoies.Length != 0)
                    this.BeginInvoke(new MethodInvoker(AfficherDebut));
            }
            else
            {
                Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr, m_resourceFile.GetString("IDS_DATE_FILE_LOAD_ERR"));
            }

            myVisulog.RendreReceiveMutex();
        }

        /// <summary>
        /// FICHIER_RES_VX_INFO, same reply as for the trend page, read for every channel it holds.
        /// </summary>
        private void TraitementCmdVxInfo(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            myVisulog.PrendreReceiveMutex();

            if (_byFlagErr == 0)
            {
                int iPos = 0;
                for (short i = 0; i < _shNbElt; i++)
                {
                    int iId = Protocol.ReadInteger(_aMsgRcv, ref iPos);
                    string szUnit = Protocol.ReadString(_aMsgRcv, ref iPos);
                    float fYmin = Protocol.ReadFloat(_aMsgRcv, ref iPos);
                    float fYmax = Protocol.ReadFloat(_aMsgRcv, ref iPos);

                    for (int j = 0; j < m_aPropVoies.Length; j++)
                    {
                        if (m_aPropVoies[j].iId != iId)
                            continue;
                        m_aPropVoies[j].sUnit = szUnit;
                        m_aPropVoies[j].fYmin = fYmin;
                        m_aPropVoies[j].fYmax = fYmax;
                        m_aPropVoies[j].scMeasPlot.YAxis.Range = new NationalInstruments.UI.Range(fYmin, fYmax);
                        m_dgvListVoies[(int)eCol.UNITE, j].Value = szUnit;
                        m_dgvListVoies[(int)eCol.ECHELLE, j].Value = fYmin + " / " + fYmax;
                    }
                }
            }
            else
            {
                Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr, m_resourceFile.GetString("IDS_INFO_CHANNEL_LOAD_ERR"));
            }

            myVisulog.RendreReceiveMutex();
        }

        /// <summary>
        /// FICHIER_RES_VX_PLOT and FICHIER_RES_BY_DATE, nb elements = nb points :
        ///   INT : id de la voie
        ///   par point : DOUBLE : date (Mac timestamp), DOUBLE : valeur, BYTE : code d'erreur (0 : mesure valide)
        /// The points replace those shown for that channel.
        /// </summary>
        private void TraitementCmdFichierResVxPlot(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            myVisulog.PrendreReceiveMutex();

            if (_byFlagErr == 0)
            {
                int iPos = 0;
                int iId = Protocol.ReadInteger(_aMsgRcv, ref iPos);
                double[] adbDate = new double[_shNbElt];
                double[] adbMeasure = new double[_shNbElt];
                int[] aiError = new int[_shNbElt];
                for (short i = 0; i < _shNbElt; i++)
                {
                    adbDate[i] = Protocol.ReadDouble(_aMsgRcv, ref iPos);
                    adbMeasure[i] = Protocol.ReadDouble(_aMsgRcv, ref iPos);
                    aiError[i] = Protocol.ReadByte(_aMsgRcv, ref iPos);
                }

                for (int j = 0; j < m_aPropVoies.Length; j++)
                {
                    if (m_aPropVoies[j].iId != iId)
                        continue;
                    m_aPropVoies[j].adbDate = adbDate;
                    m_aPropVoies[j].adbMeasure = adbMeasure;
                    m_aPropVoies[j].aiError = aiError;
                    m_aPropVoies[j].scMeasPlot.ClearData();
                    for (int k = 0; k < adbDate.Length; k++)
                        m_aPropVoies[j].scMeasPlot.PlotXYAppend(adbDate[k], adbMeasure[k]);
                }
                MajPlageAffichee();
            }
            else
            {
                Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr, m_resourceFile.GetString("IDS_CTENDANCE_PLOT_LOAD_ERR"));
            }

            myVisulog.RendreReceiveMutex();
        }

        /// <summary>
        /// FICHIER_RES_STAT, nb elements = 1 :
        ///   INT : id de la voie, INT : nb de mesures valides entre les deux dates,
        ///   DOUBLE : min, DOUBLE : max, DOUBLE : moyenne (0 sans mesure)
        /// </summary>
        private void TraitementCmdFichierResStat(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            FormStatistiques frmAfficher = null;
            myVisulog.PrendreReceiveMutex();

            if (m_frmStat != null && _byFlagErr == 0)
            {
                int iPos = 0;
                int iId = Protocol.ReadInteger(_aMsgRcv, ref iPos);
                int nMesures = Protocol.ReadInteger(_aMsgRcv, ref iPos);
                double dbMin = Protocol.ReadDouble(_aMsgRcv, ref iPos);
                double dbMax = Protocol.ReadDouble(_aMsgRcv, ref iPos);
                double dbMoy = Protocol.ReadDouble(_aMsgRcv, ref iPos);

                // One block of lines per channel; the dashed line between blocks is left out of
                // the copy.
                for (int j = 0; j < m_aPropVoies.Length; j++)
                {
                    if (m_aPropVoies[j].iId == iId)
                        m_sbStat.Append(String.Format(m_sFormatStat, m_aPropVoies[j].sName, m_aPropVoies[j].sUnit, nMesures, dbMin, dbMax, dbMoy)).Append("\n----------------------------------------\n");
                }
                if (--m_nStatAttendues == 0)
                {
                    m_frmStat.m_rtbStat.Text = m_sbStat.ToString();
                    frmAfficher = m_frmStat;
                    m_frmStat = null;
                }
            }
            else if (m_frmStat != null)
            {
                m_frmStat = null;
                Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr, m_resourceFile.GetString("IDS_STAT_LOAD_ERR"));
            }

            myVisulog.RendreReceiveMutex();

            // Modal: opened once the mutex is released
            if (frmAfficher != null)
                frmAfficher.ShowDialog();
        }

        private void TraitementDeconnexionSrv()
        {
            // The menu changes are made before MessageBox.Show, which blocks until the user closes
            // it.
            myiEvtMenu.EnableChannelMenu(false);
            myiEvtMenu.SwitchTo((int)ePanel.AUTHENTIFICATION);
            MessageBox.Show(m_resourceFile.GetString("IDS_DECONNEXION_ERR"), m_resourceFile.GetString("IDS_DECONNEXION_CAPTION_ERR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #endregion
    }
}
