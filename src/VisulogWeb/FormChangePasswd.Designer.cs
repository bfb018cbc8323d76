namespace VisulogWeb
{
    partial class FormChangePasswd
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChangePasswd));
            this.m_lbLogin = new System.Windows.Forms.Label();
            this.m_tbLogin = new System.Windows.Forms.TextBox();
            this.m_lbCurrentPwd = new System.Windows.Forms.Label();
            this.m_tbCurrentPwd = new System.Windows.Forms.TextBox();
            this.m_lbNewPwd = new System.Windows.Forms.Label();
            this.m_tbNewPwd = new System.Windows.Forms.TextBox();
            this.m_lbConfirmPwd = new System.Windows.Forms.Label();
            this.m_tbConfirmPwd = new System.Windows.Forms.TextBox();
            this.m_btOk = new System.Windows.Forms.Button();
            this.m_btAnnuler = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_lbLogin
            // 
            resources.ApplyResources(this.m_lbLogin, "m_lbLogin");
            this.m_lbLogin.Name = "m_lbLogin";
            // 
            // m_tbLogin
            // 
            resources.ApplyResources(this.m_tbLogin, "m_tbLogin");
            this.m_tbLogin.Name = "m_tbLogin";
            // 
            // m_lbCurrentPwd
            // 
            resources.ApplyResources(this.m_lbCurrentPwd, "m_lbCurrentPwd");
            this.m_lbCurrentPwd.Name = "m_lbCurrentPwd";
            // 
            // m_tbCurrentPwd
            // 
            resources.ApplyResources(this.m_tbCurrentPwd, "m_tbCurrentPwd");
            this.m_tbCurrentPwd.Name = "m_tbCurrentPwd";
            // 
            // m_lbNewPwd
            // 
            resources.ApplyResources(this.m_lbNewPwd, "m_lbNewPwd");
            this.m_lbNewPwd.Name = "m_lbNewPwd";
            // 
            // m_tbNewPwd
            // 
            resources.ApplyResources(this.m_tbNewPwd, "m_tbNewPwd");
            this.m_tbNewPwd.Name = "m_tbNewPwd";
            // 
            // m_lbConfirmPwd
            // 
            resources.ApplyResources(this.m_lbConfirmPwd, "m_lbConfirmPwd");
            this.m_lbConfirmPwd.Name = "m_lbConfirmPwd";
            // 
            // m_tbConfirmPwd
            // 
            resources.ApplyResources(this.m_tbConfirmPwd, "m_tbConfirmPwd");
            this.m_tbConfirmPwd.Name = "m_tbConfirmPwd";
            // 
            // m_btOk
            // 
            this.m_btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.m_btOk, "m_btOk");
            this.m_btOk.Name = "m_btOk";
            this.m_btOk.UseVisualStyleBackColor = true;
            // 
            // m_btAnnuler
            // 
            this.m_btAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_btAnnuler, "m_btAnnuler");
            this.m_btAnnuler.Name = "m_btAnnuler";
            this.m_btAnnuler.UseVisualStyleBackColor = true;
            // 
            // FormChangePasswd
            // 
            this.AcceptButton = this.m_btOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Lavender;
            this.CancelButton = this.m_btAnnuler;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_btAnnuler);
            this.Controls.Add(this.m_btOk);
            this.Controls.Add(this.m_tbConfirmPwd);
            this.Controls.Add(this.m_lbConfirmPwd);
            this.Controls.Add(this.m_tbNewPwd);
            this.Controls.Add(this.m_lbNewPwd);
            this.Controls.Add(this.m_tbCurrentPwd);
            this.Controls.Add(this.m_lbCurrentPwd);
            this.Controls.Add(this.m_tbLogin);
            this.Controls.Add(this.m_lbLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChangePasswd";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_lbLogin;
        private System.Windows.Forms.TextBox m_tbLogin;
        private System.Windows.Forms.Label m_lbCurrentPwd;
        private System.Windows.Forms.TextBox m_tbCurrentPwd;
        private System.Windows.Forms.Label m_lbNewPwd;
        private System.Windows.Forms.TextBox m_tbNewPwd;
        private System.Windows.Forms.Label m_lbConfirmPwd;
        private System.Windows.Forms.TextBox m_tbConfirmPwd;
        private System.Windows.Forms.Button m_btOk;
        private System.Windows.Forms.Button m_btAnnuler;
    }
}
