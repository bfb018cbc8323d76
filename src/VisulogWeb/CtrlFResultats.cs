using System;
using System.Windows.Forms;

namespace VisulogWeb
{
	/// <summary>
	/// Page des fichiers de resultats
	/// </summary>
	public partial class CtrlFResultats : UserControl
	{
		iEvtMenu myiEvtMenu;

		public CtrlFResultats()
		{
		}

		public void SetiEvtMenu(iEvtMenu _myiEvtMenu)
		{
			myiEvtMenu = _myiEvtMenu;
		}

		public void DefaultCtrlState()
		{
		}
	}
}
