namespace VisulogWeb
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.IO;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;
    using NationalInstruments.UI;
    using NationalInstruments.UI.WindowsForms;
    using ReseauTCP;
    
    public partial class CtrlVCourantes : UserControl 
    {
        /// <summary>
        /// This is an index into m_cbRefresh.Items, not a number of seconds, so it must stay below
        /// the item count (8).
        /// </summary>
        static private int DEFAULT_REFRESH = 3 ;    // index du défaut pour la frequence de mise à jour des valeurs dans le tableau
        /// <summary>
        /// This is the selection cap passed to FormSelecVoies.
        /// </summary>
        static private int NB_VOIES_MAX = 40 ;      // Nombre maximum de voies a ecrire dans le tableau
#region Attributs

        private VisulogTCP myVisulog = null ;
        private iEvtMenu myiEvtMenu = null ;
        private Hashtable m_HTableVoiesDispo ;  // Contient les noms de toutes les voies dispo serveur
        private List<voieElem> m_ListVoiesSelec ; // Contient les noms des voies selec pour cette page
        private delegate void CmdDelegateHandler( byte[] _aMsgRcv, short _shNbElt, short _byFlagErr) ;
        private CmdDelegateHandler m_evtVxValCourantes ;     // Delegate commande vxValCourantes
        private CmdDelegateHandler m_evtVxDispo ;             // Delegate commande vxDispo
        private delegate void DeconnexionSrvHandler() ;
        private DeconnexionSrvHandler m_evtDeconnexionServeur ;             // Delegate commande deconnexion_srv        
        private Image[] m_aImgList ;                 // Liste des picto pour les pastilles
        
        // Gestion des messages pour la langue du poste client
        private ResourceManager m_resourceFile;
        private int m_nCurrentPrintPage ;       // Compte le nombre de fois ou la commande PrintPage est appelee
        private int m_nPrintPageQty ;            // Nombre totale de page a imprimer 
        private PrintDocument m_printDoc ;      // Document a imprimer/Apercu avant impression
        private UtilPrinting m_utilPrint ;      // Objet utilitaire pour impression & preview avant impression
                
#endregion

#region Methodes

        // Constructor
        public CtrlVCourantes()
        {
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // La grille prend la hauteur restante (Mono n'applique pas les styles de lignes du .resx)
            m_tlpBas1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            // Charge la liste des icones pour les etat des voies.
            m_aImgList = new Image[8] ;
            // Eight state images are loaded by name. Index n is the state byte shown by
            // TraitementCmdVxValCourantes, and index 7 is the placeholder set by InitDisplay. Each
            // name must exist as an embedded resource.
            Assembly myAssembly = Assembly.GetExecutingAssembly() ;
	        for( int n=0;n<=7;n++ )
	        {	
                Stream myStream = myAssembly.GetManifestResourceStream(ImagesEtat.m_aEtatToBitmapName[n]) ;
    		    m_aImgList[n] = Image.FromStream(myStream) ;
            }
            // Init des Delegate
		    m_evtVxValCourantes = new CmdDelegateHandler( TraitementCmdVxValCourantes ) ;
            m_evtVxDispo = new CmdDelegateHandler(TraitementCmdVxDispo) ;
            m_evtDeconnexionServeur = new DeconnexionSrvHandler(TraitementDeconnexionSrv) ;
            // Init pour les meesage en fonction du poste client
            m_resourceFile = new ResourceManager("VisulogWeb.ResourceGlobal", Assembly.GetExecutingAssembly());
        }

        // Methodes privées de la classe
        //

        // Methodes publiques de la classe
        //
        // API public iEvtMenu pour gestion commun des menu
        public void SetiEvtMenu(iEvtMenu _myiEvtMenu )
        {
            myiEvtMenu = _myiEvtMenu ;                    
        }
        
        // Retour de la page a l'etat par defaut
        public void DefaultCtrlState(  ) 
        {
            // On break les timer prealablement instances
            if (timerRefresh.Enabled) { timerRefresh.Stop();}
            
            // Clear des listes
            if (m_HTableVoiesDispo != null) { m_HTableVoiesDispo.Clear(); m_HTableVoiesDispo = null; }
            if (m_ListVoiesSelec != null) { m_ListVoiesSelec.Clear(); m_ListVoiesSelec = null; }
            
            // Clear des lignes du tableaux.
            m_dgvValCour.Rows.Clear();                     
        }

////
#region Gestion Visibilty du UserControl et de la fenetre parent
        private void CtrlVCourantes_VisibleChanged(object sender, EventArgs e)
        {
            // Appelé quand le control devient actif ou inactif
			if( this.Visible )
			{
                myVisulog = VisulogTCP.GetInstance(this, TypeConnectionTCP.REQUEST, false);                
                // Rows already present mean a selection was displayed before, so only the timer is
                // resumed, using the interval now shown in the combo.
                if (m_dgvValCour.RowCount != 0)         // On est deja entré aujourd'hui
                {
                    timerRefresh.Interval = Convert.ToInt32(m_cbRefresh.Text) * 1000 ;
                    timerRefresh.Start();
                }
                else
                {
                    // Comme un scan doit etre affiché des le relancement de Visulog on force le refresh a la frquence la plus haute
                    m_cbRefresh.SelectedIndex = DEFAULT_REFRESH;
                    // The table is null only on first display or after DefaultCtrlState. It must
                    // exist before the reply arrives, because TraitementCmdVxDispo adds into it.
                    if (m_HTableVoiesDispo == null) // 1er acces à la page
                    {
					    // Instance table de hashage data dispo voies instantannées
					    m_HTableVoiesDispo = new Hashtable();
					    byte[] xmtMsgDispoVoies;
					    Protocol.PackMsgListeVxDispo(out xmtMsgDispoVoies, 
						    Protocol.eFilterType.CHAN_DISPLAY_VALUE) ;                    
					    Protocol.SendMessage( ref xmtMsgDispoVoies, myVisulog);
                    }
                    // Created here because the available-channels reply handler clears and fills
                    // it when restoring a saved selection.
                    if (m_ListVoiesSelec == null) // 1er acces à la page
                    {
                        m_ListVoiesSelec = new List<voieElem>();
                    }
                }
            }
			else
			{
                // Stopping when hidden keeps value requests from being sent for a panel no one
                // sees.
                if (timerRefresh.Enabled) { timerRefresh.Stop();}
            }
        }
        

#endregion

////
#region Gestion Etats
        // Retourne le texte a afficher en fonction de l'etat de la voie
        public static String GetChanState(int etat)
        {
            // States 1 to 4 append their number, so 3 gives the limit text followed by " 3". Any
            // state outside 0 to 6 returns an empty string.
            String stateText = "";
            switch (etat)
            {
                // NORMAL
                case 0:
                    stateText = ResourceGlobal.IDS_LIBELLE_OK;
                    break;
                // DEPASSEMENT
                case 1:
                case 2:
                case 3:
                case 4:
                    stateText = ResourceGlobal.IDS_LIBELLE_DEPAS_LIM + " " + etat.ToString();
                    break;
                // VOIE HORS SERVICE
                case 5:
                    stateText = ResourceGlobal.IDS_LIBELLE_VOIE_HS;
                    break;
                // VOIE NON DISPO
                case 6:
                    stateText = ResourceGlobal.IDS_LIBELLE_VOIE_ERR;
                    break ;
                // TOUTE AUTRES ETATS
                default: break;
            }
            return stateText;
        }
        #endregion
                
////
#region Gestion IHM 
        
        // Parade au fait que le combo doit contenir une valeur du type (n)+"s"
        private void m_cbRefresh_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing every key keeps the text equal to one of the listed items. The refresh
            // handlers convert that text with Convert.ToInt32.
            e.Handled = true;
        }

        private void m_cbRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The item text is in seconds and Interval is in milliseconds, so "5" gives 5000.
            timerRefresh.Interval=Convert.ToInt32(m_cbRefresh.Text) * 1000 ;
        }

        // Selectionne les voies a afficher dans le tableau
        private void m_btSelectionVoies_Click(object sender, EventArgs e)
        {
            // The timer stays stopped while the modal dialog is open. Below, it restarts whenever
            // channels remain selected, even if the dialog was cancelled.
            if (timerRefresh.Enabled) { timerRefresh.Stop(); }

            FormSelecVoies myFormSelecVoies = new FormSelecVoies( ref m_HTableVoiesDispo, ref m_ListVoiesSelec, NB_VOIES_MAX) ;
            myFormSelecVoies.ShowDialog();
            if (myFormSelecVoies.DialogResult == DialogResult.OK)
            {
                String[] listTmpVoiesSel;
                // The form returns names only, so ids are recovered by matching each name against
                // the table values. A name not found is dropped, and a name held by several ids
                // adds one entry per id.
                int nTabSize = myFormSelecVoies.GetListVoiesSelec(out listTmpVoiesSel);
                m_ListVoiesSelec.Clear();
                if (nTabSize != 0)
                {
                    // On cherche le nom dans le HashTable a partir de son nums de voie.
                    IDictionaryEnumerator enumHTable = m_HTableVoiesDispo.GetEnumerator();
                    for (int i = 0; i < nTabSize; i++)
                    {
                        // The same enumerator is reused for every name, so it must be rewound
                        // before each scan.
                        enumHTable.Reset();
                        while (enumHTable.MoveNext())
                        {
                            if (enumHTable.Value.ToString() == listTmpVoiesSel[i])
                            {
                                voieElem uneVoieSelec = new voieElem((int)enumHTable.Key, (string)enumHTable.Value);
                                m_ListVoiesSelec.Add(uneVoieSelec);
                            }
                        }
                    }
                }

                // Store the selected parameters in settings
                Properties.Settings.Default.listVoiesVCourantes.Clear();
                foreach(voieElem ve in m_ListVoiesSelec)
                {
                    Properties.Settings.Default.listVoiesVCourantes.Add(ve.Name);
                }              
                
                InitDisplay(); // Creation et affichage initial du tableau
            }
            myFormSelecVoies.Dispose();

            if (m_ListVoiesSelec.Count != 0)
            {
                timerRefresh.Interval = Convert.ToInt32(m_cbRefresh.Text) * 1000 ;
                timerRefresh.Start();
            }
        }
#endregion

////
#region Fonctions appelées par le système de réception des messages (iEvtReceive)
        
        public void Evt_CmdVxValCourantes(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            // Called from the receive thread. BeginInvoke queues the handler on the UI thread
            // without waiting, with arguments boxed in the delegate's parameter order.
            Object[] objtPassing = { _aMsgRcv, _shNbElt, _byFlagErr } ;
            this.BeginInvoke(m_evtVxValCourantes, objtPassing ) ;            
        }

        public void Evt_CmdVxDispo(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            Object[] objtPassing = { _aMsgRcv, _shNbElt, _byFlagErr } ;
            this.BeginInvoke(m_evtVxDispo, objtPassing ) ;            
        }

        public void Evt_DeconnexionServeur() 
        {
            this.BeginInvoke(m_evtDeconnexionServeur) ;     
        }

        /// <summary>
        /// These commands do not concern this panel; the empty bodies satisfy iEvtReceive.
        /// </summary>
        public void Evt_CmdVxListeAlarmes(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdConfNom(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdAcquitAlarmes(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdAuthent(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdJournDispo(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdJournVal(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdJournNbEnreg(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdFichierResDispo(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdFichierResVx(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdFichierResStat(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdVxReadEtat(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }
        public void Evt_CmdVxWriteEtat(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdVxInfo(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdFichierResDate(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdFichierResVxPlot(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdCTendanceVxPlot(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdInfosManageUser(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdVerifPassword(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdFichierResultMeasByDat(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdProtocolVersion(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdPrintingParameters(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdChangePassword(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        #endregion

        // Main delegate pour traiter la commande valeur instantannées reçue dans le context IHM
        private void TraitementCmdVxValCourantes(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {            
            // The receive mutex is held for the whole parse and released after both the success
            // and error branches.
            myVisulog.PrendreReceiveMutex() ;
            if (_byFlagErr == 0)
            {
                // Décompose le message de réception
                int indexCursor = 0 ;
                // Each element is read in sequence through the shared cursor: int channel id,
                // state byte, value string, unit string. The read order must match the server
                // layout, or every later element is misread.
                for( Int16 i = 0 ; i < _shNbElt ; i++ )
                { 
                    int ns = Protocol.ReadInteger(_aMsgRcv, ref indexCursor);
                    byte etat = Protocol.ReadByte(_aMsgRcv, ref indexCursor);
                    string valeur = Protocol.ReadString(_aMsgRcv, ref indexCursor);
                    string unite = Protocol.ReadString(_aMsgRcv, ref indexCursor);
                    // Trouve la position de la ligne du Datagrid en fonction de ns
                    int n = 0;
                    // Rows are found by their Tag, which holds the channel id set in InitDisplay.
                    // An id with no row is skipped only after all its fields are read, so the
                    // cursor stays aligned for the next element.
                    for (; n < m_dgvValCour.Rows.Count; n++)
                    {
                        if ((int)(m_dgvValCour.Rows[n].Tag) == ns)
                            break;
                    }
                    if (n == m_dgvValCour.Rows.Count)
                        continue;
                    // Mise a jour valeur
                    m_dgvValCour[(int)eCol.VALEUR, n].Value = valeur;
                    // Mise a jour unite
                    m_dgvValCour[(int)eCol.UNITE, n].Value = unite;
                    // Mise a jour etat
                    DataGridViewImageCell uneCell = new DataGridViewImageCell();
                    uneCell = (DataGridViewImageCell)m_dgvValCour[(int)eCol.ETAT, n];
                    // A state at or beyond the image count keeps the previous icon, but the raw
                    // state is still stored in the cell Tag below.
                    if (etat < m_aImgList.Length)
                    {
                        uneCell.Value = m_aImgList[etat];
                    }
                    m_dgvValCour[(int)eCol.ETAT, n].Tag = (int)etat;
                }
            }
			else
			{                
                Utility.AfficheErreurCmde( _aMsgRcv, _shNbElt, _byFlagErr, m_resourceFile.GetString("IDS_VC_LOAD_ERR") ) ;
            }
            
            myVisulog.RendreReceiveMutex() ;
        }

        // Main delegate pour traiter la commande voie dispo reçue dans le context IHM
        private void TraitementCmdVxDispo(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            myVisulog.PrendreReceiveMutex() ;
            if (_byFlagErr == 0)
            {
                // Décompose le message de réception
                int indexCursor = 0 ;
                for( Int16 i = 0 ; i < _shNbElt ; i++ )
                { 
                    int ns = Protocol.ReadInteger(_aMsgRcv, ref indexCursor);
                    string nom = Protocol.ReadString(_aMsgRcv, ref indexCursor);
                    // On enregistre les voies dans la hastable ns / nom
                    m_HTableVoiesDispo.Add(ns, nom);                    
                }
                // restauration du precedent choix
                if (Program.VCourantesToRestore)
                {
                    m_ListVoiesSelec.Clear();
                    // Saved entries are names, not ids, and are matched against the fresh server
                    // list. A name with no match is dropped, and a name held by several ids adds
                    // each one.
                    foreach (string voixStr in Properties.Settings.Default.listVoiesVCourantes)
                    {
                        foreach (DictionaryEntry de in m_HTableVoiesDispo)
                        {
                            if ((string)de.Value == voixStr)
                            {
                                voieElem uneVoieSelec = new voieElem((int)de.Key, (string)de.Value);
                                m_ListVoiesSelec.Add(uneVoieSelec);
                            }
                        }
                    }
                    Program.VCourantesToRestore = false;
                    InitDisplay() ; // Creation et affichage initial du tableau
                    // The timer starts only if at least one saved name matched a channel.
                    if (m_ListVoiesSelec.Count != 0)
                    {
                        timerRefresh.Interval = Convert.ToInt32(m_cbRefresh.Text) * 1000;
                        timerRefresh.Start();
                    }
                }                
            }
			else
			{                
                Utility.AfficheErreurCmde( _aMsgRcv, _shNbElt, _byFlagErr, m_resourceFile.GetString("IDS_CHANNEL_LOAD_ERR") ) ;
            }
            myVisulog.RendreReceiveMutex() ;
        }
        // Récupération de l'evenement deconnexion_serveur. On sort l'IHM du composant voie courantes
        private void TraitementDeconnexionSrv()
        {
            // SetiEvtMenu must have been called before a disconnection can arrive here.
            myiEvtMenu.EnableChannelMenu(false);
            myiEvtMenu.SwitchTo((int)ePanel.AUTHENTIFICATION);
            MessageBox.Show(m_resourceFile.GetString("IDS_DECONNEXION_ERR"), m_resourceFile.GetString("IDS_DECONNEXION_CAPTION_ERR"), MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        // Creation du tableau pour l'affichage des voies dont le Num S est passé en parametres par _ListVoiesSelec
        private void InitDisplay()
        {
            // Construction dynamique du tableau en fonction des choix de l'utilisateur
            m_dgvValCour.Rows.Clear();
            // Row i matches list index i. Its Tag holds the channel id used to route replies, and
            // until the first value arrives it shows the waiting text, image 7 and state Tag 0.
            for (int i = 0; i < m_ListVoiesSelec.Count; i++)
            {
                m_dgvValCour.Rows.Add();
                m_dgvValCour[(int)eCol.NOM, i].Value = m_ListVoiesSelec[i].Name;
                m_dgvValCour[(int)eCol.VALEUR, i].Value = m_resourceFile.GetString("IDS_WAIT_DATA");
                DataGridViewImageCell uneCell = new DataGridViewImageCell();
                uneCell = (DataGridViewImageCell)m_dgvValCour[(int)eCol.ETAT, i];
                uneCell.Value = m_aImgList[7] ;                
                m_dgvValCour.Rows[i].Tag = m_ListVoiesSelec[i].Id;
                m_dgvValCour[(int)eCol.ETAT, i].Tag = 0 ;   // On utilise le tag de toutes les cellules etat pour enregistrer l'etat de la voie.
            }            
        }
        
        private void m_dgvValCour_MouseClick(object sender, MouseEventArgs e)
        {
            // The menu opens only when rows exist, so printing always has a list to draw.
            if ((e.Button == MouseButtons.Right) && (m_dgvValCour.Rows.Count != 0))
            {
                m_dataViewContextMenu.Show(m_tlpBas1, e.X , e.Y ) ;                
            }

        }

        // Mise en place d'un timer pour assurer la mise a jour des valeurs du tableau.
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            byte[] aReqMsg;
            int[] aTabIds = new int[m_ListVoiesSelec.Count];
            int n = 0;
            foreach (voieElem unElem in m_ListVoiesSelec)
            {
                aTabIds[n++] = unElem.Id;
            }
            Protocol.PackMsgValCourantes(out aReqMsg, aTabIds);

            int nTmp = Protocol.SendMessage(ref aReqMsg, myVisulog);
            // A result of 1 marks the refresh label with the too-high-frequency error, and 0
            // clears it. Any other result, including -1, leaves the indicator as it is.
            switch (nTmp)
            {
                case 1:                   
                    {
                        epErrorRefresh.SetError(lb_refresh, m_resourceFile.GetString("IDS_REFRESH_FREQ_TOO_HIGH")) ;
                    } break;

                case 0:
                    {
                        epErrorRefresh.SetError(lb_refresh, "");                   
                    } break;
                case -1 :
                default:
                    break;
            }                 
            
        }
        #region Gestion Impression de l'IHM

        // Impression de la liste des voies dans le dgv ( : Pas de preview impression )
        private void MenuImprimerListe_Click(object sender, EventArgs e)
        {
            try
            {
                // A new document per click means handlers are attached to a fresh object, so
                // repeated prints never stack handlers.
                m_printDoc = new PrintDocument() ;
                m_printDoc.PrintPage += new PrintPageEventHandler(PrintPageListe_Evt) ;
                m_printDoc.BeginPrint += new PrintEventHandler(BeginPrintPageListe_Evt) ;
                m_printDoc.DocumentName = String.Format("VisulogWeb Value");

                m_utilPrint = new UtilPrinting();
                // GESTION BOITE DE DIALOG IMPRESSION
                PrintDialog dlgPrint = new PrintDialog() ;
                dlgPrint.Document = m_printDoc ;
                if (dlgPrint.ShowDialog() == DialogResult.OK)
                {
                    m_printDoc.Print() ;                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show( ResourceGlobal.IDS_ERR_PRINTING + " : " + ex.Message, Utility.GetAssemblyTitle(),
                                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
            }
        }

        // Impression de la liste des voies dans le dgv ( : Apercu impression / Parametres d'impression )
        private void MenuAperçuListe_Click(object sender, EventArgs e)
        {
            try
            {
                m_printDoc = new PrintDocument() ;
                m_printDoc.PrintPage += new PrintPageEventHandler(PrintPageListe_Evt) ;
                m_printDoc.BeginPrint += new PrintEventHandler(BeginPrintPageListe_Evt) ;
                m_printDoc.DocumentName = String.Format("VisulogWeb Graph");
                
                m_utilPrint = new UtilPrinting();
                // GESTION Preview Impression
                m_utilPrint.DoPrintPreview(m_printDoc) ;
            }
            catch (Exception ex)
            {
                MessageBox.Show( ResourceGlobal.IDS_ERR_PRINTING + " : " + ex.Message, Utility.GetAssemblyTitle(),
                                      MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
            }
        }

        // Debut d'impression de la liste
        private void BeginPrintPageListe_Evt(object sender, PrintEventArgs ev)
        {
            // Reset in BeginPrint so every print or preview run starts again at page 1.
            m_nCurrentPrintPage = 1;
            if (Program.bPrintComment == true)
            {
                m_nPrintPageQty = 2 ;
            }
            else 
            {
                m_nPrintPageQty = 1 ;
            }
            m_utilPrint.PrintPageQty = m_nPrintPageQty;            
            // Stopped so grid values do not change while pages are drawn. It is restarted in
            // PrintPageListe_Evt once the list reports no more pages.
            timerRefresh.Stop();
        }

        // Impression d'une page de la liste
        private void PrintPageListe_Evt(object sender, PrintPageEventArgs ev)
        {
            sPrintPageInfo pageInfo ;
            pageInfo = new sPrintPageInfo();
            m_utilPrint.InitPageInfo(ev, ref pageInfo) ;
            m_utilPrint.CurrentPrintPage = m_nCurrentPrintPage ;
            m_utilPrint.PrintPageHdrFoot(ev, pageInfo, Properties.Settings.Default.lastConfigName + "-" + ResourceGlobal.IDS_LIBELLE_VAL_COURANTES);
            
            // Page de titre / commentaires optionnels
            int n_CurrentPageFileType = (Program.bPrintComment == true ? m_nCurrentPrintPage - 1 : m_nCurrentPrintPage);
            switch (n_CurrentPageFileType)
            {
                // Optional titre and comments page
                case 0:
                    {
                        m_utilPrint.PrintComments(ev, pageInfo);
                        ev.HasMorePages = true;
                    } break;
                // Fichier resultats type Liste
                default:
                    {
                        bool bHasMorePages = PrintListe(ev, pageInfo);
                        ev.HasMorePages = bHasMorePages;
                        if (bHasMorePages == false)
                        {
                            timerRefresh.Start();
                        }
                    } break;                
            }            
            m_nCurrentPrintPage++ ;            
        }

        // Printing the Liste ListView
        // return true if more pages to print, false otherwise
        private bool PrintListe(PrintPageEventArgs ev, sPrintPageInfo pi)
        {
            // Imprime la qt du datagridview du controles
            DataGridVPrinter dgvPrinter = new DataGridVPrinter(m_dgvValCour, m_printDoc, true, false, "", 
                                new Font("Tahoma", 18,  System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point),
                                Color.Black, false);
            // Margins are in body character widths: three between columns and one between rows.
            // The table starts at fUtilY, below the header.
            dgvPrinter.ColumnsMargin = pi.fBodyCharWidth * 3 ;
            dgvPrinter.RowsMargin = pi.fBodyCharWidth ;
            dgvPrinter.YPosition = pi.fUtilY ;            
            // Returns true while grid rows remain to be drawn on later pages.
            return dgvPrinter.DrawDataGridView(ev.Graphics);
        }
#        endregion
        #endregion
    }
}
