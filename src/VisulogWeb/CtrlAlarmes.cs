/*
 * Shows the channels in alarm reported by the server and lets the user acknowledge the checked
 * ones with a comment. While the control is visible, it requests the list when shown and again on
 * each timerRefresh tick. Replies come in through the iEvtReceive methods, which pass them to the
 * UI thread with BeginInvoke. The Traitement handlers then parse them while holding the
 * connection's receive mutex. The list handler merges each reply into the grid, keyed by channel
 * id and state image, so check marks the user has set survive refreshes. Acknowledgement is sent
 * directly, or only after a password check whose successful reply triggers it.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using ReseauTCP;

namespace VisulogWeb
{
    public partial class CtrlAlarmes : UserControl, iEvtReceive
    {
        /// <summary>
        /// Connection used for every request and for the receive mutex; it is assigned each time
        /// the control becomes visible, so it stays null until the first show.
        /// </summary>
        VisulogTCP myVisulog;
        /// <summary>
        /// Menu callbacks used by TraitementDeconnexionSrv; SetiEvtMenu must be called before a
        /// disconnection can be handled.
        /// </summary>
        iEvtMenu myiEvtMenu = null;

        #region Constructeur et fonctions Form standard
        public CtrlAlarmes()
        {
            InitializeComponent();

            // One image per alarm state, indexed by the state byte the server sends. Grid cells
            // are given these same Image objects, so the code later recovers a row's state by
            // reference comparison against this array.
            m_aImgList = new Image[8];
            Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            for (int NiImg = 0; NiImg < m_aImgList.Length; NiImg++)
            {
                System.IO.Stream file = thisExe.GetManifestResourceStream(ImagesEtat.m_aEtatToBitmapName[NiImg]);
                m_aImgList[NiImg] = Image.FromStream(file);
            }
            // These delegates are the targets of BeginInvoke in the Evt_ methods, so reply
            // handling runs on the thread that owns the grid.
            m_evtVxListeAlarmes = new CmdDelegateHandler(TraitementCmdVxListeAlarmes);
            m_evtAcquitAlarmes = new CmdDelegateHandler(TraitementCmdAcquitAlarmes);
            m_evtVerifPasswd = new CmdDelegateHandler(TraitementCmdVerifPasswd);
            m_evtDeconnexionServeur = new DeconnexionSrvHandler(TraitementDeconnexionSrv);
            m_resourceFile = new System.Resources.ResourceManager("VisulogWeb.ResourceGlobal", Assembly.GetExecutingAssembly());
        }

        public void SetiEvtMenu(iEvtMenu _myiEvtMenu)
        {
            myiEvtMenu = _myiEvtMenu;
        }
        #endregion

        #region Fonctions de déclenchement des commandes

        private void CtrlAlarmes_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                byte[] MsgCmdSend;
                // Gets the VisulogTCP instance on each show, passing this control, before any
                // request is sent.
                myVisulog = VisulogTCP.GetInstance(this, 3, false);
                // Empties the grid so the first reply after showing rebuilds every row from
                // scratch.
                DefaultCtrlState();
                // Asks for the list at once instead of waiting the 5000 ms timer interval for the
                // first tick.
                Protocol.PackMsgListeVxAlarmes(out MsgCmdSend, Convert.ToInt16(0));
                Protocol.SendMessage(ref MsgCmdSend, myVisulog);
                timerRefresh.Start();
            }
            else
            {
                // Polling runs only while the control is visible.
                if (timerRefresh.Enabled == true)
                {
                    timerRefresh.Stop();
                }
            }
        }

        public void DefaultCtrlState()
        {
            m_dgvListeAlarmes.Rows.Clear();
            m_lbNbAlarmes.Text = "";
            m_tbCommentaire.Text = "";
        }

        public void SetRefFormVisulogWeb(FormVisulogWeb cForm)
        {
            m_FormVisulogWeb = cForm;
        }
        #endregion

        

        #region Risposte aux évènements souris et clavier
        /// <summary>
        /// Sends one acknowledgement per checked row, then asks for a fresh list. It is called
        /// directly by the button, or by TraitementCmdVerifPasswd once the server accepts the
        /// password.
        /// </summary>
        private void AcquitteAlarme()
        {
            byte[] MsgCmdSend;
            bool bAuMoinsUneVoieSelectionnee = false;
            //Parcours tous les éléments cochés
            for (int ni_boucle = 0; ni_boucle < m_dgvListeAlarmes.RowCount; ni_boucle++)
            {
                if (Convert.ToBoolean(m_dgvListeAlarmes[(int)eCol.ACQUIT, ni_boucle].Value) == true)
                {
                    bAuMoinsUneVoieSelectionnee = true;
                    // The channel id comes from the hidden row header, where it was stored as
                    // text.
                    int iCurrentVoie = Convert.ToInt32(m_dgvListeAlarmes.Rows[ni_boucle].HeaderCell.Value);
                    DataGridViewImageCell dgvCurrentAlrmLevel = new DataGridViewImageCell();
                    dgvCurrentAlrmLevel = (DataGridViewImageCell)m_dgvListeAlarmes[(int)eCol.ETAT, ni_boucle];
                    int wCurrentAlrmLevel;
                    // Finds the state index by matching the cell's Image against m_aImgList. If no
                    // entry matches, the loop ends with wCurrentAlrmLevel equal to
                    // m_aImgList.Length.
                    for (wCurrentAlrmLevel = 0; wCurrentAlrmLevel < m_aImgList.Length; wCurrentAlrmLevel++)
                    {
                        if ((Image)dgvCurrentAlrmLevel.Value == m_aImgList[wCurrentAlrmLevel])
                        {
                            break;
                        }
                    }
                    // Every checked row is sent with the same comment text.
                    Protocol.PackMsgAcquittementAlarme(out MsgCmdSend, iCurrentVoie, wCurrentAlrmLevel, m_tbCommentaire.Text);
                    Protocol.SendMessage(ref MsgCmdSend, myVisulog);
                }
            }
            if (bAuMoinsUneVoieSelectionnee == true)
            {
                // Refreshes the list after acknowledging, using argument 5 where the show and
                // timer requests use 0.
                Protocol.PackMsgListeVxAlarmes(out MsgCmdSend, Convert.ToInt16(5));
                Protocol.SendMessage(ref MsgCmdSend, myVisulog);
            }
            else
            {
                MessageBox.Show(m_resourceFile.GetString("IDS_NO_VOIE_ERR"));
            }
        }

        /// <summary>
        /// Checks that at least one row is ticked before any password prompt. The actual sending
        /// happens in AcquitteAlarme, either now or after the server's password reply.
        /// </summary>
        private void m_btAcquitter_Click(object sender, EventArgs e)
        {
            byte[] MsgCmdSend;
            bool bAuMoinsUneVoieSelectionnee = false;
            //Parcours tous les éléments cochés
            for (int ni_boucle = 0; ni_boucle < m_dgvListeAlarmes.RowCount; ni_boucle++)
            {
                if (Convert.ToBoolean(m_dgvListeAlarmes[(int)eCol.ACQUIT, ni_boucle].Value) == true)
                {
                    bAuMoinsUneVoieSelectionnee = true;
                }
            }

            if (bAuMoinsUneVoieSelectionnee == true)
            {
                // m_FormVisulogWeb must have been set through SetRefFormVisulogWeb before the
                // button is used.
                if (m_FormVisulogWeb.m_IsPasswdOnActionActif == true)
                {
                    FormVerifPasswd myFormVerifPasswd = new FormVerifPasswd();
                    //Affiche la form.
                    myFormVerifPasswd.ShowDialog();
                    //Quand la form vient de fermer, on y recupère le resultat donné.
                    if (myFormVerifPasswd.DialogResult == DialogResult.OK)
                    {
                        string strPassword = myFormVerifPasswd.GetPassword();
                        // Only the password is sent here. If the user cancels the dialog, nothing
                        // is sent and nothing is acknowledged.
                        Protocol.PackMsgVerifPassword(out MsgCmdSend, strPassword);
                        Protocol.SendMessage(ref MsgCmdSend, myVisulog);
                    }
                    myFormVerifPasswd.Dispose();
                }
                else
                {
                    AcquitteAlarme();
                }
            }
            else
            {
                MessageBox.Show(m_resourceFile.GetString("IDS_NO_VOIE_ERR"));
            }
        }
        #endregion

        #region Fonctions export des résultats des commandes
        /// <summary>
        /// Column indexes follow the order of Columns.AddRange in InitializeComponent: date,
        /// channel name, state image, acknowledge checkbox.
        /// </summary>
        public enum eCol : int
        {
            DATE = 0,
            NOM = 1,
            ETAT = 2,
            ACQUIT = 3
        }

        /// <summary>
        /// Called by the connection when a list reply arrives. BeginInvoke queues
        /// TraitementCmdVxListeAlarmes on the UI thread and returns without waiting for it.
        /// </summary>
        public void Evt_CmdVxListeAlarmes(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            object[] args;
            args = new object[] { _aMsgRcv, _shNbElt, _byFlagErr };
            this.BeginInvoke(m_evtVxListeAlarmes, args);
        }

        public void Evt_CmdAcquitAlarmes(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            object[] args;
            args = new object[] { _aMsgRcv, _shNbElt, _byFlagErr };
            this.BeginInvoke(m_evtAcquitAlarmes, args);
        }

        public void Evt_CmdVerifPassword(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            object[] args;
            args = new object[] { _aMsgRcv, _shNbElt, _byFlagErr };
            this.BeginInvoke(m_evtVerifPasswd, args);
        }

        /// <summary>
        /// Same queuing as the command callbacks, with no reply data.
        /// </summary>
        public void Evt_DeconnexionServeur()
        {
            this.BeginInvoke(m_evtDeconnexionServeur);
        }

        #region Fonctions non utilisées par ce composant
        /// <summary>
        /// The remaining iEvtReceive members do nothing for this control.
        /// </summary>
        public void Evt_CmdAuthent(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {

        }

        public void Evt_CmdVxDispo(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdVxValCourantes(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdConfNom(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdJournDispo(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdJournVal(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
        }

        public void Evt_CmdJournNbEnreg(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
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

        #region Fonctions rappels des résultats des commandes

        #region Structure sauvegarde existant
        /// <summary>
        /// Snapshot of one grid row taken before a list reply is merged. bPresent records whether
        /// the reply still contains that channel/state pair.
        /// </summary>
        struct strAlarme
        {
            public bool bPresent;
            public int iIdVoie;
            public DataGridViewImageCell dgvImageEtat;
        }
        #endregion

        /// <summary>
        /// Merges a list reply into the grid. Rows still reported only get their date updated, new
        /// channel/state pairs are appended unchecked, and rows missing from the reply are removed.
        /// </summary>
        private void TraitementCmdVxListeAlarmes(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            myVisulog.PrendreReceiveMutex();

            if (_byFlagErr == 0)
            {
                // Stays true when the grid is empty, in which case every record in the reply is
                // added as a new row.
                bool bPremierAppel = true;
                int iLigne;
                //On sauvegarde la liste actuelle
                strAlarme[] HistoAlarmeSensor = new strAlarme[m_dgvListeAlarmes.Rows.Count];
                //On initialise la liste pour effacer tout ce qui l'est retourné par le serveur
                if (m_dgvListeAlarmes.Rows.Count != 0)
                {
                    for (iLigne = 0; iLigne < m_dgvListeAlarmes.Rows.Count; iLigne++)
                    {
                        HistoAlarmeSensor[iLigne].bPresent = false;
                        // The channel id lives in the hidden row header, stored as its text when the
                        // row is added.
                        HistoAlarmeSensor[iLigne].iIdVoie = Convert.ToInt32(m_dgvListeAlarmes.Rows[iLigne].HeaderCell.Value);
                        HistoAlarmeSensor[iLigne].dgvImageEtat = (DataGridViewImageCell)m_dgvListeAlarmes[(int)eCol.ETAT, iLigne];
                    }
                    bPremierAppel = false;
                }

                int iMsgRcvIndex = 0;
                // The leading count only selects the label text. The number of records read below
                // comes from _shNbElt.
                short shNbAlarmes = Protocol.ReadShort(_aMsgRcv, ref iMsgRcvIndex);
                // Example: 0 shows the "none" text, 1 the singular text, and 4 is formatted into
                // the plural text.
                switch(shNbAlarmes)
                {
                    case 0:
                        m_lbNbAlarmes.Text = m_resourceFile.GetString("IDS_NB_CHANNEL_ALARME_NULL");
                        break;
                    case 1:
                        m_lbNbAlarmes.Text = m_resourceFile.GetString("IDS_NB_CHANNEL_ALARME_SING");
                        break;
                    default:
                        m_lbNbAlarmes.Text = string.Format(m_resourceFile.GetString("IDS_NB_CHANNEL_ALARME_PLUR"), shNbAlarmes);
                        break;
                }

                for (short shIndex = 0; shIndex < _shNbElt; shIndex++)
                {
                    // Each record is read in order: int channel id, state byte, date string,
                    // channel name.
                    int nidVoie = Protocol.ReadInteger(_aMsgRcv, ref iMsgRcvIndex);
                    byte byIndexEtat = Protocol.ReadByte(_aMsgRcv, ref iMsgRcvIndex);
                    string strDate = Protocol.ReadString(_aMsgRcv, ref iMsgRcvIndex);
                    string strNomVoie = Protocol.ReadString(_aMsgRcv, ref iMsgRcvIndex);

                    int jndex = 0;
                    bool bJ_O_Tab = false;
                    if (bPremierAppel == false)
                    {
                        for (jndex = 0; jndex < HistoAlarmeSensor.Length; jndex++)
                        {
                            // A row matches only if both the channel id and the state image are
                            // the same. The same channel in a new state therefore gets a new row,
                            // and its old row is removed later.
                            if ((HistoAlarmeSensor[jndex].iIdVoie == nidVoie) && (HistoAlarmeSensor[jndex].dgvImageEtat.Value == m_aImgList[byIndexEtat]))
                            {
                                HistoAlarmeSensor[jndex].bPresent = true;
                                for (int indice = 0; indice < m_dgvListeAlarmes.Rows.Count; indice++)
                                {
                                    if ((Convert.ToInt32(m_dgvListeAlarmes.Rows[indice].HeaderCell.Value) == nidVoie) && (m_dgvListeAlarmes[(int)eCol.ETAT, indice].Value == m_aImgList[byIndexEtat]))
                                    {
                                        // Only the date is rewritten, so the user's check mark on
                                        // this row is kept across the 5-second refresh.
                                        m_dgvListeAlarmes[(int)eCol.DATE, indice].Value = strDate;
                                    }
                                }
                                break;
                            }
                        }
                    }
                    // The search ended without a match. bJ_O_Tab then forces the record to be
                    // added as a new row.
                    if (jndex == HistoAlarmeSensor.Length)
                    {
                        jndex--;
                        bJ_O_Tab = true;
                    }


                    // Example: the grid holds channel 12 in state 3 and channel 7 in state 1, and
                    // the reply contains 12/3 and 5/2. Row 12 has its date updated, a row for 5 is
                    // added here, and row 7 is removed below.
                    if (bPremierAppel == true || HistoAlarmeSensor[jndex].bPresent == false  || bJ_O_Tab == true)
                    {
                        m_dgvListeAlarmes.Rows.Add();
                        m_dgvListeAlarmes.Rows[m_dgvListeAlarmes.Rows.Count - 1].HeaderCell.Value = nidVoie.ToString();
                        m_dgvListeAlarmes[(int)eCol.NOM, m_dgvListeAlarmes.Rows.Count - 1].Value = strNomVoie;
                        m_dgvListeAlarmes[(int)eCol.DATE, m_dgvListeAlarmes.Rows.Count - 1].Value = strDate;
                        DataGridViewImageCell dgvCurrentAlrmLevel = new DataGridViewImageCell();
                        dgvCurrentAlrmLevel = (DataGridViewImageCell)m_dgvListeAlarmes[(int)eCol.ETAT, m_dgvListeAlarmes.Rows.Count - 1];
                        dgvCurrentAlrmLevel.Value = m_aImgList[byIndexEtat];
                        m_dgvListeAlarmes[(int)eCol.ACQUIT, m_dgvListeAlarmes.Rows.Count - 1].Value = false;
                    }
                }

                // Removes the rows whose snapshot entry was not matched by any record of the
                // reply.
                if (bPremierAppel == false)
                {
                    for (int iIndice = 0; iIndice < HistoAlarmeSensor.Length; iIndice++)
                    {
                        if (HistoAlarmeSensor[iIndice].bPresent == false)
                        {
                            for (int jIndice = 0; jIndice < m_dgvListeAlarmes.Rows.Count; jIndice++)
                            {
                                // The state cell object itself is compared, so only the row that
                                // was snapshotted is removed, not newer rows for the same channel.
                                if ((Convert.ToInt32(m_dgvListeAlarmes.Rows[jIndice].HeaderCell.Value) == HistoAlarmeSensor[iIndice].iIdVoie) && (HistoAlarmeSensor[iIndice].dgvImageEtat == m_dgvListeAlarmes[(int)eCol.ETAT, jIndice]))
                                {
                                    m_dgvListeAlarmes.Rows.RemoveAt(jIndice);
                                }
                            }
                        }
                    }
                }

            }
            else
            {
                Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr, m_resourceFile.GetString("IDS_AL_CHANNEL_LOAD_ERR"));
            }
            myVisulog.RendreReceiveMutex();
        }

        private void TraitementCmdAcquitAlarmes(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            // On success nothing is done here, because AcquitteAlarme has already requested a
            // fresh list.
            myVisulog.PrendreReceiveMutex();

            if (_byFlagErr != 0)
            {
                Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr, m_resourceFile.GetString("IDS_ACQUIT_ERR"));
            }
            myVisulog.RendreReceiveMutex();
        }

        private void TraitementCmdVerifPasswd(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            myVisulog.PrendreReceiveMutex();
            if (_byFlagErr == 0)
            {
                // The acknowledgement reads the grid's check marks, so it is skipped if the
                // control was hidden before the password reply arrived.
                if (this.Visible == true)
                {
                    AcquitteAlarme();
                }
            }
            else
            {
                Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr, m_resourceFile.GetString("IDS_IDENTIFICATION_ERR"));
            }
            myVisulog.RendreReceiveMutex();
        }

        /// <summary>
        /// Runs on the UI thread through BeginInvoke. It sends the user back to the authentication
        /// panel before showing the error.
        /// </summary>
        private void TraitementDeconnexionSrv()
        {
            //Désactiver le menu "voie"
            myiEvtMenu.EnableChannelMenu(false);
            //Passager en page d'accueil
            myiEvtMenu.SwitchTo((int)ePanel.AUTHENTIFICATION);
            MessageBox.Show(m_resourceFile.GetString("IDS_DECONNEXION_ERR"), m_resourceFile.GetString("IDS_DECONNEXION_CAPTION_ERR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion

        #region Images et filtres
        /// <summary>
        /// Filled in the constructor with 8 images; the server's state byte is used directly as an
        /// index into it.
        /// </summary>
        private Image[] m_aImgList;
        #endregion

        #region Variables d'instance
        private delegate void CmdDelegateHandler(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr);
        CmdDelegateHandler m_evtVxListeAlarmes;
        CmdDelegateHandler m_evtAcquitAlarmes;
        CmdDelegateHandler m_evtVerifPasswd;

        private delegate void DeconnexionSrvHandler();
        DeconnexionSrvHandler m_evtDeconnexionServeur;

        System.Resources.ResourceManager m_resourceFile;

        FormVisulogWeb m_FormVisulogWeb;
        #endregion

        /// <summary>
        /// The timer interval is 5000 ms, set in InitializeComponent. Each tick sends the same
        /// request as the one sent when the control is shown.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            byte[] MsgCmdSend;
            Protocol.PackMsgListeVxAlarmes(out MsgCmdSend, Convert.ToInt16(0));
            Protocol.SendMessage(ref MsgCmdSend, myVisulog);
        }

    }
}
