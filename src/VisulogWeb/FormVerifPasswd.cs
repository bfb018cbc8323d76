/*
 * A modal password prompt: OK and Cancel close it through the DialogResult values set on the
 * buttons, and the caller then reads the typed text with GetPassword.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace VisulogWeb
{
    public partial class FormVerifPasswd : Form
    {
        public FormVerifPasswd()
        {
            InitializeComponent();

            m_resourceFile = new System.Resources.ResourceManager("VisulogWeb.ResourceGlobal", Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Returns the text exactly as typed, which may be empty.
        /// </summary>
        public string GetPassword()
        {
            return m_tbPassword.Text;
        }

        private void m_btAnnuler_Click(object sender, EventArgs e)
        {
        }

        private void m_btOk_Click(object sender, EventArgs e)
        {
        }

        private System.Resources.ResourceManager m_resourceFile;
    }
}
