namespace VisulogWeb
{
    partial class UserControl1
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tblp_LowButton = new System.Windows.Forms.TableLayoutPanel();
            this.m_btDebut = new System.Windows.Forms.Button();
            this.m_dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.m_btOkDate = new System.Windows.Forms.Button();
            this.m_btPrecedent = new System.Windows.Forms.Button();
            this.m_datePicker = new System.Windows.Forms.DateTimePicker();
            this.m_btSuivant = new System.Windows.Forms.Button();
            this.m_btEntireFile = new System.Windows.Forms.Button();
            this.m_btFin = new System.Windows.Forms.Button();
            this.tblp_LowButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblp_LowButton
            // 
            this.tblp_LowButton.ColumnCount = 11;
            this.tblp_LowButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblp_LowButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblp_LowButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblp_LowButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblp_LowButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblp_LowButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblp_LowButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblp_LowButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblp_LowButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tblp_LowButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblp_LowButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblp_LowButton.Controls.Add(this.m_btFin, 10, 0);
            this.tblp_LowButton.Controls.Add(this.m_btSuivant, 9, 0);
            this.tblp_LowButton.Controls.Add(this.m_dateTimePicker, 5, 0);
            this.tblp_LowButton.Controls.Add(this.m_btEntireFile, 7, 0);
            this.tblp_LowButton.Controls.Add(this.m_btDebut, 0, 0);
            this.tblp_LowButton.Controls.Add(this.m_btOkDate, 3, 0);
            this.tblp_LowButton.Controls.Add(this.m_btPrecedent, 1, 0);
            this.tblp_LowButton.Controls.Add(this.m_datePicker, 4, 0);
            this.tblp_LowButton.Location = new System.Drawing.Point(15, 105);
            this.tblp_LowButton.Name = "tblp_LowButton";
            this.tblp_LowButton.RowCount = 1;
            this.tblp_LowButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblp_LowButton.Size = new System.Drawing.Size(869, 30);
            this.tblp_LowButton.TabIndex = 0;
            // 
            // m_btDebut
            // 
            this.m_btDebut.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btDebut.Font = new System.Drawing.Font("Arial", 9F);
            this.m_btDebut.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_btDebut.Location = new System.Drawing.Point(3, 3);
            this.m_btDebut.Name = "m_btDebut";
            this.m_btDebut.Size = new System.Drawing.Size(59, 23);
            this.m_btDebut.TabIndex = 1;
            this.m_btDebut.Text = "Home";
            this.m_btDebut.UseVisualStyleBackColor = false;
            // 
            // m_dateTimePicker
            // 
            this.m_dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.m_dateTimePicker.Location = new System.Drawing.Point(394, 5);
            this.m_dateTimePicker.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.m_dateTimePicker.Name = "m_dateTimePicker";
            this.m_dateTimePicker.ShowUpDown = true;
            this.m_dateTimePicker.Size = new System.Drawing.Size(68, 20);
            this.m_dateTimePicker.TabIndex = 7;
            // 
            // m_btOkDate
            // 
            this.m_btOkDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btOkDate.Font = new System.Drawing.Font("Arial", 9F);
            this.m_btOkDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_btOkDate.Location = new System.Drawing.Point(244, 3);
            this.m_btOkDate.Name = "m_btOkDate";
            this.m_btOkDate.Size = new System.Drawing.Size(51, 23);
            this.m_btOkDate.TabIndex = 9;
            this.m_btOkDate.Text = "Go to :";
            this.m_btOkDate.UseVisualStyleBackColor = false;
            // 
            // m_btPrecedent
            // 
            this.m_btPrecedent.AutoSize = true;
            this.m_btPrecedent.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btPrecedent.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_btPrecedent.FlatAppearance.BorderSize = 0;
            this.m_btPrecedent.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.m_btPrecedent.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.m_btPrecedent.Font = new System.Drawing.Font("Arial", 9F);
            this.m_btPrecedent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_btPrecedent.Location = new System.Drawing.Point(68, 3);
            this.m_btPrecedent.Name = "m_btPrecedent";
            this.m_btPrecedent.Size = new System.Drawing.Size(65, 24);
            this.m_btPrecedent.TabIndex = 6;
            this.m_btPrecedent.Text = "Previous";
            this.m_btPrecedent.UseVisualStyleBackColor = false;
            // 
            // m_datePicker
            // 
            this.m_datePicker.CalendarTitleBackColor = System.Drawing.SystemColors.MenuHighlight;
            this.m_datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.m_datePicker.Location = new System.Drawing.Point(301, 5);
            this.m_datePicker.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.m_datePicker.Name = "m_datePicker";
            this.m_datePicker.Size = new System.Drawing.Size(87, 20);
            this.m_datePicker.TabIndex = 5;
            // 
            // m_btSuivant
            // 
            this.m_btSuivant.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btSuivant.Font = new System.Drawing.Font("Arial", 9F);
            this.m_btSuivant.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_btSuivant.Location = new System.Drawing.Point(759, 3);
            this.m_btSuivant.Name = "m_btSuivant";
            this.m_btSuivant.Size = new System.Drawing.Size(49, 23);
            this.m_btSuivant.TabIndex = 8;
            this.m_btSuivant.Text = "Next";
            this.m_btSuivant.UseVisualStyleBackColor = false;
            // 
            // m_btEntireFile
            // 
            this.m_btEntireFile.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btEntireFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_btEntireFile.Location = new System.Drawing.Point(573, 3);
            this.m_btEntireFile.Name = "m_btEntireFile";
            this.m_btEntireFile.Size = new System.Drawing.Size(75, 23);
            this.m_btEntireFile.TabIndex = 11;
            this.m_btEntireFile.Text = "Entire File";
            this.m_btEntireFile.UseVisualStyleBackColor = false;
            // 
            // m_btFin
            // 
            this.m_btFin.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btFin.Font = new System.Drawing.Font("Arial", 9F);
            this.m_btFin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_btFin.Location = new System.Drawing.Point(814, 3);
            this.m_btFin.Name = "m_btFin";
            this.m_btFin.Size = new System.Drawing.Size(50, 23);
            this.m_btFin.TabIndex = 10;
            this.m_btFin.Text = "End";
            this.m_btFin.UseVisualStyleBackColor = false;
            // 
            // UserControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblp_LowButton);
            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(901, 445);
            this.tblp_LowButton.ResumeLayout(false);
            this.tblp_LowButton.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblp_LowButton;
        private System.Windows.Forms.Button m_btDebut;
        private System.Windows.Forms.Button m_btFin;
        private System.Windows.Forms.Button m_btSuivant;
        private System.Windows.Forms.DateTimePicker m_dateTimePicker;
        private System.Windows.Forms.Button m_btEntireFile;
        private System.Windows.Forms.Button m_btOkDate;
        private System.Windows.Forms.Button m_btPrecedent;
        private System.Windows.Forms.DateTimePicker m_datePicker;
    }
}
