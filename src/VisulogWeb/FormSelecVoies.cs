/*
 * A selection dialog moves entries between an available list and a selected list, and caps the
 * selected list at m_nbVxMax entries. Either constructor fills both lists and leaves out of the
 * available list anything already selected. The add button, the remove button and double clicks on
 * either list move entries across. Adding past the cap sets an error icon on the selected label,
 * and removing clears that icon once the count is below the cap. Once the dialog closes with OK,
 * the caller reads the chosen names back through GetListVoiesSelec.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace VisulogWeb
{
	public class FormSelecVoies : System.Windows.Forms.Form
	{
		/// <summary>
		/// Upper bound on the number of entries in m_listVoiesSelec, checked before every add; a
		/// value of zero or less blocks all adds.
		/// </summary>
		private int m_nbVxMax;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListBox m_listVoiesDispo;
		private System.Windows.Forms.ListBox m_listVoiesSelec;
		private System.Windows.Forms.Label m_lbVoiesDispo;
		private System.Windows.Forms.Label m_lbVoiesSelec;
		private System.Windows.Forms.Button m_btAddVoies;
		private System.Windows.Forms.Button m_btRemove;
    private ResourceManager m_resourceFile;

    private System.Windows.Forms.Button m_btValider;
		private System.Windows.Forms.Button m_btAnnuler;
    private System.Windows.Forms.ErrorProvider m_errorProvider;

		public FormSelecVoies(ref Hashtable _HTableVoiesDispo, ref Hashtable _HTableVoiesSelec, int _nbVxMax )
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Forms
			//
			InitializeComponent();
			m_nbVxMax = _nbVxMax;

			m_listVoiesDispo.BeginUpdate();
			// Availability is decided by key, but both lists display the hashtable values, so the
			// selected list shows the values of _HTableVoiesSelec.
			IDictionaryEnumerator myEnumerator = _HTableVoiesDispo.GetEnumerator();
			while ( myEnumerator.MoveNext() )
				if(!_HTableVoiesSelec.ContainsKey(myEnumerator.Key))
					m_listVoiesDispo.Items.Add( myEnumerator.Value );
			m_listVoiesDispo.EndUpdate();

			m_listVoiesSelec.BeginUpdate();
			IDictionaryEnumerator myEnumerator1 = _HTableVoiesSelec.GetEnumerator();
			while ( myEnumerator1.MoveNext() )
				m_listVoiesSelec.Items.Add( myEnumerator1.Value );
			m_listVoiesSelec.EndUpdate();

      m_resourceFile = new ResourceManager("VisulogWeb.ResourceGlobal", System.Reflection.Assembly.GetExecutingAssembly());
		}

    public FormSelecVoies(ref Hashtable _HTableVoiesDispo, ref List<voieElem> _ListVoiesSelec, int _nbVxMax)
    {
      //
      // Requis pour la prise en charge du Concepteur Windows Forms
      //
      InitializeComponent();
      m_nbVxMax = _nbVxMax;

      m_listVoiesDispo.BeginUpdate();
      IDictionaryEnumerator myEnumerator = _HTableVoiesDispo.GetEnumerator();
      // One struct instance is reused for the lookups. Contains relies on default struct equality,
      // which compares Id and Name, so the same id with a different name still counts as
      // available. The keys must be int and the values string, or the casts throw.
      voieElem oVoie= new voieElem(0,"");
      while (myEnumerator.MoveNext())
      {
        oVoie.Id = (int)myEnumerator.Key;
        oVoie.Name = (string)myEnumerator.Value;
        if (!_ListVoiesSelec.Contains(oVoie))
          m_listVoiesDispo.Items.Add(myEnumerator.Value);
      }
      m_listVoiesDispo.EndUpdate();

      m_listVoiesSelec.BeginUpdate();
      foreach (voieElem oElem in _ListVoiesSelec)
        m_listVoiesSelec.Items.Add(oElem.Name);
      m_listVoiesSelec.EndUpdate();

      m_resourceFile = new ResourceManager("VisulogWeb.ResourceGlobal", System.Reflection.Assembly.GetExecutingAssembly());
    }

    /// <summary>
    /// Copies the selection before changing either list, then moves the entries one by one while
    /// checking the cap each time. For example, with a cap of 5, 3 already selected and 4 chosen,
    /// two entries move, the error is set, and the method returns before ClearSelected, so the
    /// other two stay highlighted.
    /// </summary>
    private void m_btAddVoies_Click(object sender, System.EventArgs e)
		{
			{
				if(m_listVoiesDispo.SelectedItems.Count != 0)
				{
					// Mono perd ou decale la selection apres RemoveAt : les voies choisies sont prises d'abord
					object[] aVoies = new object[m_listVoiesDispo.SelectedItems.Count];
					m_listVoiesDispo.SelectedItems.CopyTo(aVoies, 0);
					foreach(object oVoie in aVoies)
						{
							if(m_listVoiesSelec.Items.Count >= m_nbVxMax)
							{
                m_errorProvider.SetError(m_lbVoiesSelec, String.Format(m_resourceFile.GetString("IDS_MAX_SELECTED_VX_ERR"), m_nbVxMax));
								return;
							}
							m_listVoiesSelec.Items.Add(oVoie);
							m_listVoiesDispo.Items.Remove(oVoie);
						}
					m_listVoiesDispo.ClearSelected();
				}
			}
		}

    private void m_btRemove_Click(object sender, System.EventArgs e)
		{
			if(m_listVoiesSelec.SelectedItems.Count != 0)
			{
				// Walks from the end so that RemoveAt(i) does not shift the indices still to be
				// visited.
				for(int i=m_listVoiesSelec.Items.Count-1; i>=0; i--)
					if(m_listVoiesSelec.GetSelected(i) == true)
						RetirerVoieSelected(i);
			}
		}

    /// <summary>
    /// With MultiExtended selection, SelectedIndex is the lowest selected index, so a double click
    /// moves only that single entry.
    /// </summary>
    private void m_listVoiesDispo_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if(m_listVoiesSelec.Items.Count >= m_nbVxMax)
			{
        m_errorProvider.SetError(m_lbVoiesSelec, String.Format(m_resourceFile.GetString("IDS_MAX_SELECTED_VX_ERR"), m_nbVxMax));
				return;
			}

			AjouterVoieSelected(m_listVoiesDispo.SelectedIndex);
		}

    private void m_listVoiesSelec_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			RetirerVoieSelected(m_listVoiesSelec.SelectedIndex);
		}

    /// <summary>
    /// The guard on SelectedItem also covers SelectedIndex being -1. The entry is added to the
    /// target list before RemoveAt, while the index still refers to it. m_listVoiesDispo is Sorted,
    /// so an entry that comes back lands in alphabetical order.
    /// </summary>
    private void AjouterVoieSelected(int iIndex)
		{
			if(m_listVoiesDispo.SelectedItem == null)
				return;

			m_listVoiesDispo.BeginUpdate();
			m_listVoiesSelec.BeginUpdate();

			m_listVoiesSelec.Items.Add(m_listVoiesDispo.Items[iIndex]);
			m_listVoiesDispo.Items.RemoveAt(iIndex);

			m_listVoiesDispo.EndUpdate();
			m_listVoiesSelec.EndUpdate();
		}

    private void RetirerVoieSelected(int iIndex)
		{
			if(m_listVoiesSelec.SelectedItem == null)
				return;

			m_listVoiesDispo.BeginUpdate();
			m_listVoiesSelec.BeginUpdate();

			m_listVoiesDispo.Items.Add(m_listVoiesSelec.Items[iIndex]);
			m_listVoiesSelec.Items.RemoveAt(iIndex);

			m_listVoiesDispo.EndUpdate();
			m_listVoiesSelec.EndUpdate();

			// Clears the cap error only here, once the count is back below the limit.
			if(m_listVoiesSelec.Items.Count < m_nbVxMax)
			{
				m_errorProvider.SetError(m_lbVoiesSelec, "");
			}
		}

    /// <summary>
    /// Returns the number of selected entries and fills the array with their ToString text, in
    /// display order. If nothing is selected, it returns 0 and an empty array.
    /// </summary>
    public int GetListVoiesSelec(out string[] _a_szNomVoies)
		{
			int nbVoies;
			int i;

			nbVoies = m_listVoiesSelec.Items.Count;

			_a_szNomVoies = new string[nbVoies];
			for(i=0; i<nbVoies; i++)
				_a_szNomVoies[i] = m_listVoiesSelec.Items[i].ToString();

			return(nbVoies);
		}

    /// <summary>
    /// Setting DialogResult closes a modal form. The cancel path relies on m_btAnnuler being the
    /// form's CancelButton.
    /// </summary>
    private void m_btValider_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.OK;
    }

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

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelecVoies));
      this.m_listVoiesDispo = new System.Windows.Forms.ListBox();
      this.m_listVoiesSelec = new System.Windows.Forms.ListBox();
      this.m_lbVoiesDispo = new System.Windows.Forms.Label();
      this.m_lbVoiesSelec = new System.Windows.Forms.Label();
      this.m_btAddVoies = new System.Windows.Forms.Button();
      this.m_btRemove = new System.Windows.Forms.Button();
      this.m_btValider = new System.Windows.Forms.Button();
      this.m_btAnnuler = new System.Windows.Forms.Button();
      this.m_errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // m_listVoiesDispo
      // 
      this.m_listVoiesDispo.AccessibleDescription = null;
      this.m_listVoiesDispo.AccessibleName = null;
      resources.ApplyResources(this.m_listVoiesDispo, "m_listVoiesDispo");
      this.m_listVoiesDispo.BackColor = System.Drawing.Color.White;
      this.m_listVoiesDispo.BackgroundImage = null;
      this.m_errorProvider.SetError(this.m_listVoiesDispo, resources.GetString("m_listVoiesDispo.Error"));
      this.m_listVoiesDispo.FormattingEnabled = true;
      this.m_errorProvider.SetIconAlignment(this.m_listVoiesDispo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_listVoiesDispo.IconAlignment"))));
      this.m_errorProvider.SetIconPadding(this.m_listVoiesDispo, ((int)(resources.GetObject("m_listVoiesDispo.IconPadding"))));
      this.m_listVoiesDispo.Name = "m_listVoiesDispo";
      this.m_listVoiesDispo.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      this.m_listVoiesDispo.Sorted = true;
      this.m_listVoiesDispo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_listVoiesDispo_MouseDoubleClick);
      // 
      // m_listVoiesSelec
      // 
      this.m_listVoiesSelec.AccessibleDescription = null;
      this.m_listVoiesSelec.AccessibleName = null;
      resources.ApplyResources(this.m_listVoiesSelec, "m_listVoiesSelec");
      this.m_listVoiesSelec.BackgroundImage = null;
      this.m_errorProvider.SetError(this.m_listVoiesSelec, resources.GetString("m_listVoiesSelec.Error"));
      this.m_errorProvider.SetIconAlignment(this.m_listVoiesSelec, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_listVoiesSelec.IconAlignment"))));
      this.m_errorProvider.SetIconPadding(this.m_listVoiesSelec, ((int)(resources.GetObject("m_listVoiesSelec.IconPadding"))));
      this.m_listVoiesSelec.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_listVoiesSelec_MouseDoubleClick);
      // 
      // m_lbVoiesDispo
      // 
      this.m_lbVoiesDispo.AccessibleDescription = null;
      this.m_lbVoiesDispo.AccessibleName = null;
      resources.ApplyResources(this.m_lbVoiesDispo, "m_lbVoiesDispo");
      this.m_errorProvider.SetError(this.m_lbVoiesDispo, resources.GetString("m_lbVoiesDispo.Error"));
      this.m_errorProvider.SetIconAlignment(this.m_lbVoiesDispo, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_lbVoiesDispo.IconAlignment"))));
      this.m_errorProvider.SetIconPadding(this.m_lbVoiesDispo, ((int)(resources.GetObject("m_lbVoiesDispo.IconPadding"))));
      // 
      // m_lbVoiesSelec
      // 
      this.m_lbVoiesSelec.AccessibleDescription = null;
      this.m_lbVoiesSelec.AccessibleName = null;
      resources.ApplyResources(this.m_lbVoiesSelec, "m_lbVoiesSelec");
      this.m_errorProvider.SetError(this.m_lbVoiesSelec, resources.GetString("m_lbVoiesSelec.Error"));
      this.m_errorProvider.SetIconAlignment(this.m_lbVoiesSelec, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_lbVoiesSelec.IconAlignment"))));
      this.m_errorProvider.SetIconPadding(this.m_lbVoiesSelec, ((int)(resources.GetObject("m_lbVoiesSelec.IconPadding"))));
      // 
      // m_btAddVoies
      // 
      this.m_btAddVoies.AccessibleDescription = null;
      this.m_btAddVoies.AccessibleName = null;
      resources.ApplyResources(this.m_btAddVoies, "m_btAddVoies");
      this.m_btAddVoies.BackgroundImage = null;
      this.m_errorProvider.SetError(this.m_btAddVoies, resources.GetString("m_btAddVoies.Error"));
      this.m_errorProvider.SetIconAlignment(this.m_btAddVoies, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_btAddVoies.IconAlignment"))));
      this.m_errorProvider.SetIconPadding(this.m_btAddVoies, ((int)(resources.GetObject("m_btAddVoies.IconPadding"))));
      this.m_btAddVoies.Click += new System.EventHandler(this.m_btAddVoies_Click);
      // 
      // m_btRemove
      // 
      this.m_btRemove.AccessibleDescription = null;
      this.m_btRemove.AccessibleName = null;
      resources.ApplyResources(this.m_btRemove, "m_btRemove");
      this.m_btRemove.BackgroundImage = null;
      this.m_errorProvider.SetError(this.m_btRemove, resources.GetString("m_btRemove.Error"));
      this.m_errorProvider.SetIconAlignment(this.m_btRemove, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_btRemove.IconAlignment"))));
      this.m_errorProvider.SetIconPadding(this.m_btRemove, ((int)(resources.GetObject("m_btRemove.IconPadding"))));
      this.m_btRemove.Click += new System.EventHandler(this.m_btRemove_Click);
      // 
      // m_btValider
      // 
      this.m_btValider.AccessibleDescription = null;
      this.m_btValider.AccessibleName = null;
      resources.ApplyResources(this.m_btValider, "m_btValider");
      this.m_btValider.BackgroundImage = null;
      this.m_errorProvider.SetError(this.m_btValider, resources.GetString("m_btValider.Error"));
      this.m_errorProvider.SetIconAlignment(this.m_btValider, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_btValider.IconAlignment"))));
      this.m_errorProvider.SetIconPadding(this.m_btValider, ((int)(resources.GetObject("m_btValider.IconPadding"))));
      this.m_btValider.Click += new System.EventHandler(this.m_btValider_Click);
      // 
      // m_btAnnuler
      // 
      this.m_btAnnuler.AccessibleDescription = null;
      this.m_btAnnuler.AccessibleName = null;
      resources.ApplyResources(this.m_btAnnuler, "m_btAnnuler");
      this.m_btAnnuler.BackgroundImage = null;
      this.m_errorProvider.SetError(this.m_btAnnuler, resources.GetString("m_btAnnuler.Error"));
      this.m_errorProvider.SetIconAlignment(this.m_btAnnuler, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("m_btAnnuler.IconAlignment"))));
      this.m_errorProvider.SetIconPadding(this.m_btAnnuler, ((int)(resources.GetObject("m_btAnnuler.IconPadding"))));
      // 
      // m_errorProvider
      // 
      this.m_errorProvider.ContainerControl = this;
      resources.ApplyResources(this.m_errorProvider, "m_errorProvider");
      // 
      // FormSelecVoies
      // 
      this.AcceptButton = this.m_btValider;
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.CancelButton = this.m_btAnnuler;
      this.Controls.Add(this.m_btAnnuler);
      this.Controls.Add(this.m_btValider);
      this.Controls.Add(this.m_btRemove);
      this.Controls.Add(this.m_btAddVoies);
      this.Controls.Add(this.m_lbVoiesSelec);
      this.Controls.Add(this.m_lbVoiesDispo);
      this.Controls.Add(this.m_listVoiesSelec);
      this.Controls.Add(this.m_listVoiesDispo);
      ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

		}
	} //FormSelecVoies
  /// <summary>
  /// An id and name pair used by the list-based constructor. Equality compares both fields.
  /// </summary>
  public struct voieElem
  {
    public int Id;
    public string Name;
    public voieElem(int id, string name)
    { Id = id; Name = name; }
  }
}
