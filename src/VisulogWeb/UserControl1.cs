using System;
using System.Windows.Forms;

namespace VisulogWeb
{
    public partial class UserControl1 : UserControl
    {
        /// <summary>
        /// Navigation bar, laid out as one row of buttons and date pickers.
        /// </summary>
        public UserControl1()
        {
            InitializeComponent();
            // Barre sur toute la largeur et textes des boutons dans la langue choisie (UserControl1.resx)
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControl1));
            resources.ApplyResources(tblp_LowButton, "tblp_LowButton");
            foreach (Control c in tblp_LowButton.Controls)
                resources.ApplyResources(c, c.Name);
        }

        // Clics des boutons, pour la page qui utilise la barre
        public event EventHandler DebutClick { add { m_btDebut.Click += value; } remove { m_btDebut.Click -= value; } }
        public event EventHandler PrecedentClick { add { m_btPrecedent.Click += value; } remove { m_btPrecedent.Click -= value; } }
        public event EventHandler OkDateClick { add { m_btOkDate.Click += value; } remove { m_btOkDate.Click -= value; } }
        public event EventHandler EntireFileClick { add { m_btEntireFile.Click += value; } remove { m_btEntireFile.Click -= value; } }
        public event EventHandler SuivantClick { add { m_btSuivant.Click += value; } remove { m_btSuivant.Click -= value; } }
        public event EventHandler FinClick { add { m_btFin.Click += value; } remove { m_btFin.Click -= value; } }

        /// <summary>
        /// Date of the date picker with the time of the time picker.
        /// </summary>
        public DateTime DateChoisie
        {
            get { return m_datePicker.Value.Date + m_dateTimePicker.Value.TimeOfDay; }
            set { m_datePicker.Value = value; m_dateTimePicker.Value = value; }
        }
    }
}
