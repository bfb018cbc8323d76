/*
 * A user control that edits two saved user settings: the interface language and the command
 * filtering level. On load it copies the stored values into its controls, and each change handler
 * writes the new value back and saves the settings at once. An empty language value means the
 * default language is used, and the combo box is then disabled.
 */
using System;
using System.Windows.Forms;

namespace VisulogWeb
{
    public partial class CtrlOptions : UserControl
    {
        public CtrlOptions()
        {
            InitializeComponent();
        }

        private void CtrlOptions_Load(object sender, EventArgs e)
        {
            // This is set before the combo index so that, when the default language is in use, the
            // selection change below returns early instead of saving a language.
            ckbDefaultLang.Checked = VisulogWeb.Properties.Settings.Default.appLanguage.Length == 0;

            // Any stored value other than en-US, including an empty one, selects entry 0.
            if (VisulogWeb.Properties.Settings.Default.appLanguage == "en-US")
            {
                cbChoiceLang.SelectedIndex = 1;
            }
            else
            {
                cbChoiceLang.SelectedIndex = 0;
            }

            // Any stored level other than 1 shows the box unchecked.
            ckbFiltering.Checked = VisulogWeb.Properties.Settings.Default.cmdFilteringLevel == 1;
        }

        private void cbChoiceLang_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ckbDefaultLang.Checked)
            {
                return;
            }

            if (cbChoiceLang.SelectedIndex == 0)
            {
                VisulogWeb.Properties.Settings.Default.appLanguage = "fr-FR";
            }
            else
            {
                VisulogWeb.Properties.Settings.Default.appLanguage = "en-US";
            }

            VisulogWeb.Properties.Settings.Default.Save();
        }

        private void ckbDefaultLang_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbDefaultLang.Checked)
            {
                VisulogWeb.Properties.Settings.Default.appLanguage = "";
            }
            else
            {
                // The language shown in the combo becomes the saved one
                cbChoiceLang_SelectedIndexChanged(null, null);
            }

            cbChoiceLang.Enabled = !ckbDefaultLang.Checked;
            VisulogWeb.Properties.Settings.Default.Save();
        }

        private void ckbFiltering_CheckedChanged(object sender, EventArgs e)
        {
            VisulogWeb.Properties.Settings.Default.cmdFilteringLevel = ckbFiltering.Checked ? (byte)1 : (byte)0;
            VisulogWeb.Properties.Settings.Default.Save();
        }
    }
}
