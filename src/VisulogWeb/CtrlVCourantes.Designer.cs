namespace VisulogWeb
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.Resources;
    using System.Windows.Forms;
    using NationalInstruments.UI;
    using NationalInstruments.UI.WindowsForms;
    using ReseauTCP;
    

    public partial class CtrlVCourantes : UserControl, iEvtReceive
    {
        private IContainer components;
        private TableLayoutPanel m_tlpBas1;
        private DataGridView m_dgvValCour;
        private TableLayoutPanel m_tlpBas2;
        private ComboBox m_cbRefresh;
        private Button m_btSelectionVoies;
        private Label m_lbSecondes;
        private Timer timerRefresh;
        private ErrorProvider epErrorRefresh;
        private Label lb_refresh;
        private DataGridViewTextBoxColumn m_tbColNomVoie;
        private DataGridViewTextBoxColumn m_tbColValeur;
        private DataGridViewTextBoxColumn m_tbColUnite;
        private DataGridViewImageColumn m_tbColEtat;
        private ContextMenuStrip m_dataViewContextMenu;
        private ToolStripMenuItem MenuImprimerListe;
        private ToolStripMenuItem MenuAperçuListe;

        // Overrided from Control base class
        // Called by .NET framework in Dispose management
        // Used to free the various objects instancied
	    protected override void Dispose(bool disposing)
	    {
		    // components owns the timer, error provider and context menu, so disposing it releases
		    // those three as well.
		    if (disposing && (components != null))
		    {
			    components.Dispose();
		    }
		    base.Dispose(disposing);
	    }

        // Called by .NET framework to initialize the user control
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlVCourantes));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_tlpBas1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_dgvValCour = new System.Windows.Forms.DataGridView();
            this.m_tbColNomVoie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_tbColValeur = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_tbColUnite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_tbColEtat = new System.Windows.Forms.DataGridViewImageColumn();
            this.m_tlpBas2 = new System.Windows.Forms.TableLayoutPanel();
            this.m_btSelectionVoies = new System.Windows.Forms.Button();
            this.m_lbSecondes = new System.Windows.Forms.Label();
            this.m_cbRefresh = new System.Windows.Forms.ComboBox();
            this.lb_refresh = new System.Windows.Forms.Label();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.epErrorRefresh = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_dataViewContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuImprimerListe = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuAperçuListe = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tlpBas1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvValCour)).BeginInit();
            this.m_tlpBas2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epErrorRefresh)).BeginInit();
            this.m_dataViewContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tlpBas1
            // 
            resources.ApplyResources(this.m_tlpBas1, "m_tlpBas1");
            this.m_tlpBas1.Controls.Add(this.m_dgvValCour, 0, 0);
            this.m_tlpBas1.Controls.Add(this.m_tlpBas2, 0, 1);
            this.m_tlpBas1.Name = "m_tlpBas1";
            // 
            // m_dgvValCour
            // 
            this.m_dgvValCour.AllowUserToAddRows = false;
            this.m_dgvValCour.AllowUserToDeleteRows = false;
            this.m_dgvValCour.AllowUserToOrderColumns = true;
            this.m_dgvValCour.AllowUserToResizeRows = false;
            this.m_dgvValCour.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dgvValCour.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Lavender;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvValCour.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvValCour.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvValCour.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_tbColNomVoie,
            this.m_tbColValeur,
            this.m_tbColUnite,
            this.m_tbColEtat});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvValCour.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.m_dgvValCour, "m_dgvValCour");
            this.m_dgvValCour.MultiSelect = false;
            this.m_dgvValCour.Name = "m_dgvValCour";
            this.m_dgvValCour.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvValCour.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.m_dgvValCour.RowHeadersVisible = false;
            this.m_dgvValCour.RowTemplate.Height = 23;
            this.m_dgvValCour.TabStop = false;
            this.m_dgvValCour.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_dgvValCour_MouseClick);
            // 
            // m_tbColNomVoie
            // 
            this.m_tbColNomVoie.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_tbColNomVoie.FillWeight = 108.1702F;
            resources.ApplyResources(this.m_tbColNomVoie, "m_tbColNomVoie");
            this.m_tbColNomVoie.Name = "m_tbColNomVoie";
            this.m_tbColNomVoie.ReadOnly = true;
            this.m_tbColNomVoie.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // m_tbColValeur
            // 
            this.m_tbColValeur.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.m_tbColValeur.DefaultCellStyle = dataGridViewCellStyle5;
            this.m_tbColValeur.FillWeight = 64.90211F;
            resources.ApplyResources(this.m_tbColValeur, "m_tbColValeur");
            this.m_tbColValeur.Name = "m_tbColValeur";
            this.m_tbColValeur.ReadOnly = true;
            // 
            // m_tbColUnite
            // 
            this.m_tbColUnite.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.m_tbColUnite.FillWeight = 40F;
            resources.ApplyResources(this.m_tbColUnite, "m_tbColUnite");
            this.m_tbColUnite.Name = "m_tbColUnite";
            this.m_tbColUnite.ReadOnly = true;
            this.m_tbColUnite.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // m_tbColEtat
            // 
            this.m_tbColEtat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.m_tbColEtat.FillWeight = 22.84264F;
            resources.ApplyResources(this.m_tbColEtat, "m_tbColEtat");
            this.m_tbColEtat.Name = "m_tbColEtat";
            this.m_tbColEtat.ReadOnly = true;
            this.m_tbColEtat.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_tbColEtat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_tlpBas2
            // 
            resources.ApplyResources(this.m_tlpBas2, "m_tlpBas2");
            this.m_tlpBas2.BackColor = System.Drawing.Color.White;
            this.m_tlpBas2.Controls.Add(this.m_btSelectionVoies, 0, 0);
            this.m_tlpBas2.Controls.Add(this.m_lbSecondes, 3, 0);
            this.m_tlpBas2.Controls.Add(this.m_cbRefresh, 2, 0);
            this.m_tlpBas2.Controls.Add(this.lb_refresh, 1, 0);
            this.m_tlpBas2.Name = "m_tlpBas2";
            // 
            // m_btSelectionVoies
            // 
            this.m_btSelectionVoies.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.m_btSelectionVoies, "m_btSelectionVoies");
            this.m_btSelectionVoies.Name = "m_btSelectionVoies";
            this.m_btSelectionVoies.UseVisualStyleBackColor = false;
            this.m_btSelectionVoies.Click += new System.EventHandler(this.m_btSelectionVoies_Click);
            // 
            // m_lbSecondes
            // 
            resources.ApplyResources(this.m_lbSecondes, "m_lbSecondes");
            this.m_lbSecondes.Name = "m_lbSecondes";
            // 
            // m_cbRefresh
            // 
            resources.ApplyResources(this.m_cbRefresh, "m_cbRefresh");
            this.m_cbRefresh.FormattingEnabled = true;
            this.m_cbRefresh.Items.AddRange(new object[] {
            resources.GetString("m_cbRefresh.Items"),
            resources.GetString("m_cbRefresh.Items1"),
            resources.GetString("m_cbRefresh.Items2"),
            resources.GetString("m_cbRefresh.Items3"),
            resources.GetString("m_cbRefresh.Items4"),
            resources.GetString("m_cbRefresh.Items5"),
            resources.GetString("m_cbRefresh.Items6"),
            resources.GetString("m_cbRefresh.Items7")});
            this.m_cbRefresh.Name = "m_cbRefresh";
            this.m_cbRefresh.TabStop = false;
            this.m_cbRefresh.SelectedIndexChanged += new System.EventHandler(this.m_cbRefresh_SelectedIndexChanged);
            this.m_cbRefresh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_cbRefresh_KeyPress);
            // 
            // lb_refresh
            // 
            resources.ApplyResources(this.lb_refresh, "lb_refresh");
            this.lb_refresh.Name = "lb_refresh";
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
            // m_dataViewContextMenu
            // 
            resources.ApplyResources(this.m_dataViewContextMenu, "m_dataViewContextMenu");
            this.m_dataViewContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuImprimerListe,
            this.MenuAperçuListe});
            this.m_dataViewContextMenu.Name = "contextMenuStrip1";
            // 
            // MenuImprimerListe
            // 
            this.MenuImprimerListe.Name = "MenuImprimerListe";
            resources.ApplyResources(this.MenuImprimerListe, "MenuImprimerListe");
            this.MenuImprimerListe.Click += new System.EventHandler(this.MenuImprimerListe_Click);
            // 
            // MenuAperçuListe
            // 
            this.MenuAperçuListe.Name = "MenuAperçuListe";
            resources.ApplyResources(this.MenuAperçuListe, "MenuAperçuListe");
            this.MenuAperçuListe.Click += new System.EventHandler(this.MenuAperçuListe_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tlpBas1);
            this.Name = "CtrlVCourantes";
            this.VisibleChanged += new System.EventHandler(this.CtrlVCourantes_VisibleChanged);
            this.m_tlpBas1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvValCour)).EndInit();
            this.m_tlpBas2.ResumeLayout(false);
            this.m_tlpBas2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epErrorRefresh)).EndInit();
            this.m_dataViewContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// These are column indexes into m_dgvValCour and must follow the order given to
        /// Columns.AddRange. Users may reorder columns, but that changes only DisplayIndex, so
        /// these indexes stay valid.
        /// </summary>
        public enum eCol { NOM = 0 , VALEUR = 1 , UNITE= 2 , ETAT = 3 }
    }
}
