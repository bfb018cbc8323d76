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
        }
    }
}
