/*
 * Shows the home page: each time the control becomes visible it clears its labels and alarm grid,
 * then asks the server for three things, which are the loaded configuration's name and state, the
 * printing parameters and the first alarms. Replies come back on the network side through the
 * iEvtReceive callbacks, which queue matching handlers on the UI thread with BeginInvoke. Each
 * handler takes the receive mutex, reads the reply buffer field by field with one index moving
 * forward, then releases the mutex. The configuration reply also sets the Program restore flags
 * and the saved channel lists. The printing reply fills Program's print fields. A server
 * disconnection sends the user back to the authentication panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Resources;

namespace VisulogWeb
{
	/// <summary>
	/// Description résumée de CtrlAccueil.
	/// </summary>
	public partial class CtrlAccueil : System.Windows.Forms.UserControl, ReseauTCP.iEvtReceive
	{
		/// <summary>
		/// The signature matches the iEvtReceive callbacks, so their three arguments can be passed
		/// to BeginInvoke unchanged in an object array.
		/// </summary>
		private delegate void CmdDelegateHandler(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr);
		private delegate void DeconnexionSrvHandler();

		/// <summary>
		/// Built once in the constructor and reused for every reply, so no new delegate is created
		/// for each message.
		/// </summary>
		private CmdDelegateHandler		m_evtVxListeAlarmes;
		private CmdDelegateHandler      m_evtConfNom;
		private CmdDelegateHandler      m_evtCmdPrintingParameters;
		private DeconnexionSrvHandler	m_evtDeconnexionServeur;
		/// <summary>
		/// Holds eight state images indexed by the alarm state byte. Entry 7 is also used for the
		/// extra "more alarms" row.
		/// </summary>
		private System.Drawing.Image[]	m_aImgList;
		private ResourceManager			m_resourceFile;

		public CtrlAccueil()
		{
			//
			// Requis pour la prise en charge du Concepteur
			//
			InitializeComponent();
			// The array size and the loop bound 0..7 must agree with the entries read from
			// ImagesEtat.m_aEtatToBitmapName. The streams stay open, because Image.FromStream
			// needs its stream for as long as the image lives.
			m_aImgList = new System.Drawing.Image[8];
			Assembly myAssembly = Assembly.GetExecutingAssembly();
			for (int i = 0;i <= 7;i++)
			{
				Stream myStream = myAssembly.GetManifestResourceStream(ImagesEtat.m_aEtatToBitmapName [i]);
				m_aImgList [i] = System.Drawing.Image.FromStream(myStream);
			}
			m_evtVxListeAlarmes			= new CmdDelegateHandler(TraitementCmdVxListeAlarmes);
            m_evtConfNom				= new CmdDelegateHandler(TraitementCmdConfNom);
            m_evtCmdPrintingParameters	= new CmdDelegateHandler(TraitementCmdCPrintingParameters);

			m_evtDeconnexionServeur		= new DeconnexionSrvHandler(TraitementDeconnexionSrv);

			// Every text shown by this control comes from this manager, looked up by IDS_ keys.
			m_resourceFile = new ResourceManager("VisulogWeb.ResourceGlobal",Assembly.GetExecutingAssembly());
		}
		/// <summary>
		/// Must be called before any disconnection reply is handled, because
		/// TraitementDeconnexionSrv uses myiEvtMenu directly.
		/// </summary>
		public void SetiEvtMenu(iEvtMenu _myiEvtMenu)
		{
			myiEvtMenu = _myiEvtMenu;
		}


		private void CtrlAccueil_VisibleChanged(object sender, System.EventArgs e)
		{
			if (Visible)
			{
				// Clearing first matters because the alarm handler writes rows by index starting
				// at 0 and expects an empty grid.
				DefaultCtrlState(); 
				// myVisulog is assigned only here, yet every handler below uses it, so replies are
				// handled only after the control has been shown once.
				myVisulog = ReseauTCP.VisulogTCP.GetInstance (this, 3, false);
				byte[] packMsg;
				// on demande le nom de la conf en cours
				ReseauTCP.Protocol.PackMsgConfigNom(out packMsg);
				ReseauTCP.Protocol.SendMessage (ref packMsg, myVisulog);
				// on demande les paramètres d'impression principaux
				ReseauTCP.Protocol.PackMsgPrintingParam(out packMsg);
				ReseauTCP.Protocol.SendMessage(ref packMsg, myVisulog);
				// on demande la liste des 9 premieres alarmes
				ReseauTCP.Protocol.PackMsgListeVxAlarmes (out packMsg,MAX_ALARMES);
				// MAX_ALARMES (9) caps how many alarm records are sent back. The total alarm count
				// in the reply can be larger than that.
				ReseauTCP.Protocol.SendMessage (ref packMsg, myVisulog);
			}
		}

		public void DefaultCtrlState()
		{
			m_dgvListeAlarmes.Rows.Clear();
			m_lbEtatConfVal.Text  = "";
			m_lbNomConfVal.Text   = "";
			m_lbNbAlarmes.Text    = "";
		}





		/// <summary>
		/// Runs on the receiving side. BeginInvoke queues the handler on the UI thread and returns
		/// without waiting for it.
		/// </summary>
		public void Evt_CmdVxListeAlarmes(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{
			Object[] args = {_aMsgRcv,_shNbElt,_byFlagErr};
			BeginInvoke (m_evtVxListeAlarmes,args);
		}
		public void Evt_CmdConfNom(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{
			Object[] args = { _aMsgRcv, _shNbElt, _byFlagErr };
			BeginInvoke(m_evtConfNom, args);
		}
		public void Evt_CmdPrintingParameters(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
		{
			Object[] args = { _aMsgRcv, _shNbElt, _byFlagErr };
			BeginInvoke(m_evtCmdPrintingParameters, args);
		}
		public void Evt_DeconnexionServeur()
		{
			BeginInvoke(m_evtDeconnexionServeur);
		}
		/// <summary>
		/// These callbacks do nothing, because this control only acts on the three replies it asks
		/// for and on disconnection.
		/// </summary>
		public void Evt_CmdAcquitAlarmes(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{}
		public void Evt_CmdAuthent(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{}
		public void Evt_CmdVxDispo(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{}
		public void Evt_CmdVxValCourantes(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{}
		public void Evt_CmdJournDispo(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{}
		public void Evt_CmdJournVal(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{}
		public void Evt_CmdJournNbEnreg(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{}
		public void Evt_CmdFichierResDispo(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{}
		public void Evt_CmdFichierResVx(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{}
		public void Evt_CmdFichierResStat(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{}
		public void Evt_CmdVxReadEtat(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{}
		public void Evt_CmdVxWriteEtat(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{}
		public void Evt_CmdVxInfo(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{}
		public void Evt_CmdFichierResDate(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{}
		public void Evt_CmdFichierResVxPlot(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{}
		public void Evt_CmdCTendanceVxPlot(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{}
		public void Evt_CmdInfosManageUser(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{}
		public void Evt_CmdVerifPassword(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{}
		public void Evt_CmdFichierResultMeasByDat(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{}
		public void Evt_CmdProtocolVersion(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{}
		public void Evt_CmdChangePassword(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
		{}


		/// <summary>
		/// Reply layout: a short holding the total alarm count, then _shNbElt records, each made of
		/// an integer, a state byte, a date string and a channel name string.
		/// </summary>
		private void TraitementCmdVxListeAlarmes(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{
			myVisulog.PrendreReceiveMutex();
			if (_byFlagErr == 0)
			{
				// on remonte la liste des voies en alarme
				int idx = 0;
				// d'abord le nb de voies en alarmes
				Int16 nbVx = ReseauTCP.Protocol.ReadShort (_aMsgRcv,ref idx);
				// on affiche le nb d'alarmes
				switch (nbVx)
				{
					// Zero and one use their own strings. Any other count, for example 3, is
					// passed to string.Format with the plural string.
					case 0:
						m_lbNbAlarmes.Text = m_resourceFile.GetString("IDS_NB_CHANNEL_ALARME_NULL");
						break;
					case 1:
						m_lbNbAlarmes.Text = m_resourceFile.GetString("IDS_NB_CHANNEL_ALARME_SING");
						break;
					default:
						m_lbNbAlarmes.Text = string.Format(m_resourceFile.GetString("IDS_NB_CHANNEL_ALARME_PLUR"), nbVx);
						break;

				}

				// puis les infos sur les voies en alarme
				for (Int16 x = 0; x < _shNbElt; x++)
				{
					// This integer is read only to move idx past it, and its value is discarded.
					ReseauTCP.Protocol.ReadInteger (_aMsgRcv,ref idx);
					Byte state = ReseauTCP.Protocol.ReadByte (_aMsgRcv,ref idx);
					String strDate = ReseauTCP.Protocol.ReadString (_aMsgRcv,ref idx);
					String strNomVoie = ReseauTCP.Protocol.ReadString (_aMsgRcv,ref idx);
					// Row x is addressed directly, so this works only when the grid was empty on
					// entry.
					m_dgvListeAlarmes.Rows.Add();
					m_dgvListeAlarmes [(int)eCol.DATE, x].Value = strDate;
					m_dgvListeAlarmes [(int)eCol.NOM, x].Value = strNomVoie;
					DataGridViewImageCell imageCell = new DataGridViewImageCell();
					imageCell = (DataGridViewImageCell)m_dgvListeAlarmes [(int)eCol.ETAT, x];				
					// A state byte of 8 or more shows no image instead of going outside the image
					// array.
					imageCell.Value = (state < m_aImgList.Length) ? m_aImgList [state] : null;
				}
				// For example, with nbVx 12 and _shNbElt 9, rows 0 to 8 hold alarms and row 9
				// shows IDS_LAST_ROW_NAME with image 7.
				if (_shNbElt < nbVx)
				{
					m_dgvListeAlarmes.Rows.Add();
					m_dgvListeAlarmes [(int)eCol.DATE, _shNbElt].Value = m_resourceFile.GetString("IDS_LAST_ROW_NAME");
					m_dgvListeAlarmes [(int)eCol.NOM, _shNbElt].Value = "";
					DataGridViewImageCell imageCell = new DataGridViewImageCell();
					imageCell = (DataGridViewImageCell)m_dgvListeAlarmes [(int)eCol.ETAT, _shNbElt];				
					imageCell.Value = m_aImgList [7];									
				}
				// Mono sizes the date column when a row is added, not when its values are set
				m_dgvListeAlarmes.AutoResizeColumn((int)eCol.DATE);
			}
			else
			{
				// On error, the count label shows the message built from the reply.
				m_lbNbAlarmes.Text = Utility.AfficheErreurCmde (_aMsgRcv,_shNbElt,_byFlagErr,m_resourceFile.GetString("IDS_AL_CHANNEL_LOAD_ERR"));
			}
			myVisulog.RendreReceiveMutex();
		}
		/// <summary>
		/// Reply layout: a state byte (0 for running, 1 for stopped), then the configuration name
		/// string. Any other state byte leaves the state label as it was.
		/// </summary>
		private void TraitementCmdConfNom(byte[] _aMsgRcv,short _shNbElt,short _byFlagErr)
		{
			myVisulog.PrendreReceiveMutex();
			if (_byFlagErr == 0)
			{
				int idx = 0;
				// on affiche le nom de la conf
				Byte etat = ReseauTCP.Protocol.ReadByte(_aMsgRcv, ref idx);
				if (etat == 0) 
				{
					m_lbEtatConfVal.Text = m_resourceFile.GetString("IDS_CONF_STATE_RUN");	
				}
				if (etat == 1)
				{ 
					m_lbEtatConfVal.Text = m_resourceFile.GetString("IDS_CONF_STATE_STOP");	
				}
				m_lbNomConfVal.Text = ReseauTCP.Protocol.ReadString(_aMsgRcv, ref idx);

				// Every flag is reset first, so they end up true only if the user answers Yes
				// during this reply.
				Program.VCourantesToRestore = Program.CTendanceToRestore = false;
				Program.FResultatsToRestore = false;
				
				// The user is asked only on the first configuration reply after connecting, only
				// when the name equals the last saved name, and only when at least one saved
				// channel list is not empty.
				if (Program.JustConnected == true && m_lbNomConfVal.Text == VisulogWeb.Properties.Settings.Default.lastConfigName)
				{
					if (VisulogWeb.Properties.Settings.Default.listVoiesCtendance.Count != 0
						|| VisulogWeb.Properties.Settings.Default.listVoiesVCourantes.Count != 0
						|| VisulogWeb.Properties.Settings.Default.listVoiesFResultats.Count != 0)
					{
						string StChaine = string.Format(m_resourceFile.GetString("IDS_ASK_RESTORE_CHANNELS_CHOICE"), m_lbNomConfVal.Text);
						DialogResult dr = MessageBox.Show(StChaine, m_resourceFile.GetString("IDS_PRODUCT_NAME"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
						if (dr == DialogResult.Yes)
						{
							Program.VCourantesToRestore = Program.CTendanceToRestore= true;
							Program.FResultatsToRestore = true;
						}					
					};
				}
				
				// Cleared here so that later visits to this page never ask the user again.
				Program.JustConnected = false;
				// The saved channel lists belong to the previous configuration, so they are
				// emptied when the name differs. The new name is then saved as the last one.
				if( m_lbNomConfVal.Text != VisulogWeb.Properties.Settings.Default.lastConfigName)
				{					
					VisulogWeb.Properties.Settings.Default.listVoiesCtendance.Clear();
					VisulogWeb.Properties.Settings.Default.listVoiesVCourantes.Clear();
					VisulogWeb.Properties.Settings.Default.listVoiesFResultats.Clear();
				}
				VisulogWeb.Properties.Settings.Default.lastConfigName = m_lbNomConfVal.Text;								
			}
			else
			{
				// The same error text goes to the count label and to both configuration labels.
				String errMsg = m_lbNbAlarmes.Text = Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr, m_resourceFile.GetString("IDS_CONF_NAME_LOAD_ERR"));
				m_lbNomConfVal.Text = errMsg;
				m_lbEtatConfVal.Text = errMsg;
			}
			myVisulog.RendreReceiveMutex();
		}
		/// <summary>
		/// Fields must be read in wire order: a comment flag byte, seven strings, the logo
		/// position, the logo byte count, then that many raw image bytes.
		/// </summary>
		private void TraitementCmdCPrintingParameters(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
		{
			myVisulog.PrendreReceiveMutex();
			if (_byFlagErr == 0)
			{
				int idx = 0;
				Program.bPrintComment = ReseauTCP.Protocol.ReadByte(_aMsgRcv, ref idx) == 1;
				Program.sTxtComment = ReseauTCP.Protocol.ReadString(_aMsgRcv, ref idx);
				Program.sTxtHdrLeft = ReseauTCP.Protocol.ReadString(_aMsgRcv, ref idx);
				Program.sTxtHdrCenter = ReseauTCP.Protocol.ReadString(_aMsgRcv, ref idx);
				Program.sTxtHdrRight = ReseauTCP.Protocol.ReadString(_aMsgRcv, ref idx);
				Program.sTxtFootLeft = ReseauTCP.Protocol.ReadString(_aMsgRcv, ref idx);
				Program.sTxtFootCenter= ReseauTCP.Protocol.ReadString(_aMsgRcv, ref idx);
				Program.sTxtFootRight = ReseauTCP.Protocol.ReadString(_aMsgRcv, ref idx);
				Program.iLogoPosition = ReseauTCP.Protocol.ReadInteger(_aMsgRcv, ref idx);
				int usRawSize= ReseauTCP.Protocol.ReadInteger(_aMsgRcv, ref idx);
				// A byte count of 0 leaves Program.btImageLogo as it was.
				if (usRawSize != 0)
				{
					// For example, with a buffer of 100 bytes, idx at 60 and a count of 50, only
					// 40 bytes remain, so no logo is read and the logo is set to null.
					if (usRawSize < 0 || _aMsgRcv == null || usRawSize > _aMsgRcv.Length - idx)
					{
						Program.btImageLogo = null;
					}
					else
					{
						try
						{
							Byte[] picRawData = new Byte[usRawSize];
							ReseauTCP.Protocol.ReadBinaries(_aMsgRcv, ref idx, picRawData, usRawSize);						
							using (MemoryStream ms = new MemoryStream(100))
							{
								ms.Write(picRawData, 0, usRawSize);
								ms.Seek(0, SeekOrigin.Begin);
								// A bitmap read from a stream needs that stream as long as it lives:
								// the logo kept is a copy.
								using (Bitmap bmpStream = new Bitmap(ms))
									Program.btImageLogo = new Bitmap(bmpStream);
							}
						}
						catch (Exception)
						{
							// Image bytes that cannot be read as a bitmap also leave no logo.
							Program.btImageLogo = null;						
						}
					}
				}
			}
			else
			{
				m_lbNbAlarmes.Text = Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr, m_resourceFile.GetString("IDS_PRINT_PARAM_LOAD_ERR"));
			}
			myVisulog.RendreReceiveMutex();
		}
		/// <summary>
		/// Disables the channel menu and switches to the authentication panel before showing the
		/// modal error box.
		/// </summary>
		private void TraitementDeconnexionSrv()
		{			
			myiEvtMenu.EnableChannelMenu(false);
			myiEvtMenu.SwitchTo((int)ePanel.AUTHENTIFICATION);		
			MessageBox.Show(m_resourceFile.GetString("IDS_DECONNEXION_ERR"),m_resourceFile.GetString("IDS_DECONNEXION_CAPTION_ERR"),MessageBoxButtons.OK,MessageBoxIcon.Error);
		}


	}
}
