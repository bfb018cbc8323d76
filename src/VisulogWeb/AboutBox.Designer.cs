namespace VisulogWeb
{
    partial class AboutBox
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBox));
            this.m_lbTitre = new System.Windows.Forms.Label();
            this.m_lbVersion = new System.Windows.Forms.Label();
            this.m_btOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_lbTitre
            // 
            resources.ApplyResources(this.m_lbTitre, "m_lbTitre");
            this.m_lbTitre.Name = "m_lbTitre";
            // 
            // m_lbVersion
            // 
            resources.ApplyResources(this.m_lbVersion, "m_lbVersion");
            this.m_lbVersion.Name = "m_lbVersion";
            // 
            // m_btOk
            // 
            this.m_btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.m_btOk, "m_btOk");
            this.m_btOk.Name = "m_btOk";
            this.m_btOk.UseVisualStyleBackColor = true;
            // 
            // AboutBox
            // 
            this.AcceptButton = this.m_btOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Lavender;
            this.CancelButton = this.m_btOk;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_btOk);
            this.Controls.Add(this.m_lbVersion);
            this.Controls.Add(this.m_lbTitre);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_lbTitre;
        private System.Windows.Forms.Label m_lbVersion;
        private System.Windows.Forms.Button m_btOk;
    }
}
