namespace VisulogWeb
{
    partial class CtrlJournaux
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlJournaux));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.m_btSelectionDebut = new System.Windows.Forms.Button();
            this.m_btSelectionPrecedent = new System.Windows.Forms.Button();
            this.m_btSelectionFin = new System.Windows.Forms.Button();
            this.m_btSelectionSuivant = new System.Windows.Forms.Button();
            this.m_lbPageEnCours = new System.Windows.Forms.Label();
            this.m_btSelectionJournal = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_dgvEnregJournal = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbJournal = new System.Windows.Forms.Label();
            this.m_lbJournalNom = new System.Windows.Forms.Label();
            this.m_tbColDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_tbColEvt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_tbColParam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_tbColOper = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_tbColComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvEnregJournal)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Controls.Add(this.m_btSelectionDebut, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.m_btSelectionPrecedent, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.m_btSelectionFin, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.m_btSelectionSuivant, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.m_lbPageEnCours, 2, 0);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // m_btSelectionDebut
            // 
            this.m_btSelectionDebut.AccessibleDescription = null;
            this.m_btSelectionDebut.AccessibleName = null;
            resources.ApplyResources(this.m_btSelectionDebut, "m_btSelectionDebut");
            this.m_btSelectionDebut.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btSelectionDebut.BackgroundImage = null;
            this.m_btSelectionDebut.Name = "m_btSelectionDebut";
            this.m_btSelectionDebut.UseVisualStyleBackColor = false;
            this.m_btSelectionDebut.Click += new System.EventHandler(this.m_btSelectionDebut_Click);
            // 
            // m_btSelectionPrecedent
            // 
            this.m_btSelectionPrecedent.AccessibleDescription = null;
            this.m_btSelectionPrecedent.AccessibleName = null;
            resources.ApplyResources(this.m_btSelectionPrecedent, "m_btSelectionPrecedent");
            this.m_btSelectionPrecedent.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btSelectionPrecedent.BackgroundImage = null;
            this.m_btSelectionPrecedent.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_btSelectionPrecedent.FlatAppearance.BorderSize = 0;
            this.m_btSelectionPrecedent.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.m_btSelectionPrecedent.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.m_btSelectionPrecedent.Name = "m_btSelectionPrecedent";
            this.m_btSelectionPrecedent.UseVisualStyleBackColor = false;
            this.m_btSelectionPrecedent.Click += new System.EventHandler(this.m_btSelectionPrecedent_Click);
            // 
            // m_btSelectionFin
            // 
            this.m_btSelectionFin.AccessibleDescription = null;
            this.m_btSelectionFin.AccessibleName = null;
            resources.ApplyResources(this.m_btSelectionFin, "m_btSelectionFin");
            this.m_btSelectionFin.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btSelectionFin.BackgroundImage = null;
            this.m_btSelectionFin.Name = "m_btSelectionFin";
            this.m_btSelectionFin.UseVisualStyleBackColor = false;
            this.m_btSelectionFin.Click += new System.EventHandler(this.m_btSelectionFin_Click);
            // 
            // m_btSelectionSuivant
            // 
            this.m_btSelectionSuivant.AccessibleDescription = null;
            this.m_btSelectionSuivant.AccessibleName = null;
            resources.ApplyResources(this.m_btSelectionSuivant, "m_btSelectionSuivant");
            this.m_btSelectionSuivant.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btSelectionSuivant.BackgroundImage = null;
            this.m_btSelectionSuivant.Name = "m_btSelectionSuivant";
            this.m_btSelectionSuivant.UseVisualStyleBackColor = false;
            this.m_btSelectionSuivant.Click += new System.EventHandler(this.m_btSelectionSuivant_Click);
            // 
            // m_lbPageEnCours
            // 
            this.m_lbPageEnCours.AccessibleDescription = null;
            this.m_lbPageEnCours.AccessibleName = null;
            resources.ApplyResources(this.m_lbPageEnCours, "m_lbPageEnCours");
            this.m_lbPageEnCours.Name = "m_lbPageEnCours";
            // 
            // m_btSelectionJournal
            // 
            this.m_btSelectionJournal.AccessibleDescription = null;
            this.m_btSelectionJournal.AccessibleName = null;
            resources.ApplyResources(this.m_btSelectionJournal, "m_btSelectionJournal");
            this.m_btSelectionJournal.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btSelectionJournal.BackgroundImage = null;
            this.m_btSelectionJournal.Name = "m_btSelectionJournal";
            this.m_btSelectionJournal.UseVisualStyleBackColor = false;
            this.m_btSelectionJournal.Click += new System.EventHandler(this.m_btSelectionJournal_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.m_dgvEnregJournal, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // m_dgvEnregJournal
            // 
            this.m_dgvEnregJournal.AccessibleDescription = null;
            this.m_dgvEnregJournal.AccessibleName = null;
            this.m_dgvEnregJournal.AllowUserToAddRows = false;
            this.m_dgvEnregJournal.AllowUserToDeleteRows = false;
            this.m_dgvEnregJournal.AllowUserToOrderColumns = true;
            this.m_dgvEnregJournal.AllowUserToResizeRows = false;
            resources.ApplyResources(this.m_dgvEnregJournal, "m_dgvEnregJournal");
            this.m_dgvEnregJournal.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dgvEnregJournal.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvEnregJournal.BackgroundImage = null;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Lavender;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvEnregJournal.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvEnregJournal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvEnregJournal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_tbColDate,
            this.m_tbColEvt,
            this.m_tbColParam,
            this.m_tbColOper,
            this.m_tbColComment});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvEnregJournal.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvEnregJournal.Font = null;
            this.m_dgvEnregJournal.MultiSelect = false;
            this.m_dgvEnregJournal.Name = "m_dgvEnregJournal";
            this.m_dgvEnregJournal.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvEnregJournal.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvEnregJournal.RowHeadersVisible = false;
            this.m_dgvEnregJournal.RowTemplate.Height = 23;
            this.m_dgvEnregJournal.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AccessibleDescription = null;
            this.tableLayoutPanel3.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.BackgroundImage = null;
            this.tableLayoutPanel3.Controls.Add(this.m_lbJournal, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.m_lbJournalNom, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.m_btSelectionJournal, 2, 0);
            this.tableLayoutPanel3.Font = null;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // m_lbJournal
            // 
            this.m_lbJournal.AccessibleDescription = null;
            this.m_lbJournal.AccessibleName = null;
            resources.ApplyResources(this.m_lbJournal, "m_lbJournal");
            this.m_lbJournal.Name = "m_lbJournal";
            // 
            // m_lbJournalNom
            // 
            this.m_lbJournalNom.AccessibleDescription = null;
            this.m_lbJournalNom.AccessibleName = null;
            resources.ApplyResources(this.m_lbJournalNom, "m_lbJournalNom");
            this.m_lbJournalNom.Name = "m_lbJournalNom";
            // 
            // m_tbColDate
            // 
            this.m_tbColDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_tbColDate.FillWeight = 90F;
            resources.ApplyResources(this.m_tbColDate, "m_tbColDate");
            this.m_tbColDate.Name = "m_tbColDate";
            this.m_tbColDate.ReadOnly = true;
            // 
            // m_tbColEvt
            // 
            this.m_tbColEvt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.m_tbColEvt, "m_tbColEvt");
            this.m_tbColEvt.Name = "m_tbColEvt";
            this.m_tbColEvt.ReadOnly = true;
            // 
            // m_tbColParam
            // 
            this.m_tbColParam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_tbColParam.FillWeight = 70F;
            resources.ApplyResources(this.m_tbColParam, "m_tbColParam");
            this.m_tbColParam.Name = "m_tbColParam";
            this.m_tbColParam.ReadOnly = true;
            // 
            // m_tbColOper
            // 
            this.m_tbColOper.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_tbColOper.FillWeight = 60F;
            resources.ApplyResources(this.m_tbColOper, "m_tbColOper");
            this.m_tbColOper.Name = "m_tbColOper";
            this.m_tbColOper.ReadOnly = true;
            // 
            // m_tbColComment
            // 
            this.m_tbColComment.FillWeight = 80F;
            resources.ApplyResources(this.m_tbColComment, "m_tbColComment");
            this.m_tbColComment.Name = "m_tbColComment";
            this.m_tbColComment.ReadOnly = true;
            // 
            // CtrlJournaux
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = null;
            this.Name = "CtrlJournaux";
            this.VisibleChanged += new System.EventHandler(this.CtrlJournaux_VisibleChanged);
            this.SizeChanged += new System.EventHandler(this.CtrlJournaux_SizeChanged);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvEnregJournal)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button m_btSelectionDebut;
        private System.Windows.Forms.Button m_btSelectionPrecedent;
        private System.Windows.Forms.Button m_btSelectionFin;
        private System.Windows.Forms.Button m_btSelectionSuivant;
        private System.Windows.Forms.Button m_btSelectionJournal;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label m_lbJournal;
        private System.Windows.Forms.Label m_lbJournalNom;
        private System.Windows.Forms.DataGridView m_dgvEnregJournal;
        private System.Windows.Forms.Label m_lbPageEnCours;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_tbColDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_tbColEvt;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_tbColParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_tbColOper;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_tbColComment;
    }
}
