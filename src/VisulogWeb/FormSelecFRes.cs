/*
 * A dialog lists the files in a Hashtable of keys to names. Each list entry is a localized status
 * label, a tab, then the name; the label is "not closed" when the key also appears in the second
 * table passed in. Confirming with the OK button or a double-click stores the chosen entry's text.
 * Once the dialog closes, GetNomFichierSelec returns the part after the tab, and GetIdFichierSelec
 * finds the key whose value equals that part. Both return "" or 0 when nothing was stored, as
 * after Cancel.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

namespace VisulogWeb
{
	public class FormSelecFRes : System.Windows.Forms.Form
    {
		private System.Windows.Forms.Button m_btAnnuler;
		private System.Windows.Forms.Button m_btValider;
		private System.Windows.Forms.Label m_lbFichiersDispo;
		private System.Windows.Forms.ListBox m_listFichiersDispo;

		/// <summary>
		/// Keys are cast to int by GetIdFichierSelec, and values supply the displayed names.
		/// </summary>
		private System.Collections.Hashtable m_HTableFichiersDispo;
		/// <summary>
		/// Whole entry text, "status\tname"; stays "" until a confirm happens with an item
		/// selected.
		/// </summary>
		private string m_szNomFichierSelec = "";
		private System.Resources.ResourceManager m_resourceFile;

		private System.ComponentModel.IContainer components;
		public FormSelecFRes(ref System.Collections.Hashtable _HTableFichiersDispo,
									ref System.Collections.Hashtable _HTableFichiersNonClotures)
        {
			InitializeComponent();
			m_resourceFile = new ResourceManager("VisulogWeb.ResourceGlobal",Assembly.GetExecutingAssembly());
			m_HTableFichiersDispo = _HTableFichiersDispo;

			m_listFichiersDispo.BeginUpdate();
			  
			// With custom offsets on, the first tab stop places the name column after the status
			// label.
			IDictionaryEnumerator myEnumerator = m_HTableFichiersDispo.GetEnumerator();			 
			 // Mise ajour du tab
			m_listFichiersDispo.UseCustomTabOffsets = true;
			 // Definir les tailles des colonnes
			m_listFichiersDispo.CustomTabOffsets.Add(20);
			m_listFichiersDispo.CustomTabOffsets.Add(50);
			m_listFichiersDispo.CustomTabOffsets.Add(60);
			m_listFichiersDispo.CustomTabOffsets.Add(70);
			m_listFichiersDispo.CustomTabOffsets.Add(80);
			m_listFichiersDispo.CustomTabOffsets.Add(90);
			m_listFichiersDispo.CustomTabOffsets.Add(100);
			m_listFichiersDispo.CustomTabOffsets.Add(110);
			m_listFichiersDispo.CustomTabOffsets.Add(120);
			m_listFichiersDispo.CustomTabOffsets.Add(130);
			m_listFichiersDispo.CustomTabOffsets.Add(140);
			m_listFichiersDispo.CustomTabOffsets.Add(150);
			m_listFichiersDispo.CustomTabOffsets.Add(160);
			m_listFichiersDispo.CustomTabOffsets.Add(170);
			m_listFichiersDispo.CustomTabOffsets.Add(180);
			m_listFichiersDispo.CustomTabOffsets.Add(190);

			// Only the keys are compared with the second table; its values are never read.
			while (myEnumerator.MoveNext())
			{
				if (_HTableFichiersNonClotures.ContainsKey(myEnumerator.Key))
					m_listFichiersDispo.Items.Add( m_resourceFile.GetString("IDS_FICHIER_NON_CLOTURE")
											+ "\t" + myEnumerator.Value);
				else
					m_listFichiersDispo.Items.Add( m_resourceFile.GetString("IDS_FICHIER_CLOTURE")
										+ "\t" + myEnumerator.Value);
			}

			m_listFichiersDispo.EndUpdate();
		}

		public int GetIdFichierSelec()
		{
			// No file chosen: id 0, as GetNomFichierSelec gives ""
			if (m_szNomFichierSelec == "")
				return 0;

			IDictionaryEnumerator myEnumerator = m_HTableFichiersDispo.GetEnumerator();
			String[] szTab;

			while (myEnumerator.MoveNext())
			{
				// Example: entry "X\tlog.txt" splits into ["X", "log.txt"], and "log.txt" is
				// compared with each value's ToString().
				szTab = m_szNomFichierSelec.Split('\t');
				if (szTab[1] == myEnumerator.Value.ToString())
					break;
			}

			// The enumerator stops on the first entry, in table order, whose value equals the
			// name.
			return (int)myEnumerator.Key;

		}

		public string GetNomFichierSelec()
		{
			if (m_szNomFichierSelec != "")
			{
				String[] szTab;
				szTab = m_szNomFichierSelec.Split('\t');
				return szTab[1];
			}

			return "";
		}

		/// <summary>
		/// The button's DialogResult of OK closes the dialog, so this handler only records the
		/// selection.
		/// </summary>
		private void m_btValider_Click(object sender, System.EventArgs e)
		{
			if (m_listFichiersDispo.SelectedItem  != null)
				m_szNomFichierSelec = m_listFichiersDispo.SelectedItem.ToString();
		}

		private void m_listFichiersDispo_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (m_listFichiersDispo.SelectedItem  != null)
			{
				m_szNomFichierSelec = m_listFichiersDispo.SelectedItem.ToString();
				// Setting DialogResult closes the modal dialog just as the OK button does.
				this.DialogResult = DialogResult.OK;
			}

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelecFRes));
            this.m_btAnnuler = new System.Windows.Forms.Button();
            this.m_btValider = new System.Windows.Forms.Button();
            this.m_lbFichiersDispo = new System.Windows.Forms.Label();
            this.m_listFichiersDispo = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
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
            // m_lbFichiersDispo
            // 
            this.m_lbFichiersDispo.AccessibleDescription = null;
            this.m_lbFichiersDispo.AccessibleName = null;
            resources.ApplyResources(this.m_lbFichiersDispo, "m_lbFichiersDispo");
            this.m_lbFichiersDispo.Name = "m_lbFichiersDispo";
            // 
            // m_listFichiersDispo
            // 
            this.m_listFichiersDispo.AccessibleDescription = null;
            this.m_listFichiersDispo.AccessibleName = null;
            resources.ApplyResources(this.m_listFichiersDispo, "m_listFichiersDispo");
            this.m_listFichiersDispo.BackgroundImage = null;
            this.m_listFichiersDispo.FormattingEnabled = true;
            this.m_listFichiersDispo.Name = "m_listFichiersDispo";
            this.m_listFichiersDispo.Sorted = true;
            this.m_listFichiersDispo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_listFichiersDispo_MouseDoubleClick);
            // 
            // FormSelecFRes
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.BackgroundImage = null;
            this.Controls.Add(this.m_btAnnuler);
            this.Controls.Add(this.m_btValider);
            this.Controls.Add(this.m_lbFichiersDispo);
            this.Controls.Add(this.m_listFichiersDispo);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelecFRes";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
