/*
 * Main window of the program: a toolbar whose buttons each bring up one page, where a page is a
 * white panel holding a title strip and one user control. SwitchTo shows the chosen page and hides
 * the rest, unless m_bLockSwitchTo is set. The constructor builds the UI, opens on the
 * authentication page with the page buttons disabled, and hands this form to each page control
 * through SetiEvtMenu and SetRefFormVisulogWeb. Closing the form sends an exit message to the
 * network thread through VisulogTCP and then saves the settings. Load adds an About entry to the
 * window's system menu, and WndProc opens the AboutBox when that entry is chosen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Diagnostics;
using ReseauTCP;

namespace VisulogWeb
{
    /// <summary>
    /// Each page control receives this form as an iEvtMenu, so its public menu methods (SwitchTo,
    /// EnableChannelMenu, LockMenuSwitch and the others) can be reached from inside the pages.
    /// </summary>
    public class FormVisulogWeb : Form, iEvtMenu
    {

        #region Attributs

        /// <summary>
        /// Command identifier of the About entry; the same value 0x0100 (256) is given to
        /// AppendMenu in Load and compared with WParam in WndProc, so the two must stay equal.
        /// </summary>
        private const int m_AboutBoxID    = 0x0100;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripButton tsb_vCourantes;
        private System.Windows.Forms.ToolStrip ts_menu;
        private System.Windows.Forms.ToolStripButton tsb_dortalixLogo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton tsb_cTendance;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsb_journaux;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton tsb_fResultats;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tsb_alarmes;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.Panel panelVCourantes;
        private System.Windows.Forms.Panel panelJournaux;
        private System.Windows.Forms.Panel panelFResultats;
        private System.Windows.Forms.Panel panelAlarmes;
        private System.Windows.Forms.ToolStripButton tsb_authentification;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.Panel panelAuthentification;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.TableLayoutPanel PVcou_tlpHaut;
        private System.Windows.Forms.PictureBox PVcou_picTrait;
        private System.Windows.Forms.PictureBox PVcou_picValeursCourantes;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.PictureBox pictureBox15;
        private System.Windows.Forms.PictureBox pictureBox16;
        private System.Windows.Forms.TableLayoutPanel PAuth_tlpBas;
        private System.Windows.Forms.TableLayoutPanel PAuth_tlpHaut;
        private System.Windows.Forms.TableLayoutPanel PVcou_tlpBas1;
        private System.Windows.Forms.PictureBox pictureBox9;
        private CtrlAlarmes m_ctrlAlarmes;
        private System.Windows.Forms.Panel panel3;
        private CtrlAlarmes ctrlAlarmes1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.PictureBox pictureBox17;
        private System.Windows.Forms.Panel panelAccueil;
        private CtrlAccueil m_ctrlAccueil;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.PictureBox pictureBox18;
        private System.Windows.Forms.PictureBox pictureBox19;
        private CtrlAuthentification m_ctrlAuthentification;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private CtrlJournaux m_ctrlJournaux;
        private CtrlFResultats m_ctrlFResultats;
        private System.Windows.Forms.ToolStripButton tsb_gestionVx;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.Panel panelGestionVx;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.PictureBox pictureBox20;
        private System.Windows.Forms.PictureBox pictureBox21;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private CtrlGestionVx ctrlGestionVx1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.PictureBox pictureBox22;
        private System.Windows.Forms.PictureBox pictureBox23;
        private System.Windows.Forms.Panel panelCTendance;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private CtrlCTendance m_ctrlCTendance;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private System.Windows.Forms.PictureBox pictureBox24;
        private System.Windows.Forms.PictureBox pictureBox25;
        private System.Windows.Forms.ToolStripButton tsb_accueil;
        private System.Windows.Forms.ToolStripButton tsb_options;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.Panel panelOptions;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel19;
        private System.Windows.Forms.PictureBox pictureBox26;
        private System.Windows.Forms.PictureBox pictureBox27;
        private CtrlVCourantes m_ctrlVCourantes;
        private CtrlOptions m_ctrlOptions;
        private CtrlGestionVx m_ctrlGestionVx;

        /// <summary>
        /// Global string table "VisulogWeb.ResourceGlobal"; it is null until the constructor
        /// assigns it, and it is read for the website link and the About menu text.
        /// </summary>
        private ResourceManager m_resourceFile;
        /// <summary>
        /// Assigned only in FormVisulogWeb_FormClosing, which takes the VisulogTCP instance that
        /// receives the exit message.
        /// </summary>
        private VisulogTCP myVisulog;
        public bool m_IsPasswdOnActionActif;
        /// <summary>
        /// When true, SwitchTo returns without changing anything, so the current page and the
        /// checked button stay as they are.
        /// </summary>
        private bool m_bLockSwitchTo;
        /// <summary>
        /// Stays null when SystemMenu.FromForm throws NoSystemMenuException in Load.
        /// </summary>
        private SystemMenu m_SystemMenu;

        #endregion


        #region Méthodes

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose (disposing true) and only
        /// when it exists, then lets Form release the window and its child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer-generated layout: each container suspends layout, and each PictureBox is put in
        /// BeginInit, before properties are set, and all are resumed at the end. Sizes, positions,
        /// texts and most images come from the form's localized resources through ApplyResources,
        /// keyed by control name. The order given to ts_menu.Items.AddRange is the left-to-right
        /// order of the toolbar.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVisulogWeb));
            this.ts_menu = new System.Windows.Forms.ToolStrip();
            this.tsb_dortalixLogo = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_accueil = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_vCourantes = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_cTendance = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_journaux = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_fResultats = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_alarmes = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_gestionVx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_options = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_authentification = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.panelVCourantes = new System.Windows.Forms.Panel();
            this.PVcou_tlpBas1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_ctrlVCourantes = new VisulogWeb.CtrlVCourantes();
            this.PVcou_tlpHaut = new System.Windows.Forms.TableLayoutPanel();
            this.PVcou_picTrait = new System.Windows.Forms.PictureBox();
            this.PVcou_picValeursCourantes = new System.Windows.Forms.PictureBox();
            this.panelJournaux = new System.Windows.Forms.Panel();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.m_ctrlJournaux = new VisulogWeb.CtrlJournaux();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.panelFResultats = new System.Windows.Forms.Panel();
            this.m_ctrlFResultats = new VisulogWeb.CtrlFResultats();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.panelAlarmes = new System.Windows.Forms.Panel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.m_ctrlAlarmes = new VisulogWeb.CtrlAlarmes();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.panelAccueil = new System.Windows.Forms.Panel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox18 = new System.Windows.Forms.PictureBox();
            this.pictureBox19 = new System.Windows.Forms.PictureBox();
            this.m_ctrlAccueil = new VisulogWeb.CtrlAccueil();
            this.panelAuthentification = new System.Windows.Forms.Panel();
            this.PAuth_tlpHaut = new System.Windows.Forms.TableLayoutPanel();
            this.m_ctrlAuthentification = new VisulogWeb.CtrlAuthentification();
            this.PAuth_tlpBas = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ctrlAlarmes1 = new VisulogWeb.CtrlAlarmes();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.panelGestionVx = new System.Windows.Forms.Panel();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.m_ctrlGestionVx = new VisulogWeb.CtrlGestionVx();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.pictureBox21 = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.pictureBox16 = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlGestionVx1 = new VisulogWeb.CtrlGestionVx();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox22 = new System.Windows.Forms.PictureBox();
            this.panelCTendance = new System.Windows.Forms.Panel();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.m_ctrlCTendance = new VisulogWeb.CtrlCTendance();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox24 = new System.Windows.Forms.PictureBox();
            this.pictureBox25 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox17 = new System.Windows.Forms.PictureBox();
            this.pictureBox23 = new System.Windows.Forms.PictureBox();
            this.panelOptions = new System.Windows.Forms.Panel();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.m_ctrlOptions = new VisulogWeb.CtrlOptions();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox26 = new System.Windows.Forms.PictureBox();
            this.pictureBox27 = new System.Windows.Forms.PictureBox();
            this.ts_menu.SuspendLayout();
            this.panelVCourantes.SuspendLayout();
            this.PVcou_tlpBas1.SuspendLayout();
            this.PVcou_tlpHaut.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PVcou_picTrait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PVcou_picValeursCourantes)).BeginInit();
            this.panelJournaux.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            this.panelFResultats.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panelAlarmes.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).BeginInit();
            this.panelAccueil.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).BeginInit();
            this.panelAuthentification.SuspendLayout();
            this.PAuth_tlpHaut.SuspendLayout();
            this.PAuth_tlpBas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.panelGestionVx.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).BeginInit();
            this.tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).BeginInit();
            this.panel4.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).BeginInit();
            this.panelCTendance.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).BeginInit();
            this.panelOptions.SuspendLayout();
            this.tableLayoutPanel18.SuspendLayout();
            this.tableLayoutPanel19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox27)).BeginInit();
            this.SuspendLayout();
            // 
            // ts_menu
            // 
            this.ts_menu.BackColor = System.Drawing.Color.Lavender;
            resources.ApplyResources(this.ts_menu, "ts_menu");
            this.ts_menu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ts_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_dortalixLogo,
            this.toolStripLabel1,
            this.toolStripLabel2,
            this.toolStripSeparator2,
            this.toolStripSeparator3,
            this.tsb_accueil,
            this.toolStripSeparator1,
            this.tsb_vCourantes,
            this.toolStripSeparator4,
            this.tsb_cTendance,
            this.toolStripSeparator5,
            this.tsb_journaux,
            this.toolStripSeparator6,
            this.tsb_fResultats,
            this.toolStripSeparator7,
            this.tsb_alarmes,
            this.toolStripSeparator10,
            this.tsb_gestionVx,
            this.toolStripSeparator8,
            this.tsb_options,
            this.toolStripSeparator9,
            this.tsb_authentification,
            this.toolStripSeparator11});
            this.ts_menu.Name = "ts_menu";
            this.ts_menu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // tsb_dortalixLogo
            // 
            this.tsb_dortalixLogo.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.tsb_dortalixLogo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsb_dortalixLogo, "tsb_dortalixLogo");
            this.tsb_dortalixLogo.Name = "tsb_dortalixLogo";
            this.tsb_dortalixLogo.Click += new System.EventHandler(this.tsb_dortalixLogo_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsb_accueil
            // 
            this.tsb_accueil.Image = global::VisulogWeb.Properties.Resources.Accueil;
            resources.ApplyResources(this.tsb_accueil, "tsb_accueil");
            this.tsb_accueil.Name = "tsb_accueil";
            this.tsb_accueil.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.tsb_accueil.Click += new System.EventHandler(this.tsb_accueil_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsb_vCourantes
            // 
            this.tsb_vCourantes.Image = global::VisulogWeb.Properties.Resources.VCourantes1;
            resources.ApplyResources(this.tsb_vCourantes, "tsb_vCourantes");
            this.tsb_vCourantes.Name = "tsb_vCourantes";
            this.tsb_vCourantes.Click += new System.EventHandler(this.tsb_vCourantes_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsb_cTendance
            // 
            this.tsb_cTendance.Image = global::VisulogWeb.Properties.Resources.CTendance;
            resources.ApplyResources(this.tsb_cTendance, "tsb_cTendance");
            this.tsb_cTendance.Name = "tsb_cTendance";
            this.tsb_cTendance.Click += new System.EventHandler(this.tsb_cTendance_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsb_journaux
            // 
            this.tsb_journaux.Image = global::VisulogWeb.Properties.Resources.Journaux;
            resources.ApplyResources(this.tsb_journaux, "tsb_journaux");
            this.tsb_journaux.Name = "tsb_journaux";
            this.tsb_journaux.Click += new System.EventHandler(this.tsb_journaux_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // tsb_fResultats
            // 
            this.tsb_fResultats.Image = global::VisulogWeb.Properties.Resources.FResultat;
            resources.ApplyResources(this.tsb_fResultats, "tsb_fResultats");
            this.tsb_fResultats.Name = "tsb_fResultats";
            this.tsb_fResultats.Click += new System.EventHandler(this.tsb_fResultats_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // tsb_alarmes
            // 
            this.tsb_alarmes.Image = global::VisulogWeb.Properties.Resources.Alarmes;
            resources.ApplyResources(this.tsb_alarmes, "tsb_alarmes");
            this.tsb_alarmes.Name = "tsb_alarmes";
            this.tsb_alarmes.Click += new System.EventHandler(this.tsb_alarmes_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // tsb_gestionVx
            // 
            this.tsb_gestionVx.Image = global::VisulogWeb.Properties.Resources.GestionVx;
            resources.ApplyResources(this.tsb_gestionVx, "tsb_gestionVx");
            this.tsb_gestionVx.Name = "tsb_gestionVx";
            this.tsb_gestionVx.Click += new System.EventHandler(this.tsb_gestionVx_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // tsb_options
            // 
            this.tsb_options.Image = global::VisulogWeb.Properties.Resources.OptionsHS;
            resources.ApplyResources(this.tsb_options, "tsb_options");
            this.tsb_options.Name = "tsb_options";
            this.tsb_options.Click += new System.EventHandler(this.tsb_options_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // tsb_authentification
            // 
            this.tsb_authentification.Image = global::VisulogWeb.Properties.Resources.Deconnexion;
            resources.ApplyResources(this.tsb_authentification, "tsb_authentification");
            this.tsb_authentification.Name = "tsb_authentification";
            this.tsb_authentification.Click += new System.EventHandler(this.tsb_authentification_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // panelVCourantes
            // 
            this.panelVCourantes.BackColor = System.Drawing.Color.White;
            this.panelVCourantes.Controls.Add(this.PVcou_tlpBas1);
            this.panelVCourantes.Controls.Add(this.PVcou_tlpHaut);
            resources.ApplyResources(this.panelVCourantes, "panelVCourantes");
            this.panelVCourantes.Name = "panelVCourantes";
            // 
            // PVcou_tlpBas1
            // 
            resources.ApplyResources(this.PVcou_tlpBas1, "PVcou_tlpBas1");
            this.PVcou_tlpBas1.Controls.Add(this.m_ctrlVCourantes, 1, 0);
            this.PVcou_tlpBas1.Name = "PVcou_tlpBas1";
            // 
            // m_ctrlVCourantes
            // 
            resources.ApplyResources(this.m_ctrlVCourantes, "m_ctrlVCourantes");
            this.m_ctrlVCourantes.Name = "m_ctrlVCourantes";
            // 
            // PVcou_tlpHaut
            // 
            this.PVcou_tlpHaut.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.PVcou_tlpHaut, "PVcou_tlpHaut");
            this.PVcou_tlpHaut.Controls.Add(this.PVcou_picTrait, 1, 0);
            this.PVcou_tlpHaut.Controls.Add(this.PVcou_picValeursCourantes, 2, 0);
            this.PVcou_tlpHaut.Name = "PVcou_tlpHaut";
            // 
            // PVcou_picTrait
            // 
            resources.ApplyResources(this.PVcou_picTrait, "PVcou_picTrait");
            this.PVcou_picTrait.Image = global::VisulogWeb.Properties.Resources.titreTrait;
            this.PVcou_picTrait.Name = "PVcou_picTrait";
            this.PVcou_picTrait.TabStop = false;
            // 
            // PVcou_picValeursCourantes
            // 
            resources.ApplyResources(this.PVcou_picValeursCourantes, "PVcou_picValeursCourantes");
            this.PVcou_picValeursCourantes.Name = "PVcou_picValeursCourantes";
            this.PVcou_picValeursCourantes.TabStop = false;
            // 
            // panelJournaux
            // 
            this.panelJournaux.BackColor = System.Drawing.Color.White;
            this.panelJournaux.Controls.Add(this.tableLayoutPanel11);
            this.panelJournaux.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.panelJournaux, "panelJournaux");
            this.panelJournaux.Name = "panelJournaux";
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.m_ctrlJournaux, 1, 0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // m_ctrlJournaux
            // 
            this.m_ctrlJournaux.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            resources.ApplyResources(this.m_ctrlJournaux, "m_ctrlJournaux");
            this.m_ctrlJournaux.Name = "m_ctrlJournaux";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.pictureBox11, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.pictureBox12, 2, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // pictureBox11
            // 
            resources.ApplyResources(this.pictureBox11, "pictureBox11");
            this.pictureBox11.Image = global::VisulogWeb.Properties.Resources.titreTrait;
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.TabStop = false;
            // 
            // pictureBox12
            // 
            resources.ApplyResources(this.pictureBox12, "pictureBox12");
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.TabStop = false;
            // 
            // panelFResultats
            // 
            this.panelFResultats.BackColor = System.Drawing.Color.White;
            this.panelFResultats.Controls.Add(this.m_ctrlFResultats);
            this.panelFResultats.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.panelFResultats, "panelFResultats");
            this.panelFResultats.Name = "panelFResultats";
            // 
            // m_ctrlFResultats
            // 
            resources.ApplyResources(this.m_ctrlFResultats, "m_ctrlFResultats");
            this.m_ctrlFResultats.Name = "m_ctrlFResultats";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.pictureBox3, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.pictureBox4, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Image = global::VisulogWeb.Properties.Resources.titreTrait;
            this.pictureBox3.InitialImage = global::VisulogWeb.Properties.Resources.titreTrait;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // panelAlarmes
            // 
            this.panelAlarmes.BackColor = System.Drawing.Color.White;
            this.panelAlarmes.Controls.Add(this.tableLayoutPanel10);
            this.panelAlarmes.Controls.Add(this.tableLayoutPanel7);
            resources.ApplyResources(this.panelAlarmes, "panelAlarmes");
            this.panelAlarmes.Name = "panelAlarmes";
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this.m_ctrlAlarmes, 1, 0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // m_ctrlAlarmes
            // 
            this.m_ctrlAlarmes.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_ctrlAlarmes, "m_ctrlAlarmes");
            this.m_ctrlAlarmes.Name = "m_ctrlAlarmes";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.pictureBox13, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.pictureBox14, 2, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // pictureBox13
            // 
            resources.ApplyResources(this.pictureBox13, "pictureBox13");
            this.pictureBox13.Image = global::VisulogWeb.Properties.Resources.titreTrait;
            this.pictureBox13.Name = "pictureBox13";
            this.pictureBox13.TabStop = false;
            // 
            // pictureBox14
            // 
            resources.ApplyResources(this.pictureBox14, "pictureBox14");
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.TabStop = false;
            // 
            // panelAccueil
            // 
            this.panelAccueil.BackColor = System.Drawing.Color.White;
            this.panelAccueil.Controls.Add(this.tableLayoutPanel9);
            this.panelAccueil.Controls.Add(this.m_ctrlAccueil);
            resources.ApplyResources(this.panelAccueil, "panelAccueil");
            this.panelAccueil.Name = "panelAccueil";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.pictureBox18, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.pictureBox19, 2, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // pictureBox18
            // 
            resources.ApplyResources(this.pictureBox18, "pictureBox18");
            this.pictureBox18.Image = global::VisulogWeb.Properties.Resources.titreTrait;
            this.pictureBox18.Name = "pictureBox18";
            this.pictureBox18.TabStop = false;
            // 
            // pictureBox19
            // 
            resources.ApplyResources(this.pictureBox19, "pictureBox19");
            this.pictureBox19.Name = "pictureBox19";
            this.pictureBox19.TabStop = false;
            // 
            // m_ctrlAccueil
            // 
            resources.ApplyResources(this.m_ctrlAccueil, "m_ctrlAccueil");
            this.m_ctrlAccueil.Name = "m_ctrlAccueil";
            this.m_ctrlAccueil.Load += new System.EventHandler(this.m_ctrlAccueil_Load);
            // 
            // panelAuthentification
            // 
            this.panelAuthentification.BackColor = System.Drawing.Color.White;
            this.panelAuthentification.Controls.Add(this.PAuth_tlpHaut);
            this.panelAuthentification.Controls.Add(this.PAuth_tlpBas);
            resources.ApplyResources(this.panelAuthentification, "panelAuthentification");
            this.panelAuthentification.Name = "panelAuthentification";
            // 
            // PAuth_tlpHaut
            // 
            resources.ApplyResources(this.PAuth_tlpHaut, "PAuth_tlpHaut");
            this.PAuth_tlpHaut.Controls.Add(this.m_ctrlAuthentification, 1, 1);
            this.PAuth_tlpHaut.Name = "PAuth_tlpHaut";
            // 
            // m_ctrlAuthentification
            // 
            this.m_ctrlAuthentification.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_ctrlAuthentification, "m_ctrlAuthentification");
            this.m_ctrlAuthentification.Name = "m_ctrlAuthentification";
            // 
            // PAuth_tlpBas
            // 
            this.PAuth_tlpBas.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.PAuth_tlpBas, "PAuth_tlpBas");
            this.PAuth_tlpBas.Controls.Add(this.pictureBox9, 1, 1);
            this.PAuth_tlpBas.Name = "PAuth_tlpBas";
            // 
            // pictureBox9
            // 
            resources.ApplyResources(this.pictureBox9, "pictureBox9");
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.pictureBox5, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // pictureBox5
            // 
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.pictureBox7, 1, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // pictureBox7
            // 
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Desktop;
            this.panel3.Controls.Add(this.ctrlAlarmes1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // ctrlAlarmes1
            // 
            this.ctrlAlarmes1.BackColor = System.Drawing.Color.Thistle;
            resources.ApplyResources(this.ctrlAlarmes1, "ctrlAlarmes1");
            this.ctrlAlarmes1.Name = "ctrlAlarmes1";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.pictureBox10, 1, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // pictureBox10
            // 
            resources.ApplyResources(this.pictureBox10, "pictureBox10");
            this.pictureBox10.Image = global::VisulogWeb.Properties.Resources.titreTrait;
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.TabStop = false;
            // 
            // panelGestionVx
            // 
            this.panelGestionVx.BackColor = System.Drawing.Color.White;
            this.panelGestionVx.Controls.Add(this.tableLayoutPanel12);
            this.panelGestionVx.Controls.Add(this.tableLayoutPanel13);
            resources.ApplyResources(this.panelGestionVx, "panelGestionVx");
            this.panelGestionVx.Name = "panelGestionVx";
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel12, "tableLayoutPanel12");
            this.tableLayoutPanel12.Controls.Add(this.m_ctrlGestionVx, 1, 0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            // 
            // m_ctrlGestionVx
            // 
            resources.ApplyResources(this.m_ctrlGestionVx, "m_ctrlGestionVx");
            this.m_ctrlGestionVx.Name = "m_ctrlGestionVx";
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel13, "tableLayoutPanel13");
            this.tableLayoutPanel13.Controls.Add(this.pictureBox20, 1, 0);
            this.tableLayoutPanel13.Controls.Add(this.pictureBox21, 2, 0);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            // 
            // pictureBox20
            // 
            resources.ApplyResources(this.pictureBox20, "pictureBox20");
            this.pictureBox20.Image = global::VisulogWeb.Properties.Resources.titreTrait;
            this.pictureBox20.Name = "pictureBox20";
            this.pictureBox20.TabStop = false;
            // 
            // pictureBox21
            // 
            resources.ApplyResources(this.pictureBox21, "pictureBox21");
            this.pictureBox21.Name = "pictureBox21";
            this.pictureBox21.TabStop = false;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.pictureBox15, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.pictureBox16, 2, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // pictureBox15
            // 
            resources.ApplyResources(this.pictureBox15, "pictureBox15");
            this.pictureBox15.Image = global::VisulogWeb.Properties.Resources.titreTrait;
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.TabStop = false;
            // 
            // pictureBox16
            // 
            resources.ApplyResources(this.pictureBox16, "pictureBox16");
            this.pictureBox16.Image = global::VisulogWeb.Properties.Resources.titreCourbesTendance;
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.tableLayoutPanel14);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel14, "tableLayoutPanel14");
            this.tableLayoutPanel14.Controls.Add(this.ctrlGestionVx1, 1, 0);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            // 
            // ctrlGestionVx1
            // 
            resources.ApplyResources(this.ctrlGestionVx1, "ctrlGestionVx1");
            this.ctrlGestionVx1.Name = "ctrlGestionVx1";
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel15, "tableLayoutPanel15");
            this.tableLayoutPanel15.Controls.Add(this.pictureBox22, 1, 0);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            // 
            // pictureBox22
            // 
            resources.ApplyResources(this.pictureBox22, "pictureBox22");
            this.pictureBox22.Image = global::VisulogWeb.Properties.Resources.titreTrait;
            this.pictureBox22.Name = "pictureBox22";
            this.pictureBox22.TabStop = false;
            // 
            // panelCTendance
            // 
            this.panelCTendance.BackColor = System.Drawing.Color.White;
            this.panelCTendance.Controls.Add(this.tableLayoutPanel16);
            this.panelCTendance.Controls.Add(this.tableLayoutPanel17);
            resources.ApplyResources(this.panelCTendance, "panelCTendance");
            this.panelCTendance.Name = "panelCTendance";
            // 
            // tableLayoutPanel16
            // 
            this.tableLayoutPanel16.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel16, "tableLayoutPanel16");
            this.tableLayoutPanel16.Controls.Add(this.m_ctrlCTendance, 1, 0);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            // 
            // m_ctrlCTendance
            // 
            this.m_ctrlCTendance.BackColor = System.Drawing.Color.White;
            this.m_ctrlCTendance.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.m_ctrlCTendance, "m_ctrlCTendance");
            this.m_ctrlCTendance.Name = "m_ctrlCTendance";
            // 
            // tableLayoutPanel17
            // 
            this.tableLayoutPanel17.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel17, "tableLayoutPanel17");
            this.tableLayoutPanel17.Controls.Add(this.pictureBox24, 1, 0);
            this.tableLayoutPanel17.Controls.Add(this.pictureBox25, 2, 0);
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            // 
            // pictureBox24
            // 
            resources.ApplyResources(this.pictureBox24, "pictureBox24");
            this.pictureBox24.Image = global::VisulogWeb.Properties.Resources.titreTrait;
            this.pictureBox24.Name = "pictureBox24";
            this.pictureBox24.TabStop = false;
            // 
            // pictureBox25
            // 
            resources.ApplyResources(this.pictureBox25, "pictureBox25");
            this.pictureBox25.Name = "pictureBox25";
            this.pictureBox25.TabStop = false;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox6
            // 
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox8
            // 
            resources.ApplyResources(this.pictureBox8, "pictureBox8");
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.TabStop = false;
            // 
            // pictureBox17
            // 
            resources.ApplyResources(this.pictureBox17, "pictureBox17");
            this.pictureBox17.Image = global::VisulogWeb.Properties.Resources.titreAlarmes;
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox17.TabStop = false;
            // 
            // pictureBox23
            // 
            resources.ApplyResources(this.pictureBox23, "pictureBox23");
            this.pictureBox23.Image = global::VisulogWeb.Properties.Resources.titreGestionVx;
            this.pictureBox23.Name = "pictureBox23";
            this.pictureBox23.TabStop = false;
            // 
            // panelOptions
            // 
            this.panelOptions.BackColor = System.Drawing.Color.White;
            this.panelOptions.Controls.Add(this.tableLayoutPanel18);
            this.panelOptions.Controls.Add(this.tableLayoutPanel19);
            resources.ApplyResources(this.panelOptions, "panelOptions");
            this.panelOptions.Name = "panelOptions";
            // 
            // tableLayoutPanel18
            // 
            this.tableLayoutPanel18.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel18, "tableLayoutPanel18");
            this.tableLayoutPanel18.Controls.Add(this.m_ctrlOptions, 1, 0);
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            // 
            // m_ctrlOptions
            // 
            this.m_ctrlOptions.AllowDrop = true;
            resources.ApplyResources(this.m_ctrlOptions, "m_ctrlOptions");
            this.m_ctrlOptions.Name = "m_ctrlOptions";
            // 
            // tableLayoutPanel19
            // 
            this.tableLayoutPanel19.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.tableLayoutPanel19, "tableLayoutPanel19");
            this.tableLayoutPanel19.Controls.Add(this.pictureBox26, 1, 0);
            this.tableLayoutPanel19.Controls.Add(this.pictureBox27, 2, 0);
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            // 
            // pictureBox26
            // 
            resources.ApplyResources(this.pictureBox26, "pictureBox26");
            this.pictureBox26.Image = global::VisulogWeb.Properties.Resources.titreTrait;
            this.pictureBox26.Name = "pictureBox26";
            this.pictureBox26.TabStop = false;
            // 
            // pictureBox27
            // 
            resources.ApplyResources(this.pictureBox27, "pictureBox27");
            this.pictureBox27.Image = global::VisulogWeb.Properties.Resources.titreOptions;
            this.pictureBox27.Name = "pictureBox27";
            this.pictureBox27.TabStop = false;
            // 
            // FormVisulogWeb
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelAccueil);
            this.Controls.Add(this.panelFResultats);
            this.Controls.Add(this.panelOptions);
            this.Controls.Add(this.panelGestionVx);
            this.Controls.Add(this.panelVCourantes);
            this.Controls.Add(this.panelJournaux);
            this.Controls.Add(this.panelAlarmes);
            this.Controls.Add(this.panelCTendance);
            this.Controls.Add(this.panelAuthentification);
            this.Controls.Add(this.ts_menu);
            this.Name = "FormVisulogWeb";
            this.Load += new System.EventHandler(this.FormVisulogWeb_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormVisulogWeb_FormClosing);
            this.ts_menu.ResumeLayout(false);
            this.ts_menu.PerformLayout();
            this.panelVCourantes.ResumeLayout(false);
            this.PVcou_tlpBas1.ResumeLayout(false);
            this.PVcou_tlpHaut.ResumeLayout(false);
            this.PVcou_tlpHaut.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PVcou_picTrait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PVcou_picValeursCourantes)).EndInit();
            this.panelJournaux.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            this.panelFResultats.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panelAlarmes.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
            this.panelAccueil.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).EndInit();
            this.panelAuthentification.ResumeLayout(false);
            this.PAuth_tlpHaut.ResumeLayout(false);
            this.PAuth_tlpBas.ResumeLayout(false);
            this.PAuth_tlpBas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.panelGestionVx.ResumeLayout(false);
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox21)).EndInit();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).EndInit();
            this.panel4.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).EndInit();
            this.panelCTendance.ResumeLayout(false);
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel17.ResumeLayout(false);
            this.tableLayoutPanel17.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).EndInit();
            this.panelOptions.ResumeLayout(false);
            this.tableLayoutPanel18.ResumeLayout(false);
            this.tableLayoutPanel19.ResumeLayout(false);
            this.tableLayoutPanel19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox27)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        public FormVisulogWeb()
        {
            InitializeComponent();
            // Runs the logout handler to start on the authentication page. That handler calls
            // CloseConnexion, LockMenuSwitch(false) and EnableChannelMenu(false), which calls
            // DefaultCtrlState on the page controls, all before any page control has been given
            // this form through SetiEvtMenu.
            tsb_authentification_Click( null, null );
            m_ctrlAccueil.SetiEvtMenu( this );
            m_ctrlAlarmes.SetiEvtMenu( this );
            m_ctrlAuthentification.SetiEvtMenu( this );
            m_ctrlFResultats.SetiEvtMenu( this );
            m_ctrlGestionVx.SetiEvtMenu( this );
            m_ctrlJournaux.SetiEvtMenu( this );
            m_ctrlVCourantes.SetiEvtMenu( this );
            m_ctrlCTendance.SetiEvtMenu( this );
            
            // At this point the flag is already false, since the logout handler above set it
            // through LockMenuSwitch.
            m_bLockSwitchTo = false;

            // Created after the logout handler has run; tsb_dortalixLogo_Click and
            // FormVisulogWeb_Load read it, and both can only run after the constructor returns.
            m_resourceFile = new System.Resources.ResourceManager( "VisulogWeb.ResourceGlobal", Assembly.GetExecutingAssembly() );

            // Only these three page controls get a direct reference to the form, on top of the
            // iEvtMenu link every page control except m_ctrlOptions received above.
            m_ctrlAlarmes.SetRefFormVisulogWeb( this );
            m_ctrlAuthentification.SetRefFormVisulogWeb( this );
            m_ctrlGestionVx.SetRefFormVisulogWeb( this );
        }



        /// <summary>
        /// Shutdown: asks the network thread to exit, then persists the settings. The close is
        /// never cancelled here, and nothing waits for the thread to acknowledge.
        /// </summary>
        private void FormVisulogWeb_FormClosing( object sender, FormClosingEventArgs e )
        {
            myVisulog = VisulogTCP.GetInstance( null, 4, false );

            byte[] BufferThreadMsg;
            // Protocol fills the buffer with the exit command, and SendMessage passes it to the
            // VisulogTCP instance by reference.
            Protocol.PackMsgExitNetworkThread( out BufferThreadMsg );
            Protocol.SendMessage( ref BufferThreadMsg, myVisulog );

            // Sleep(0) only gives up the rest of this thread's time slice so a ready thread can
            // run; it does not wait for the network thread to end.
            System.Threading.Thread.Sleep( 0 );

            Properties.Settings.Default.Save();
        }


        #region Evenements commandés par le menu

        /// <summary>
        /// Each toolbar handler passes its page's ePanel value, cast to int, to SwitchTo; if
        /// switching is locked, the click does nothing.
        /// </summary>
        private void tsb_accueil_Click( object sender, EventArgs e )
        {
            SwitchTo( (int)ePanel.ACCUEIL );
        }

        private void tsb_vCourantes_Click( object sender, EventArgs e )
        {
            SwitchTo( (int)ePanel.VOIES_COURANTES );
        }

        private void tsb_cTendance_Click( object sender, EventArgs e )
        {
            SwitchTo( (int)ePanel.COURBES_TENDANCE );
        }

        private void tsb_journaux_Click( object sender, EventArgs e )
        {
            SwitchTo( (int)ePanel.JOURNAUX );
        }

        private void tsb_fResultats_Click( object sender, EventArgs e )
        {
            SwitchTo( (int)ePanel.FICHIERS_RESULTATS );
        }

        private void tsb_alarmes_Click( object sender, EventArgs e )
        {
            SwitchTo( (int)ePanel.ALARMES );
        }
        
        private void tsb_gestionVx_Click( object sender, EventArgs e )
        {
            SwitchTo( (int)ePanel.GESTION_VOIES );
        }
        
        /// <summary>
        /// Logout: closes the connection, and clears the lock before SwitchTo, since a locked state
        /// would otherwise keep the current page. It then disables every page button, this one
        /// included, and resets the page controls to their default state.
        /// </summary>
        private void tsb_authentification_Click( object sender, EventArgs e )
        {
            m_ctrlAuthentification.CloseConnexion();
            
            LockMenuSwitch( false );

            SwitchTo( (int)ePanel.AUTHENTIFICATION );
            EnableChannelMenu( false );
        }
        
        private void tsb_dortalixLogo_Click( object sender, EventArgs e )
        {
            // The address is read from the global string table, so changing it needs only a
            // resource edit.
            string WebSite = m_resourceFile.GetString( "IDS_DORTALIX_WEBSITE_LINK" );
            try
            {
                // Hands the string to the shell; a Win32Exception (no handler for the link) is
                // caught, and nothing else happens.
                Process.Start( WebSite );
            }
            catch( System.ComponentModel.Win32Exception )
            {
                // No program to open links on this platform (Mono without xdg-open): nothing opens
            }
        }

        private void tsb_options_Click( object sender, EventArgs e )
        {
            SwitchTo( (int)ePanel.OPTIONS );
        }
        #endregion

        /// <summary>
        /// For each of the nine pages (authentication, home, current values, logs, trend curves,
        /// result files, alarms, channel management, options), sets the page control's Visible, the
        /// button's Checked and the panel's Visible to whether iChannel equals that page's ePanel
        /// value. For example, SwitchTo((int)ePanel.ALARMES) leaves only the alarm control and
        /// panel visible and only tsb_alarmes checked. A value equal to none of the nine hides
        /// every page and unchecks every button.
        /// </summary>
        public void SwitchTo( int iChannel )
        {
            // While locked, the whole call is skipped, so no page is hidden either.
            if( !m_bLockSwitchTo )
            {
                m_ctrlAuthentification.Visible = ( iChannel == (int)ePanel.AUTHENTIFICATION ) ? true : false;
                tsb_authentification.Checked = ( iChannel == (int)ePanel.AUTHENTIFICATION ) ? true : false;
                panelAuthentification.Visible = ( iChannel == (int)ePanel.AUTHENTIFICATION ) ? true : false;

                m_ctrlAccueil.Visible = ( iChannel == (int)ePanel.ACCUEIL ) ? true : false;
                tsb_accueil.Checked = ( iChannel == (int)ePanel.ACCUEIL ) ? true : false;
                panelAccueil.Visible = ( iChannel == (int)ePanel.ACCUEIL ) ? true : false;

                m_ctrlVCourantes.Visible = ( iChannel == (int)ePanel.VOIES_COURANTES ) ? true : false;
                tsb_vCourantes.Checked = ( iChannel == (int)ePanel.VOIES_COURANTES ) ? true : false;
                panelVCourantes.Visible = ( iChannel == (int)ePanel.VOIES_COURANTES ) ? true : false;

                m_ctrlJournaux.Visible = ( iChannel == (int)ePanel.JOURNAUX ) ? true : false;
                tsb_journaux.Checked = ( iChannel == (int)ePanel.JOURNAUX ) ? true : false;
                panelJournaux.Visible = ( iChannel == (int)ePanel.JOURNAUX ) ? true : false;

                m_ctrlCTendance.Visible = ( iChannel == (int)ePanel.COURBES_TENDANCE ) ? true : false;
                tsb_cTendance.Checked = ( iChannel == (int)ePanel.COURBES_TENDANCE ) ? true : false;
                panelCTendance.Visible = ( iChannel == (int)ePanel.COURBES_TENDANCE ) ? true : false;

                m_ctrlFResultats.Visible = ( iChannel == (int)ePanel.FICHIERS_RESULTATS ) ? true : false;
                tsb_fResultats.Checked = ( iChannel == (int)ePanel.FICHIERS_RESULTATS ) ? true : false;
                panelFResultats.Visible = ( iChannel == (int)ePanel.FICHIERS_RESULTATS ) ? true : false;

                m_ctrlAlarmes.Visible = ( iChannel == (int)ePanel.ALARMES ) ? true : false;
                tsb_alarmes.Checked = ( iChannel == (int)ePanel.ALARMES ) ? true : false;
                panelAlarmes.Visible = ( iChannel == (int)ePanel.ALARMES ) ? true : false;

                m_ctrlGestionVx.Visible = ( iChannel == (int)ePanel.GESTION_VOIES ) ? true : false;
                tsb_gestionVx.Checked = ( iChannel == (int)ePanel.GESTION_VOIES ) ? true : false;
                panelGestionVx.Visible = ( iChannel == (int)ePanel.GESTION_VOIES ) ? true : false;

                m_ctrlOptions.Visible = ( iChannel == (int)ePanel.OPTIONS ) ? true : false;
                tsb_options.Checked = ( iChannel == (int)ePanel.OPTIONS ) ? true : false;
                panelOptions.Visible = ( iChannel == (int)ePanel.OPTIONS ) ? true : false;
            }
        }

        /// <summary>
        /// Turns the whole toolbar on or off, the logo and labels included; EnableChannelMenu, by
        /// contrast, touches only the nine page buttons.
        /// </summary>
        public void EnableAllMenu( bool _bEnable )
        {
            this.ts_menu.Enabled = _bEnable;
        }

        /// <summary>
        /// Sets the Enabled state of all nine page buttons, the logout button among them. Disabling
        /// also returns each page control except m_ctrlOptions to its default state, while enabling
        /// resets nothing.
        /// </summary>
        public void EnableChannelMenu( bool _bEnable )
        {
            tsb_accueil.Enabled = _bEnable;
            tsb_alarmes.Enabled = _bEnable;
            tsb_authentification.Enabled = _bEnable;
            tsb_cTendance.Enabled = _bEnable;
            tsb_journaux.Enabled = _bEnable;
            tsb_vCourantes.Enabled = _bEnable;
            tsb_fResultats.Enabled = _bEnable;
            tsb_gestionVx.Enabled = _bEnable;
            tsb_options.Enabled = _bEnable;

            if( _bEnable == false )
            {
                this.m_ctrlVCourantes.DefaultCtrlState();
                this.m_ctrlAccueil.DefaultCtrlState();
                this.m_ctrlAlarmes.DefaultCtrlState();
                this.m_ctrlAuthentification.DefaultCtrlState();
                this.m_ctrlJournaux.DefaultCtrlState();
                this.m_ctrlFResultats.DefaultCtrlState();
                this.m_ctrlGestionVx.DefaultCtrlState();
                this.m_ctrlCTendance.DefaultCtrlState();
            }
        }

        /// <summary>
        /// Lets the logout button be toggled apart from the other page buttons, for instance after
        /// EnableChannelMenu(false) has disabled it.
        /// </summary>
        public void EnableChannelDeconnexion( bool _bEnable )
        {
            tsb_authentification.Enabled = _bEnable;
        }

        /// <summary>
        /// Stores the flag that SwitchTo checks; nothing else in this class reads it.
        /// </summary>
        public void LockMenuSwitch( bool _bLock )
        {
            this.m_bLockSwitchTo = _bLock;
        }

        /// <summary>
        /// Adds a separator and the About entry to the window's system menu. If the window has no
        /// system menu, the exception is swallowed: m_SystemMenu stays null and there is no About
        /// entry.
        /// </summary>
        private void FormVisulogWeb_Load( object sender, EventArgs e )
        {
            try
            {
                // Create System Menu
                m_SystemMenu = SystemMenu.FromForm( this );
                m_SystemMenu.AppendSeparator();
                m_SystemMenu.AppendMenu( FormVisulogWeb.m_AboutBoxID, m_resourceFile.GetString( "IDS_SYSMENU_ABOUT" ) );
            }
            catch( NoSystemMenuException )
            {
            }
        }

        /// <summary>
        /// Watches for system-menu commands. When WParam equals the About identifier, it shows the
        /// AboutBox modally and disposes it after it closes. Every message, that one included,
        /// still goes to base.WndProc, so the standard system commands keep working.
        /// </summary>
        protected override void WndProc( ref System.Windows.Forms.Message msg )
        {
            if( msg.Msg == (int)WindowMessages.wmSysCommand )
            { 
                // WParam carries the command identifier of the chosen system-menu item, compared
                // here with the value given to AppendMenu in Load.
                int ID = msg.WParam.ToInt32();
                if( ID == FormVisulogWeb.m_AboutBoxID )
                {
                    // show the AboutBox if the menu item was clicked
                    AboutBox boxAbout = new AboutBox();
                    boxAbout.ShowDialog();
                    boxAbout.Dispose();
                }
            }
            // pass along all messages to parent
            base.WndProc( ref msg );
        }


        private void m_ctrlAccueil_Load(object sender, EventArgs e)
        {

        }
        #endregion

    }
}
