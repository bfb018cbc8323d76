namespace VisulogWeb
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using NationalInstruments.UI;
    using NationalInstruments.UI.WindowsForms;

    partial class CtrlCTendance
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlCTendance));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_splitContainer = new System.Windows.Forms.SplitContainer();
            this.m_dgvListVoies = new System.Windows.Forms.DataGridView();
            this.m_colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_colEchelle = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_colUnité = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colVoie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_sgCTendance = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.m_xyCursor = new NationalInstruments.UI.XYCursor();
            this.scatterPlot1 = new NationalInstruments.UI.ScatterPlot();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.yAxis1 = new NationalInstruments.UI.YAxis();
            this.yAxis2 = new NationalInstruments.UI.YAxis();
            this.m_contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manuelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MasquerLaLegendeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.affichToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbSecondes = new System.Windows.Forms.Label();
            this.m_btSelectionVoies = new System.Windows.Forms.Button();
            this.lb_zoom = new System.Windows.Forms.Label();
            this.m_cbZoom = new System.Windows.Forms.ComboBox();
            this.lb_refresh = new System.Windows.Forms.Label();
            this.m_cbRefresh = new System.Windows.Forms.ComboBox();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.epErrorRefresh = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_splitContainer.Panel1.SuspendLayout();
            this.m_splitContainer.Panel2.SuspendLayout();
            this.m_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvListVoies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_sgCTendance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_xyCursor)).BeginInit();
            this.m_contextMenu.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epErrorRefresh)).BeginInit();
            this.SuspendLayout();
            // 
            // m_splitContainer
            // 
            this.m_splitContainer.BackColor = System.Drawing.Color.White;
            this.m_splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_splitContainer, "m_splitContainer");
            this.m_splitContainer.Name = "m_splitContainer";
            // 
            // m_splitContainer.Panel1
            // 
            this.m_splitContainer.Panel1.Controls.Add(this.m_dgvListVoies);
            // 
            // m_splitContainer.Panel2
            // 
            this.m_splitContainer.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.m_splitContainer.Panel2.Controls.Add(this.m_sgCTendance);
            this.m_splitContainer.Resize += new System.EventHandler(this.m_splitContainer_Resize);
            // 
            // m_dgvListVoies
            // 
            this.m_dgvListVoies.AllowUserToAddRows = false;
            this.m_dgvListVoies.AllowUserToDeleteRows = false;
            this.m_dgvListVoies.AllowUserToOrderColumns = true;
            this.m_dgvListVoies.AllowUserToResizeRows = false;
            this.m_dgvListVoies.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvListVoies.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dgvListVoies.CausesValidation = false;
            this.m_dgvListVoies.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.m_dgvListVoies.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Lavender;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvListVoies.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.m_dgvListVoies.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvListVoies.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colCheck,
            this.m_colEchelle,
            this.m_colUnité,
            this.m_colVoie});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvListVoies.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.m_dgvListVoies, "m_dgvListVoies");
            this.m_dgvListVoies.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dgvListVoies.MultiSelect = false;
            this.m_dgvListVoies.Name = "m_dgvListVoies";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvListVoies.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.m_dgvListVoies.RowHeadersVisible = false;
            this.m_dgvListVoies.TabStop = false;
            this.m_dgvListVoies.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.m_dgvListVoies_EditingControlShowing);
            this.m_dgvListVoies.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvListVoies_CellContentClick);
            // 
            // m_colCheck
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = false;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            this.m_colCheck.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.m_colCheck, "m_colCheck");
            this.m_colCheck.Name = "m_colCheck";
            this.m_colCheck.ReadOnly = true;
            this.m_colCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // m_colEchelle
            // 
            resources.ApplyResources(this.m_colEchelle, "m_colEchelle");
            this.m_colEchelle.Items.AddRange(new object[] {
            "Y1",
            "Y2"});
            this.m_colEchelle.Name = "m_colEchelle";
            // 
            // m_colUnité
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.m_colUnité.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.m_colUnité, "m_colUnité");
            this.m_colUnité.Name = "m_colUnité";
            this.m_colUnité.ReadOnly = true;
            this.m_colUnité.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_colVoie
            // 
            this.m_colVoie.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.White;
            this.m_colVoie.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.m_colVoie, "m_colVoie");
            this.m_colVoie.Name = "m_colVoie";
            this.m_colVoie.ReadOnly = true;
            this.m_colVoie.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_sgCTendance
            // 
            this.m_sgCTendance.BackColor = System.Drawing.SystemColors.MenuBar;
            this.m_sgCTendance.Border = NationalInstruments.UI.Border.Etched;
            this.m_sgCTendance.CaptionBackColor = System.Drawing.SystemColors.MenuBar;
            this.m_sgCTendance.CaptionFont = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.m_sgCTendance.CaptionForeColor = System.Drawing.Color.Black;
            this.m_sgCTendance.Cursors.AddRange(new NationalInstruments.UI.XYCursor[] {
            this.m_xyCursor});
            resources.ApplyResources(this.m_sgCTendance, "m_sgCTendance");
            this.m_sgCTendance.InteractionMode = ((NationalInstruments.UI.GraphInteractionModes)((NationalInstruments.UI.GraphInteractionModes.ZoomX | NationalInstruments.UI.GraphInteractionModes.ZoomY)));
            this.m_sgCTendance.Name = "m_sgCTendance";
            this.m_sgCTendance.PlotAreaBorder = NationalInstruments.UI.Border.Sunken;
            this.m_sgCTendance.PlotAreaColor = System.Drawing.Color.White;
            this.m_sgCTendance.Plots.AddRange(new NationalInstruments.UI.ScatterPlot[] {
            this.scatterPlot1});
            this.m_sgCTendance.SelectionColor = System.Drawing.Color.Lavender;
            this.m_sgCTendance.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.m_sgCTendance.YAxes.AddRange(new NationalInstruments.UI.YAxis[] {
            this.yAxis1,
            this.yAxis2});
            this.m_sgCTendance.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_sgCTendance_MouseClick);
            // 
            // m_xyCursor
            // 
            this.m_xyCursor.Color = System.Drawing.Color.White;
            this.m_xyCursor.LabelBackColor = System.Drawing.Color.Transparent;
            this.m_xyCursor.LabelFont = new System.Drawing.Font("Arial", 8.25F);
            this.m_xyCursor.LabelVisible = true;
            this.m_xyCursor.LineStyle = NationalInstruments.UI.LineStyle.Dash;
            this.m_xyCursor.Plot = this.scatterPlot1;
            this.m_xyCursor.Visible = false;
            // 
            // scatterPlot1
            // 
            this.scatterPlot1.XAxis = this.xAxis1;
            this.scatterPlot1.YAxis = this.yAxis1;
            // 
            // yAxis2
            // 
            this.yAxis2.CaptionPosition = NationalInstruments.UI.YAxisPosition.Right;
            this.yAxis2.Position = NationalInstruments.UI.YAxisPosition.Right;
            // 
            // m_contextMenu
            // 
            this.m_contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomToolStripMenuItem,
            this.MasquerLaLegendeToolStripMenuItem,
            this.toolStripSeparator1,
            this.affichToolStripMenuItem});
            resources.ApplyResources(this.m_contextMenu, "m_contextMenu");
            this.m_contextMenu.Name = "contextMenuStrip1";
            // 
            // zoomToolStripMenuItem
            // 
            this.zoomToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoToolStripMenuItem,
            this.manuelToolStripMenuItem});
            this.zoomToolStripMenuItem.Name = "zoomToolStripMenuItem";
            resources.ApplyResources(this.zoomToolStripMenuItem, "zoomToolStripMenuItem");
            // 
            // autoToolStripMenuItem
            // 
            this.autoToolStripMenuItem.Checked = true;
            this.autoToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoToolStripMenuItem.Name = "autoToolStripMenuItem";
            resources.ApplyResources(this.autoToolStripMenuItem, "autoToolStripMenuItem");
            this.autoToolStripMenuItem.Click += new System.EventHandler(this.autoToolStripMenuItem_Click);
            // 
            // manuelToolStripMenuItem
            // 
            this.manuelToolStripMenuItem.Name = "manuelToolStripMenuItem";
            resources.ApplyResources(this.manuelToolStripMenuItem, "manuelToolStripMenuItem");
            this.manuelToolStripMenuItem.Click += new System.EventHandler(this.manuelToolStripMenuItem_Click);
            // 
            // MasquerLaLegendeToolStripMenuItem
            // 
            this.MasquerLaLegendeToolStripMenuItem.CheckOnClick = true;
            this.MasquerLaLegendeToolStripMenuItem.Name = "MasquerLaLegendeToolStripMenuItem";
            resources.ApplyResources(this.MasquerLaLegendeToolStripMenuItem, "MasquerLaLegendeToolStripMenuItem");
            this.MasquerLaLegendeToolStripMenuItem.Click += new System.EventHandler(this.MasquerLaLegendeToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // affichToolStripMenuItem
            // 
            this.affichToolStripMenuItem.CheckOnClick = true;
            this.affichToolStripMenuItem.Name = "affichToolStripMenuItem";
            resources.ApplyResources(this.affichToolStripMenuItem, "affichToolStripMenuItem");
            this.affichToolStripMenuItem.Click += new System.EventHandler(this.affichToolStripMenuItem_Click);
            // 
            // tableLayoutPanel15
            // 
            resources.ApplyResources(this.tableLayoutPanel15, "tableLayoutPanel15");
            this.tableLayoutPanel15.Controls.Add(this.tableLayoutPanel13, 0, 1);
            this.tableLayoutPanel15.Controls.Add(this.m_splitContainer, 0, 0);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel13, "tableLayoutPanel13");
            this.tableLayoutPanel13.Controls.Add(this.m_lbSecondes, 5, 0);
            this.tableLayoutPanel13.Controls.Add(this.m_btSelectionVoies, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.lb_zoom, 1, 0);
            this.tableLayoutPanel13.Controls.Add(this.m_cbZoom, 2, 0);
            this.tableLayoutPanel13.Controls.Add(this.lb_refresh, 3, 0);
            this.tableLayoutPanel13.Controls.Add(this.m_cbRefresh, 4, 0);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            // 
            // m_lbSecondes
            // 
            resources.ApplyResources(this.m_lbSecondes, "m_lbSecondes");
            this.m_lbSecondes.Name = "m_lbSecondes";
            // 
            // m_btSelectionVoies
            // 
            this.m_btSelectionVoies.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.m_btSelectionVoies, "m_btSelectionVoies");
            this.m_btSelectionVoies.Name = "m_btSelectionVoies";
            this.m_btSelectionVoies.UseVisualStyleBackColor = false;
            this.m_btSelectionVoies.Click += new System.EventHandler(this.m_btSelectionVoies_Click);
            // 
            // lb_zoom
            // 
            resources.ApplyResources(this.lb_zoom, "lb_zoom");
            this.lb_zoom.Name = "lb_zoom";
            // 
            // m_cbZoom
            // 
            this.m_cbZoom.Items.AddRange(new object[] {
            resources.GetString("m_cbZoom.Items"),
            resources.GetString("m_cbZoom.Items1"),
            resources.GetString("m_cbZoom.Items2"),
            resources.GetString("m_cbZoom.Items3"),
            resources.GetString("m_cbZoom.Items4"),
            resources.GetString("m_cbZoom.Items5"),
            resources.GetString("m_cbZoom.Items6"),
            resources.GetString("m_cbZoom.Items7"),
            resources.GetString("m_cbZoom.Items8"),
            resources.GetString("m_cbZoom.Items9"),
            resources.GetString("m_cbZoom.Items10"),
            resources.GetString("m_cbZoom.Items11"),
            resources.GetString("m_cbZoom.Items12")});
            resources.ApplyResources(this.m_cbZoom, "m_cbZoom");
            this.m_cbZoom.Name = "m_cbZoom";
            this.m_cbZoom.SelectedIndexChanged += new System.EventHandler(this.m_cbZoom_SelectedIndexChanged);
            // 
            // lb_refresh
            // 
            resources.ApplyResources(this.lb_refresh, "lb_refresh");
            this.lb_refresh.Name = "lb_refresh";
            // 
            // m_cbRefresh
            // 
            this.m_cbRefresh.Items.AddRange(new object[] {
            resources.GetString("m_cbRefresh.Items"),
            resources.GetString("m_cbRefresh.Items1"),
            resources.GetString("m_cbRefresh.Items2"),
            resources.GetString("m_cbRefresh.Items3"),
            resources.GetString("m_cbRefresh.Items4"),
            resources.GetString("m_cbRefresh.Items5"),
            resources.GetString("m_cbRefresh.Items6"),
            resources.GetString("m_cbRefresh.Items7")});
            resources.ApplyResources(this.m_cbRefresh, "m_cbRefresh");
            this.m_cbRefresh.Name = "m_cbRefresh";
            this.m_cbRefresh.SelectedIndexChanged += new System.EventHandler(this.m_cbRefresh_SelectedIndexChanged);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // epErrorRefresh
            // 
            this.epErrorRefresh.ContainerControl = this;
            resources.ApplyResources(this.epErrorRefresh, "epErrorRefresh");
            // 
            // CtrlCTendance
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel15);
            this.Name = "CtrlCTendance";
            this.VisibleChanged += new System.EventHandler(this.CtrlCTendance_VisibleChanged);
            this.SizeChanged += new System.EventHandler(this.CtrlCTendance_SizeChanged);
            this.m_splitContainer.Panel1.ResumeLayout(false);
            this.m_splitContainer.Panel2.ResumeLayout(false);
            this.m_splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvListVoies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_sgCTendance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_xyCursor)).EndInit();
            this.m_contextMenu.ResumeLayout(false);
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epErrorRefresh)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region declaration
        private SplitContainer m_splitContainer;

        private DataGridView m_dgvListVoies;

        private ScatterGraph m_sgCTendance;

        private XAxis xAxis1;

        private YAxis yAxis1;

        private DataGridViewCheckBoxColumn m_colCheck;

        private DataGridViewComboBoxColumn m_colEchelle;
        private DataGridViewTextBoxColumn m_colUnité;
        private DataGridViewTextBoxColumn m_colVoie;

        private TableLayoutPanel tableLayoutPanel15;

        private TableLayoutPanel tableLayoutPanel13;

        private Button m_btSelectionVoies;

        private ContextMenuStrip m_contextMenu;

        private ToolStripMenuItem zoomToolStripMenuItem;

        private ToolStripMenuItem autoToolStripMenuItem;

        private ToolStripMenuItem manuelToolStripMenuItem;

        private ToolStripMenuItem MasquerLaLegendeToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator1;

        private ToolStripMenuItem affichToolStripMenuItem;

        private static int DEFAULT_REFRESH = 3;

        private static int DEFAULT_ZOOM = 1;

        private static int NB_VOIES_MAX = 20;

        private static int NB_PTS_GRAPH = 500;

        private static int HISTORY_CAPACITY = 30000;

        private static int SPLIT_LEGEND_SIZE_MAX = 220;

        private ComboBox m_cbZoom;

        private Label lb_zoom;

        private Label lb_refresh;

        private ComboBox m_cbRefresh;

        private Label m_lbSecondes;

        private Timer timerRefresh;

        private YAxis yAxis2;

        private XYCursor m_xyCursor;

        private ScatterPlot scatterPlot1;

        ErrorProvider epErrorRefresh;

        public enum eCol { VISIBLE, ECHELLE, UNITE, NOM }

        #endregion

        #region evtLink
        /// <summary>
        /// Delegate command
        /// </summary>
        /// <param name="_aMsgRcv"></param>
        /// <param name="_shNbElt"></param>
        /// <param name="_byFlagErr"></param>
        private delegate void CmdDelegateHandler(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr);

        /// <summary>
        /// Connection losed
        /// </summary>
        private delegate void DeconnexionSrvHandler();
        #endregion
    }
}
