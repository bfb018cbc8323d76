using System;
using System.Windows.Forms;
using Xunit;

namespace VisulogWeb.Tests
{
	public class JobTests
	{
		[Fact]
		public void ConnectLogInAndHomeShowsTheConfiguration()
		{
			using (Session s = new Session())
			{
				s.LogIn("admin", "admin");
				CtrlAccueil home = s.App.Page<CtrlAccueil>("m_ctrlAccueil");
				s.App.WaitFor(() => App.Field<Label>(home, "m_lbNomConfVal").Text == "Banc de test", "configuration name");
				Assert.Equal(ResourceGlobal.IDS_CONF_STATE_STOP, s.App.Ui(() => App.Field<Label>(home, "m_lbEtatConfVal").Text));
				Assert.True(s.App.Ui(() => App.Field<ToolStripButton>(s.App.Form, "tsb_journaux").Enabled));
			}
		}
	}
}
