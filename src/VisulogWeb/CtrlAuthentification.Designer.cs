using System;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets;
using System.Resources;
using System.Windows.Forms;
using IPAddressControlLib;
using ReseauTCP;

namespace VisulogWeb
{
    partial class CtrlAuthentification
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlAuthentification));
            this.m_gbServeurVisulog = new System.Windows.Forms.GroupBox();
            this.m_rbURL = new System.Windows.Forms.RadioButton();
            this.m_tbURL = new System.Windows.Forms.TextBox();
            this.m_rbAdresseIP = new System.Windows.Forms.RadioButton();
            this.m_ipAddress = new IPAddressControlLib.IPAddressControl();
            this.m_lbPort = new System.Windows.Forms.Label();
            this.m_nudPort = new System.Windows.Forms.NumericUpDown();
            this.m_btConnexion = new System.Windows.Forms.Button();
            this.m_gbIdentification = new System.Windows.Forms.GroupBox();
            this.m_lbUtilisateur = new System.Windows.Forms.Label();
            this.m_tbUtilisateur = new System.Windows.Forms.TextBox();
            this.m_lbPasswd = new System.Windows.Forms.Label();
            this.m_tbPasswd = new System.Windows.Forms.TextBox();
            this.m_btValider = new System.Windows.Forms.Button();
            this.m_tbMsgErreur = new System.Windows.Forms.TextBox();
            this.m_epErrorIP = new System.Windows.Forms.ErrorProvider(this.components);
            this.m_gbServeurVisulog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudPort)).BeginInit();
            this.m_gbIdentification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_epErrorIP)).BeginInit();
            this.SuspendLayout();
            // 
            // m_gbServeurVisulog
            // 
            this.m_gbServeurVisulog.BackColor = System.Drawing.Color.White;
            this.m_gbServeurVisulog.Controls.Add(this.m_rbURL);
            this.m_gbServeurVisulog.Controls.Add(this.m_tbURL);
            this.m_gbServeurVisulog.Controls.Add(this.m_rbAdresseIP);
            this.m_gbServeurVisulog.Controls.Add(this.m_ipAddress);
            this.m_gbServeurVisulog.Controls.Add(this.m_lbPort);
            this.m_gbServeurVisulog.Controls.Add(this.m_nudPort);
            this.m_gbServeurVisulog.Controls.Add(this.m_btConnexion);
            resources.ApplyResources(this.m_gbServeurVisulog, "m_gbServeurVisulog");
            this.m_gbServeurVisulog.ForeColor = System.Drawing.Color.Black;
            this.m_gbServeurVisulog.Name = "m_gbServeurVisulog";
            this.m_gbServeurVisulog.TabStop = false;
            // 
            // m_rbURL
            // 
            resources.ApplyResources(this.m_rbURL, "m_rbURL");
            this.m_rbURL.Name = "m_rbURL";
            this.m_rbURL.TabStop = true;
            this.m_rbURL.UseVisualStyleBackColor = true;
            this.m_rbURL.Click += new System.EventHandler(this.m_rbURL_Click);
            // 
            // m_tbURL
            // 
            resources.ApplyResources(this.m_tbURL, "m_tbURL");
            this.m_tbURL.Name = "m_tbURL";
            // 
            // m_rbAdresseIP
            // 
            resources.ApplyResources(this.m_rbAdresseIP, "m_rbAdresseIP");
            this.m_rbAdresseIP.Name = "m_rbAdresseIP";
            this.m_rbAdresseIP.TabStop = true;
            this.m_rbAdresseIP.UseVisualStyleBackColor = true;
            this.m_rbAdresseIP.Click += new System.EventHandler(this.m_rbAdresseIP_Click);
            // 
            // m_ipAddress
            // 
            this.m_ipAddress.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.m_ipAddress, "m_ipAddress");
            this.m_ipAddress.MinimumSize = new System.Drawing.Size(136, 20);
            this.m_ipAddress.Name = "m_ipAddress";
            this.m_ipAddress.ReadOnly = false;
            this.m_ipAddress.Validating += new System.ComponentModel.CancelEventHandler(this.m_ipAddress_Validating);
            // 
            // m_lbPort
            // 
            resources.ApplyResources(this.m_lbPort, "m_lbPort");
            this.m_lbPort.Name = "m_lbPort";
            // 
            // m_nudPort
            // 
            resources.ApplyResources(this.m_nudPort, "m_nudPort");
            this.m_nudPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.m_nudPort.Name = "m_nudPort";
            this.m_nudPort.Value = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.m_nudPort.KeyDown += new System.Windows.Forms.KeyEventHandler(m_nudPort_KeyDown);
            // 
            // m_btConnexion
            // 
            this.m_btConnexion.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.m_btConnexion, "m_btConnexion");
            this.m_btConnexion.Name = "m_btConnexion";
            this.m_btConnexion.UseVisualStyleBackColor = false;
            this.m_btConnexion.Click += new System.EventHandler(this.m_btConnexion_Click);
            // 
            // m_gbIdentification
            // 
            this.m_gbIdentification.Controls.Add(this.m_lbUtilisateur);
            this.m_gbIdentification.Controls.Add(this.m_tbUtilisateur);
            this.m_gbIdentification.Controls.Add(this.m_lbPasswd);
            this.m_gbIdentification.Controls.Add(this.m_tbPasswd);
            this.m_gbIdentification.Controls.Add(this.m_btValider);
            resources.ApplyResources(this.m_gbIdentification, "m_gbIdentification");
            this.m_gbIdentification.Name = "m_gbIdentification";
            this.m_gbIdentification.TabStop = false;
            // 
            // m_lbUtilisateur
            // 
            resources.ApplyResources(this.m_lbUtilisateur, "m_lbUtilisateur");
            this.m_lbUtilisateur.Name = "m_lbUtilisateur";
            this.m_lbUtilisateur.Click += new System.EventHandler(this.m_lbUtilisateur_Click);
            // 
            // m_tbUtilisateur
            // 
            resources.ApplyResources(this.m_tbUtilisateur, "m_tbUtilisateur");
            this.m_tbUtilisateur.Name = "m_tbUtilisateur";
            this.m_tbUtilisateur.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_tbUtilisateur_KeyDown);
            // 
            // m_lbPasswd
            // 
            resources.ApplyResources(this.m_lbPasswd, "m_lbPasswd");
            this.m_lbPasswd.Name = "m_lbPasswd";
            // 
            // m_tbPasswd
            // 
            resources.ApplyResources(this.m_tbPasswd, "m_tbPasswd");
            this.m_tbPasswd.Name = "m_tbPasswd";
            this.m_tbPasswd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_tbPasswd_KeyDown);
            // 
            // m_btValider
            // 
            this.m_btValider.BackColor = System.Drawing.SystemColors.ButtonFace;
            resources.ApplyResources(this.m_btValider, "m_btValider");
            this.m_btValider.Name = "m_btValider";
            this.m_btValider.UseVisualStyleBackColor = false;
            this.m_btValider.Click += new System.EventHandler(this.m_btValider_Click);
            // 
            // m_tbMsgErreur
            // 
            this.m_tbMsgErreur.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.m_tbMsgErreur, "m_tbMsgErreur");
            this.m_tbMsgErreur.Name = "m_tbMsgErreur";
            // 
            // m_epErrorIP
            // 
            this.m_epErrorIP.ContainerControl = this;
            // 
            // CtrlAuthentification
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_tbMsgErreur);
            this.Controls.Add(this.m_gbServeurVisulog);
            this.Controls.Add(this.m_gbIdentification);
            this.Name = "CtrlAuthentification";
            this.VisibleChanged += new System.EventHandler(this.CtrlAuthentification_VisibleChanged);
            this.m_gbServeurVisulog.ResumeLayout(false);
            this.m_gbServeurVisulog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nudPort)).EndInit();
            this.m_gbIdentification.ResumeLayout(false);
            this.m_gbIdentification.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_epErrorIP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GroupBox m_gbServeurVisulog;
        private RadioButton m_rbURL;
        private TextBox m_tbURL;
        private RadioButton m_rbAdresseIP;
        private IPAddressControl m_ipAddress;
        private Label m_lbPort;
        private NumericUpDown m_nudPort;
        private Button m_btConnexion;
        private GroupBox m_gbIdentification;
        private Label m_lbUtilisateur;
        private TextBox m_tbUtilisateur;
        private Label m_lbPasswd;
        private TextBox m_tbPasswd;
        private Button m_btValider;
        private TextBox m_tbMsgErreur;
        private ErrorProvider m_epErrorIP;
        private iEvtMenu myiEvtMenu;
        VisulogTCP myVisulog;
        private CmdDelegateHandler m_evtAuthent;
        private CmdDelegateHandler m_evtInfosManageUser;
        private CmdDelegateHandler m_evtChangePassword;
        private DeconnexionSrvHandler m_evtDeconnexionServeur;
        ResourceManager m_resourceFile;
        FormVisulogWeb m_FormVisulogWeb;
        string m_sIdentUser;
        string m_sCurPasswordUser;
        string m_sNewPasswordUser;
    }
}
