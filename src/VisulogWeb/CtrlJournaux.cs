/*
 * Shows one server journal at a time as a paged, read-only grid, and drives the request and reply
 * exchange behind it. When the control is shown and holds no journal list, it asks for one;
 * choosing a journal in FormSelecJournal then asks for that journal's record count, and the count
 * reply jumps to the last page. The four navigation buttons, their keys and resizing turn
 * m_iPremierEnreg, m_iDernierEnreg and the page fields into a record range request, and the range
 * reply refills the grid. Replies arrive on the receiving thread through the Evt_ methods and are
 * marshalled to the UI thread with BeginInvoke. The three parsing methods then read them while
 * holding the receive mutex of myVisulog.
 */
using System;
using System.Windows.Forms;
using ReseauTCP;
using System.Threading;
using System.Collections;
using System.Resources;
using System.Reflection;

namespace VisulogWeb
{
    public partial class CtrlJournaux : UserControl, iEvtReceive
    {
        #region Membres


        /// <summary>
        /// Set again each time the control becomes visible; the sends and the receive mutex calls
        /// all go through it.
        /// </summary>
        VisulogTCP myVisulog;
        /// <summary>
        /// Menu callback given by SetiEvtMenu; TraitementDeconnexionSrv calls into it, so it must
        /// be set before a disconnection can be reported.
        /// </summary>
        iEvtMenu    myiEvtMenu;

        #region Colonnes du dataGrid
        /// <summary>
        /// Grid column indexes. They must follow the order of Columns.AddRange in
        /// InitializeComponent (date, event, parameter, operator, comment), since
        /// TraitementCmdJournVal writes cells by these numbers.
        /// </summary>
        public enum eCol : int
        {
            DATE = 0,
            EVT = 1,
            PARAM = 2,
            OPERA = 3,
            COMMENT = 4,
        };       
         
        #endregion
        /// <summary>
        /// Journal id to journal name, from the last list reply. A null table means the list must
        /// be requested again: VisibleChanged does so, and DefaultCtrlState sets it back to null.
        /// </summary>
        private Hashtable m_HTableJournauxDispo = null;
        /// <summary>
        /// Ids of the journals whose status byte was 'N'; the value stored with each id is always
        /// 0. Both tables are handed to FormSelecJournal.
        /// </summary>
        private Hashtable m_HTableJournauxNonClotures = null;

        /* Id de l'enregistrement en cours */
        int m_iIdJournal = 0;

        // Position et taille de l'enregistrement en court
        int m_iPremierEnreg;
        /// <summary>
        /// Zero-based index of the last record of the requested range; Suivant stops once it equals
        /// m_iNbEnregistrement - 1.
        /// </summary>
        int m_iDernierEnreg;
        /// <summary>
        /// Record count from the last count reply; -1 means no count has arrived since
        /// DefaultCtrlState.
        /// </summary>
        int m_iNbEnregistrement = -1;

        /// <summary>
        /// One-based page number shown in m_lbPageEnCours, out of m_iPageMax.
        /// </summary>
        int m_iPageEnCours;
        /// <summary>
        /// Page count, the ceiling of m_iNbEnregistrement over CalculerRowMax(): for example, 30
        /// records at 12 rows give 3. Each navigation handler recomputes it.
        /// </summary>
        int m_iPageMax;

        /* Membres pour les appels des fonctions de parsing seule un thread IHM peut modifier les controles
           On est obligatoirement passé par un invoke  */
        private delegate void CmdDelegateHandler(byte[] _aMsgRcv, System.Int16 _shNbElt, System.Int16 _byFlagErr);
        /// <summary>
        /// Built once in the constructor and passed to BeginInvoke, so the UI thread runs the
        /// matching Traitement method with the same three arguments.
        /// </summary>
        CmdDelegateHandler m_evtJournDispo;
        CmdDelegateHandler m_evtJournVal;
        CmdDelegateHandler m_evtJournNbEnreg;

        /// <summary>
        /// Takes no parameters, so Evt_DeconnexionServeur passes null as the argument array.
        /// </summary>
        private delegate void DeconnexionSrvHandler();
        private DeconnexionSrvHandler m_evtDeconnexionServeur;

        /// <summary>
        /// Source of every label and message text. IDS_PAGE_EN_COURS is a format with two slots:
        /// the current page, then the page count.
        /// </summary>
        ResourceManager m_resourceFile;

        /// <summary>
        /// True while paging is anchored at the end of the journal, false after Debut. Fin sets it,
        /// including the automatic jump on each count reply. It decides how page numbers are
        /// computed and which end SizeChanged reloads.
        /// </summary>
        bool m_bRefFin;

        #endregion

        #region Constructeur


        public CtrlJournaux()
        {
            InitializeComponent();

            m_evtJournDispo = new CmdDelegateHandler(TraitementCmdJournDispo);
            m_evtJournVal = new CmdDelegateHandler(TraitementCmdJournVal);
            m_evtJournNbEnreg = new CmdDelegateHandler(TraitementCmdJournNbEnreg);
            m_evtDeconnexionServeur = new DeconnexionSrvHandler(TraitementDeconnexionSrv);

            m_resourceFile = new ResourceManager("VisulogWeb.ResourceGlobal", Assembly.GetExecutingAssembly());
        }
        #endregion

        #region Methode Public

        /// <summary>
        /// Must be called before a server disconnection is handled, since TraitementDeconnexionSrv
        /// calls this menu without a null check.
        /// </summary>
        public void SetiEvtMenu(iEvtMenu _myiEvtMenu)
        {
            myiEvtMenu = _myiEvtMenu;
        }

        /// <summary>
        /// Returns the control to its no-journal state. The journal list is dropped (set to null)
        /// so the next VisibleChanged asks the server for it again, while the open-journal table is
        /// only emptied. Setting m_iIdJournal to 0 stops VisibleChanged and SizeChanged from
        /// requesting anything for the old journal.
        /// </summary>
        public void DefaultCtrlState()
        {
            if (m_HTableJournauxDispo != null)
            {
                m_HTableJournauxDispo.Clear();
                m_HTableJournauxDispo = null;
            }
            if (m_HTableJournauxNonClotures != null)
            {
                m_HTableJournauxNonClotures.Clear();
            }
            m_iIdJournal = 0;
            m_iNbEnregistrement = -1;

            EnableBtNavigation(false);

            m_lbJournalNom.Text = m_resourceFile.GetString("IDS_NO_JOURNAL_SELECTED");

            m_lbPageEnCours.Text = String.Format(m_resourceFile.GetString("IDS_PAGE_EN_COURS"), 0, 0);
            m_dgvEnregJournal.Rows.Clear();
        }

        #endregion

        #region Methodes prives

        /// <summary>
        /// On each show, the journal list is requested only if no table is held, and the
        /// open-journal table is created on the first show. When a journal is chosen, its count is
        /// requested again, and TraitementCmdJournNbEnreg then reloads the last page.
        /// </summary>
        private void CtrlJournaux_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                myVisulog = VisulogTCP.GetInstance(this, 3, false);

                byte[] aMsgSend;

                if (m_HTableJournauxDispo == null)
                {
                    // The table exists before the reply arrives, since TraitementCmdJournDispo
                    // clears it and fills it in place.
                    m_HTableJournauxDispo = new Hashtable();
                    // on envoie une commande pour obtenir la liste des journaux disponible
                    Protocol.PackMsgJournauxDispo(out aMsgSend);
                    Protocol.SendMessage(ref aMsgSend, myVisulog);
                }
                if (m_HTableJournauxNonClotures == null)
                {
                    // Created here so that TraitementCmdJournDispo can clear it and fill it in
                    // place.
                    m_HTableJournauxNonClotures = new Hashtable();
                }
                /* on resoumet une requete nb enregistrement au cas ou on serait en train de consulter un journal 
                   les enregistrement déjà consulté ont pu être modifié ou encore des nouveau enregistrement sont arrivé */
                if (m_iIdJournal != 0)
                {
                    Protocol.PackMsgJounauxNbEnreg(out aMsgSend, m_iIdJournal);
                    Protocol.SendMessage(ref aMsgSend, myVisulog);
                }
            }
        }
        

        /// <summary>
        /// Bouton selectionnant un journal
        /// </summary>        
        private void m_btSelectionJournal_Click(object sender, System.EventArgs e)
        {
            Byte[] aMsgSend;
            // The dialog receives the same tables that TraitementCmdJournDispo fills, so it shows
            // the last list received.
            FormSelecJournal FormSelectionJournal = new FormSelecJournal(ref m_HTableJournauxDispo, ref m_HTableJournauxNonClotures);
            FormSelectionJournal.ShowDialog();

            if (FormSelectionJournal.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                string szNomJournalSelec = FormSelectionJournal.GetNomJournalSelec();
                // An empty name after OK means no journal: the grid and the labels go back to the
                // empty display and the navigation buttons are disabled.
                if ("" == szNomJournalSelec)
                {
                    EnableBtNavigation(false);

                    m_lbJournalNom.Text = m_resourceFile.GetString("IDS_NO_JOURNAL_SELECTED");
                    m_lbPageEnCours.Text = String.Format(m_resourceFile.GetString("IDS_PAGE_EN_COURS"), 0, 0);
                    m_dgvEnregJournal.Rows.Clear();
                    return;
                }
                EnableBtNavigation(true);

                m_iIdJournal = FormSelectionJournal.GetIdJournalSelec();
                m_lbJournalNom.Text = szNomJournalSelec;

                /* On envoie une commande pour demander le nombre d'enregistrement */
                Protocol.PackMsgJounauxNbEnreg(out aMsgSend, m_iIdJournal);
                // The count request is queued by retrying every 100 ms until AddMessageToSend
                // accepts it. The loop blocks the UI thread while it waits and stops silently once
                // IsConnected is false. The reply goes to TraitementCmdJournNbEnreg, which shows
                // the last page.
                while (!myVisulog.AddMessageToSend(ref aMsgSend, aMsgSend.Length))
                {
                    if (!myVisulog.IsConnected())
                        return;

                    System.Threading.Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Calcul le nombre max d'enregistrement affichable
        /// </summary>        
        private Int16 CalculerRowMax()
        {
            // Rows that fit in the grid: one more than the number of whole row heights in Height
            // minus RowHeadersWidth. With Height 300, RowHeadersWidth 41 and RowTemplate.Height 23
            // this is 1 + 259 / 23 = 12. When Height is 23 to 45 pixels below RowHeadersWidth the
            // result is 0: the callers then send no page.
            return (Int16)(1 + (m_dgvEnregJournal.Height - m_dgvEnregJournal.RowHeadersWidth) / m_dgvEnregJournal.RowTemplate.Height);
        }

        /// <summary>
        /// Dernier enregistrement 
        /// </summary>
        private void m_btSelectionFin_Click(object sender, System.EventArgs e)
        {
            // Requests the page ending at the last record. With 30 records and 12 rows, m_iPageMax
            // is 30/12 = 2, raised to 3 since 24 < 30; the range is 18 to 29 and the label reads
            // page 3 of 3. With 5 records the start is clamped to 0, giving 0 to 4.
            Byte[] aMsgSend;

            m_bRefFin = true;
            try
            {
                // A zero row count throws on the integer division, and the handler returns with
                // nothing sent.
                m_iPageMax = m_iNbEnregistrement / CalculerRowMax();
            }
            catch (Exception)
            {
                return;
            }

            // si il me reste des enregistrements a afficher je rajoute une page
            if ((m_iPageMax * CalculerRowMax()) < m_iNbEnregistrement)
                m_iPageMax++;


            m_iPremierEnreg = m_iNbEnregistrement - CalculerRowMax();
            if (m_iPremierEnreg < 0)
                m_iPremierEnreg = 0;

            m_iDernierEnreg = m_iNbEnregistrement - 1;

            Protocol.PackMsgJournauxVal(out aMsgSend, m_iIdJournal, m_iPremierEnreg, m_iDernierEnreg);

            // Same queue-and-retry loop as for the count request; if the connection drops,
            // m_iPageEnCours and the label keep their old values.
            while (!myVisulog.AddMessageToSend(ref aMsgSend, aMsgSend.Length))
            {
                if (!myVisulog.IsConnected())
                    return;

                System.Threading.Thread.Sleep(100);
            }

            m_iPageEnCours = m_iPageMax;
            m_lbPageEnCours.Text = String.Format(m_resourceFile.GetString("IDS_PAGE_EN_COURS"), m_iPageEnCours, m_iPageMax);
        }

        /// <summary>
        /// Premier enregistrement 
        /// </summary>
        private void m_btSelectionDebut_Click(object sender, System.EventArgs e)
        {
            // Requests the first page. With 30 records and 12 rows the range is 0 to 11 and the
            // label reads page 1 of 3; with 5 records CalculerRowMax() is above 4, so the range
            // stops at 4.
            Byte[] aMsgSend;

            // Clearing the anchor makes later pages count from the start of the journal.
            m_bRefFin = false;

            try
            {
                m_iPageMax = m_iNbEnregistrement / CalculerRowMax();
            }
            catch (Exception)
            {
                return;
            }

            // si il me reste des enregistrements a afficher je rajoute une page
            if ((m_iPageMax * CalculerRowMax()) < m_iNbEnregistrement)
                m_iPageMax++;

            m_iPremierEnreg = 0;
            if (CalculerRowMax() > m_iNbEnregistrement - 1)
            {
                m_iDernierEnreg = m_iNbEnregistrement - 1;
            }
            else
            {
                m_iDernierEnreg = CalculerRowMax() - 1;
            }

            Protocol.PackMsgJournauxVal(out aMsgSend, m_iIdJournal, m_iPremierEnreg, m_iDernierEnreg);

            while (!myVisulog.AddMessageToSend(ref aMsgSend, aMsgSend.Length))
            {
                if (!myVisulog.IsConnected())
                    return;

                System.Threading.Thread.Sleep(100);
            }
            m_iPageEnCours = 1;
            m_lbPageEnCours.Text = String.Format(m_resourceFile.GetString("IDS_PAGE_EN_COURS"), m_iPageEnCours, m_iPageMax);
        }

        /// <summary>
        /// Page précédent
        /// </summary>        
        private void m_btSelectionPrecedent_Click(object sender, System.EventArgs e)
        {
            // Moves one page toward the start. The new range ends just before the current first
            // record and starts CalculerRowMax() earlier, clamped to 0: from 18 to 29 with 12 rows
            // it gives 6 to 17, then 0 to 5. Unlike Debut and Fin, the request goes out through
            // Protocol.SendMessage, without the retry loop.
            Byte[] aMsgSend;

            try
            {
                m_iPageMax = m_iNbEnregistrement / CalculerRowMax();
            }
            catch (Exception)
            {
                return;
            }

            if ((m_iPageMax * CalculerRowMax()) < m_iNbEnregistrement)
                m_iPageMax++;

            /* on se trouve au tout début de la liste, on ne sait pas aller plus loins */
            if (m_iPremierEnreg == 0)
                return;

            /* on passe au précédent */
            m_iDernierEnreg = m_iPremierEnreg - 1;
            m_iPremierEnreg -= CalculerRowMax();
            if (m_iPremierEnreg < 0)
                m_iPremierEnreg = 0;


            Protocol.PackMsgJournauxVal(out aMsgSend, m_iIdJournal, m_iPremierEnreg, m_iDernierEnreg);
            Protocol.SendMessage(ref aMsgSend, myVisulog);

            // Anchored at the end, pages are counted from the last record of the range, so the
            // partial page is the first one: 6 to 17 gives 17/12+1 = 2, and 0 to 5 gives 1.
            // Anchored at the start, the first record is used: 12 to 23 gives 12/12+1 = 2.
            if (!m_bRefFin)
            {
                m_iPageEnCours = (m_iPremierEnreg / (CalculerRowMax())) + 1;
            }
            else
            {
                m_iPageEnCours = (m_iDernierEnreg / (CalculerRowMax())) + 1;
            }

            m_lbPageEnCours.Text = String.Format(m_resourceFile.GetString("IDS_PAGE_EN_COURS"), m_iPageEnCours, m_iPageMax);
        }

        /// <summary>
        /// Page suivante
        /// </summary>        
        private void m_btSelectionSuivant_Click(object sender, System.EventArgs e)
        {
            // Moves one page toward the end. The range starts just after the current last record
            // and runs CalculerRowMax() further, clamped to the last record: from 0 to 11 with 30
            // records and 12 rows it gives 12 to 23, then 24 to 29.
            Byte[] aMsgSend;

            try
            {
                m_iPageMax = m_iNbEnregistrement / CalculerRowMax();
            }
            catch (Exception)
            {
                return;
            }

            if ((m_iPageMax * CalculerRowMax()) < m_iNbEnregistrement)
                m_iPageMax++;

            /* on se trouve a la fin de la liste on ne sait pas aller plus loins */
            if (m_iDernierEnreg == m_iNbEnregistrement - 1)
                return;

            /* on passe au suivant */
            int iDernierEnreg = m_iDernierEnreg + CalculerRowMax();
            m_iPremierEnreg = m_iDernierEnreg + 1;
            if (iDernierEnreg > m_iNbEnregistrement - 1)
            {
                m_iDernierEnreg = m_iNbEnregistrement - 1;
            }
            else
            {
                m_iDernierEnreg = iDernierEnreg;
            }

            Protocol.PackMsgJournauxVal(out aMsgSend, m_iIdJournal, m_iPremierEnreg, m_iDernierEnreg);
            Protocol.SendMessage(ref aMsgSend, myVisulog);

            /* on met a jour la page en cours */
            if (!m_bRefFin)
            {
                // Same page rule as in Precedent: 24 to 29 from the start anchor gives 24/12+1 =
                // 3, and 18 to 29 from the end anchor gives 29/12+1 = 3.
                m_iPageEnCours = (m_iPremierEnreg / (CalculerRowMax())) + 1;
            }
            else
            {
                m_iPageEnCours = (m_iDernierEnreg / (CalculerRowMax())) + 1;
            }

            m_lbPageEnCours.Text = String.Format(m_resourceFile.GetString("IDS_PAGE_EN_COURS"), m_iPageEnCours, m_iPageMax);
        }

        /// <summary>
        /// The four navigation buttons are switched together, and ProcessCmdKey reads their Enabled
        /// state, so the keys follow the same rule.
        /// </summary>
        private void EnableBtNavigation(bool _bEnable)
        {
            m_btSelectionDebut.Enabled = _bEnable;
            m_btSelectionFin.Enabled = _bEnable;
            m_btSelectionPrecedent.Enabled = _bEnable;
            m_btSelectionSuivant.Enabled = _bEnable;
        }

        #region Gestion des touches
        /// <summary>
        /// While the control is visible, Home, End, PageUp and PageDown are handled here, and any
        /// other key goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            if (this.Visible)
            {
                switch (keyData)
                {
                    /* Home correspond a debut */
                    case Keys.Home:
                        // Keys call the click handlers directly, and only while the buttons are
                        // enabled (a log is chosen). Handled keys return true so the grid does not
                        // also scroll.
                        if (m_btSelectionDebut.Enabled) m_btSelectionDebut_Click(null, null);
                        break;
                    case Keys.End:
                        if (m_btSelectionFin.Enabled) m_btSelectionFin_Click(null, null);
                        break;
                    case Keys.PageUp:
                        if (m_btSelectionPrecedent.Enabled) m_btSelectionPrecedent_Click(null, null);
                        break;
                    case Keys.PageDown:
                        if (m_btSelectionSuivant.Enabled) m_btSelectionSuivant_Click(null, null);
                        break;
                    default:
                        return base.ProcessCmdKey(ref m, keyData);
                }
            }
            return (true);
        }
        #endregion

        #endregion

        #region Fonction d'Event
        #region Callback d'Event appeller depuis le thread de ReadReceive

        /// <summary>
        /// Les journaux sont disponibles
        /// </summary>        
        public void Evt_CmdJournDispo(Byte[] _aMsgRcv, System.Int16 _shNbElt, System.Int16 _byFlagErr)
        {
            // Runs on the receiving thread. The reply is queued to the UI thread with BeginInvoke,
            // and this method returns without waiting; the array order must match the parameters
            // of CmdDelegateHandler.
            object[] param;
            param = new object[3] { _aMsgRcv, _shNbElt, _byFlagErr };

            this.BeginInvoke(m_evtJournDispo, param);
        }

        public void Evt_CmdJournVal(Byte[] _aMsgRcv, System.Int16 _shNbElt, System.Int16 _byFlagErr)
        {
            object[] param;
            param = new object[3] { _aMsgRcv, _shNbElt, _byFlagErr };

            this.BeginInvoke(m_evtJournVal, param);
        }

        public void Evt_CmdJournNbEnreg(Byte[] _aMsgRcv, System.Int16 _shNbElt, System.Int16 _byFlagErr)
        {
            object[] param;
            param = new object[3] { _aMsgRcv, _shNbElt, _byFlagErr };

            // The count reply is handled the same way; its handler on the UI thread also requests
            // the last page.
            this.BeginInvoke(m_evtJournNbEnreg, param);
        }

        public void Evt_DeconnexionServeur()
        {
            // null stands for the empty argument list of the parameterless delegate.
            this.BeginInvoke(m_evtDeconnexionServeur, null);
        }
       #region Unsupported callbacks
        /// <summary>
        /// These replies are ignored by this control; their bodies are empty.
        /// </summary>
        public void Evt_CmdVxListeAlarmes(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdConfNom(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdAcquitAlarmes(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdAuthent(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdFichierResDispo(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdFichierResVx(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdFichierResStat(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdVxValCourantes(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdVxDispo(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdVxReadEtat(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdVxWriteEtat(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdVxInfo(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdFichierResDate(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdFichierResVxPlot(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdCTendanceVxPlot(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdInfosManageUser(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdVerifPassword(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdFichierResultMeasByDat(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdProtocolVersion(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdPrintingParameters(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdChangePassword(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }
        #endregion

        #endregion

        #region Traitement de la reponse

        /// <summary>
        /// Callback de journaux diponnibles
        /// </summary>        
        private void TraitementCmdJournDispo(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
        {
            // The receive mutex is held for the whole parse and is released at the end.
            myVisulog.PrendreReceiveMutex();

            // Both tables are emptied first, so an error reply leaves them empty. Each entry is
            // read as an integer id, a string name and then a status byte, with iIndex advancing
            // through the buffer by ref. Hashtable.Add throws if an id repeats.
            m_HTableJournauxDispo.Clear();
            m_HTableJournauxNonClotures.Clear();
            if (_byFlagErr == 0)
            {
                int iIndex = 0;
                for (Int16 i = 0; i < _shNbElt; i++)
                {
                    int idJournal = Protocol.ReadInteger(_aMsgRcv, ref iIndex);
                    String strNomJournal = Protocol.ReadString(_aMsgRcv, ref iIndex);
                    byte Status = Protocol.ReadByte(_aMsgRcv, ref iIndex);
                    // if journal is not closed
                    if (Status == (byte)'N')
                    {
                        // A status of 'N' also puts the id in the open-journal table; every entry,
                        // whatever its status, goes into m_HTableJournauxDispo.
                        m_HTableJournauxNonClotures.Add(idJournal, 0);
                    }
                    m_HTableJournauxDispo.Add(idJournal, strNomJournal);
                }
            }
            else
            {
                Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr, m_resourceFile.GetString("IDS_JOURNAUX_LOAD_ERR"));
            }

            myVisulog.RendreReceiveMutex();
        }

        private void TraitementCmdJournVal(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
        {
            myVisulog.PrendreReceiveMutex();

            if (_byFlagErr == 0)
            {
                // Rows are cleared only on success, so an error reply leaves the previous page on
                // screen. Because the grid starts empty, row i is the row just added by Rows.Add.
                m_dgvEnregJournal.Rows.Clear();
                int iIndex = 0;
                for (Int16 i = 0; i < _shNbElt; i++)
                {
                    // Each record is five strings, in the order of eCol: date, event, parameter,
                    // origin, comment.
                    String strDate = Protocol.ReadString(_aMsgRcv, ref iIndex);
                    String strEvt = Protocol.ReadString(_aMsgRcv, ref iIndex);
                    String strParam = Protocol.ReadString(_aMsgRcv, ref iIndex);
                    String strOrigine = Protocol.ReadString(_aMsgRcv, ref iIndex);
                    String strCommentaire = Protocol.ReadString(_aMsgRcv, ref iIndex);

                    m_dgvEnregJournal.Rows.Add();
                    m_dgvEnregJournal[(int)eCol.DATE, i].Value = strDate;
                    m_dgvEnregJournal[(int)eCol.EVT, i].Value = strEvt;
                    m_dgvEnregJournal[(int)eCol.PARAM, i].Value = strParam;
                    m_dgvEnregJournal[(int)eCol.OPERA, i].Value = strOrigine;
                    m_dgvEnregJournal[(int)eCol.COMMENT, i].Value = strCommentaire;
                }
            }
            else
            {
                Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr, m_resourceFile.GetString("IDS_JOURNAUX_REC_LOAD_ERR"));
            }

            myVisulog.RendreReceiveMutex();

        }

        private void TraitementCmdJournNbEnreg(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
        {
            myVisulog.PrendreReceiveMutex();

            if (_byFlagErr == 0)
            {
                int iIndex = 0;
                // The first integer of the reply is read and discarded, and the second is the
                // record count. After an error reply, m_iNbEnregistrement keeps its previous
                // value.
                Protocol.ReadInteger(_aMsgRcv, ref iIndex);
                m_iNbEnregistrement = Protocol.ReadInteger(_aMsgRcv, ref iIndex);
            }
            else
            {
                Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr, m_resourceFile.GetString("IDS_NB_REC_LOAD_ERR"));
            }

            // With no row that fits, there is no page: the last page below sends nothing either
            if (CalculerRowMax() != 0)
            {
                m_iPageMax = m_iNbEnregistrement / CalculerRowMax();

                if (((float)m_iNbEnregistrement / (float)CalculerRowMax()) < m_iPageMax)
                    m_iPageMax++;
            }

            // Every count reply, error or not, ends with a request for the last page, sent while
            // the receive mutex is still held.
            m_btSelectionFin_Click(null, null);

            myVisulog.RendreReceiveMutex();
        }

        private void TraitementDeconnexionSrv()
        {
            // Disables the channel menu and switches to the authentication panel before showing
            // the blocking error box.
            myiEvtMenu.EnableChannelMenu(false);
            myiEvtMenu.SwitchTo((int)ePanel.AUTHENTIFICATION);
            MessageBox.Show(m_resourceFile.GetString("IDS_DECONNEXION_ERR"), m_resourceFile.GetString("IDS_DECONNEXION_CAPTION_ERR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion Fin de la reponse


        #endregion

        /// <summary>
        /// Rows per page depend on the grid height, so a resize reloads the current journal from
        /// the same end: the last page when anchored at the end, otherwise the first page.
        /// </summary>
        private void CtrlJournaux_SizeChanged(object sender, EventArgs e)
        {
            // mise a jour du nb d'enregistrement affiché
            if (m_iIdJournal != 0)
                if (m_bRefFin == true)
                {
                    m_btSelectionFin_Click(null, null);
                }
                else
                {
                    m_btSelectionDebut_Click(null, null);
                }
        }
    }
}
