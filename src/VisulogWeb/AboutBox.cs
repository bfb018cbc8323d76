using System;
using System.Reflection;
using System.Windows.Forms;

namespace VisulogWeb
{
    /// <summary>
    /// Boite "A propos" : titre et version de l'assemblage.
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();

            m_lbTitre.Text = Utility.GetAssemblyTitle();
            m_lbVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
