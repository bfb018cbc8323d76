/*
 * Edits the minimum and maximum of two Y axes. The constructor fills both the stored values and
 * the text boxes, the OK handler parses and checks the boxes, and the getters return the stored
 * values. Those values change only when the checks pass, so after Cancel the getters return what
 * the constructor received.
 */
using System;
using System.Windows.Forms;

namespace VisulogWeb
{
    /// <summary>
    /// Saisie des bornes des axes Y1 et Y2 (nombres dans la culture courante).
    /// </summary>
    public partial class FormEchelleManuelle : Form
    {
        public FormEchelleManuelle(double y1Min, double y1Max, double y2Min, double y2Max)
        {
            InitializeComponent();

            m_dY1Min = y1Min;
            m_dY1Max = y1Max;
            m_dY2Min = y2Min;
            m_dY2Max = y2Max;
            // ToString here and TryParse in the OK handler both use the current culture, so 1.5
            // shows as "1,5" under French settings and parses back the same way.
            m_tbY1Min.Text = y1Min.ToString();
            m_tbY1Max.Text = y1Max.ToString();
            m_tbY2Min.Text = y2Min.ToString();
            m_tbY2Max.Text = y2Max.ToString();
        }

        public double GetY1Min() { return m_dY1Min; }
        public double GetY1Max() { return m_dY1Max; }
        public double GetY2Min() { return m_dY2Min; }
        public double GetY2Max() { return m_dY2Max; }

        /// <summary>
        /// Ferme avec OK seulement si les 4 bornes sont des nombres et min &lt; max sur chaque axe ;
        /// sinon un message et le dialogue reste ouvert.
        /// </summary>
        private void m_btOk_Click(object sender, EventArgs e)
        {
            double dY1Min, dY1Max, dY2Min, dY2Max;

            // An empty box fails TryParse and shows the format error. An exponent form such as
            // "1e3" is accepted.
            if (!Double.TryParse(m_tbY1Min.Text, out dY1Min) || !Double.TryParse(m_tbY1Max.Text, out dY1Max)
                || !Double.TryParse(m_tbY2Min.Text, out dY2Min) || !Double.TryParse(m_tbY2Max.Text, out dY2Max))
            {
                MessageBox.Show(ResourceGlobal.IDS_FORMAT_ERR, Utility.GetAssemblyTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The >= test also rejects equal bounds. With min 5 and max 5 on Y1, the Y1 error is
            // shown and the dialog stays open.
            if (dY1Min >= dY1Max)
            {
                MessageBox.Show(ResourceGlobal.IDS_MINMAX_Y1_ERR, Utility.GetAssemblyTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (dY2Min >= dY2Max)
            {
                MessageBox.Show(ResourceGlobal.IDS_MINMAX_Y2_ERR, Utility.GetAssemblyTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The values are stored only after every check passes, so a rejected attempt leaves
            // the previous values in place.
            m_dY1Min = dY1Min;
            m_dY1Max = dY1Max;
            m_dY2Min = dY2Min;
            m_dY2Max = dY2Max;
            // This line is needed because m_btOk has no DialogResult in the designer. Setting it
            // here is what closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }

        private double m_dY1Min;
        private double m_dY1Max;
        private double m_dY2Min;
        private double m_dY2Max;
    }
}
