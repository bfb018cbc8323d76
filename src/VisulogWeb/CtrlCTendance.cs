/*
 * Shows live trend curves for channels the user picks, using replies from a TCP server connection.
 * When the control becomes visible it asks for the list of available channels. The user's
 * selection, or the list saved in settings, then builds one grid row, one m_aPropVoies entry and
 * one scatter plot per channel, all at the same index, and asks the server for each channel's unit
 * and Y range. A timer then requests points for every channel on each tick: first over the whole
 * zoom duration, then from the end of the visible window. Network replies enter through the Evt_
 * methods, are queued onto the UI thread with BeginInvoke, and are processed while holding the
 * receive mutex.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

namespace VisulogWeb
{
    /// <summary>
    /// The plot graph user control
    /// </summary>
    public partial class CtrlCTendance : UserControl, ReseauTCP.iEvtReceive
    {
        // TCP connection channel
        private ReseauTCP.VisulogTCP myVisulog = null;

        // Event for menu display update
        private iEvtMenu myiEvtMenu = null;

        // Available channels (id => name)
        private System.Collections.Hashtable m_HTableVoiesDispo = null;

        // Selected channels
        private List<voieElem> m_ListVoiesSelec = null;

        // Displayed duration (seconds)
        private int m_iDuree;

        /// <summary>
        /// Set by InitDisplay and by a zoom change; while true, each plot reply checks whether
        /// every curve holds data, and this is cleared once they all do.
        /// </summary>
        private bool m_bCheckNbPlotDraw;

        // Handlers of events
        private CmdDelegateHandler m_evtVxDispo;
        /// <summary>
        /// Created once in the constructor, so each BeginInvoke reuses the same delegate instead of
        /// building a new one per reply.
        /// </summary>
        private CmdDelegateHandler m_evtVxInfo;
        private CmdDelegateHandler m_evtCTendanceVxPlot;
        private DeconnexionSrvHandler m_evtDeconnexionServeur;

        // Global ressource file
        private System.Resources.ResourceManager m_resourceFile;

        /// <summary>
        /// Static, so one value is shared by every instance of this control. While true, a right
        /// click on the graph does not open the context menu.
        /// </summary>
        private static bool m_bLockContextMenu;

        // Properties of displayed channels
        private strProVoie[] m_aPropVoies;

        /// <summary>
        /// True until the first timer tick after a reset. That tick turns the zoom text into
        /// m_iDuree and asks for points from time 0 rather than from the current X maximum.
        /// </summary>
        private bool m_bFirstTime;

        /// <summary>
        /// Properties of a displayed channel
        /// </summary>
        public struct strProVoie
        {
            /// <summary>
            /// Channel id, matched against the id at the start of each plot reply to pick the curve
            /// that receives the points.
            /// </summary>
            public int iId;
            /// <summary>
            /// Y bounds taken from the info reply; they are stored but nothing shown here reads
            /// them back.
            /// </summary>
            public float fYmin;
            public float fYmax;
            /// <summary>
            /// Mirrors the check box in the VISIBLE column and the Visible flag of the plot at the
            /// same index.
            /// </summary>
            public bool bVisible;
            /// <summary>
            /// "Y1" or "Y2", the scale last chosen in the ECHELLE combo; compared there so that
            /// re-picking the same scale does not move the curve again.
            /// </summary>
            public string szEchelleActuelle;
        }

        /// <summary>
        /// Ctor
        /// </summary>
        public CtrlCTendance()
        {
            // Must run first, because the row style below is added to tableLayoutPanel15, which
            // InitializeComponent creates.
            InitializeComponent();
            // Le graphe prend la hauteur restante (Mono n'applique pas les styles de lignes du .resx)
            tableLayoutPanel15.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));

            // Handler of event (Command)
            m_evtVxDispo = new CmdDelegateHandler(TraitementCmdVxDispo);
            // TraitementCmdVxInfo and TraitementCmdCTendanceVxPlot share the signature of
            // TraitementCmdVxDispo, so all three use CmdDelegateHandler.
            m_evtVxInfo = new CmdDelegateHandler(TraitementCmdVxInfo);
            m_evtCTendanceVxPlot = new CmdDelegateHandler(TraitementCmdCTendanceVxPlot);

            // Handler of event (Deconnexion)
            m_evtDeconnexionServeur = new DeconnexionSrvHandler(TraitementDeconnexionSrv);

            // Global ressource file
            m_resourceFile = new System.Resources.ResourceManager("VisulogWeb.ResourceGlobal", System.Reflection.Assembly.GetExecutingAssembly());
        }

        #region iEvtMenu management
        /// <summary>
        /// Set the iEvtControl member
        /// </summary>
        public void SetiEvtMenu(iEvtMenu _myiEvtMenu)
        {
            // InitDisplay, the zoom change, the info and plot replies and the disconnection
            // handler call myiEvtMenu without a null check, so this must be called before any of
            // them runs.
            myiEvtMenu = _myiEvtMenu;
        }
        #endregion
        #region public methods
        /// <summary>
        /// Returns the control to its empty state. Both channel collections are set to null, so the
        /// next VisibleChanged builds them again and requests the channel list anew. Auto scale is
        /// restored, the legend is shown again, and the timer is stopped before the plots are
        /// removed, so no tick sends requests for curves that no longer exist.
        /// </summary>
        public void DefaultCtrlState()
        {
            m_bLockContextMenu = true;
            autoToolStripMenuItem_Click(null, null);
            MasquerLaLegendeToolStripMenuItem.Checked = false;
            // The handler reads the Checked flag set just above, so it expands the legend panel.
            MasquerLaLegendeToolStripMenuItem_Click(null, null);
            // Only the check mark is reset here; point markers are applied to new plots by
            // InitDisplay, which calls the handler.
            affichToolStripMenuItem.Checked = false;

            if (timerRefresh.Enabled == true)
                timerRefresh.Stop(); 

            if (m_HTableVoiesDispo != null)
            {
                m_HTableVoiesDispo.Clear();
                m_HTableVoiesDispo = null;
            }

            if (m_ListVoiesSelec != null)
            {
                m_ListVoiesSelec.Clear();
                m_ListVoiesSelec = null;
            }

            // The axes are hidden until the first curves hold data; the plot handler then shows
            // them again.
            InitAxeX1();
            ShowAxesX1Y1(false);
            ShowAxeY2(false);
            m_dgvListVoies.Rows.Clear();
            m_sgCTendance.Plots.Clear();
            m_bFirstTime = true;
        }

        /// <summary>
        /// Above 220 pixels of width, the legend panel is held at SPLIT_LEGEND_SIZE_MAX and the
        /// graph panel takes the rest. At this width or below, nothing is changed.
        /// </summary>
        private void CtrlCTendance_SizeChanged(object sender, EventArgs e)
        {
            if (this.Width > SPLIT_LEGEND_SIZE_MAX)
            {
                m_splitContainer.Width = this.Width;
                m_splitContainer.SplitterDistance = SPLIT_LEGEND_SIZE_MAX;
            }
        }

        #endregion

        /// <summary>
        /// One color per row index, used for the channel name in the grid, the curve line and the
        /// point markers. There are 21 entries, and index i goes to the i-th selected channel.
        /// </summary>
        private Color[] m_aColorVoies = 
            {
                Color.FromArgb(255, 0,0),
                Color.FromArgb(0, 0,255),
                Color.FromArgb(0, 255, 0),
                Color.FromArgb(0, 255, 255),
                Color.FromArgb(255, 0,255),
                Color.FromArgb(128, 128,0),
                Color.FromArgb(187, 201,7),
                Color.FromArgb(152, 251,152),
                Color.FromArgb(255, 165,0),
                Color.FromArgb(96, 112,128),
                Color.FromArgb(236, 132,229),
                Color.FromArgb(0, 128,0),
                Color.FromArgb(128, 128,128),
                Color.FromArgb(128, 0,0),
                Color.FromArgb(0, 0,128),
                Color.FromArgb(153, 204,0),
                Color.FromArgb(204, 51,0),
                Color.FromArgb(128, 0,128),
                Color.FromArgb(192, 192,192),
                Color.FromArgb(128, 128,0),
                Color.FromArgb(165, 42,42)
            };

        /// <summary>
        /// Being shown either sets up the control (empty grid) or restarts the timer for the curves
        /// already built. Being hidden only stops the timer, so the curves and the selection are
        /// kept.
        /// </summary>
        private void CtrlCTendance_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                // definition and init of communication channel
                myVisulog = ReseauTCP.VisulogTCP.GetInstance(this/*EVENT*/, 3/*MODE*/, false/*DEBUG*/);

                // initialize display ?
                if (m_dgvListVoies.RowCount == 0)
                {
                    // Picking the indexes also fires the SelectedIndexChanged handlers, which set
                    // the timer interval and clear plot data.
                    m_cbRefresh.SelectedIndex = DEFAULT_REFRESH;
                    m_cbZoom.SelectedIndex = DEFAULT_ZOOM;

                    if (m_ListVoiesSelec == null)
                    {
                        m_ListVoiesSelec = new List<voieElem>();
                    }

                    if (m_HTableVoiesDispo == null)
                    {
                        m_HTableVoiesDispo = new System.Collections.Hashtable();

                        // Retrieves list of all channels
                        byte[] aMsgSnd;
                        // The reply comes back through Evt_CmdVxDispo, which fills the hashtable
                        // created just above. The request is sent only when that table is null, so
                        // the list is asked for once until DefaultCtrlState discards it.
                        ReseauTCP.Protocol.PackMsgListeVxDispo(
                            out aMsgSnd,
                            ReseauTCP.Protocol.eFilterType.CHAN_DISPLAY_VALUE);
                        ReseauTCP.Protocol.SendMessage(ref aMsgSnd, myVisulog);
                    }
                }
                else
                {
                    // The refresh combo text is a number of seconds; a text of 5 gives an interval
                    // of 5000 ms.
                    timerRefresh.Interval = Convert.ToInt32(m_cbRefresh.Text) * 1000;
                    timerRefresh.Start();
                }
            }
            else
            {
                if (timerRefresh.Enabled == true)
                    timerRefresh.Stop();
            }
        }

        /// <summary>
        /// The timer is stopped while the selection dialog is open, so no request is sent for a
        /// selection that may change.
        /// </summary>
        private void m_btSelectionVoies_Click(object sender, EventArgs e)
        {
            if (timerRefresh.Enabled == true)
                timerRefresh.Stop(); 

            // The available table and current selection are passed by reference, along with the
            // limit NB_VOIES_MAX.
            FormSelecVoies frm = new FormSelecVoies(ref m_HTableVoiesDispo, ref m_ListVoiesSelec, NB_VOIES_MAX);            

            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                // Clears the channels selected list and the display data grid view
                m_ListVoiesSelec.Clear();
                m_dgvListVoies.Rows.Clear();
                m_sgCTendance.Plots.Clear();
                m_bFirstTime = true;

                string[] aszVoiesSelect = null;
                // Returns the count of chosen names and fills the array. Channels are then matched
                // by name, not by id.
                int iNbVoiesSelect = frm.GetListVoiesSelec(out aszVoiesSelect);

                if (iNbVoiesSelect != 0)
                {
                    // Recherche IDs des différentes voies selected
                    System.Collections.IDictionaryEnumerator HTabEnumerator = m_HTableVoiesDispo.GetEnumerator();

                    for (int i = 0; i < iNbVoiesSelect; ++i)
                    {
                        // Each chosen name rescans the whole table. Every entry whose value equals
                        // the name is added, so two ids with the same name both become curves.
                        HTabEnumerator.Reset();
                        while (HTabEnumerator.MoveNext())
                        {
                            if (HTabEnumerator.Value.ToString() == aszVoiesSelect[i])
                            {
                                voieElem myVoieElem = new voieElem((int)HTabEnumerator.Key, (string)HTabEnumerator.Value);
                                m_ListVoiesSelec.Add(myVoieElem);
                            }
                        }
                    }
                }

                // The saved names are read back by TraitementCmdVxDispo when
                // Program.CTendanceToRestore is set.
                Properties.Settings.Default.listVoiesCtendance.Clear();
                foreach (voieElem voie in m_ListVoiesSelec)
                {
                    Properties.Settings.Default.listVoiesCtendance.Add(voie.Name);
                }

                InitDisplay();
            }

            // Runs whether or not the dialog returned OK, so cancelling restarts the timer for the
            // curves already shown.
            if (m_dgvListVoies.RowCount != 0)
            {
                timerRefresh.Interval = Convert.ToInt32(m_cbRefresh.Text) * 1000;
                timerRefresh.Start();
            }
        }

        private void m_cbRefresh_SelectedIndexChanged(object sender, EventArgs e)
        { 
            // Refresh timer management
            timerRefresh.Interval = Convert.ToInt32(m_cbRefresh.Text) * 1000;
        }

        /// <summary>
        /// While the timer runs, the zoom combo and menu switch are locked; the plot handler
        /// unlocks them once every curve has points again.
        /// </summary>
        private void m_cbZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (timerRefresh.Enabled == true)
            {
                m_cbZoom.Enabled = false;
                myiEvtMenu.LockMenuSwitch(true);
            }

            m_bCheckNbPlotDraw = true;

            // Clear data
            try
            {
                // ClearData empties each curve but keeps the plots, so row, m_aPropVoies and plot
                // indexes stay aligned.
                for (int i = 0; i < m_sgCTendance.Plots.Count; ++i)
                    m_sgCTendance.Plots[i].ClearData();
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show(m_resourceFile.GetString("IDS_RAZ_PLOT_ERR"));
            }

            // First Time
            m_bFirstTime = true;
        }

        /// <summary>
        /// Shows or hides the X axis and the first Y axis together; the second Y axis is handled by
        /// ShowAxeY2.
        /// </summary>
        private void ShowAxesX1Y1(bool _bShow)
        {
            yAxis1.Visible = _bShow;
            xAxis1.Visible = _bShow;
        }

        private void ShowAxeY2(bool _bShow)
        {
            yAxis2.Visible = _bShow;
        }

        /// <summary>
        /// Fixed mode with no automatic spacing leaves the X range under the control of the plot
        /// handler, which sets it after each reply.
        /// </summary>
        private void InitAxeX1()
        {
            // Format temp
            xAxis1.MajorDivisions.LabelFormat = new NationalInstruments.UI.FormatString(
                                FormatStringMode.DateTime,
                                "dd/MM/yyyy HH:mm:ss");

            // Mode manuel
            xAxis1.Mode = AxisMode.Fixed;

            // Gestion de l'espacement varibale
            xAxis1.AutoSpacing = false;
            
        }

        /// <summary>
        /// The grid fills the split container, then the legend width limit is applied again.
        /// </summary>
        private void m_splitContainer_Resize(object sender, EventArgs e)
        {
            // Gestion dimension du tableau listant les voies
            m_dgvListVoies.Width = m_splitContainer.Width;
            m_dgvListVoies.Height = m_splitContainer.Height;

            LockSplitLegendeSize();
        }

        /// <summary>
        /// Example: with the control 1000 pixels wide, the graph panel must keep at least 780
        /// pixels, so the legend cannot be dragged wider. At 220 pixels or below, nothing is
        /// changed.
        /// </summary>
        private void LockSplitLegendeSize()
        {
            // Grise le redimensionnement du charteur de la légende (volet de gauche)
            if (this.Width > SPLIT_LEGEND_SIZE_MAX)
            { m_splitContainer.Panel2MinSize = this.Width - SPLIT_LEGEND_SIZE_MAX; }
        }

        /// <summary>
        /// The menu opens only on a right click and only once InitDisplay has built at least one
        /// channel.
        /// </summary>
        private void m_sgCTendance_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && m_bLockContextMenu == false)
            {
                m_contextMenu.Show(m_splitContainer.Panel2, e.X, e.Y);
            }
        }

        /// <summary>
        /// Each Y axis is set to Fixed and then to AutoScaleLoose, so its mode changes even when it
        /// was already AutoScaleLoose.
        /// </summary>
        private void autoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            autoToolStripMenuItem.Checked = true;
            manuelToolStripMenuItem.Checked = false;

            yAxis1.Mode = AxisMode.Fixed;
            yAxis2.Mode = AxisMode.Fixed;
            yAxis1.Mode = AxisMode.AutoScaleLoose;
            yAxis2.Mode = AxisMode.AutoScaleLoose;
            m_sgCTendance.InteractionMode = GraphInteractionModes.ZoomX | GraphInteractionModes.ZoomY;

        }

        /// <summary>
        /// The dialog opens with the current ranges of both Y axes. OK applies the four bounds
        /// entered. Cancel still leaves both axes Fixed at whatever range they had.
        /// </summary>
        private void manuelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            autoToolStripMenuItem.Checked = false;
            manuelToolStripMenuItem.Checked = true;

            FormEchelleManuelle frm = new FormEchelleManuelle(
                                        yAxis1.Range.Minimum, 
                                        yAxis1.Range.Maximum, 
                                        yAxis2.Range.Minimum, 
                                        yAxis2.Range.Maximum);
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                // Y1
                yAxis1.Mode = AxisMode.Fixed;
                yAxis1.Range = new NationalInstruments.UI.Range(frm.GetY1Min(), frm.GetY1Max());
                // Y2
                yAxis2.Mode = AxisMode.Fixed;
                yAxis2.Range = new NationalInstruments.UI.Range(frm.GetY2Min(), frm.GetY2Max());
            }
            else
            {
                yAxis1.Mode = AxisMode.Fixed;
                yAxis2.Mode = AxisMode.Fixed;
            }
            // Manual mode adds ZoomAroundPoint to the X and Y zoom modes allowed in auto mode.
            m_sgCTendance.InteractionMode = GraphInteractionModes.ZoomX | GraphInteractionModes.ZoomY | GraphInteractionModes.ZoomAroundPoint;
        }

        private void MasquerLaLegendeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Checked hides the left panel holding the channel grid; unchecked shows it again.
            m_splitContainer.Panel1Collapsed = MasquerLaLegendeToolStripMenuItem.Checked;

        }

        /// <summary>
        /// Point markers are switched for all current plots. InitDisplay calls this after creating
        /// the plots, so new curves follow the menu state.
        /// </summary>
        private void affichToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (affichToolStripMenuItem.Checked == true)
            {
                for (int i = 0; i < m_sgCTendance.Plots.Count; i++)
                {
                    m_sgCTendance.Plots[i].PointStyle = NationalInstruments.UI.PointStyle.SolidDiamond;
                    // Marker color uses the same index as the line color set in InitDisplay, so
                    // markers match their curve.
                    m_sgCTendance.Plots[i].PointColor = m_aColorVoies[i];
                }
            }
            else
            {
                for (int i = 0; i < m_sgCTendance.Plots.Count; i++)
                {
                    m_sgCTendance.Plots[i].PointStyle = NationalInstruments.UI.PointStyle.None;
                }
            }
        }

        /// <summary>
        /// The grid can show the same editing combo box again, so the handler is removed before
        /// being added to keep a single subscription.
        /// </summary>
        private void m_dgvListVoies_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox cb = e.Control as ComboBox;
            if (cb != null)
            {
                cb.SelectedIndexChanged -= new EventHandler(cbEchelle_SelectedIndexChanged);
                cb.SelectedIndexChanged += new EventHandler(cbEchelle_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// Moves the curve whose ECHELLE cell is selected to the other Y axis. It then shows each Y
        /// axis only if at least one curve still uses it.
        /// </summary>
        private void cbEchelle_SelectedIndexChanged(object sender, EventArgs e)
        {
            String szEchelle = ((ComboBox)sender).SelectedItem.ToString();

            for (int i = 0; i < m_dgvListVoies.Rows.Count; i++)
            {
                // With only "Y1" and "Y2" in the list, a value different from the stored one
                // always means the other axis, so the switch below is a toggle.
                if (m_dgvListVoies[(int)eCol.ECHELLE, i].Selected && m_aPropVoies[i].szEchelleActuelle != szEchelle)
                {
                    m_aPropVoies[i].szEchelleActuelle = szEchelle;

                    if (m_sgCTendance.Plots[i].YAxis == yAxis1)
                    {
                        m_sgCTendance.Plots[i].YAxis = yAxis2;
                    } 
                    else
                    {
                        m_sgCTendance.Plots[i].YAxis = yAxis1;
                    }
                 
                    // gestion affichage axe y1
                    bool bVisibleAxesY1 = false;
                    bool bVisibleAxesY2 = false;
                    // Example: with three curves on Y1 and the last one moved to Y2, both axes
                    // stay visible. If all three end up on Y2, Y1 is hidden.
                    for (int j = 0; j < m_sgCTendance.Plots.Count; j++)
                    {
                        if (m_sgCTendance.Plots[j].YAxis == yAxis1)
                            bVisibleAxesY1 = true;
                        if (m_sgCTendance.Plots[j].YAxis == yAxis2)
                            bVisibleAxesY2 = true;
                    }
                    yAxis1.Visible = bVisibleAxesY1;
                    ShowAxeY2(bVisibleAxesY2);

                    // In auto mode, the Fixed then AutoScaleLoose sequence rescales both axes to
                    // the curves they now carry.
                    if (autoToolStripMenuItem.Checked == true)
                    {
                        yAxis2.Mode = AxisMode.Fixed;
                        yAxis2.Mode = AxisMode.AutoScaleLoose;
                        yAxis1.Mode = AxisMode.Fixed;
                        yAxis1.Mode = AxisMode.AutoScaleLoose;
                    }
                }
            }
        }

        private void m_dgvListVoies_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header (row -1) toggles nothing
            if (e.ColumnIndex == (int)eCol.VISIBLE && e.RowIndex >= 0)
            {
                // Gestion visibilté des courbes
                if ((bool)m_dgvListVoies[(int)eCol.VISIBLE, e.RowIndex].Value == true)
                {
                    // The VISIBLE column is read-only, so the click does not change the box; the
                    // cell, the plot and m_aPropVoies are all updated here together.
                    m_sgCTendance.Plots[e.RowIndex].Visible = m_aPropVoies[e.RowIndex].bVisible = false;
                    m_dgvListVoies[(int)eCol.VISIBLE, e.RowIndex].Value = false;
                }
                else
                {
                    m_sgCTendance.Plots[e.RowIndex].Visible = m_aPropVoies[e.RowIndex].bVisible = true;
                    m_dgvListVoies[(int)eCol.VISIBLE, e.RowIndex].Value = true;
                }
            }
        }

        #region Event management
        /// <summary>
        /// Command event : Return of command for current value
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        public void Evt_CmdVxDispo(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            // BeginInvoke queues the processing on the thread that owns the control and returns at
            // once, so the grid and graph are changed only on that thread.
            object[] parameters = { _aMsgRcv, _shNbElt, _byFlagErr };
            this.BeginInvoke(m_evtVxDispo, parameters);
        }

        /// <summary>
        /// Command event (Invokable) : Traitement de la commande
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        /// <param name="_shNbElt"></param>
        /// <param name="_byFlagErr"></param>
        private void TraitementCmdVxDispo(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            // The receive mutex is held for the whole processing and given back at the end.
            myVisulog.PrendreReceiveMutex();

            // A flag of 0 means success; any other value sends the message to
            // Utility.AfficheErreurCmde with the channel loading error text.
            if (_byFlagErr == 0)
            {
                // Retrieves list of channels positions and names
                int iPos = 0;
                // The message holds _shNbElt entries, each an integer id followed by a string
                // name, read one after the other by moving iPos.
                for (short i = 0; i < _shNbElt; ++i)
                {
                    int iId = ReseauTCP.Protocol.ReadInteger(_aMsgRcv, ref iPos);
                    String szName = ReseauTCP.Protocol.ReadString(_aMsgRcv, ref iPos);

                    // Hashtable.Add throws on an id already present, so a second reply into the
                    // same table would fail on the first repeated id.
                    m_HTableVoiesDispo.Add(iId, szName);
                }

                // Restore mode: the names saved by the selection dialog are matched against the
                // fresh table, in their saved order, to rebuild the curves without the user.
                if (Program.CTendanceToRestore)
                {
                    m_ListVoiesSelec.Clear();
                    foreach (String item in Properties.Settings.Default.listVoiesCtendance)
                    {
                        foreach (System.Collections.DictionaryEntry HTelem in m_HTableVoiesDispo)
                        {
                            if ((String)HTelem.Value == item)
                            {
                                voieElem myVoieElem = new voieElem((int)HTelem.Key, (string)HTelem.Value);
                                m_ListVoiesSelec.Add(myVoieElem);
                            }
                        }
                    }
                    // Cleared so that a later channel list reply does not restore the selection
                    // again.
                    Program.CTendanceToRestore = false;
                    InitDisplay();
                    // With no saved name found, InitDisplay leaves an empty graph and the timer is
                    // not started.
                    if (m_ListVoiesSelec.Count != 0)
                    {
                        timerRefresh.Interval = Convert.ToInt32(m_cbRefresh.Text) * 1000;
                        timerRefresh.Start();
                    }
                }
            }
            else
            {
                // The channel list is not filled and nothing is restored.
                Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr, m_resourceFile.GetString("IDS_CHANNEL_LOAD_ERR"));
            }

            myVisulog.RendreReceiveMutex();
        }

        /// <summary>
        /// Command event : Return of command for current value
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        public void Evt_CmdVxInfo(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            
            // Queued onto the UI thread like the other replies; the queued handler reads one
            // channel's unit and bounds.
            object[] parameters = { _aMsgRcv, _shNbElt, _byFlagErr };
            this.BeginInvoke(m_evtVxInfo, parameters);
        }

        /// <summary>
        /// Command event (Invokable) : Traitement de la commande
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        /// <param name="_shNbElt"></param>
        /// <param name="_byFlagErr"></param>
        private void TraitementCmdVxInfo(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            // Held while the reply is read and the grid row updated.
            myVisulog.PrendreReceiveMutex();

            if (_byFlagErr == 0)
            {
                // The message holds one channel: integer id, unit string, then Y minimum and Y
                // maximum as floats.
                int iPos = 0;
                int iId = ReseauTCP.Protocol.ReadInteger(_aMsgRcv, ref iPos);
                string szUnit = ReseauTCP.Protocol.ReadString(_aMsgRcv, ref iPos);
                float fYmin = ReseauTCP.Protocol.ReadFloat(_aMsgRcv, ref iPos);
                float fYmax = ReseauTCP.Protocol.ReadFloat(_aMsgRcv, ref iPos);
                
                int j = 0;
                // The row header holds the channel id as text, written by InitDisplay, so the id
                // is matched against the header of each row.
                for (; j < m_dgvListVoies.Rows.Count; j++)
                {
                    if (iId == Convert.ToInt32(m_dgvListVoies.Rows[j].HeaderCell.Value))
                    {
                        break;
                    }
                }
                // Row j, m_aPropVoies[j] and Plots[j] all describe the same channel. A reply for a
                // channel no longer in the grid is ignored.
                if (j < m_dgvListVoies.Rows.Count)
                {
                    m_dgvListVoies[(int)eCol.UNITE, j].Value = szUnit;
                    m_aPropVoies[j].fYmin = fYmin;
                    m_aPropVoies[j].fYmax = fYmax;
                }

                // Unlock menu if the last channel has been found
                if (m_dgvListVoies.Rows.Count == j + 1)
                {
                    // With three rows, only the reply for the row at index 2 unlocks, whatever
                    // order the replies come in. A reply that matches no row leaves j equal to the
                    // row count and unlocks nothing.
                    myiEvtMenu.LockMenuSwitch(false);
                }
            }
            else
            {
                // The row is left with no unit and the menu switch stays locked.
                Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr, m_resourceFile.GetString("IDS_CHANNEL_LOAD_ERR"));
            }

            myVisulog.RendreReceiveMutex();
        }

        /// <summary>
        /// Command event : Return of command for current value
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        public void Evt_CmdCTendanceVxPlot(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            // Queued onto the UI thread; the queued handler appends the received points to the
            // curves.
            object[] parameters = { _aMsgRcv, _shNbElt, _byFlagErr };
            this.BeginInvoke(m_evtCTendanceVxPlot, parameters);
        }

        /// <summary>
        /// Command event (Invokable) : Traitement de la commande
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        /// <param name="_shNbElt"></param>
        /// <param name="_byFlagErr"></param>
        private void TraitementCmdCTendanceVxPlot(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {
            // Held while points are appended and the axes and locks updated.
            myVisulog.PrendreReceiveMutex();

            if (_byFlagErr == 0)
            {
                // The message holds one channel id followed by _shNbElt pairs of doubles: an OLE
                // Automation date and a value.
                int iPos = 0;
                int iId = ReseauTCP.Protocol.ReadInteger(_aMsgRcv, ref iPos);

                for (short i = 0; i < _shNbElt; i++)
                {
                    DateTime myDateTime = DateTime.FromOADate(ReseauTCP.Protocol.ReadDouble(_aMsgRcv, ref iPos));
                    // The time is turned into the graph's double form, which the DateTime label
                    // format of the X axis displays as a date.
                    double fX = (double)NationalInstruments.DataConverter.Convert(myDateTime, typeof(double));
                    double fY = ReseauTCP.Protocol.ReadDouble(_aMsgRcv, ref iPos);

                    // The point is appended to every curve with this id (none after a reset).
                    for (int j = 0; j < m_sgCTendance.Plots.Count; j++)
                    {
                        if (iId == m_aPropVoies[j].iId)
                        { 
                            m_sgCTendance.Plots[j].PlotXYAppend(fX, fY);
                        }
                    }
                }
                // The X window always ends at the last point of the first curve. With that point
                // at 12:00:00 and m_iDuree at 3600, the range is 11:00:00 to 12:00:00, whatever
                // the other curves hold. With no curve left, there is no window to move.
                double[] aX = (m_sgCTendance.Plots.Count != 0) ? m_sgCTendance.Plots[0].GetXData() : new double[0];
                // An empty first curve leaves the X range as it was.
                if (aX.Length != 0)
                {
                    DateTime myDateTimeInf, myDateTimeSup;
                    myDateTimeSup = (DateTime)NationalInstruments.DataConverter.Convert(aX[aX.Length - 1], typeof(DateTime));
                    myDateTimeInf = myDateTimeSup - TimeSpan.FromSeconds(m_iDuree);
                    // The two bounds are equal only when m_iDuree is 0, and then the range is left
                    // unchanged.
                    if (myDateTimeInf != myDateTimeSup)
                    {
                        xAxis1.Range = new NationalInstruments.UI.Range(myDateTimeInf, myDateTimeSup);
                    }
                }
   
                // Only after a reset or zoom change: waits until every curve has received at least
                // one point.
                if (m_bCheckNbPlotDraw == true)
                {
                    short shNbPlot = 0;
                    for (int i = 0; i < m_sgCTendance.Plots.Count; ++i)
                    {
                        if (m_sgCTendance.Plots[i].HistoryCount != 0)
                            shNbPlot++;
                    }

                    // Example: with three plots of which two hold points, shNbPlot is 2, so the
                    // zoom and menu stay locked until the third curve's reply arrives.
                    if (shNbPlot == m_sgCTendance.Plots.Count)
                    {
                        m_cbZoom.Enabled = true;
                        myiEvtMenu.LockMenuSwitch(false);
                        m_bCheckNbPlotDraw = false;
                        ShowAxesX1Y1(true);
                    }
                }
            }
            else
            {
                // No point is appended and the axes and locks stay as they were.
                Utility.AfficheErreurCmde(_aMsgRcv, _shNbElt, _byFlagErr, m_resourceFile.GetString("IDS_CTENDANCE_PLOT_LOAD_ERR"));
            }

            myVisulog.RendreReceiveMutex();
        }

        /// <summary>
        /// Command event (connection losed) : Retour d'erreur
        /// </summary>
        public void Evt_DeconnexionServeur()
        {
            // Mise a jour des menus : offline mode
            this.BeginInvoke(m_evtDeconnexionServeur);            
        }

        /// <summary>
        /// Command event : Return of command for display current values
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        public void Evt_CmdVxValCourantes(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        /// <summary>
        /// Command event : Return of command for display alarm states
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        public void Evt_CmdVxListeAlarmes(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        /// <summary>
        /// Command event : Return of command from comparaison between configuration id (loaded and current)
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        public void Evt_CmdConfNom(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        /// <summary>
        /// Command event : Return od command of ack alarms
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        public void Evt_CmdAcquitAlarmes(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        /// <summary>
        /// Command event : Return od command of authentification
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        public void Evt_CmdAuthent(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        /// <summary>
        /// Command event : Retour de la commande relative au tracage de journaux
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        public void Evt_CmdJournDispo(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        /// <summary>
        /// Command event : Retour de la commande relative au tracage de journaux
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        public void Evt_CmdJournVal(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        /// <summary>
        /// Command event : Retour de la commande relative au tracage de journaux
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        public void Evt_CmdJournNbEnreg(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        /// <summary>
        /// Command event :
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        public void Evt_CmdFichierResDispo(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        /// <summary>
        /// Command event :
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        public void Evt_CmdFichierResVx(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        /// <summary>
        /// Command event :
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        public void Evt_CmdFichierResStat(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        /// <summary>
        /// Command event :
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        public void Evt_CmdVxReadEtat(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        /// <summary>
        /// Command event :
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        public void Evt_CmdVxWriteEtat(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        /// <summary>
        /// Command event :
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        public void Evt_CmdFichierResDate(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        /// <summary>
        /// Command event :
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        public void Evt_CmdFichierResVxPlot(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        /// <summary>
        /// These remaining iEvtReceive members have empty bodies, so the replies they stand for
        /// change nothing in this control.
        /// </summary>
        public void Evt_CmdInfosManageUser(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdVerifPassword(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdFichierResultMeasByDat(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }

        public void Evt_CmdProtocolVersion(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {}

        public void Evt_CmdPrintingParameters(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        {}

        public void Evt_CmdChangePassword(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr)
        { }
        #endregion

        #region Event management (private methods)
        /// <summary>
        /// On loss of connection the channel menu is disabled, the authentication panel is shown,
        /// and an error box follows.
        /// </summary>
        private void TraitementDeconnexionSrv()
        {
            myiEvtMenu.EnableChannelMenu(false);
            myiEvtMenu.SwitchTo((int)ePanel.AUTHENTIFICATION);

            System.Windows.Forms.MessageBox.Show(m_resourceFile.GetString("IDS_DECONNEXION_ERR"),
                m_resourceFile.GetString("IDS_DECONNEXION_CAPTION_ERR"),
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);                      
        }
        #endregion

        #region Procedures    
    
        /// <summary>
        /// Rebuilds rows, properties and plots from m_ListVoiesSelec, so row i, m_aPropVoies[i] and
        /// Plots[i] all stand for channel i. One info request is sent per channel; the info replies
        /// fill the rows and the timer ticks fill the curves.
        /// </summary>
        private void InitDisplay()
        {
            // Clear data
            m_dgvListVoies.Rows.Clear();
            m_sgCTendance.Plots.Clear();
            m_bFirstTime = true;

            // A new array replaces the old one, so properties from an earlier selection never stay
            // behind.
            m_aPropVoies = new strProVoie[m_ListVoiesSelec.Count];
           
            // Locked here and unlocked by the info reply of the last row or by the plot handler
            // once every curve holds points.
            myiEvtMenu.LockMenuSwitch(true);

            // Request to retrieves information of selected channels
            for (int i = 0; i < m_ListVoiesSelec.Count; ++i)
            {
                // Populate columns voies with channel names selected
                m_dgvListVoies.Rows.Add();
                // The id is stored both in m_aPropVoies and as header text; plot replies match on
                // the first, info replies on the second.
                m_dgvListVoies.Rows[i].HeaderCell.Value = (m_aPropVoies[i].iId = m_ListVoiesSelec[i].Id).ToString();
                m_dgvListVoies[(int)eCol.NOM, i].Value = m_ListVoiesSelec[i].Name;
                m_dgvListVoies[(int)eCol.NOM, i].Style.ForeColor = m_aColorVoies[i];
                m_dgvListVoies[(int)eCol.NOM, i].Style.SelectionForeColor = m_aColorVoies[i];

                // visibility
                m_dgvListVoies[(int)eCol.VISIBLE, i].Value = true;
                // Every channel starts on the Y1 scale and visible.
                m_dgvListVoies[(int)eCol.ECHELLE, i].Value = m_aPropVoies[i].szEchelleActuelle = "Y1";
                m_aPropVoies[i].bVisible = true;       

                // Request min max val
                byte[] aMsgSnd;

                int[] aiIdVx = new int[] { m_ListVoiesSelec[i].Id };
                // Each channel gets its own info request, so replies arrive one channel at a time.
                ReseauTCP.Protocol.PackMsgVxInfo(out aMsgSnd, aiIdVx);
                ReseauTCP.Protocol.SendMessage(ref aMsgSnd, myVisulog);

                // Request Plot graph
                
                NationalInstruments.UI.ScatterPlot sp = new NationalInstruments.UI.ScatterPlot();
                sp.LineColor = m_aColorVoies[i];
                // Each curve keeps up to 30000 points of history.
                sp.HistoryCapacity = HISTORY_CAPACITY;
                m_sgCTendance.Plots.Add(sp);
            }

            // Affichage des points de mesure
            affichToolStripMenuItem_Click(null, null);

            // Lock zoom
            m_cbZoom.Enabled = false;

            // First Time
            m_bCheckNbPlotDraw = true;
            // A selection with at least one channel allows the graph's context menu.
            m_bLockContextMenu = false;

            // No channel findeded => reset display
            if (m_ListVoiesSelec.Count == 0)
            {
                // An empty selection locks the menu again, hides the axes and frees the menu
                // switch, since no reply would ever unlock it.
                m_bLockContextMenu = true;
                ShowAxesX1Y1(false);
                myiEvtMenu.LockMenuSwitch(false);
            }
        }

        /// <summary>
        /// Sends one plot request per channel in m_aPropVoies and shows the send result next to the
        /// refresh label.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            byte[] aMsgSnd;

            DateTime myDateTimeActu = new DateTime(0);

            // First Time ?
            if (m_bFirstTime == true)
            {
                // The zoom text is split on spaces: "2 h" gives 7200 seconds and "30 mn" gives
                // 1800. Any other unit leaves m_iDuree as it was.
                string[] aszZoom = m_cbZoom.Text.Split(' ');
                if (aszZoom[1] == "h")
                {
                    m_iDuree = Convert.ToInt32(aszZoom[0]) * 60 * 60;
                }
                if (aszZoom[1] == "mn")
                {
                    m_iDuree = Convert.ToInt32(aszZoom[0]) * 60;
                }
            }
            else
            {                
                // After the first tick, requests start at the X maximum, which the plot handler
                // set to the last point of the first curve.
                myDateTimeActu = (DateTime)NationalInstruments.DataConverter.Convert(xAxis1.Range.Maximum, typeof(DateTime));
            }

            // Update curves
            for (int i = 0; i < m_aPropVoies.Length; i++)
            {
                // First time !
                if (m_bFirstTime == true)
                {
                    // The first request uses 0 as the start time, along with the duration and the
                    // NB_PTS_GRAPH point count.
                    ReseauTCP.Protocol.PackMsgCTendanceVxPlot(out aMsgSnd, m_aPropVoies[i].iId, 0, m_iDuree, NB_PTS_GRAPH);
                }
                else
                {
                    ReseauTCP.Protocol.PackMsgCTendanceVxPlot(out aMsgSnd, m_aPropVoies[i].iId, myDateTimeActu.ToOADate(), m_iDuree, NB_PTS_GRAPH);
                }

                // A result of 1 shows the refresh-too-fast error next to the refresh label, 0
                // clears that error, and any other value leaves it as it was.
                switch(ReseauTCP.Protocol.SendMessage(ref aMsgSnd, myVisulog))
                {
                    case -1:
                        break;
                    case 1:
                        epErrorRefresh.SetError(lb_refresh, m_resourceFile.GetString("IDS_REFRESH_FREQ_TOO_HIGH"));
                        break;
                    case 0:
                        epErrorRefresh.SetError(lb_refresh, "");
                        break;
                    default:
                        break;
                }

            }

            // First time
            if (m_bFirstTime == true)
            {
                // Cleared only after every channel has been requested, so all channels get a
                // first-time request in the same tick.
                m_bFirstTime = false;
            }
        }
        #endregion

    }
}
