namespace VisulogWeb
{
    partial class CtrlAlarmes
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

        #region Code généré par le Concepteur de composants

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlAlarmes));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_lbNbAlarmes = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_dgvListeAlarmes = new System.Windows.Forms.DataGridView();
            this.m_tbColDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_tbColNomVoie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_tbColNiveauAlarme = new System.Windows.Forms.DataGridViewImageColumn();
            this.m_cbColAcquit = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbCommentaire = new System.Windows.Forms.Label();
            this.m_tbCommentaire = new System.Windows.Forms.TextBox();
            this.m_btAcquitter = new System.Windows.Forms.Button();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvListeAlarmes)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lbNbAlarmes
            // 
            this.m_lbNbAlarmes.AccessibleDescription = null;
            this.m_lbNbAlarmes.AccessibleName = null;
            resources.ApplyResources(this.m_lbNbAlarmes, "m_lbNbAlarmes");
            this.m_lbNbAlarmes.ForeColor = System.Drawing.Color.Red;
            this.m_lbNbAlarmes.Name = "m_lbNbAlarmes";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.m_lbNbAlarmes, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_dgvListeAlarmes, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // m_dgvListeAlarmes
            // 
            this.m_dgvListeAlarmes.AccessibleDescription = null;
            this.m_dgvListeAlarmes.AccessibleName = null;
            this.m_dgvListeAlarmes.AllowUserToAddRows = false;
            this.m_dgvListeAlarmes.AllowUserToDeleteRows = false;
            this.m_dgvListeAlarmes.AllowUserToOrderColumns = true;
            this.m_dgvListeAlarmes.AllowUserToResizeRows = false;
            resources.ApplyResources(this.m_dgvListeAlarmes, "m_dgvListeAlarmes");
            this.m_dgvListeAlarmes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dgvListeAlarmes.BackgroundColor = System.Drawing.Color.White;
            this.m_dgvListeAlarmes.BackgroundImage = null;
            this.m_dgvListeAlarmes.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Lavender;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvListeAlarmes.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvListeAlarmes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvListeAlarmes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_tbColDate,
            this.m_tbColNomVoie,
            this.m_tbColNiveauAlarme,
            this.m_cbColAcquit});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvListeAlarmes.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvListeAlarmes.Font = null;
            this.m_dgvListeAlarmes.GridColor = System.Drawing.Color.DarkGray;
            this.m_dgvListeAlarmes.MultiSelect = false;
            this.m_dgvListeAlarmes.Name = "m_dgvListeAlarmes";
            this.m_dgvListeAlarmes.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.m_dgvListeAlarmes.RowHeadersVisible = false;
            this.m_dgvListeAlarmes.RowTemplate.Height = 23;
            this.m_dgvListeAlarmes.TabStop = false;
            // 
            // m_tbColDate
            // 
            this.m_tbColDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.m_tbColDate.FillWeight = 79.32243F;
            resources.ApplyResources(this.m_tbColDate, "m_tbColDate");
            this.m_tbColDate.Name = "m_tbColDate";
            this.m_tbColDate.ReadOnly = true;
            this.m_tbColDate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // m_tbColNomVoie
            // 
            this.m_tbColNomVoie.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_tbColNomVoie.FillWeight = 113.3177F;
            resources.ApplyResources(this.m_tbColNomVoie, "m_tbColNomVoie");
            this.m_tbColNomVoie.Name = "m_tbColNomVoie";
            this.m_tbColNomVoie.ReadOnly = true;
            this.m_tbColNomVoie.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // m_tbColNiveauAlarme
            // 
            this.m_tbColNiveauAlarme.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.m_tbColNiveauAlarme.FillWeight = 29.18782F;
            resources.ApplyResources(this.m_tbColNiveauAlarme, "m_tbColNiveauAlarme");
            this.m_tbColNiveauAlarme.Name = "m_tbColNiveauAlarme";
            this.m_tbColNiveauAlarme.ReadOnly = true;
            this.m_tbColNiveauAlarme.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_cbColAcquit
            // 
            this.m_cbColAcquit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.m_cbColAcquit.FillWeight = 28.17202F;
            resources.ApplyResources(this.m_cbColAcquit, "m_cbColAcquit");
            this.m_cbColAcquit.Name = "m_cbColAcquit";
            this.m_cbColAcquit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Controls.Add(this.m_lbCommentaire, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.m_tbCommentaire, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.m_btAcquitter, 2, 0);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // m_lbCommentaire
            // 
            this.m_lbCommentaire.AccessibleDescription = null;
            this.m_lbCommentaire.AccessibleName = null;
            resources.ApplyResources(this.m_lbCommentaire, "m_lbCommentaire");
            this.m_lbCommentaire.Name = "m_lbCommentaire";
            // 
            // m_tbCommentaire
            // 
            this.m_tbCommentaire.AccessibleDescription = null;
            this.m_tbCommentaire.AccessibleName = null;
            resources.ApplyResources(this.m_tbCommentaire, "m_tbCommentaire");
            this.m_tbCommentaire.BackgroundImage = null;
            this.m_tbCommentaire.Name = "m_tbCommentaire";
            // 
            // m_btAcquitter
            // 
            this.m_btAcquitter.AccessibleDescription = null;
            this.m_btAcquitter.AccessibleName = null;
            resources.ApplyResources(this.m_btAcquitter, "m_btAcquitter");
            this.m_btAcquitter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btAcquitter.BackgroundImage = null;
            this.m_btAcquitter.Name = "m_btAcquitter";
            this.m_btAcquitter.UseVisualStyleBackColor = false;
            this.m_btAcquitter.Click += new System.EventHandler(this.m_btAcquitter_Click);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 5000;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // CtrlAlarmes
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = null;
            this.Name = "CtrlAlarmes";
            this.VisibleChanged += new System.EventHandler(this.CtrlAlarmes_VisibleChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvListeAlarmes)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label m_lbNbAlarmes;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView m_dgvListeAlarmes;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label m_lbCommentaire;
        private System.Windows.Forms.TextBox m_tbCommentaire;
        private System.Windows.Forms.Button m_btAcquitter;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_tbColDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_tbColNomVoie;
        private System.Windows.Forms.DataGridViewImageColumn m_tbColNiveauAlarme;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_cbColAcquit;
        private System.Windows.Forms.Timer timerRefresh;
    }
}
