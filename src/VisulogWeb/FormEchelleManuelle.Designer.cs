namespace VisulogWeb
{
    partial class FormEchelleManuelle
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEchelleManuelle));
            this.m_lbY1Min = new System.Windows.Forms.Label();
            this.m_tbY1Min = new System.Windows.Forms.TextBox();
            this.m_lbY1Max = new System.Windows.Forms.Label();
            this.m_tbY1Max = new System.Windows.Forms.TextBox();
            this.m_lbY2Min = new System.Windows.Forms.Label();
            this.m_tbY2Min = new System.Windows.Forms.TextBox();
            this.m_lbY2Max = new System.Windows.Forms.Label();
            this.m_tbY2Max = new System.Windows.Forms.TextBox();
            this.m_btOk = new System.Windows.Forms.Button();
            this.m_btAnnuler = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_lbY1Min
            // 
            resources.ApplyResources(this.m_lbY1Min, "m_lbY1Min");
            this.m_lbY1Min.Name = "m_lbY1Min";
            // 
            // m_tbY1Min
            // 
            resources.ApplyResources(this.m_tbY1Min, "m_tbY1Min");
            this.m_tbY1Min.Name = "m_tbY1Min";
            // 
            // m_lbY1Max
            // 
            resources.ApplyResources(this.m_lbY1Max, "m_lbY1Max");
            this.m_lbY1Max.Name = "m_lbY1Max";
            // 
            // m_tbY1Max
            // 
            resources.ApplyResources(this.m_tbY1Max, "m_tbY1Max");
            this.m_tbY1Max.Name = "m_tbY1Max";
            // 
            // m_lbY2Min
            // 
            resources.ApplyResources(this.m_lbY2Min, "m_lbY2Min");
            this.m_lbY2Min.Name = "m_lbY2Min";
            // 
            // m_tbY2Min
            // 
            resources.ApplyResources(this.m_tbY2Min, "m_tbY2Min");
            this.m_tbY2Min.Name = "m_tbY2Min";
            // 
            // m_lbY2Max
            // 
            resources.ApplyResources(this.m_lbY2Max, "m_lbY2Max");
            this.m_lbY2Max.Name = "m_lbY2Max";
            // 
            // m_tbY2Max
            // 
            resources.ApplyResources(this.m_tbY2Max, "m_tbY2Max");
            this.m_tbY2Max.Name = "m_tbY2Max";
            // 
            // m_btOk
            // 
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
            // 
            // FormEchelleManuelle
            // 
            this.AcceptButton = this.m_btOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Lavender;
            this.CancelButton = this.m_btAnnuler;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_btAnnuler);
            this.Controls.Add(this.m_btOk);
            this.Controls.Add(this.m_tbY2Max);
            this.Controls.Add(this.m_lbY2Max);
            this.Controls.Add(this.m_tbY2Min);
            this.Controls.Add(this.m_lbY2Min);
            this.Controls.Add(this.m_tbY1Max);
            this.Controls.Add(this.m_lbY1Max);
            this.Controls.Add(this.m_tbY1Min);
            this.Controls.Add(this.m_lbY1Min);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEchelleManuelle";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_lbY1Min;
        private System.Windows.Forms.TextBox m_tbY1Min;
        private System.Windows.Forms.Label m_lbY1Max;
        private System.Windows.Forms.TextBox m_tbY1Max;
        private System.Windows.Forms.Label m_lbY2Min;
        private System.Windows.Forms.TextBox m_tbY2Min;
        private System.Windows.Forms.Label m_lbY2Max;
        private System.Windows.Forms.TextBox m_tbY2Max;
        private System.Windows.Forms.Button m_btOk;
        private System.Windows.Forms.Button m_btAnnuler;
    }
}
