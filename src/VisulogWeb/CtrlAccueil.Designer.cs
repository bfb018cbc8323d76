namespace VisulogWeb
{
	partial class CtrlAccueil : System.Windows.Forms.UserControl , ReseauTCP.iEvtReceive
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel	m_tlpBas;
		private System.Windows.Forms.GroupBox m_gbConfChargee;
		private System.Windows.Forms.Label		m_lbEtatConf;
		private System.Windows.Forms.Label		m_lbNomConf;
		private System.Windows.Forms.Label		m_lbNbAlarmes;
		private System.Windows.Forms.Label		m_lbEtatConfVal;
		private System.Windows.Forms.Label		m_lbNomConfVal;
		private System.Windows.Forms.TableLayoutPanel	m_tlpMilieu;
		private System.Windows.Forms.DataGridView	m_dgvListeAlarmes;
		private System.Windows.Forms.DataGridViewTextBoxColumn		m_tbColDate;
		private System.Windows.Forms.DataGridViewTextBoxColumn		m_tbColNomVoie;
		private System.Windows.Forms.DataGridViewImageColumn		m_tbColNiveauAlarme;
		
		ReseauTCP.VisulogTCP	myVisulog;
		static System.Int16		MAX_ALARMES = 9;
		iEvtMenu				myiEvtMenu;

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		public enum eCol
		{
			DATE,
			NOM,
			ETAT,
		}


		#region Code généré par le Concepteur de composants

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlAccueil));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.m_tlpBas = new System.Windows.Forms.TableLayoutPanel();
			this.m_lbNbAlarmes = new System.Windows.Forms.Label();
			this.m_dgvListeAlarmes = new System.Windows.Forms.DataGridView();
			this.m_tlpMilieu = new System.Windows.Forms.TableLayoutPanel();
			this.m_gbConfChargee = new System.Windows.Forms.GroupBox();
			this.m_lbEtatConfVal = new System.Windows.Forms.Label();
			this.m_lbNomConfVal = new System.Windows.Forms.Label();
			this.m_lbEtatConf = new System.Windows.Forms.Label();
			this.m_lbNomConf = new System.Windows.Forms.Label();		
			this.m_tbColDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_tbColNomVoie = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_tbColNiveauAlarme = new System.Windows.Forms.DataGridViewImageColumn();
			this.m_tlpBas.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dgvListeAlarmes)).BeginInit();
			this.m_tlpMilieu.SuspendLayout();
			this.m_gbConfChargee.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_tlpBas
			// 
			resources.ApplyResources(this.m_tlpBas, "m_tlpBas");
			this.m_tlpBas.BackColor = System.Drawing.Color.White;
			this.m_tlpBas.Controls.Add(this.m_lbNbAlarmes, 1, 0);
			this.m_tlpBas.Controls.Add(this.m_dgvListeAlarmes, 1, 1);
			this.m_tlpBas.Name = "m_tlpBas";
			// 
			// m_lbNbAlarmes
			// 
			resources.ApplyResources(this.m_lbNbAlarmes, "m_lbNbAlarmes");
			this.m_lbNbAlarmes.ForeColor = System.Drawing.Color.Red;
			this.m_lbNbAlarmes.Name = "m_lbNbAlarmes";
			// 
			// m_dgvListeAlarmes
			// 
			resources.ApplyResources(this.m_dgvListeAlarmes, "m_dgvListeAlarmes");
			this.m_dgvListeAlarmes.AllowUserToAddRows = false;
			this.m_dgvListeAlarmes.AllowUserToDeleteRows = false;
			this.m_dgvListeAlarmes.AllowUserToOrderColumns = true;
			this.m_dgvListeAlarmes.AllowUserToResizeRows = false;
			this.m_dgvListeAlarmes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.m_dgvListeAlarmes.BackgroundColor = System.Drawing.Color.White;
			this.m_dgvListeAlarmes.BorderStyle = System.Windows.Forms.BorderStyle.None;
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
            this.m_tbColNiveauAlarme});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.m_dgvListeAlarmes.DefaultCellStyle = dataGridViewCellStyle2;
			this.m_dgvListeAlarmes.GridColor = System.Drawing.Color.DarkGray;
			this.m_dgvListeAlarmes.MultiSelect = false;
			this.m_dgvListeAlarmes.Name = "m_dgvListeAlarmes";
			this.m_dgvListeAlarmes.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.m_dgvListeAlarmes.RowHeadersVisible = false;
			this.m_dgvListeAlarmes.RowTemplate.Height = 23;
			this.m_dgvListeAlarmes.TabStop = false;
			// 
			// m_tlpMilieu
			// 
			resources.ApplyResources(this.m_tlpMilieu, "m_tlpMilieu");
			this.m_tlpMilieu.BackColor = System.Drawing.Color.White;
			this.m_tlpMilieu.Controls.Add(this.m_gbConfChargee, 1, 0);
			this.m_tlpMilieu.Name = "m_tlpMilieu";
			// 
			// m_gbConfChargee
			// 
			resources.ApplyResources(this.m_gbConfChargee, "m_gbConfChargee");
			this.m_gbConfChargee.BackColor = System.Drawing.Color.White;
			this.m_gbConfChargee.Controls.Add(this.m_lbEtatConfVal);
			this.m_gbConfChargee.Controls.Add(this.m_lbNomConfVal);
			this.m_gbConfChargee.Controls.Add(this.m_lbEtatConf);
			this.m_gbConfChargee.Controls.Add(this.m_lbNomConf);
			this.m_gbConfChargee.ForeColor = System.Drawing.Color.Black;
			this.m_gbConfChargee.Name = "m_gbConfChargee";
			this.m_gbConfChargee.TabStop = false;
			// 
			// m_lbEtatConfVal
			// 
			resources.ApplyResources(this.m_lbEtatConfVal, "m_lbEtatConfVal");
			this.m_lbEtatConfVal.Name = "m_lbEtatConfVal";
			// 
			// m_lbNomConfVal
			// 
			resources.ApplyResources(this.m_lbNomConfVal, "m_lbNomConfVal");
			this.m_lbNomConfVal.Name = "m_lbNomConfVal";
			// 
			// m_lbEtatConf
			// 
			resources.ApplyResources(this.m_lbEtatConf, "m_lbEtatConf");
			this.m_lbEtatConf.Name = "m_lbEtatConf";
			// 
			// m_lbNomConf
			// 
			resources.ApplyResources(this.m_lbNomConf, "m_lbNomConf");
			this.m_lbNomConf.Name = "m_lbNomConf";
			// 
			// m_tbColDate
			// 
			this.m_tbColDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.m_tbColDate.FillWeight = 43.42606F;
			resources.ApplyResources(this.m_tbColDate, "m_tbColDate");
			this.m_tbColDate.Name = "m_tbColDate";
			this.m_tbColDate.ReadOnly = true;
			this.m_tbColDate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// m_tbColNomVoie
			// 
			this.m_tbColNomVoie.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_tbColNomVoie.FillWeight = 145.2542F;
			resources.ApplyResources(this.m_tbColNomVoie, "m_tbColNomVoie");
			this.m_tbColNomVoie.Name = "m_tbColNomVoie";
			this.m_tbColNomVoie.ReadOnly = true;
			this.m_tbColNomVoie.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// m_tbColNiveauAlarme
			// 
			this.m_tbColNiveauAlarme.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.m_tbColNiveauAlarme.FillWeight = 21.3198F;
			resources.ApplyResources(this.m_tbColNiveauAlarme, "m_tbColNiveauAlarme");
			this.m_tbColNiveauAlarme.Name = "m_tbColNiveauAlarme";
			this.m_tbColNiveauAlarme.ReadOnly = true;
			this.m_tbColNiveauAlarme.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.m_tbColNiveauAlarme.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// CtrlAccueil
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_tlpBas);
			this.Controls.Add(this.m_tlpMilieu);
			this.Name = "CtrlAccueil";
			this.VisibleChanged += new System.EventHandler(this.CtrlAccueil_VisibleChanged);
			this.m_tlpBas.ResumeLayout(false);
			this.m_tlpBas.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dgvListeAlarmes)).EndInit();
			this.m_tlpMilieu.ResumeLayout(false);
			this.m_gbConfChargee.ResumeLayout(false);
			this.m_gbConfChargee.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
