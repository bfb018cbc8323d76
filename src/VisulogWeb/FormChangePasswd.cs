/*
 * Shows four text boxes for a password change and only passes their text to and from the caller.
 * Nothing is checked here: OK and Cancel close the dialog through the DialogResult values set in
 * InitializeComponent, and Enter triggers OK even when the boxes are empty.
 */
using System;
using System.Windows.Forms;

namespace VisulogWeb
{
    /// <summary>
    /// Changement du mot de passe expire ; l'appelant verifie lui-meme la confirmation.
    /// </summary>
    public partial class FormChangePasswd : Form
    {
        public FormChangePasswd()
        {
            InitializeComponent();
        }

        public string LoginText
        {
            get { return m_tbLogin.Text; }
            set { m_tbLogin.Text = value; }
        }

        /// <summary>
        /// Write-only, so the enabled state of the login box cannot be read back through this form.
        /// </summary>
        public bool LoginTextEnable
        {
            set { m_tbLogin.Enabled = value; }
        }

        public string CurrentPwdText
        {
            get { return m_tbCurrentPwd.Text; }
            set { m_tbCurrentPwd.Text = value; }
        }

        public string NewPwdText
        {
            get { return m_tbNewPwd.Text; }
            set { m_tbNewPwd.Text = value; }
        }

        public string ConfirmPwdText
        {
            get { return m_tbConfirmPwd.Text; }
            set { m_tbConfirmPwd.Text = value; }
        }
    }
}
