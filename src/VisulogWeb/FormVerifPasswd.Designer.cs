namespace VisulogWeb
{
    partial class FormVerifPasswd
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVerifPasswd));
            this.m_btOk = new System.Windows.Forms.Button();
            this.m_btAnnuler = new System.Windows.Forms.Button();
            this.m_tbPassword = new System.Windows.Forms.TextBox();
            this.m_lbPassword = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_btOk
            // 
            this.m_btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.m_btOk, "m_btOk");
            this.m_btOk.Name = "m_btOk";
            this.m_btOk.UseVisualStyleBackColor = true;
            this.m_btOk.Click += new System.EventHandler(this.m_btOk_Click);
            // 
            // m_btAnnuler
            // 
            this.m_btAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_btAnnuler, "m_btAnnuler");
            this.m_btAnnuler.Name = "m_btAnnuler";
            this.m_btAnnuler.UseVisualStyleBackColor = true;
            this.m_btAnnuler.Click += new System.EventHandler(this.m_btAnnuler_Click);
            // 
            // m_tbPassword
            // 
            resources.ApplyResources(this.m_tbPassword, "m_tbPassword");
            this.m_tbPassword.Name = "m_tbPassword";
            // 
            // m_lbPassword
            // 
            resources.ApplyResources(this.m_lbPassword, "m_lbPassword");
            this.m_lbPassword.Name = "m_lbPassword";
            // 
            // FormVerifPasswd
            // 
            this.AcceptButton = this.m_btOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Lavender;
            this.CancelButton = this.m_btAnnuler;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_lbPassword);
            this.Controls.Add(this.m_tbPassword);
            this.Controls.Add(this.m_btAnnuler);
            this.Controls.Add(this.m_btOk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVerifPasswd";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button m_btOk;
        private System.Windows.Forms.Button m_btAnnuler;
        private System.Windows.Forms.TextBox m_tbPassword;
        private System.Windows.Forms.Label m_lbPassword;
    }
}
