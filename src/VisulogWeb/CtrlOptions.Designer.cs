using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace VisulogWeb
{
    partial class CtrlOptions : UserControl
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

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlOptions));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbChoiceLang = new System.Windows.Forms.ComboBox();
            this.ckbDefaultLang = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ckbFiltering = new System.Windows.Forms.CheckBox();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cbChoiceLang);
            this.groupBox2.Controls.Add(this.ckbDefaultLang);
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbChoiceLang
            // 
            this.cbChoiceLang.AccessibleDescription = null;
            this.cbChoiceLang.AccessibleName = null;
            resources.ApplyResources(this.cbChoiceLang, "cbChoiceLang");
            this.cbChoiceLang.BackgroundImage = null;
            this.cbChoiceLang.Font = null;
            this.cbChoiceLang.FormattingEnabled = true;
            this.cbChoiceLang.Items.AddRange(new object[] {
            resources.GetString("cbChoiceLang.Items"),
            resources.GetString("cbChoiceLang.Items1")});
            this.cbChoiceLang.Name = "cbChoiceLang";
            this.cbChoiceLang.SelectedIndexChanged += new System.EventHandler(this.cbChoiceLang_SelectedIndexChanged);
            // 
            // ckbDefaultLang
            // 
            this.ckbDefaultLang.AccessibleDescription = null;
            this.ckbDefaultLang.AccessibleName = null;
            resources.ApplyResources(this.ckbDefaultLang, "ckbDefaultLang");
            this.ckbDefaultLang.BackgroundImage = null;
            this.ckbDefaultLang.Name = "ckbDefaultLang";
            this.ckbDefaultLang.UseVisualStyleBackColor = true;
            this.ckbDefaultLang.CheckedChanged += new System.EventHandler(this.ckbDefaultLang_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.ckbFiltering);
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // ckbFiltering
            // 
            this.ckbFiltering.AccessibleDescription = null;
            this.ckbFiltering.AccessibleName = null;
            resources.ApplyResources(this.ckbFiltering, "ckbFiltering");
            this.ckbFiltering.BackgroundImage = null;
            this.ckbFiltering.Name = "ckbFiltering";
            this.ckbFiltering.UseVisualStyleBackColor = true;
            this.ckbFiltering.CheckedChanged += new System.EventHandler(this.ckbFiltering_CheckedChanged);
            // 
            // CtrlOptions
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Font = null;
            this.Name = "CtrlOptions";
            this.Load += new System.EventHandler(this.CtrlOptions_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckbDefaultLang;
        private System.Windows.Forms.ComboBox cbChoiceLang;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ckbFiltering;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
    }
}
