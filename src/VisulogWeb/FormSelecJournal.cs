/*
 * Lists the available logs in a picker and returns the one the user chooses, as both its name and
 * its id. The constructor fills the list from the caller's table, putting a localized closed or
 * not-closed label, then a tab, then the log name on each line. Confirming or double-clicking
 * stores the selected line's text. GetNomJournalSelec and GetIdJournalSelec then split that text
 * at the tab and map the name back to its table key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Resources;
using System.Reflection;

namespace VisulogWeb
{
	/// <summary>
	/// Summary description for FormSelecJournal.
	/// </summary>
	public class FormSelecJournal : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.ListBox	m_listJournauxDispo;
		private System.Windows.Forms.Label		m_lbVoiesDispo;
		private System.Windows.Forms.Button		m_btValider;
		private System.Windows.Forms.Button		m_btAnnuler;
		/// <summary>
		/// Caller's table, kept by reference. Keys are cast to int as log ids, and values are the
		/// names shown in the list.
		/// </summary>
		private Hashtable						m_HTableJournauxDispo;
		private ResourceManager					m_resourceFile;
		/// <summary>
		/// Full list line, such as "label\tLog1". An empty string means nothing was chosen.
		/// </summary>
		private string							m_szNomJournalSelec = "";

		public FormSelecJournal(ref Hashtable _HTableJournauxDispo, ref Hashtable _HTableJournauxNonClotures)
		{
			InitializeComponent();

			m_resourceFile = new ResourceManager("VisulogWeb.ResourceGlobal", Assembly.GetExecutingAssembly());

			m_HTableJournauxDispo = _HTableJournauxDispo;

			// Suspends redraw while items are added one by one.
			m_listJournauxDispo.BeginUpdate();
			IDictionaryEnumerator enumHTableJouxDispo = m_HTableJournauxDispo.GetEnumerator();
			while (enumHTableJouxDispo.MoveNext())
			{
				// Only key membership in the second table decides the label.
				if (_HTableJournauxNonClotures.ContainsKey(enumHTableJouxDispo.Key))
					m_listJournauxDispo.Items.Add(m_resourceFile.GetString("IDS_JOURNAUX_NON_CLOTURE") + "\t" + enumHTableJouxDispo.Value);
				else
					m_listJournauxDispo.Items.Add(m_resourceFile.GetString("IDS_JOURNAUX_CLOTURE") + "\t" + enumHTableJouxDispo.Value);
			}
			m_listJournauxDispo.EndUpdate();
		}

		public int GetIdJournalSelec()
		{
            // No log chosen: id 0, as GetNomJournalSelec gives ""
            if (m_szNomJournalSelec == "")
                return 0;
            IDictionaryEnumerator enumHTableJouxDispo = m_HTableJournauxDispo.GetEnumerator();
            while (enumHTableJouxDispo.MoveNext())
            {
                // Field 1 is the log name. For "label\tLog1", the code compares "Log1" against
                // each value's ToString. If two logs share a name, the first one enumerated wins.
                String[] szNomSplit = m_szNomJournalSelec.Split('\t');
                if (szNomSplit[1] == enumHTableJouxDispo.Value.ToString())
                    break;
            }

            // Requires the table keys to be boxed ints, or the cast throws.
            return (int)enumHTableJouxDispo.Key;
		}

		public string GetNomJournalSelec()
		{
			if (m_szNomJournalSelec != "")
			{
				String[] szNomSplit = m_szNomJournalSelec.Split('\t');
			
				return szNomSplit[1];
			}
			return "";
		}

		/// <summary>
		/// The button's DialogResult is OK, so the form closes after this runs. If nothing is
		/// selected, the name stays "".
		/// </summary>
		private void m_btValider_Click(object sender, System.EventArgs e)
		{
			if (m_listJournauxDispo.SelectedItem != null)
				m_szNomJournalSelec = m_listJournauxDispo.SelectedItem.ToString();
		}

		private void m_listJournauxDispo_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (m_listJournauxDispo.SelectedItem != null)
			{
				m_szNomJournalSelec = m_listJournauxDispo.SelectedItem.ToString();
				
				// Closes the modal dialog as if OK were pressed.
				this.DialogResult = DialogResult.OK;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelecJournal));
            this.m_listJournauxDispo = new System.Windows.Forms.ListBox();
            this.m_lbVoiesDispo = new System.Windows.Forms.Label();
            this.m_btValider = new System.Windows.Forms.Button();
            this.m_btAnnuler = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_listJournauxDispo
            // 
            this.m_listJournauxDispo.AccessibleDescription = null;
            this.m_listJournauxDispo.AccessibleName = null;
            resources.ApplyResources(this.m_listJournauxDispo, "m_listJournauxDispo");
            this.m_listJournauxDispo.BackgroundImage = null;
            this.m_listJournauxDispo.FormattingEnabled = true;
            this.m_listJournauxDispo.Name = "m_listJournauxDispo";
            this.m_listJournauxDispo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_listJournauxDispo_MouseDoubleClick);
            // 
            // m_lbVoiesDispo
            // 
            this.m_lbVoiesDispo.AccessibleDescription = null;
            this.m_lbVoiesDispo.AccessibleName = null;
            resources.ApplyResources(this.m_lbVoiesDispo, "m_lbVoiesDispo");
            this.m_lbVoiesDispo.Name = "m_lbVoiesDispo";
            // 
            // m_btValider
            // 
            this.m_btValider.AccessibleDescription = null;
            this.m_btValider.AccessibleName = null;
            resources.ApplyResources(this.m_btValider, "m_btValider");
            this.m_btValider.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btValider.BackgroundImage = null;
            this.m_btValider.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btValider.Name = "m_btValider";
            this.m_btValider.UseVisualStyleBackColor = false;
            this.m_btValider.Click += new System.EventHandler(this.m_btValider_Click);
            // 
            // m_btAnnuler
            // 
            this.m_btAnnuler.AccessibleDescription = null;
            this.m_btAnnuler.AccessibleName = null;
            resources.ApplyResources(this.m_btAnnuler, "m_btAnnuler");
            this.m_btAnnuler.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btAnnuler.BackgroundImage = null;
            this.m_btAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btAnnuler.Name = "m_btAnnuler";
            this.m_btAnnuler.UseVisualStyleBackColor = false;
            // 
            // FormSelecJournal
            // 
            this.AcceptButton = this.m_btValider;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.BackgroundImage = null;
            this.CancelButton = this.m_btAnnuler;
            this.Controls.Add(this.m_btAnnuler);
            this.Controls.Add(this.m_btValider);
            this.Controls.Add(this.m_lbVoiesDispo);
            this.Controls.Add(this.m_listJournauxDispo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelecJournal";
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		#endregion
	}
}
