/*
 * Shows and edits the four limits of one channel over a TCP link: each limit's value, hysteresis,
 * delay, direction and in-service flag, plus a channel in-service flag. Each time the control
 * becomes visible it gets the connection, and if it holds no channel table it asks for the channel
 * list. Replies come in through the iEvtReceive callbacks, which pass them to the Traitement
 * handlers on the control's UI thread through BeginInvoke. Selecting a channel sends a read
 * request, and the reply fills the fields and the per-limit rights. Validate packs the fields into
 * a write message, after a password check when that is active, and a successful write reply
 * triggers a fresh read. EnableAuto recomputes every enabled state from the checkboxes, the rights
 * and the list selection.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using System.Text;
using System.Reflection;

using ReseauTCP;

namespace VisulogWeb
{
	/// <summary>
	/// Description résumée de CtrlGestionVx.
	/// </summary>
	public class CtrlGestionVx : System.Windows.Forms.UserControl, iEvtReceive
	{
		/// <summary>
		/// Connection fetched from VisulogTCP.GetInstance on each show; every send and the receive
		/// mutex go through it, so it stays null until the control has been visible once.
		/// </summary>
		private VisulogTCP myVisulog;
		/// <summary>
		/// Set by SetiEvtMenu and used only when the server disconnects, so it must be set before a
		/// disconnection can arrive.
		/// </summary>
		private iEvtMenu   myiEvtMenu;

		/// <summary>
		/// Channel id (int key) to channel name, filled by TraitementCmdVxDispo and searched by
		/// name to recover the id of the selected list entry; null means the list must be requested
		/// again on the next show, and a duplicate id in a reply makes Hashtable.Add throw.
		/// </summary>
		private Hashtable m_HTableVoiesDispo;	// id <-> name
		/// <summary>
		/// Shared signature of the reply handlers: raw payload, element count, and an error flag
		/// where zero means success.
		/// </summary>
		private delegate void CmdDelegateHandler(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		private delegate void DeconnexionSrvHandler();
		/// <summary>
		/// Built once in the constructor so the Evt_ callbacks can hand them to BeginInvoke without
		/// allocating a delegate per reply.
		/// </summary>
		private CmdDelegateHandler m_evtVxDispo;
		private CmdDelegateHandler m_evtVxReadEtat;
		private CmdDelegateHandler m_evtVxWriteEtat;
		private CmdDelegateHandler m_evtVerifPasswd;
		private DeconnexionSrvHandler m_evtDeconnexionServeur;
		private ResourceManager m_resourceFile;
		private FormVisulogWeb m_FormVisulogWeb;

		/// <summary>
		/// Rights pair: bOnOffRight allows toggling the in-service checkbox, bParamRight allows
		/// editing the value, hysteresis, delay and direction.
		/// </summary>
		private struct sRight
		{
			public sRight(bool bOnOff, bool bParam)
			{
				bOnOffRight = bOnOff;
				bParamRight = bParam;
			}
			
			public bool bOnOffRight;
			public bool bParamRight;
		}
		/// <summary>
		/// Channel-level rights; only bOnOffRight is read, by EnableAuto.
		/// </summary>
		private sRight m_ChannelRight;
		/// <summary>
		/// One entry per limit; the reader and EnableAuto index entries 0 to 3 directly, so
		/// NB_LIM_PER_CHAN must be at least four.
		/// </summary>
		private sRight [] m_aLimitRights;

		public CtrlGestionVx()
		{
			// Cet appel est nécessaire pour le Concepteur Windows Forms.
			InitializeComponent();

			m_evtVxDispo			= new CmdDelegateHandler(TraitementCmdVxDispo);
			m_evtVxReadEtat		= new CmdDelegateHandler(TraitementCmdVxReadEtat);
			m_evtVxWriteEtat		= new CmdDelegateHandler(TraitementCmdVxWriteEtat);
			m_evtVerifPasswd		= new CmdDelegateHandler(TraitementCmdVerifPasswd);
			m_evtDeconnexionServeur	= new DeconnexionSrvHandler(TraitementDeconnexionSrv);

			// Init rights
			m_ChannelRight = new sRight(true, true);
			// Every right starts granted, so nothing is restricted before the first read reply.
			m_aLimitRights = new sRight[Program.NB_LIM_PER_CHAN];
			for (int i= 0;i<Program.NB_LIM_PER_CHAN;i++)
			{
				m_aLimitRights[i] = new sRight(true, true);
			}

			// DefaultCtrlState ends in EnableAuto, which reads m_aLimitRights, so this call must
			// come after the array is filled.
			DefaultCtrlState();

			// Source of the error and disconnection message texts, looked up by key in the
			// executing assembly.
			m_resourceFile = new ResourceManager("VisulogWeb.ResourceGlobal", Assembly.GetExecutingAssembly());
		}

		public void SetiEvtMenu(iEvtMenu _myiEvtMenu)
		{
			myiEvtMenu = _myiEvtMenu;
		}

		/// <summary>
		/// Returns the control to its no-channel state; with SelectedIndex at -1 the closing
		/// EnableAuto also disables the channel checkbox and the Validate button.
		/// </summary>
		public void DefaultCtrlState()
		{
			if (m_HTableVoiesDispo != null)
			{
				m_HTableVoiesDispo.Clear();
				// Setting the table to null, not just clearing it, is what makes the next
				// VisibleChanged send a new list request.
				m_HTableVoiesDispo = null;
			}
			m_listVoiesDispo.Items.Clear();
			m_listVoiesDispo.SelectedIndex = -1;
			m_cbVxServ.Checked = false;

			m_tbL1Valeur.Clear();
			m_tbL1Hyst.Clear();
			m_tbL1Delais.Clear();
			m_tbL2Valeur.Clear();
			m_tbL2Hyst.Clear();
			m_tbL2Delais.Clear();
			m_tbL3Valeur.Clear();
			m_tbL3Hyst.Clear();
			m_tbL3Delais.Clear();
			m_tbL4Valeur.Clear();
			m_tbL4Hyst.Clear();
			m_tbL4Delais.Clear();

			m_cbVxServ.Checked = false;
			m_cbL1Serv.Checked = false;
			m_cbL2Serv.Checked = false;
			m_cbL3Serv.Checked = false;
			m_cbL4Serv.Checked = false;

			m_rbL1High.Checked = false;
			m_rbL1Low.Checked = false;
			m_rbL2High.Checked = false;
			m_rbL2Low.Checked = false;
			m_rbL3High.Checked= false;
			m_rbL3Low.Checked = false;
			m_rbL4High.Checked= false;
			m_rbL4Low.Checked = false;

			EnableAuto();
		}

		private void CtrlGestionVx_VisibleChanged(object sender, System.EventArgs e)
		{
			if (Visible)
			{
				// Registers this control as the receiver on the main port each time it is shown,
				// so replies reach this panel and not the last one shown.
				myVisulog=VisulogTCP.GetInstance(this, Protocol.ePortType.PORT_MAIN, false);			

				// demande de la liste des voies
				if (m_HTableVoiesDispo == null)
				{
					// Created before the request is sent so TraitementCmdVxDispo has a table to
					// add into; because the request is only sent while the table is null, showing
					// the panel again does not duplicate list entries.
					m_HTableVoiesDispo = new Hashtable();

					byte [] aMsgSnd;
					Protocol.PackMsgListeVxDispo(out aMsgSnd,Protocol.eFilterType.CHAN_CHANGE_LIMIT);
					Protocol.SendMessage(ref aMsgSnd, myVisulog);
				}
			}
		}
		#region Form
		public void SetRefFormVisulogWeb(FormVisulogWeb cForm)
		{
			m_FormVisulogWeb = cForm;
		}
		#endregion

		public void SetConfigVoie()
		{
			// find id
			IDictionaryEnumerator ide = m_HTableVoiesDispo.GetEnumerator();
			while (ide.MoveNext()) 
			{
				string nameVoie = ide.Value.ToString();
				if (nameVoie == m_listVoiesDispo.SelectedItem.ToString())
					break;
			}

			byte [] aMsgSnd;
			// Bit layout matches the one decoded in TraitementCmdVxReadEtat: limits 1 to 4 are
			// bits 1, 2, 4, 8 and the channel is 16; for example L1, L3 and the channel checked
			// give 1 + 4 + 16 = 21.
			byte byFlagServ = 0;
			if (m_cbL1Serv.Checked) byFlagServ += 1;
			if (m_cbL2Serv.Checked) byFlagServ += 2;
			if (m_cbL3Serv.Checked) byFlagServ += 4;
			if (m_cbL4Serv.Checked) byFlagServ += 8;
			if (m_cbVxServ.Checked) byFlagServ += 16;
			// Texts are sent as typed, without parsing here; every array is ordered limit 1 to 4.
			string [] aValeur	= {m_tbL1Valeur.Text,  m_tbL2Valeur.Text,  m_tbL3Valeur.Text,  m_tbL4Valeur.Text};
			string [] aHyst		= {m_tbL1Hyst.Text,  m_tbL2Hyst.Text,  m_tbL3Hyst.Text,  m_tbL4Hyst.Text};
			string [] aDelais	= {m_tbL1Delais.Text, m_tbL2Delais.Text, m_tbL3Delais.Text, m_tbL4Delais.Text};
			// Only the High buttons are sent, so false stands for Low and also for a pair with
			// neither button checked.
			bool [] aAlarmsDir	= {m_rbL1High.Checked, m_rbL2High.Checked, m_rbL3High.Checked, m_rbL4High.Checked};
			
			Protocol.PackMsgVxWriteEtat(out aMsgSnd, 
				(int)ide.Key, byFlagServ,
				aValeur, aHyst,  aDelais, aAlarmsDir);

			Protocol.SendMessage(ref aMsgSnd, myVisulog);
		}

		private void m_listVoiesDispo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Invalidating on mouse and key input makes the owner-drawn highlight repaint with the
			// new selection.
			m_listVoiesDispo.Invalidate();
		}

		private void m_cbVxServ_CheckedChanged(object sender, System.EventArgs e)
		{
			// All five in-service checkboxes only rerun EnableAuto, so a toggle immediately
			// enables or disables the controls that depend on it.
			EnableAuto();
		}

		private void m_cbL1Serv_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableAuto();
		}

		private void m_cbL2Serv_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableAuto();
		}

		private void m_cbL3Serv_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableAuto();
		}

		private void m_cbL4Serv_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableAuto();
		}

		private void m_listVoiesDispo_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// find id
			IDictionaryEnumerator ide = m_HTableVoiesDispo.GetEnumerator();
			while (ide.MoveNext()) 
			{
				string nameVoie = ide.Value.ToString();
				if (nameVoie == m_listVoiesDispo.SelectedItem.ToString())
					break;
			}

			byte [] aMsgSnd;
			Protocol.PackMsgVxReadEtat(out aMsgSnd, (int)ide.Key);
			Protocol.SendMessage(ref aMsgSnd, myVisulog);
		}

		private void m_btValider_Click(object sender, System.EventArgs e)
		{
			// With password on action active, the write waits for a successful reply in
			// TraitementCmdVerifPasswd; if the dialog is not confirmed with OK, nothing is sent.
			if (m_FormVisulogWeb.m_IsPasswdOnActionActif)
			{
				byte [] aMsgSnd;
				FormVerifPasswd formVerifPasswd = new FormVerifPasswd();
				formVerifPasswd.ShowDialog();

				if (formVerifPasswd.DialogResult == DialogResult.OK)
				{
					String sPassword = formVerifPasswd.GetPassword();
					Protocol.PackMsgVerifPassword(out aMsgSnd, sPassword);
					Protocol.SendMessage(ref aMsgSnd, myVisulog);
				}
				// A form shown with ShowDialog is not disposed when it closes, so it is disposed
				// here once the password has been read.
				formVerifPasswd.Dispose();
			}else
			{
				SetConfigVoie();
			}
		}

		private void m_listVoiesDispo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			m_listVoiesDispo.Invalidate();
		}

		#region Interface iEvtReceive

		public void Evt_CmdVxDispo(byte [] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			// Packs the arguments and queues the handler on the thread that owns the control;
			// BeginInvoke returns at once, and the handler runs later because it touches controls.
			object [] aParam = {_aMsgRcv, _shNbElt, _byFlagErr};
			BeginInvoke(m_evtVxDispo, aParam);
		}

		public void Evt_CmdVxReadEtat(byte [] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			object [] aParam = {_aMsgRcv, _shNbElt, _byFlagErr};
			BeginInvoke(m_evtVxReadEtat, aParam);
		}

		public void Evt_CmdVxWriteEtat(byte [] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			object [] aParam = {_aMsgRcv, _shNbElt, _byFlagErr};
			BeginInvoke(m_evtVxWriteEtat, aParam);
		}

		public void Evt_CmdVerifPassword(byte [] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			object[] aParam = {_aMsgRcv, _shNbElt, _byFlagErr};
			BeginInvoke(m_evtVerifPasswd, aParam);
		}

		public void Evt_DeconnexionServeur()
		{
			// Same hand-off with no arguments, for the disconnection handler.
			BeginInvoke(m_evtDeconnexionServeur);
		}

		public void Evt_CmdVxListeAlarmes (byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr) 
		{
			// This callback and the ones after it are empty: this control takes no action for
			// those reply types.
			;		
		}

		public void Evt_CmdVxValCourantes(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			;
		}

		public void Evt_CmdConfNom(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			;
		}

		public void Evt_CmdAcquitAlarmes(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			;
		}

		public void Evt_CmdAuthent(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			;
		}

		public void Evt_CmdJournDispo(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			;
		}

		public void Evt_CmdJournVal(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			;
		}

		public void Evt_CmdJournNbEnreg(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			;
		}

		public void Evt_CmdFichierResDispo(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			;
		}

        public void Evt_CmdFichierResVx(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			;
		}

        public void Evt_CmdFichierResStat(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			;
		}

		public void Evt_CmdVxInfo(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			;
		}

		public void Evt_CmdFichierResDate(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			;
		}

		public void Evt_CmdFichierResVxPlot(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			;
		}

		public void Evt_CmdCTendanceVxPlot(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			;
		}

		public void Evt_CmdInfosManageUser(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			;
		}

		public void Evt_CmdFichierResultMeasByDat(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			;
		}

		public void Evt_CmdProtocolVersion(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			;
		}

		public void Evt_CmdPrintingParameters(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			;
		}
		public void Evt_CmdChangePassword(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			;
		}
		#endregion

		#region TRAITEMENT CMDES DISTANTES

		/// <summary>
		/// Traitement de la reception de l'état d'une voie - message distant
		/// </summary>
		private void TraitementCmdVxReadEtat(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			// The receive mutex is held for the whole decode and released at the end of the method
			// on both the success and the error path.
			myVisulog.PrendreReceiveMutex();

			if (_byFlagErr == 0)
			{
				// Payload order: int id, service byte, three rights bytes from protocol 5, then
				// for each limit 1 to 4 three strings (value, hysteresis, delay) and a direction
				// byte from protocol 3; the shared offset means every read must keep this order.
				int iOffsetRead = 0;

				int iIdVx	= Protocol.ReadInteger(_aMsgRcv, ref iOffsetRead);
                byte byFlag = Protocol.ReadByte(_aMsgRcv, ref iOffsetRead);

				// Example: a flag byte of 17 (16 + 1) checks limit 1 and the channel and unchecks
				// the rest. Each assignment fires CheckedChanged, and so EnableAuto, while the
				// rights are still those of the previous channel.
				if ((byFlag & 1) == 1) m_cbL1Serv.Checked = true;
				else m_cbL1Serv.Checked = false;
				if ((byFlag & 2) == 2) m_cbL2Serv.Checked = true;
				else m_cbL2Serv.Checked = false;
				if ((byFlag & 4) == 4) m_cbL3Serv.Checked = true;
				else m_cbL3Serv.Checked = false;
				if ((byFlag & 8) == 8) m_cbL4Serv.Checked = true;
				else m_cbL4Serv.Checked = false;
				if ((byFlag & 16) == 16) m_cbVxServ.Checked = true;
				else m_cbVxServ.Checked = false;

				if (Program.VisulogProtoVers >= 5)
				{
					byte byOnOff		= Protocol.ReadByte(_aMsgRcv, ref iOffsetRead);
					// The channel on/off right is granted only for a byte of exactly 1; the two
					// following bytes are per-limit bitmasks in the same 1, 2, 4, 8 layout, so
					// byParams 6 makes only limits 2 and 3 editable.
					m_ChannelRight.bOnOffRight = (byOnOff == 1);

					byFlag				= Protocol.ReadByte(_aMsgRcv, ref iOffsetRead);
					m_aLimitRights[0].bOnOffRight = ((byFlag & 1) == 1);
					m_aLimitRights[1].bOnOffRight = ((byFlag & 2) == 2);
					m_aLimitRights[2].bOnOffRight = ((byFlag & 4) == 4);
					m_aLimitRights[3].bOnOffRight = ((byFlag & 8) == 8);

					byte byParams		= Protocol.ReadByte(_aMsgRcv, ref iOffsetRead);
					m_aLimitRights[0].bParamRight = ((byParams & 1) == 1);
					m_aLimitRights[1].bParamRight = ((byParams & 2) == 2);
					m_aLimitRights[2].bParamRight = ((byParams & 4) == 4);
					m_aLimitRights[3].bParamRight = ((byParams & 8) == 8);
				}else
				{
					// Servers below version 5 send no rights, so everything is granted again,
					// which also clears any restriction left by the previously read channel.
					m_ChannelRight.bOnOffRight = true;
					for (int i=0;i<Program.NB_LIM_PER_CHAN;i++)
					{
						m_aLimitRights[i].bParamRight = true;
						m_aLimitRights[i].bOnOffRight = true;
					}
				}

				m_tbL1Valeur.Text  = Protocol.ReadString(_aMsgRcv, ref iOffsetRead);
				m_tbL1Hyst.Text    = Protocol.ReadString(_aMsgRcv, ref iOffsetRead);
				m_tbL1Delais.Text  = Protocol.ReadString(_aMsgRcv, ref iOffsetRead);
				if(Program.VisulogProtoVers >= 3)
				{
					// A nonzero byte means High. Checking one button of a pair clears the other
					// because each pair sits in its own GroupBox; below version 3 both buttons
					// keep their earlier state.
					if(Protocol.ReadByte(_aMsgRcv, ref iOffsetRead)!=0)
					{
						m_rbL1High.Checked = true;
					}
					else
					{
						m_rbL1Low.Checked = true;
					}
				}
				
				m_tbL2Valeur.Text  = Protocol.ReadString(_aMsgRcv, ref iOffsetRead);
				m_tbL2Hyst.Text    = Protocol.ReadString(_aMsgRcv, ref iOffsetRead);
				m_tbL2Delais.Text  = Protocol.ReadString(_aMsgRcv, ref iOffsetRead);
				if(Program.VisulogProtoVers >= 3)
				{
					if(Protocol.ReadByte(_aMsgRcv, ref iOffsetRead)!=0)
					{
						m_rbL2High.Checked = true;
					}
					else
					{
						m_rbL2Low.Checked = true;
					}
				}

				m_tbL3Valeur.Text  = Protocol.ReadString(_aMsgRcv, ref iOffsetRead);
				m_tbL3Hyst.Text    = Protocol.ReadString(_aMsgRcv, ref iOffsetRead);
				m_tbL3Delais.Text  = Protocol.ReadString(_aMsgRcv, ref iOffsetRead);
				if(Program.VisulogProtoVers >= 3)
				{
					if(Protocol.ReadByte(_aMsgRcv, ref iOffsetRead)!=0)
					{
						m_rbL3High.Checked = true;
					}
					else
					{
						m_rbL3Low.Checked = true;
					}
				}

				m_tbL4Valeur.Text  = Protocol.ReadString(_aMsgRcv, ref iOffsetRead);
				m_tbL4Hyst.Text    = Protocol.ReadString(_aMsgRcv, ref iOffsetRead);
				m_tbL4Delais.Text  = Protocol.ReadString(_aMsgRcv, ref iOffsetRead);
				if(Program.VisulogProtoVers >= 3)
				{
					if(Protocol.ReadByte(_aMsgRcv, ref iOffsetRead)!=0)
					{
						m_rbL4High.Checked = true;
					}
					else
					{
						m_rbL4Low.Checked = true;
					}
				}
				// Recomputes the enabled states now that both the flags and the rights of this
				// channel are known.
				EnableAuto();
			}
			else
			{
                // On error the fields keep their previous content and only a message is shown.
                Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr,
					m_resourceFile.GetString("IDS_LIMITE_LOAD_ERR"));
			}			

			myVisulog.RendreReceiveMutex();
		}

		private void TraitementCmdVxWriteEtat(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			myVisulog.PrendreReceiveMutex();

			if (_byFlagErr == 0)
			{
				int iOffsetRead = 0;
				// A successful write reply carries the channel id, and it is read back at once so
				// the form shows what the server holds.
				int iIdVx = Protocol.ReadInteger(_aMsgRcv, ref iOffsetRead);

				byte [] aMsgSnd;
				Protocol.PackMsgVxReadEtat(out aMsgSnd, iIdVx);
				Protocol.SendMessage(ref aMsgSnd, myVisulog);
			}
			else
			{
                Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr,
					m_resourceFile.GetString("IDS_LIMITE_WRITE_ERR"));
			}

			myVisulog.RendreReceiveMutex();
		}

		private void TraitementCmdVxDispo(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			myVisulog.PrendreReceiveMutex();

			// The reply holds _shNbElt pairs of an int id and a string name; names are appended in
			// received order, and the list index is not tied to the id, which is recovered by
			// name.
			if (_byFlagErr == 0)
			{
				int iOffsetRead=0;

				// BeginUpdate and EndUpdate suppress a repaint per added item.
				m_listVoiesDispo.BeginUpdate();
				for (short i=0; i<_shNbElt; i++)
				{
					int iIdVx       = Protocol.ReadInteger(_aMsgRcv, ref iOffsetRead);
					string strNomVx = Protocol.ReadString(_aMsgRcv, ref iOffsetRead);
					m_HTableVoiesDispo.Add(iIdVx, strNomVx);
					m_listVoiesDispo.Items.Add(strNomVx);
				}
				m_listVoiesDispo.EndUpdate();
			}
			else
			{
                Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr,
					m_resourceFile.GetString("IDS_CHANNEL_LOAD_ERR"));
			}
			
			myVisulog.RendreReceiveMutex();
		}

		private void TraitementCmdVerifPasswd(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr)
		{
			myVisulog.PrendreReceiveMutex();
			if (_byFlagErr == 0)
			{
				// The write is sent only while the panel is visible, so a reply that arrives after
				// the user has left the panel sends nothing.
				if (Visible)
				{
					//envoyer message Write Etat voie
					SetConfigVoie();
				}
			}
			else
			{
                Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr,
					m_resourceFile.GetString("IDS_IDENTIFICATION_ERR"));
			}
			myVisulog.RendreReceiveMutex();
		}
		private void TraitementDeconnexionSrv()
		{
			// Disables the channel menu and switches to the authentication panel, then shows the
			// error; unlike the other handlers it does not take the receive mutex.
			myiEvtMenu.EnableChannelMenu(false);
			myiEvtMenu.SwitchTo((int)ePanel.AUTHENTIFICATION);

			MessageBox.Show(m_resourceFile.GetString("IDS_DECONNEXION_ERR"),
				m_resourceFile.GetString("IDS_DECONNEXION_CAPTION_ERR"),
				MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		#endregion

		#region GUI MANAGEMENT

		private void m_listVoiesDispo_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			// Owner draw: the selected item is white on the menu highlight colour and the others
			// black on white; with an index below zero only the background is drawn.
			m_listVoiesDispo.DrawMode = DrawMode.OwnerDrawVariable; 
			e.DrawBackground();
			Brush myBrush = Brushes.Black;

			if(e.Index < 0)
				return;
			if (e.Index == m_listVoiesDispo.SelectedIndex) 
			{
				myBrush = Brushes.White;
				e.Graphics.FillRectangle(SystemBrushes.MenuHighlight, e.Bounds);
			}
			else
			{
				myBrush = Brushes.Black;
				e.Graphics.FillRectangle(Brushes.White, e.Bounds);
			}
			e.Graphics.DrawString(m_listVoiesDispo.Items[e.Index].ToString(), e.Font, myBrush, e.Bounds, StringFormat.GenericDefault);
		}

		private void EnableAuto()
		{
			// With the channel in service, each limit checkbox follows its on/off right, and that
			// limit's fields are enabled only when its checkbox is checked and its param right is
			// granted; for example L2 checked with bParamRight false leaves the L2 fields
			// disabled. With the channel out of service every limit control is disabled.
			if (m_cbVxServ.Checked)
			{
				m_cbL1Serv.Enabled = m_aLimitRights[0].bOnOffRight;
				m_cbL2Serv.Enabled = m_aLimitRights[1].bOnOffRight;
				m_cbL3Serv.Enabled = m_aLimitRights[2].bOnOffRight;
				m_cbL4Serv.Enabled = m_aLimitRights[3].bOnOffRight;

				m_tbL1Valeur.Enabled = m_tbL1Delais.Enabled = m_tbL1Hyst.Enabled = m_cbL1Serv.Checked && m_aLimitRights[0].bParamRight;
				m_lbL1Valeur.Enabled =m_lbL1Delais.Enabled = m_lbL1Hyst.Enabled = m_lbL1s.Enabled = m_cbL1Serv.Checked && m_aLimitRights[0].bParamRight;
				m_lbL1Direction.Enabled = m_cbL1Serv.Checked && m_aLimitRights[0].bParamRight;;
				m_rbL1High.Enabled = m_rbL1Low.Enabled = m_cbL1Serv.Checked && m_aLimitRights[0].bParamRight;;

				m_tbL2Valeur.Enabled = m_tbL2Delais.Enabled = m_tbL2Hyst.Enabled = m_cbL2Serv.Checked && m_aLimitRights[1].bParamRight;
				m_lbL2Valeur.Enabled =m_lbL2Delais.Enabled = m_lbL2Hyst.Enabled = m_lbL2s.Enabled = m_cbL2Serv.Checked && m_aLimitRights[1].bParamRight;
				m_lbL2Direction.Enabled = m_cbL2Serv.Checked && m_aLimitRights[1].bParamRight;;
				m_rbL2High.Enabled = m_rbL2Low.Enabled = m_cbL2Serv.Checked && m_aLimitRights[1].bParamRight;;

				m_tbL3Valeur.Enabled = m_tbL3Delais.Enabled = m_tbL3Hyst.Enabled = m_cbL3Serv.Checked && m_aLimitRights[2].bParamRight;
				m_lbL3Valeur.Enabled =m_lbL3Delais.Enabled = m_lbL3Hyst.Enabled = m_lbL3s.Enabled = m_cbL3Serv.Checked && m_aLimitRights[2].bParamRight;
				m_lbL3Direction.Enabled = m_cbL3Serv.Checked && m_aLimitRights[2].bParamRight;;
				m_rbL3High.Enabled = m_rbL3Low.Enabled = m_cbL3Serv.Checked && m_aLimitRights[2].bParamRight;;

				m_tbL4Valeur.Enabled = m_tbL4Delais.Enabled = m_tbL4Hyst.Enabled = m_cbL4Serv.Checked && m_aLimitRights[3].bParamRight;
				m_lbL4Valeur.Enabled =m_lbL4Delais.Enabled = m_lbL4Hyst.Enabled = m_lbL4s.Enabled = m_cbL4Serv.Checked && m_aLimitRights[3].bParamRight;
				m_lbL4Direction.Enabled = m_cbL4Serv.Checked && m_aLimitRights[3].bParamRight;;
				m_rbL4High.Enabled = m_rbL4Low.Enabled = m_cbL4Serv.Checked && m_aLimitRights[3].bParamRight;;
			}
			else
			{
				m_tbL1Valeur.Enabled = m_tbL1Delais.Enabled = m_tbL1Hyst.Enabled = m_cbL1Serv.Enabled = false;
				m_lbL1Valeur.Enabled =m_lbL1Delais.Enabled = m_lbL1Hyst.Enabled = m_lbL1s.Enabled = false;
				m_lbL1Direction.Enabled = false;
				m_rbL1High.Enabled = m_rbL1Low.Enabled = false;

				m_tbL2Valeur.Enabled = m_tbL2Delais.Enabled = m_tbL2Hyst.Enabled = m_cbL2Serv.Enabled = false;
				m_lbL2Valeur.Enabled =m_lbL2Delais.Enabled = m_lbL2Hyst.Enabled = m_lbL2s.Enabled = false;
				m_lbL2Direction.Enabled = false;
				m_rbL2High.Enabled = m_rbL2Low.Enabled = false;

				m_tbL3Valeur.Enabled = m_tbL3Delais.Enabled = m_tbL3Hyst.Enabled = m_cbL3Serv.Enabled = false;
				m_lbL3Valeur.Enabled =m_lbL3Delais.Enabled = m_lbL3Hyst.Enabled = m_lbL3s.Enabled = false;
				m_lbL3Direction.Enabled = false;
				m_rbL3High.Enabled = m_rbL3Low.Enabled = false;

				m_tbL4Valeur.Enabled = m_tbL4Delais.Enabled = m_tbL4Hyst.Enabled = m_cbL4Serv.Enabled = false;
				m_lbL4Valeur.Enabled =m_lbL4Delais.Enabled = m_lbL4Hyst.Enabled = m_lbL4s.Enabled = false;
				m_lbL4Direction.Enabled = false;
				m_rbL4High.Enabled = m_rbL4Low.Enabled = false;
			}
		
			// With no selection the channel checkbox and Validate are disabled whatever the
			// rights, because there is no channel id to write to.
			if (m_listVoiesDispo.SelectedIndex < 0)
			{
				m_cbVxServ.Enabled = false;
				m_btValider.Enabled = false;
				return;
			}
			m_cbVxServ.Enabled = m_ChannelRight.bOnOffRight;
			// Validate is enabled when at least one right is granted: the channel on/off right, or
			// any limit's on/off or param right; with every right false it stays disabled.
			bool bValid = m_ChannelRight.bOnOffRight;
			for (int i = 0; i < Program.NB_LIM_PER_CHAN; i++)
			{
				if (m_aLimitRights[i].bOnOffRight || m_aLimitRights[i].bParamRight) bValid = true;
			}
			m_btValider.Enabled = bValid;
		}

		#endregion

		#region Code généré par le Concepteur de composants
		/// <summary> 
		/// Nettoyer les ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer's component container only on an explicit Dispose, then lets
			// the base control release its own resources.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Code généré par le Concepteur de composants
		
		/// <summary> 
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Méthode requise pour la prise en charge du concepteur.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlGestionVx));
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.m_lbVoiesDispo = new System.Windows.Forms.Label();
			this.m_listVoiesDispo = new System.Windows.Forms.ListBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.m_lbL1Direction = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.m_rbL3High = new System.Windows.Forms.RadioButton();
			this.m_rbL3Low = new System.Windows.Forms.RadioButton();
			this.m_lbL3Direction = new System.Windows.Forms.Label();
			this.m_tbL4Valeur = new System.Windows.Forms.TextBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.m_rbL4Low = new System.Windows.Forms.RadioButton();
			this.m_rbL4High = new System.Windows.Forms.RadioButton();
			this.m_lbL4Direction = new System.Windows.Forms.Label();
			this.m_tbL2Valeur = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.m_rbL2Low = new System.Windows.Forms.RadioButton();
			this.m_rbL2High = new System.Windows.Forms.RadioButton();
			this.m_lbL2Direction = new System.Windows.Forms.Label();
			this.m_tbL1Valeur = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.m_rbL1Low = new System.Windows.Forms.RadioButton();
			this.m_rbL1High = new System.Windows.Forms.RadioButton();
			this.m_lbL4s = new System.Windows.Forms.Label();
			this.m_lbL3s = new System.Windows.Forms.Label();
			this.m_lbL2s = new System.Windows.Forms.Label();
			this.m_lbL1s = new System.Windows.Forms.Label();
			this.m_btValider = new System.Windows.Forms.Button();
			this.m_lbL4Delais = new System.Windows.Forms.Label();
			this.m_tbL4Delais = new System.Windows.Forms.TextBox();
			this.m_tbL4Hyst = new System.Windows.Forms.TextBox();
			this.m_lbL4Hyst = new System.Windows.Forms.Label();
			this.m_lbL4Valeur = new System.Windows.Forms.Label();
			this.m_cbL4Serv = new System.Windows.Forms.CheckBox();
			this.m_lbL2Delais = new System.Windows.Forms.Label();
			this.m_tbL2Delais = new System.Windows.Forms.TextBox();
			this.m_tbL2Hyst = new System.Windows.Forms.TextBox();
			this.m_lbL2Hyst = new System.Windows.Forms.Label();
			this.m_lbL2Valeur = new System.Windows.Forms.Label();
			this.m_cbL2Serv = new System.Windows.Forms.CheckBox();
			this.m_lbL3Delais = new System.Windows.Forms.Label();
			this.m_tbL3Delais = new System.Windows.Forms.TextBox();
			this.m_tbL3Hyst = new System.Windows.Forms.TextBox();
			this.m_lbL3Hyst = new System.Windows.Forms.Label();
			this.m_tbL3Valeur = new System.Windows.Forms.TextBox();
			this.m_lbL3Valeur = new System.Windows.Forms.Label();
			this.m_cbL3Serv = new System.Windows.Forms.CheckBox();
			this.m_lbL1Delais = new System.Windows.Forms.Label();
			this.m_tbL1Delais = new System.Windows.Forms.TextBox();
			this.m_tbL1Hyst = new System.Windows.Forms.TextBox();
			this.m_lbL1Hyst = new System.Windows.Forms.Label();
			this.m_lbL1Valeur = new System.Windows.Forms.Label();
			this.m_cbVxServ = new System.Windows.Forms.CheckBox();
			this.m_cbL1Serv = new System.Windows.Forms.CheckBox();
			this.tableLayoutPanel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AccessibleDescription = null;
			this.tableLayoutPanel1.AccessibleName = null;
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
			this.tableLayoutPanel1.BackgroundImage = null;
			this.tableLayoutPanel1.Controls.Add(this.m_lbVoiesDispo, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.m_listVoiesDispo, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.groupBox1, 1, 1);
			this.tableLayoutPanel1.Font = null;
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// m_lbVoiesDispo
			// 
			this.m_lbVoiesDispo.AccessibleDescription = null;
			this.m_lbVoiesDispo.AccessibleName = null;
			resources.ApplyResources(this.m_lbVoiesDispo, "m_lbVoiesDispo");
			this.m_lbVoiesDispo.Name = "m_lbVoiesDispo";
			// 
			// m_listVoiesDispo
			// 
			this.m_listVoiesDispo.AccessibleDescription = null;
			this.m_listVoiesDispo.AccessibleName = null;
			resources.ApplyResources(this.m_listVoiesDispo, "m_listVoiesDispo");
			this.m_listVoiesDispo.BackgroundImage = null;
			this.m_listVoiesDispo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_listVoiesDispo.FormattingEnabled = true;
			this.m_listVoiesDispo.Name = "m_listVoiesDispo";
			this.m_listVoiesDispo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.m_listVoiesDispo_DrawItem);
			this.m_listVoiesDispo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_listVoiesDispo_MouseDown);
			this.m_listVoiesDispo.SelectedValueChanged += new System.EventHandler(this.m_listVoiesDispo_SelectedValueChanged);
			this.m_listVoiesDispo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_listVoiesDispo_KeyDown);
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.m_lbL1Direction);
			this.groupBox1.Controls.Add(this.groupBox5);
			this.groupBox1.Controls.Add(this.m_lbL3Direction);
			this.groupBox1.Controls.Add(this.m_tbL4Valeur);
			this.groupBox1.Controls.Add(this.groupBox4);
			this.groupBox1.Controls.Add(this.m_lbL4Direction);
			this.groupBox1.Controls.Add(this.m_tbL2Valeur);
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.m_lbL2Direction);
			this.groupBox1.Controls.Add(this.m_tbL1Valeur);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.m_lbL4s);
			this.groupBox1.Controls.Add(this.m_lbL3s);
			this.groupBox1.Controls.Add(this.m_lbL2s);
			this.groupBox1.Controls.Add(this.m_lbL1s);
			this.groupBox1.Controls.Add(this.m_btValider);
			this.groupBox1.Controls.Add(this.m_lbL4Delais);
			this.groupBox1.Controls.Add(this.m_tbL4Delais);
			this.groupBox1.Controls.Add(this.m_tbL4Hyst);
			this.groupBox1.Controls.Add(this.m_lbL4Hyst);
			this.groupBox1.Controls.Add(this.m_lbL4Valeur);
			this.groupBox1.Controls.Add(this.m_cbL4Serv);
			this.groupBox1.Controls.Add(this.m_lbL2Delais);
			this.groupBox1.Controls.Add(this.m_tbL2Delais);
			this.groupBox1.Controls.Add(this.m_tbL2Hyst);
			this.groupBox1.Controls.Add(this.m_lbL2Hyst);
			this.groupBox1.Controls.Add(this.m_lbL2Valeur);
			this.groupBox1.Controls.Add(this.m_cbL2Serv);
			this.groupBox1.Controls.Add(this.m_lbL3Delais);
			this.groupBox1.Controls.Add(this.m_tbL3Delais);
			this.groupBox1.Controls.Add(this.m_tbL3Hyst);
			this.groupBox1.Controls.Add(this.m_lbL3Hyst);
			this.groupBox1.Controls.Add(this.m_tbL3Valeur);
			this.groupBox1.Controls.Add(this.m_lbL3Valeur);
			this.groupBox1.Controls.Add(this.m_cbL3Serv);
			this.groupBox1.Controls.Add(this.m_lbL1Delais);
			this.groupBox1.Controls.Add(this.m_tbL1Delais);
			this.groupBox1.Controls.Add(this.m_tbL1Hyst);
			this.groupBox1.Controls.Add(this.m_lbL1Hyst);
			this.groupBox1.Controls.Add(this.m_lbL1Valeur);
			this.groupBox1.Controls.Add(this.m_cbVxServ);
			this.groupBox1.Controls.Add(this.m_cbL1Serv);
			this.groupBox1.Font = null;
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// m_lbL1Direction
			// 
			this.m_lbL1Direction.AccessibleDescription = null;
			this.m_lbL1Direction.AccessibleName = null;
			resources.ApplyResources(this.m_lbL1Direction, "m_lbL1Direction");
			this.m_lbL1Direction.Name = "m_lbL1Direction";
			// 
			// groupBox5
			// 
			this.groupBox5.AccessibleDescription = null;
			this.groupBox5.AccessibleName = null;
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.BackgroundImage = null;
			this.groupBox5.Controls.Add(this.m_rbL3High);
			this.groupBox5.Controls.Add(this.m_rbL3Low);
			this.groupBox5.Font = null;
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			// 
			// m_rbL3High
			// 
			this.m_rbL3High.AccessibleDescription = null;
			this.m_rbL3High.AccessibleName = null;
			resources.ApplyResources(this.m_rbL3High, "m_rbL3High");
			this.m_rbL3High.BackgroundImage = null;
			this.m_rbL3High.Name = "m_rbL3High";
			this.m_rbL3High.TabStop = true;
			this.m_rbL3High.UseVisualStyleBackColor = true;
			// 
			// m_rbL3Low
			// 
			this.m_rbL3Low.AccessibleDescription = null;
			this.m_rbL3Low.AccessibleName = null;
			resources.ApplyResources(this.m_rbL3Low, "m_rbL3Low");
			this.m_rbL3Low.BackgroundImage = null;
			this.m_rbL3Low.Name = "m_rbL3Low";
			this.m_rbL3Low.TabStop = true;
			this.m_rbL3Low.UseVisualStyleBackColor = true;
			// 
			// m_lbL3Direction
			// 
			this.m_lbL3Direction.AccessibleDescription = null;
			this.m_lbL3Direction.AccessibleName = null;
			resources.ApplyResources(this.m_lbL3Direction, "m_lbL3Direction");
			this.m_lbL3Direction.Name = "m_lbL3Direction";
			// 
			// m_tbL4Valeur
			// 
			this.m_tbL4Valeur.AccessibleDescription = null;
			this.m_tbL4Valeur.AccessibleName = null;
			resources.ApplyResources(this.m_tbL4Valeur, "m_tbL4Valeur");
			this.m_tbL4Valeur.BackgroundImage = null;
			this.m_tbL4Valeur.Name = "m_tbL4Valeur";
			// 
			// groupBox4
			// 
			this.groupBox4.AccessibleDescription = null;
			this.groupBox4.AccessibleName = null;
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.BackgroundImage = null;
			this.groupBox4.Controls.Add(this.m_rbL4Low);
			this.groupBox4.Controls.Add(this.m_rbL4High);
			this.groupBox4.Font = null;
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// m_rbL4Low
			// 
			this.m_rbL4Low.AccessibleDescription = null;
			this.m_rbL4Low.AccessibleName = null;
			resources.ApplyResources(this.m_rbL4Low, "m_rbL4Low");
			this.m_rbL4Low.BackgroundImage = null;
			this.m_rbL4Low.Name = "m_rbL4Low";
			this.m_rbL4Low.TabStop = true;
			this.m_rbL4Low.UseVisualStyleBackColor = true;
			// 
			// m_rbL4High
			// 
			this.m_rbL4High.AccessibleDescription = null;
			this.m_rbL4High.AccessibleName = null;
			resources.ApplyResources(this.m_rbL4High, "m_rbL4High");
			this.m_rbL4High.BackgroundImage = null;
			this.m_rbL4High.Name = "m_rbL4High";
			this.m_rbL4High.TabStop = true;
			this.m_rbL4High.UseVisualStyleBackColor = true;
			// 
			// m_lbL4Direction
			// 
			this.m_lbL4Direction.AccessibleDescription = null;
			this.m_lbL4Direction.AccessibleName = null;
			resources.ApplyResources(this.m_lbL4Direction, "m_lbL4Direction");
			this.m_lbL4Direction.Name = "m_lbL4Direction";
			// 
			// m_tbL2Valeur
			// 
			this.m_tbL2Valeur.AccessibleDescription = null;
			this.m_tbL2Valeur.AccessibleName = null;
			resources.ApplyResources(this.m_tbL2Valeur, "m_tbL2Valeur");
			this.m_tbL2Valeur.BackgroundImage = null;
			this.m_tbL2Valeur.Name = "m_tbL2Valeur";
			// 
			// groupBox3
			// 
			this.groupBox3.AccessibleDescription = null;
			this.groupBox3.AccessibleName = null;
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.BackgroundImage = null;
			this.groupBox3.Controls.Add(this.m_rbL2Low);
			this.groupBox3.Controls.Add(this.m_rbL2High);
			this.groupBox3.Font = null;
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// m_rbL2Low
			// 
			this.m_rbL2Low.AccessibleDescription = null;
			this.m_rbL2Low.AccessibleName = null;
			resources.ApplyResources(this.m_rbL2Low, "m_rbL2Low");
			this.m_rbL2Low.BackgroundImage = null;
			this.m_rbL2Low.Name = "m_rbL2Low";
			this.m_rbL2Low.TabStop = true;
			this.m_rbL2Low.UseVisualStyleBackColor = true;
			// 
			// m_rbL2High
			// 
			this.m_rbL2High.AccessibleDescription = null;
			this.m_rbL2High.AccessibleName = null;
			resources.ApplyResources(this.m_rbL2High, "m_rbL2High");
			this.m_rbL2High.BackgroundImage = null;
			this.m_rbL2High.Name = "m_rbL2High";
			this.m_rbL2High.TabStop = true;
			this.m_rbL2High.UseVisualStyleBackColor = true;
			// 
			// m_lbL2Direction
			// 
			this.m_lbL2Direction.AccessibleDescription = null;
			this.m_lbL2Direction.AccessibleName = null;
			resources.ApplyResources(this.m_lbL2Direction, "m_lbL2Direction");
			this.m_lbL2Direction.Name = "m_lbL2Direction";
			// 
			// m_tbL1Valeur
			// 
			this.m_tbL1Valeur.AccessibleDescription = null;
			this.m_tbL1Valeur.AccessibleName = null;
			resources.ApplyResources(this.m_tbL1Valeur, "m_tbL1Valeur");
			this.m_tbL1Valeur.BackgroundImage = null;
			this.m_tbL1Valeur.Name = "m_tbL1Valeur";
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = null;
			this.groupBox2.AccessibleName = null;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackgroundImage = null;
			this.groupBox2.Controls.Add(this.m_rbL1Low);
			this.groupBox2.Controls.Add(this.m_rbL1High);
			this.groupBox2.Font = null;
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// m_rbL1Low
			// 
			this.m_rbL1Low.AccessibleDescription = null;
			this.m_rbL1Low.AccessibleName = null;
			resources.ApplyResources(this.m_rbL1Low, "m_rbL1Low");
			this.m_rbL1Low.BackgroundImage = null;
			this.m_rbL1Low.Name = "m_rbL1Low";
			this.m_rbL1Low.TabStop = true;
			this.m_rbL1Low.UseVisualStyleBackColor = true;
			// 
			// m_rbL1High
			// 
			this.m_rbL1High.AccessibleDescription = null;
			this.m_rbL1High.AccessibleName = null;
			resources.ApplyResources(this.m_rbL1High, "m_rbL1High");
			this.m_rbL1High.BackgroundImage = null;
			this.m_rbL1High.Name = "m_rbL1High";
			this.m_rbL1High.TabStop = true;
			this.m_rbL1High.UseVisualStyleBackColor = true;
			// 
			// m_lbL4s
			// 
			this.m_lbL4s.AccessibleDescription = null;
			this.m_lbL4s.AccessibleName = null;
			resources.ApplyResources(this.m_lbL4s, "m_lbL4s");
			this.m_lbL4s.Name = "m_lbL4s";
			// 
			// m_lbL3s
			// 
			this.m_lbL3s.AccessibleDescription = null;
			this.m_lbL3s.AccessibleName = null;
			resources.ApplyResources(this.m_lbL3s, "m_lbL3s");
			this.m_lbL3s.Name = "m_lbL3s";
			// 
			// m_lbL2s
			// 
			this.m_lbL2s.AccessibleDescription = null;
			this.m_lbL2s.AccessibleName = null;
			resources.ApplyResources(this.m_lbL2s, "m_lbL2s");
			this.m_lbL2s.Name = "m_lbL2s";
			// 
			// m_lbL1s
			// 
			this.m_lbL1s.AccessibleDescription = null;
			this.m_lbL1s.AccessibleName = null;
			resources.ApplyResources(this.m_lbL1s, "m_lbL1s");
			this.m_lbL1s.Name = "m_lbL1s";
			// 
			// m_btValider
			// 
			this.m_btValider.AccessibleDescription = null;
			this.m_btValider.AccessibleName = null;
			resources.ApplyResources(this.m_btValider, "m_btValider");
			this.m_btValider.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_btValider.BackgroundImage = null;
			this.m_btValider.Name = "m_btValider";
			this.m_btValider.UseVisualStyleBackColor = false;
			this.m_btValider.Click += new System.EventHandler(this.m_btValider_Click);
			// 
			// m_lbL4Delais
			// 
			this.m_lbL4Delais.AccessibleDescription = null;
			this.m_lbL4Delais.AccessibleName = null;
			resources.ApplyResources(this.m_lbL4Delais, "m_lbL4Delais");
			this.m_lbL4Delais.Name = "m_lbL4Delais";
			// 
			// m_tbL4Delais
			// 
			this.m_tbL4Delais.AccessibleDescription = null;
			this.m_tbL4Delais.AccessibleName = null;
			resources.ApplyResources(this.m_tbL4Delais, "m_tbL4Delais");
			this.m_tbL4Delais.BackgroundImage = null;
			this.m_tbL4Delais.Name = "m_tbL4Delais";
			// 
			// m_tbL4Hyst
			// 
			this.m_tbL4Hyst.AccessibleDescription = null;
			this.m_tbL4Hyst.AccessibleName = null;
			resources.ApplyResources(this.m_tbL4Hyst, "m_tbL4Hyst");
			this.m_tbL4Hyst.BackgroundImage = null;
			this.m_tbL4Hyst.Name = "m_tbL4Hyst";
			// 
			// m_lbL4Hyst
			// 
			this.m_lbL4Hyst.AccessibleDescription = null;
			this.m_lbL4Hyst.AccessibleName = null;
			resources.ApplyResources(this.m_lbL4Hyst, "m_lbL4Hyst");
			this.m_lbL4Hyst.Name = "m_lbL4Hyst";
			// 
			// m_lbL4Valeur
			// 
			this.m_lbL4Valeur.AccessibleDescription = null;
			this.m_lbL4Valeur.AccessibleName = null;
			resources.ApplyResources(this.m_lbL4Valeur, "m_lbL4Valeur");
			this.m_lbL4Valeur.Name = "m_lbL4Valeur";
			// 
			// m_cbL4Serv
			// 
			this.m_cbL4Serv.AccessibleDescription = null;
			this.m_cbL4Serv.AccessibleName = null;
			resources.ApplyResources(this.m_cbL4Serv, "m_cbL4Serv");
			this.m_cbL4Serv.BackgroundImage = null;
			this.m_cbL4Serv.Name = "m_cbL4Serv";
			this.m_cbL4Serv.UseVisualStyleBackColor = true;
			this.m_cbL4Serv.CheckedChanged += new System.EventHandler(this.m_cbL4Serv_CheckedChanged);
			// 
			// m_lbL2Delais
			// 
			this.m_lbL2Delais.AccessibleDescription = null;
			this.m_lbL2Delais.AccessibleName = null;
			resources.ApplyResources(this.m_lbL2Delais, "m_lbL2Delais");
			this.m_lbL2Delais.Name = "m_lbL2Delais";
			// 
			// m_tbL2Delais
			// 
			this.m_tbL2Delais.AccessibleDescription = null;
			this.m_tbL2Delais.AccessibleName = null;
			resources.ApplyResources(this.m_tbL2Delais, "m_tbL2Delais");
			this.m_tbL2Delais.BackgroundImage = null;
			this.m_tbL2Delais.Name = "m_tbL2Delais";
			// 
			// m_tbL2Hyst
			// 
			this.m_tbL2Hyst.AccessibleDescription = null;
			this.m_tbL2Hyst.AccessibleName = null;
			resources.ApplyResources(this.m_tbL2Hyst, "m_tbL2Hyst");
			this.m_tbL2Hyst.BackgroundImage = null;
			this.m_tbL2Hyst.Name = "m_tbL2Hyst";
			// 
			// m_lbL2Hyst
			// 
			this.m_lbL2Hyst.AccessibleDescription = null;
			this.m_lbL2Hyst.AccessibleName = null;
			resources.ApplyResources(this.m_lbL2Hyst, "m_lbL2Hyst");
			this.m_lbL2Hyst.Name = "m_lbL2Hyst";
			// 
			// m_lbL2Valeur
			// 
			this.m_lbL2Valeur.AccessibleDescription = null;
			this.m_lbL2Valeur.AccessibleName = null;
			resources.ApplyResources(this.m_lbL2Valeur, "m_lbL2Valeur");
			this.m_lbL2Valeur.Name = "m_lbL2Valeur";
			// 
			// m_cbL2Serv
			// 
			this.m_cbL2Serv.AccessibleDescription = null;
			this.m_cbL2Serv.AccessibleName = null;
			resources.ApplyResources(this.m_cbL2Serv, "m_cbL2Serv");
			this.m_cbL2Serv.BackgroundImage = null;
			this.m_cbL2Serv.Name = "m_cbL2Serv";
			this.m_cbL2Serv.UseVisualStyleBackColor = true;
			this.m_cbL2Serv.CheckedChanged += new System.EventHandler(this.m_cbL2Serv_CheckedChanged);
			// 
			// m_lbL3Delais
			// 
			this.m_lbL3Delais.AccessibleDescription = null;
			this.m_lbL3Delais.AccessibleName = null;
			resources.ApplyResources(this.m_lbL3Delais, "m_lbL3Delais");
			this.m_lbL3Delais.Name = "m_lbL3Delais";
			// 
			// m_tbL3Delais
			// 
			this.m_tbL3Delais.AccessibleDescription = null;
			this.m_tbL3Delais.AccessibleName = null;
			resources.ApplyResources(this.m_tbL3Delais, "m_tbL3Delais");
			this.m_tbL3Delais.BackgroundImage = null;
			this.m_tbL3Delais.Name = "m_tbL3Delais";
			// 
			// m_tbL3Hyst
			// 
			this.m_tbL3Hyst.AccessibleDescription = null;
			this.m_tbL3Hyst.AccessibleName = null;
			resources.ApplyResources(this.m_tbL3Hyst, "m_tbL3Hyst");
			this.m_tbL3Hyst.BackgroundImage = null;
			this.m_tbL3Hyst.Name = "m_tbL3Hyst";
			// 
			// m_lbL3Hyst
			// 
			this.m_lbL3Hyst.AccessibleDescription = null;
			this.m_lbL3Hyst.AccessibleName = null;
			resources.ApplyResources(this.m_lbL3Hyst, "m_lbL3Hyst");
			this.m_lbL3Hyst.Name = "m_lbL3Hyst";
			// 
			// m_tbL3Valeur
			// 
			this.m_tbL3Valeur.AccessibleDescription = null;
			this.m_tbL3Valeur.AccessibleName = null;
			resources.ApplyResources(this.m_tbL3Valeur, "m_tbL3Valeur");
			this.m_tbL3Valeur.BackgroundImage = null;
			this.m_tbL3Valeur.Name = "m_tbL3Valeur";
			// 
			// m_lbL3Valeur
			// 
			this.m_lbL3Valeur.AccessibleDescription = null;
			this.m_lbL3Valeur.AccessibleName = null;
			resources.ApplyResources(this.m_lbL3Valeur, "m_lbL3Valeur");
			this.m_lbL3Valeur.Name = "m_lbL3Valeur";
			// 
			// m_cbL3Serv
			// 
			this.m_cbL3Serv.AccessibleDescription = null;
			this.m_cbL3Serv.AccessibleName = null;
			resources.ApplyResources(this.m_cbL3Serv, "m_cbL3Serv");
			this.m_cbL3Serv.BackgroundImage = null;
			this.m_cbL3Serv.Name = "m_cbL3Serv";
			this.m_cbL3Serv.UseVisualStyleBackColor = true;
			this.m_cbL3Serv.CheckedChanged += new System.EventHandler(this.m_cbL3Serv_CheckedChanged);
			// 
			// m_lbL1Delais
			// 
			this.m_lbL1Delais.AccessibleDescription = null;
			this.m_lbL1Delais.AccessibleName = null;
			resources.ApplyResources(this.m_lbL1Delais, "m_lbL1Delais");
			this.m_lbL1Delais.Name = "m_lbL1Delais";
			// 
			// m_tbL1Delais
			// 
			this.m_tbL1Delais.AccessibleDescription = null;
			this.m_tbL1Delais.AccessibleName = null;
			resources.ApplyResources(this.m_tbL1Delais, "m_tbL1Delais");
			this.m_tbL1Delais.BackgroundImage = null;
			this.m_tbL1Delais.Name = "m_tbL1Delais";
			// 
			// m_tbL1Hyst
			// 
			this.m_tbL1Hyst.AccessibleDescription = null;
			this.m_tbL1Hyst.AccessibleName = null;
			resources.ApplyResources(this.m_tbL1Hyst, "m_tbL1Hyst");
			this.m_tbL1Hyst.BackgroundImage = null;
			this.m_tbL1Hyst.Name = "m_tbL1Hyst";
			// 
			// m_lbL1Hyst
			// 
			this.m_lbL1Hyst.AccessibleDescription = null;
			this.m_lbL1Hyst.AccessibleName = null;
			resources.ApplyResources(this.m_lbL1Hyst, "m_lbL1Hyst");
			this.m_lbL1Hyst.Name = "m_lbL1Hyst";
			// 
			// m_lbL1Valeur
			// 
			this.m_lbL1Valeur.AccessibleDescription = null;
			this.m_lbL1Valeur.AccessibleName = null;
			resources.ApplyResources(this.m_lbL1Valeur, "m_lbL1Valeur");
			this.m_lbL1Valeur.Name = "m_lbL1Valeur";
			// 
			// m_cbVxServ
			// 
			this.m_cbVxServ.AccessibleDescription = null;
			this.m_cbVxServ.AccessibleName = null;
			resources.ApplyResources(this.m_cbVxServ, "m_cbVxServ");
			this.m_cbVxServ.BackgroundImage = null;
			this.m_cbVxServ.Name = "m_cbVxServ";
			this.m_cbVxServ.UseVisualStyleBackColor = true;
			this.m_cbVxServ.CheckedChanged += new System.EventHandler(this.m_cbVxServ_CheckedChanged);
			// 
			// m_cbL1Serv
			// 
			this.m_cbL1Serv.AccessibleDescription = null;
			this.m_cbL1Serv.AccessibleName = null;
			resources.ApplyResources(this.m_cbL1Serv, "m_cbL1Serv");
			this.m_cbL1Serv.BackgroundImage = null;
			this.m_cbL1Serv.Name = "m_cbL1Serv";
			this.m_cbL1Serv.UseVisualStyleBackColor = true;
			this.m_cbL1Serv.CheckedChanged += new System.EventHandler(this.m_cbL1Serv_CheckedChanged);
			// 
			// CtrlGestionVx
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Font = null;
			this.Name = "CtrlGestionVx";
			this.VisibleChanged += new System.EventHandler(this.CtrlGestionVx_VisibleChanged);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Controls built by InitializeComponent; limit n's controls carry the suffix Ln and map to
		/// bit 1 &lt;&lt; (n-1) of the service byte and to index n-1 of m_aLimitRights.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Label m_lbVoiesDispo;
		private System.Windows.Forms.ListBox m_listVoiesDispo;
		private System.Windows.Forms.CheckBox m_cbVxServ;
		private System.Windows.Forms.CheckBox m_cbL1Serv;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label m_lbL3Delais;
		private System.Windows.Forms.TextBox m_tbL3Delais;
		private System.Windows.Forms.TextBox m_tbL3Hyst;
		private System.Windows.Forms.Label m_lbL3Hyst;
		private System.Windows.Forms.TextBox m_tbL3Valeur;
		private System.Windows.Forms.Label m_lbL3Valeur;
		private System.Windows.Forms.CheckBox m_cbL3Serv;
		private System.Windows.Forms.Label m_lbL1Delais;
		private System.Windows.Forms.TextBox m_tbL1Delais;
		private System.Windows.Forms.TextBox m_tbL1Hyst;
		private System.Windows.Forms.Label m_lbL1Hyst;
		private System.Windows.Forms.TextBox m_tbL1Valeur;
		private System.Windows.Forms.Label m_lbL1Valeur;
		private System.Windows.Forms.Label m_lbL2Delais;
		private System.Windows.Forms.TextBox m_tbL2Delais;
		private System.Windows.Forms.TextBox m_tbL2Hyst;
		private System.Windows.Forms.Label m_lbL2Hyst;
		private System.Windows.Forms.TextBox m_tbL2Valeur;
		private System.Windows.Forms.Label m_lbL2Valeur;
		private System.Windows.Forms.CheckBox m_cbL2Serv;
		private System.Windows.Forms.Label m_lbL4Delais;
		private System.Windows.Forms.TextBox m_tbL4Delais;
		private System.Windows.Forms.TextBox m_tbL4Hyst;
		private System.Windows.Forms.Label m_lbL4Hyst;
		private System.Windows.Forms.TextBox m_tbL4Valeur;
		private System.Windows.Forms.Label m_lbL4Valeur;
		private System.Windows.Forms.CheckBox m_cbL4Serv;
		private System.Windows.Forms.Button m_btValider;
		private System.Windows.Forms.Label m_lbL4s;
		private System.Windows.Forms.Label m_lbL3s;
		private System.Windows.Forms.Label m_lbL2s;
		private System.Windows.Forms.Label m_lbL1s;
		private System.Windows.Forms.Label m_lbL1Direction;
		/// <summary>
		/// Each High and Low pair sits in its own group box (limit 1 in groupBox2, limit 2 in
		/// groupBox3, limit 3 in groupBox5, limit 4 in groupBox4), which keeps the two buttons
		/// exclusive per limit only.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton m_rbL1Low;
		private System.Windows.Forms.RadioButton m_rbL1High;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton m_rbL2Low;
		private System.Windows.Forms.RadioButton m_rbL2High;
		private System.Windows.Forms.Label m_lbL2Direction;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.RadioButton m_rbL3Low;
		private System.Windows.Forms.RadioButton m_rbL3High;
		private System.Windows.Forms.Label m_lbL3Direction;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton m_rbL4Low;
		private System.Windows.Forms.RadioButton m_rbL4High;
		private System.Windows.Forms.Label m_lbL4Direction;
		#endregion
	}
}
