/*
 * Defines ePanel, which lists nine panels, and iEvtMenu, whose implementers enable menu items,
 * lock menu switching and switch using an int rather than an ePanel.
 */
namespace VisulogWeb
{
	public enum ePanel
	{
		AUTHENTIFICATION,
		ACCUEIL,
		VOIES_COURANTES,
		COURBES_TENDANCE,
		JOURNAUX,
		FICHIERS_RESULTATS,
		ALARMES,
		GESTION_VOIES,
		OPTIONS
	};
	/// <summary>
	/// Interface de menu
	/// </summary>
	public interface iEvtMenu
	{
		void EnableChannelMenu( bool _bEnable );
		void EnableChannelDeconnexion( bool _bEnable );
		void LockMenuSwitch( bool _bLock );
		void SwitchTo(int iChannel);
	}
}
