namespace VisulogWeb
{
    partial class CtrlFResultats
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlFResultats));
            this.m_flpHaut = new System.Windows.Forms.FlowLayoutPanel();
            this.m_btSelectionFichier = new System.Windows.Forms.Button();
            this.m_btSelectionVoies = new System.Windows.Forms.Button();
            this.m_btStatistiques = new System.Windows.Forms.Button();
            this.m_btExport = new System.Windows.Forms.Button();
            this.m_splitContainer = new System.Windows.Forms.SplitContainer();
            this.m_dgvListVoies = new System.Windows.Forms.DataGridView();
            this.m_colNom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colUnite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_colEchelle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_sgFResultats = new NationalInstruments.UI.WindowsForms.ScatterGraph();
            this.xAxis1 = new NationalInstruments.UI.XAxis();
            this.m_contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuImprimer = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuApercu = new System.Windows.Forms.ToolStripMenuItem();
            this.m_navigation = new VisulogWeb.UserControl1();
            this.m_flpHaut.SuspendLayout();
            this.m_splitContainer.Panel1.SuspendLayout();
            this.m_splitContainer.Panel2.SuspendLayout();
            this.m_splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvListVoies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_sgFResultats)).BeginInit();
            this.m_contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_flpHaut
            // 
            resources.ApplyResources(this.m_flpHaut, "m_flpHaut");
            this.m_flpHaut.Controls.Add(this.m_btSelectionFichier);
            this.m_flpHaut.Controls.Add(this.m_btSelectionVoies);
            this.m_flpHaut.Controls.Add(this.m_btStatistiques);
            this.m_flpHaut.Controls.Add(this.m_btExport);
            this.m_flpHaut.Name = "m_flpHaut";
            // 
            // m_btSelectionFichier
            // 
            resources.ApplyResources(this.m_btSelectionFichier, "m_btSelectionFichier");
            this.m_btSelectionFichier.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btSelectionFichier.Name = "m_btSelectionFichier";
            this.m_btSelectionFichier.UseVisualStyleBackColor = false;
            this.m_btSelectionFichier.Click += new System.EventHandler(this.m_btSelectionFichier_Click);
            // 
            // m_btSelectionVoies
            // 
            resources.ApplyResources(this.m_btSelectionVoies, "m_btSelectionVoies");
            this.m_btSelectionVoies.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btSelectionVoies.Name = "m_btSelectionVoies";
            this.m_btSelectionVoies.UseVisualStyleBackColor = false;
            this.m_btSelectionVoies.Click += new System.EventHandler(this.m_btSelectionVoies_Click);
            // 
            // m_btStatistiques
            // 
            resources.ApplyResources(this.m_btStatistiques, "m_btStatistiques");
            this.m_btStatistiques.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btStatistiques.Name = "m_btStatistiques";
            this.m_btStatistiques.UseVisualStyleBackColor = false;
            this.m_btStatistiques.Click += new System.EventHandler(this.m_btStatistiques_Click);
            // 
            // m_btExport
            // 
            resources.ApplyResources(this.m_btExport, "m_btExport");
            this.m_btExport.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btExport.Name = "m_btExport";
            this.m_btExport.UseVisualStyleBackColor = false;
            this.m_btExport.Click += new System.EventHandler(this.m_btExport_Click);
            // 
            // m_splitContainer
            // 
            resources.ApplyResources(this.m_splitContainer, "m_splitContainer");
            this.m_splitContainer.BackColor = System.Drawing.Color.White;
            this.m_splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.m_splitContainer.Name = "m_splitContainer";
            this.m_splitContainer.Panel1.Controls.Add(this.m_dgvListVoies);
            this.m_splitContainer.Panel2.Controls.Add(this.m_sgFResultats);
            this.m_splitContainer.SplitterDistance = SPLIT_LEGEND_SIZE;
            // 
            // m_dgvListVoies
            // 
            this.m_dgvListVoies.AllowUserToAddRows = false;
            this.m_dgvListVoies.AllowUserToDeleteRows = false;
            this.m_dgvListVoies.AllowUserToResizeRows = false;
            this.m_dgvListVoies.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dgvListVoies.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvListVoies.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dgvListVoies.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            this.m_dgvListVoies.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_colNom,
            this.m_colUnite,
            this.m_colEchelle});
            resources.ApplyResources(this.m_dgvListVoies, "m_dgvListVoies");
            this.m_dgvListVoies.MultiSelect = false;
            this.m_dgvListVoies.Name = "m_dgvListVoies";
            this.m_dgvListVoies.ReadOnly = true;
            this.m_dgvListVoies.RowHeadersVisible = false;
            this.m_dgvListVoies.TabStop = false;
            // 
            // m_colNom
            // 
            this.m_colNom.FillWeight = 50F;
            resources.ApplyResources(this.m_colNom, "m_colNom");
            this.m_colNom.Name = "m_colNom";
            // 
            // m_colUnite
            // 
            this.m_colUnite.FillWeight = 20F;
            resources.ApplyResources(this.m_colUnite, "m_colUnite");
            this.m_colUnite.Name = "m_colUnite";
            // 
            // m_colEchelle
            // 
            this.m_colEchelle.FillWeight = 30F;
            resources.ApplyResources(this.m_colEchelle, "m_colEchelle");
            this.m_colEchelle.Name = "m_colEchelle";
            // 
            // m_sgFResultats
            // 
            this.m_sgFResultats.BackColor = System.Drawing.SystemColors.MenuBar;
            this.m_sgFResultats.Border = NationalInstruments.UI.Border.Etched;
            this.m_sgFResultats.CaptionBackColor = System.Drawing.SystemColors.MenuBar;
            this.m_sgFResultats.CaptionFont = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.m_sgFResultats.CaptionForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.m_sgFResultats, "m_sgFResultats");
            this.m_sgFResultats.Name = "m_sgFResultats";
            this.m_sgFResultats.PlotAreaBorder = NationalInstruments.UI.Border.Sunken;
            this.m_sgFResultats.PlotAreaColor = System.Drawing.Color.White;
            this.m_sgFResultats.XAxes.AddRange(new NationalInstruments.UI.XAxis[] {
            this.xAxis1});
            this.m_sgFResultats.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_sgFResultats_MouseClick);
            // 
            // m_contextMenu
            // 
            this.m_contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuImprimer,
            this.m_menuApercu});
            this.m_contextMenu.Name = "m_contextMenu";
            // 
            // m_menuImprimer
            // 
            this.m_menuImprimer.Name = "m_menuImprimer";
            resources.ApplyResources(this.m_menuImprimer, "m_menuImprimer");
            this.m_menuImprimer.Click += new System.EventHandler(this.m_menuImprimer_Click);
            // 
            // m_menuApercu
            // 
            this.m_menuApercu.Name = "m_menuApercu";
            resources.ApplyResources(this.m_menuApercu, "m_menuApercu");
            this.m_menuApercu.Click += new System.EventHandler(this.m_menuApercu_Click);
            // 
            // m_navigation
            // 
            resources.ApplyResources(this.m_navigation, "m_navigation");
            this.m_navigation.Name = "m_navigation";
            this.m_navigation.DebutClick += new System.EventHandler(this.m_navigation_DebutClick);
            this.m_navigation.PrecedentClick += new System.EventHandler(this.m_navigation_PrecedentClick);
            this.m_navigation.OkDateClick += new System.EventHandler(this.m_navigation_OkDateClick);
            this.m_navigation.EntireFileClick += new System.EventHandler(this.m_navigation_EntireFileClick);
            this.m_navigation.SuivantClick += new System.EventHandler(this.m_navigation_SuivantClick);
            this.m_navigation.FinClick += new System.EventHandler(this.m_navigation_FinClick);
            // 
            // CtrlFResultats
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_splitContainer);
            this.Controls.Add(this.m_navigation);
            this.Controls.Add(this.m_flpHaut);
            this.Name = "CtrlFResultats";
            this.VisibleChanged += new System.EventHandler(this.CtrlFResultats_VisibleChanged);
            this.m_sFormatStat = resources.GetString("m_sFormatStat");
            this.m_flpHaut.ResumeLayout(false);
            this.m_splitContainer.Panel1.ResumeLayout(false);
            this.m_splitContainer.Panel2.ResumeLayout(false);
            this.m_splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvListVoies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_sgFResultats)).EndInit();
            this.m_contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel m_flpHaut;
        private System.Windows.Forms.Button m_btSelectionFichier;
        private System.Windows.Forms.Button m_btSelectionVoies;
        private System.Windows.Forms.Button m_btStatistiques;
        private System.Windows.Forms.Button m_btExport;
        private System.Windows.Forms.SplitContainer m_splitContainer;
        private System.Windows.Forms.DataGridView m_dgvListVoies;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colNom;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colUnite;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_colEchelle;
        private NationalInstruments.UI.WindowsForms.ScatterGraph m_sgFResultats;
        private NationalInstruments.UI.XAxis xAxis1;
        private System.Windows.Forms.ContextMenuStrip m_contextMenu;
        private System.Windows.Forms.ToolStripMenuItem m_menuImprimer;
        private System.Windows.Forms.ToolStripMenuItem m_menuApercu;
        private UserControl1 m_navigation;

        // Texte des statistiques d'une voie : nom, unite, nb mesures, min, max, moyenne
        private string m_sFormatStat;

        private static int NB_VOIES_MAX = 8;

        private static int NB_PTS_GRAPH = 500;

        // Une reponse porte au plus short.MaxValue points
        private static int HISTORY_CAPACITY = short.MaxValue;

        private static int SPLIT_LEGEND_SIZE = 220;

        // Mode letters of PackMsgFichierResVxPlot: P, S, F
        private const int MODE_PRECEDENTS = 0;
        private const int MODE_SUIVANTS = 1;
        private const int MODE_FIN = 2;

        public enum eCol { NOM, UNITE, ECHELLE }

        private delegate void CmdDelegateHandler(byte[] _aMsgRcv, short _shNbElt, short _byFlagErr);

        private delegate void DeconnexionSrvHandler();
    }
}
