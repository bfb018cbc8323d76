/*
 * Drives the login sequence with a server over a VisulogTCP connection: a host and port are
 * chosen, a protocol-version request is sent, then a user-management request, and either the home
 * panel opens directly or the user must log in. Server replies arrive through the iEvtReceive
 * callbacks; those that touch controls are queued to the UI thread with BeginInvoke and handled by
 * the matching Traitement method. The fields m_sIdentUser, m_sCurPasswordUser and
 * m_sNewPasswordUser carry credentials between the login click, the expired-password dialog and
 * the re-authentication after a password change. Each reply handler calls PrendreReceiveMutex
 * before reading the received buffer and RendreReceiveMutex afterwards.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.Windows.Forms;
using ReseauTCP;
using IPAddressControlLib;
using System.Reflection;
using System.Resources;
using System.Text;

namespace VisulogWeb
{
    /// <summary>
    /// Controle utilisateur Ident : pseudo, mot de passe
    /// </summary>
    public partial class CtrlAuthentification : UserControl, iEvtReceive
    {
        /// <summary>
        /// Passed as the second argument to VisulogTCP.GetInstance each time the control becomes
        /// visible.
        /// </summary>
        private const int LENGTH_QUEUE = 20;
        // delegue
        private delegate void CmdDelegateHandler(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
        private delegate void DeconnexionSrvHandler();

        /// <summary>
        /// Constructeur
        /// </summary>
        public CtrlAuthentification()
        {
            // The designer controls must exist before anything below runs, and DefaultCtrlState
            // later reads them.
            InitializeComponent();
            m_evtAuthent = new CmdDelegateHandler(TraitementCmdAuthent);
            m_evtInfosManageUser = new CmdDelegateHandler(TraitementCmdInfosManageUser);
            m_evtChangePassword = new CmdDelegateHandler(TraitementCmdChangePassword);
            m_evtDeconnexionServeur = new DeconnexionSrvHandler(TraitementDeconnexionSrv);
            // Used for the error and disconnection texts that are looked up by key, as opposed to
            // the ResourceGlobal properties used for the password dialogs.
            m_resourceFile = new ResourceManager("VisulogWeb.ResourceGlobal", Assembly.GetExecutingAssembly());
            m_sIdentUser = "";
            m_sCurPasswordUser = "";
            m_sNewPasswordUser = "";
        }

        /// <summary>
        /// Recuperation reference iEvtMenu
        /// </summary>
        /// <param name="_myiEvtMenu">reference interface</param>
        public void SetiEvtMenu(iEvtMenu _myiEvtMenu)
        {
            myiEvtMenu = _myiEvtMenu;
        }

        /// <summary>
        /// Au premier affichage du controle
        /// </summary>
        /// <param name="sender">(inutilise)</param>
        /// <param name="e">(inutilise)</param>
        private void CtrlAuthentification_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {

                // Runs on every transition to visible, not only the first. This control is passed
                // as the iEvtReceive whose callbacks are implemented below.
                myVisulog = VisulogTCP.GetInstance(this, LENGTH_QUEUE, false);

                DefaultCtrlState();
            }

        }

        /// <summary>
        /// Met le controle dans son etat par defaut
        /// </summary>
        public void DefaultCtrlState()
        {
            // Login stays disabled until TraitementCmdInfosManageUser reports that the server
            // wants a password.
            m_gbIdentification.Enabled = false;
            m_gbServeurVisulog.Enabled = true;

            //
            // Initialise IP/Port
            //
            if (Properties.Settings.Default.isAddresseIp)
            {
                // Setting Checked in code does not raise a RadioButton's Click event, so the
                // handler is called directly to set which input is enabled.
                m_rbAdresseIP_Click(null, null);
                m_rbAdresseIP.Checked = true;
                m_ipAddress.Text = Properties.Settings.Default.nomMachine;
            }
            else
            {
                m_rbURL_Click(null, null);
                m_rbURL.Checked = true;
                m_tbURL.Text = Properties.Settings.Default.nomMachine;
            }
            // NumericUpDown.Value throws if the saved port lies outside the designer range of 0 to
            // 65535.
            m_nudPort.Value = Properties.Settings.Default.numPortTcp;

            //
            // Vide les infos Password
            //
            m_tbUtilisateur.Text = "";
            // The fields are cleared on every reset, including after a server disconnection.
            m_tbPasswd.Text = "";
            m_tbMsgErreur.Text = "";

        }

        /// <summary>
        /// Must be called before the user-management reply arrives, because
        /// TraitementCmdInfosManageUser writes to this form.
        /// </summary>
        public void SetRefFormVisulogWeb(FormVisulogWeb cForm)
        {
            m_FormVisulogWeb = cForm;
        }

        /// <summary>
        /// URL ou adresse IP a selectionnee
        /// </summary>
        /// <param name="sender">(inutilise)</param>
        /// <param name="e">(inutilise)</param>
        private void m_rbAdresseIP_Click(object sender, EventArgs e)
        {
            m_tbURL.Enabled = false;
            m_ipAddress.Enabled = true;
        }

        /// <summary>
        /// URL ou adresse IP a selectionnee
        /// </summary>
        /// <param name="sender">(inutilise)</param>
        /// <param name="e">(inutilise)</param>
        private void m_rbURL_Click(object sender, EventArgs e)
        {
            m_tbURL.Enabled = true;
            m_ipAddress.Enabled = false;
        }

        /// <summary>
        /// Authentification de l'utilisateur
        /// </summary>
        /// <param name="sender">(inutilise)</param>
        /// <param name="e">(inutilise)</param>
        private void m_btValider_Click(object sender, EventArgs e)
        {
            // The copies are kept so that the expired-password dialog can prefill them, and so
            // that a later re-authentication knows the login.
            m_sIdentUser = string.Copy(m_tbUtilisateur.Text);
            m_sCurPasswordUser = string.Copy(m_tbPasswd.Text);

            byte[] _aMsgSnd;
            // Sends the raw text box contents; no emptiness check is made here.
            Protocol.PackMsgAuthentification(out _aMsgSnd, m_tbUtilisateur.Text, m_tbPasswd.Text);
            Protocol.SendMessage(ref _aMsgSnd, myVisulog);
        }

        /// <summary>
        /// Connecter le serveur
        /// </summary>
        /// <param name="sender">(inutilise)</param>
        /// <param name="e">(inutilise)</param>
        private void m_btConnexion_Click(object sender, EventArgs e)
        {
            string hostName;

            // Only the checked mode's field is read; the other field's text is ignored even if it
            // is filled.
            if (m_rbURL.Checked)
                hostName = m_tbURL.Text;
            else
                hostName = m_ipAddress.Text;

            // Errors inside Connect are not handled here; success is judged only by IsConnected
            // afterwards.
            myVisulog.Connect(hostName, (int)m_nudPort.Value);

            if (myVisulog.IsConnected())
            {
                byte[] _aMsgSnd;

                // On lance le thread d'envoi
                myVisulog.StartSendThread();
                // The reply arrives in Evt_CmdProtocolVersion, which starts the rest of the login
                // chain.
                Protocol.PackMsgProtocolVersion(out _aMsgSnd);
                Protocol.SendMessage(ref _aMsgSnd, myVisulog);
                // Settings change only after a successful connection, so DefaultCtrlState restores
                // the last host, mode and port that connected.
                Properties.Settings.Default.nomMachine = hostName;
                Properties.Settings.Default.isAddresseIp = m_rbAdresseIP.Checked;
                Properties.Settings.Default.numPortTcp = (int)m_nudPort.Value;
            }
        }

        /// <summary>
        /// Saisie 
        /// </summary>
        /// <param name="sender">(inutilise)</param>
        /// <param name="e">(inutilise)</param>
        private void m_nudPort_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the port box follows the same path as clicking the connect button.
                m_btConnexion_Click(null, null);
            }
        }

        /// <summary>
        /// Saisie 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tbPasswd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in either credential box sends the login immediately, using whatever is in
                // both boxes at that moment.
                m_btValider_Click(null, null);
            }
        }

        /// <summary>
        /// Saisie 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tbUtilisateur_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_btValider_Click(null, null);
            }
        }

        /// <summary>
        /// Deconnexion serveur
        /// </summary>
        public void CloseConnexion()
        {
            // myVisulog stays null until the control has been shown once, so this is a no-op
            // before then.
            if (myVisulog != null)
                myVisulog.Close();
        }

        #region Callback de l'interface iEvtReceive

        /// <summary>
        /// Un message a ete recu
        /// </summary>
        public void Evt_CmdAuthent(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
        {
            object[] myArgs = { _aMsgRcv, _shNbElt, _byFlagErr };
            // BeginInvoke returns at once; TraitementCmdAuthent runs later on the UI thread, where
            // it may show dialogs and change controls.
            BeginInvoke(m_evtAuthent, myArgs);
        }

        /// <summary>
        /// Nouveau mot de passe
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        /// <param name="_shNbElt"></param>
        /// <param name="_byFlagErr"></param>
        public void Evt_CmdChangePassword(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
        {
            object[] myArgs = { _aMsgRcv, _shNbElt, _byFlagErr };
            BeginInvoke(m_evtChangePassword, myArgs);
        }

        /// <summary>
        /// Le seerveur a deconnecte
        /// </summary>
        public void Evt_DeconnexionServeur()
        {
            // Called with no arguments because DeconnexionSrvHandler takes none.
            BeginInvoke(m_evtDeconnexionServeur);
        }
        #endregion

        #region Inutilise
        /// <summary>
        /// These empty bodies exist only to satisfy iEvtReceive; replies of these kinds are ignored
        /// by this control.
        /// </summary>
        public void Evt_CmdVxListeAlarmes(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr) { }
        public void Evt_CmdConfNom(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr) { }
        public void Evt_CmdAcquitAlarmes(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr) { }
        public void Evt_CmdVxDispo(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr) { }
        public void Evt_CmdVxValCourantes(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr) { }
        public void Evt_CmdJournDispo(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr) { }
        public void Evt_CmdJournVal(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr) { }
        public void Evt_CmdJournNbEnreg(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr) { }
        public void Evt_CmdFichierResDispo(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr) { }
        public void Evt_CmdFichierResVx(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr) { }
        public void Evt_CmdFichierResStat(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr) { }
        public void Evt_CmdVxReadEtat(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr) { }
        public void Evt_CmdVxWriteEtat(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr) { }
        public void Evt_CmdVxInfo(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr) { }
        public void Evt_CmdFichierResDate(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr) { }
        public void Evt_CmdFichierResVxPlot(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr) { }
        public void Evt_CmdCTendanceVxPlot(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr) { }
        #endregion

        #region Traitements Callback
        /// <summary>
        /// Callback Reponse information sur droits
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        /// <param name="_shNbElt"></param>
        /// <param name="_byFlagErr"></param>
        public void Evt_CmdInfosManageUser(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
        {
            object[] myArgs = { _aMsgRcv, _shNbElt, _byFlagErr };
            BeginInvoke(m_evtInfosManageUser, myArgs);
        }

		/// <summary>
		/// Also an empty iEvtReceive member, like the three below it.
		/// </summary>
		public void Evt_CmdVerifPassword(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr) { }

        public void Evt_CmdFichierResultMeasByDat(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr) { }

        public void Evt_CmdPrintingParameters(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr) { }

        /// <summary>
        /// Callback Reponse retour version du protocole
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        /// <param name="_shNbElt"></param>
        /// <param name="_byFlagErr"></param>
        public void Evt_CmdProtocolVersion(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
        {
            // Unlike the other handlers, this one is not marshalled with BeginInvoke; it runs on
            // whichever thread delivers the callback and touches no controls.
            int iOffsetRead;
            byte[] _aMsgSnd;

            myVisulog.PrendreReceiveMutex();

            if (_byFlagErr == 0)
            {
                iOffsetRead = 0;
                // The version is the first byte of the reply body and decides later parsing, e.g.
                // TraitementCmdAuthent reads rights only when it is 4 or more.
                Program.VisulogProtoVers = Protocol.ReadByte(_aMsgRcv, ref iOffsetRead);
            }
            else
            {
                // Le serveur n'a pas retourne sa version, on suppose que c'est son premier protocole (old4.7)
                Program.VisulogProtoVers = 1;
            }

            // Util pour le serveur v3
            // On demande les droits de l'utilisateur
            myVisulog.RendreReceiveMutex();
            // The mutex is released before this request is built and sent; its reply is handled by
            // TraitementCmdInfosManageUser.
            Protocol.PackMsgInfosManageUser(out _aMsgSnd);
            Protocol.SendMessage(ref _aMsgSnd, myVisulog);
        }
        #endregion


        #region Traitements Backgroud

        /// <summary>
        /// Callback recept commande authent
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        /// <param name="_shNbElt"></param>
        /// <param name="_byFlagErr"></param>
        private void TraitementCmdAuthent(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
        {
            int iOffsetRead;

            iOffsetRead = 0;
            myVisulog.PrendreReceiveMutex();
            if (_byFlagErr == 0)
            {
                // From version 4 on, the success body holds the rights integer followed by the
                // user name; older versions read nothing from it.
                if (Program.VisulogProtoVers >= 4)
                {
                    Program.iUserRights = (uint)Protocol.ReadInteger(_aMsgRcv, ref iOffsetRead);
                    Program.sUserName = Protocol.ReadString(_aMsgRcv, ref iOffsetRead);
                }
                // Same success path as a profile that needs no password in
                // TraitementCmdInfosManageUser.
                myiEvtMenu.EnableChannelMenu(true);
                Program.JustConnected = true;
                myiEvtMenu.SwitchTo((int)ePanel.ACCUEIL);
            }
            else
            {
                // Pour le serveur v3
                // Si le nom utilisateur est OK et que le password est expire
                // Il nous faut faire une anouvelle demande avec un nouveau mdp
                if (_shNbElt == (int)Protocol.eFlagErr.ERROR_USER_PASSWORD_EXPIRED)
                {
                    // Affichage de l'output box de changement de password
                    MessageBox.Show(ResourceGlobal.IDS_MESS_INF_PASSWORD_EXPIRED, ResourceGlobal.IDS_TITRE_MESSAG_BOX);
                    FormChangePasswd myFormChgPwd;
                    DialogResult eRes;
                    myFormChgPwd = new FormChangePasswd();
                    // Loops while the dialog is accepted but the two new-password fields differ;
                    // Cancel or any non-OK result leaves the loop with eRes not OK, and then
                    // nothing is sent.
                    do
                    {
                        // The login is refilled and locked on every pass, the current password is
                        // prefilled, and the new and confirm fields are emptied so a mismatch must
                        // be retyped.
                        myFormChgPwd.LoginText = m_sIdentUser;
                        myFormChgPwd.LoginTextEnable = false;
                        myFormChgPwd.LoginText = m_sIdentUser;
                        myFormChgPwd.CurrentPwdText = m_sCurPasswordUser;
                        myFormChgPwd.NewPwdText = "";
                        myFormChgPwd.ConfirmPwdText = "";
                        eRes = myFormChgPwd.ShowDialog();

                        if (eRes != DialogResult.OK)
                            break;

                        // Si la confirmation de Nouveau mot de passe ne correspond pas
                        // On boucle sur la box
                        if (myFormChgPwd.NewPwdText != myFormChgPwd.ConfirmPwdText)
                        {
                            MessageBox.Show(ResourceGlobal.IDS_ERR_CONFIRM_PASSWORD, ResourceGlobal.IDS_TITRE_MESSAG_BOX);
                        }
                        else
                            break;
                    } while (true);

                    // Si OK
                    if (eRes == DialogResult.OK)
                    {
                        byte[] _aMsgSnd;

                        // Saved so that TraitementCmdChangePassword can log in again with it once
                        // the server accepts the change.
                        m_sNewPasswordUser = string.Copy(myFormChgPwd.NewPwdText);

                        Protocol.PackMsgChangePassword(out _aMsgSnd, myFormChgPwd.LoginText, myFormChgPwd.CurrentPwdText, myFormChgPwd.NewPwdText);
                        Protocol.SendMessage(ref _aMsgSnd, myVisulog);
                    }
                }
                else
                {
                    // Any other login failure only shows an error; the identification group stays
                    // enabled for another try.
                    Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr, m_resourceFile.GetString("IDS_IDENTIFICATION_ERR"));
                }
            }
            // The release also covers the modal dialogs above, so the mutex stays held until the
            // user closes them.
            myVisulog.RendreReceiveMutex();
        }

        /// <summary>
        /// Callback recept commande change password
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        /// <param name="_shNbElt"></param>
        /// <param name="_byFlagErr"></param>
        private void TraitementCmdChangePassword(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
        {
            myVisulog.PrendreReceiveMutex();
            if (_byFlagErr == 0)
            {
                byte[] _aMsgSnd;
                // Si reussite OK on renvoie une authentification
                // Avec nouveau Password
                Protocol.PackMsgAuthentification(out _aMsgSnd, m_sIdentUser, m_sNewPasswordUser);
                Protocol.SendMessage(ref _aMsgSnd, myVisulog);
                // Assignation du nouveau password courant
                m_sCurPasswordUser = string.Copy(m_sNewPasswordUser);
            }
            else
            {
                Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr, m_resourceFile.GetString("IDS_IDENTIFICATION_ERR"));
            }
            myVisulog.RendreReceiveMutex();
        }

        /// <summary>
        /// Callback recept commande infos gestion utilisateurs
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        /// <param name="_shNbElt"></param>
        /// <param name="_byFlagErr"></param>
        private void TraitementCmdInfosManageUser(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
        {
            int iOffsetRead;
            byte yPassWordActive, yDeconnexionActive;

            myVisulog.PrendreReceiveMutex();
            if (_byFlagErr == 0)
            {
                iOffsetRead = 0;
                // The reply body is two bytes in this order: the password flag, then the
                // disconnection flag.
                yPassWordActive = Protocol.ReadByte(_aMsgRcv, ref iOffsetRead);
                yDeconnexionActive = Protocol.ReadByte(_aMsgRcv, ref iOffsetRead);
                // True only when both bytes are nonzero; e.g. password 1 and disconnection 0 gives
                // false, and 1 with 1 gives true.
                m_FormVisulogWeb.m_IsPasswdOnActionActif = (yDeconnexionActive > 0) && (yPassWordActive > 0);

                // Profile connecte
                if (yPassWordActive == 0)
                {
                    myiEvtMenu.EnableChannelMenu(true);
                    Program.JustConnected = true;
                    myiEvtMenu.SwitchTo((int)ePanel.ACCUEIL);
                }
                // Profile non connecte
                else
                {
                    // Swapping the groups locks the server settings while the user enters
                    // credentials, and the disconnection menu lets the user abandon the session.
                    m_gbIdentification.Enabled = true;
                    m_gbServeurVisulog.Enabled = false;
                    myiEvtMenu.EnableChannelDeconnexion(true);
                }
            }
            else
            {
                Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr, m_resourceFile.GetString("IDS_INFO_USERS_ERR"));
            }
            myVisulog.RendreReceiveMutex();
        }

        /// <summary>
        /// Callback serveur a deconnecte
        /// </summary>
        private void TraitementDeconnexionSrv()
        {
            // The menu is disabled and the fields reset before the modal message box, so the
            // control is already back in its default state while the box is shown.
            myiEvtMenu.EnableChannelMenu(false);
            DefaultCtrlState();
            MessageBox.Show(m_resourceFile.GetString("IDS_DECONNEXION_ERR"), m_resourceFile.GetString("IDS_DECONNEXION_CAPTION_ERR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        #endregion

        #region Events Graphiques
        private void m_ipAddress_Validating(object sender, CancelEventArgs e)
        {
            if (sender is IPAddressControl)
            {
                IPAddressControl pIPAddressCtrl = (IPAddressControl)sender;
                string sErrMsg = "";
                bool bIPErr = false;

                // The exact text "..." is not flagged as an error; any other text is split on dots
                // and rejected if one of its first four parts is empty, e.g. "10..0.1" splits into
                // "10", "", "0", "1" and part 1 fails.
                if (pIPAddressCtrl.Text == "...")
                    bIPErr = false;
                else
                {
                    string[] stringTab = pIPAddressCtrl.Text.Split('.');
                    for (int i = 0; i < 4; i++)
                    {
                        if (stringTab[i] == "")
                        {
                            bIPErr = true;
                            break;
                        }
                    }
                }

                if (bIPErr)
                    sErrMsg = m_resourceFile.GetString("IDS_IP_FORMAT_ERR");

                // An empty message clears the ErrorProvider icon, so a valid entry removes an
                // earlier error mark.
                m_epErrorIP.SetError(pIPAddressCtrl, sErrMsg);
            }
        }
        /// <summary>
        /// Wired to the user label's Click in the designer, and does nothing.
        /// </summary>
        private void m_lbUtilisateur_Click(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
