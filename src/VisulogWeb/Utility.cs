using System;
using System.Reflection;
using System.Windows.Forms;
using ReseauTCP;

namespace VisulogWeb
{
	/// <summary>
	/// Fonctions utilitaires communes aux pages et dialogues
	/// </summary>
	static class Utility
	{
		/// <summary>
		/// Affiche l'erreur d'une reponse du serveur : le texte de l'appelant puis l'erreur nommee
		/// par le code Protocol.eFlagErr que la reponse porte dans son nombre d'elements.
		/// Retourne le texte affiche.
		/// </summary>
		public static string AfficheErreurCmde(byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr, string _sTexte)
		{
			string sErreur;

			switch ((Protocol.eFlagErr)_shNbElt)
			{
				case Protocol.eFlagErr.ERROR_USER_LOGIN_FAILED:
					sErreur = ResourceGlobal.IDS_LOGIN_ERR;
					break;
				case Protocol.eFlagErr.ERROR_USER_TEMPORARILY_BLOCKED:
				case Protocol.eFlagErr.ERROR_USER_DEFINITIVELY_BLOCKED:
					sErreur = ResourceGlobal.IDS_LOCKED_LOGIN_ERR;
					break;
				default:
					sErreur = String.Format(ResourceGlobal.IDS_NUM_ERREUR, _shNbElt);
					break;
			}

			string sMessage = _sTexte + "\n" + sErreur;
			MessageBox.Show(sMessage, GetAssemblyTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
			return sMessage;
		}

		/// <summary>
		/// Titre de l'assemblage (AssemblyTitle), ou son nom a defaut
		/// </summary>
		public static string GetAssemblyTitle()
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			object[] attributes = assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
			if (attributes.Length > 0 && ((AssemblyTitleAttribute)attributes[0]).Title != "")
				return ((AssemblyTitleAttribute)attributes[0]).Title;
			return assembly.GetName().Name;
		}

		/// <summary>
		/// Nombre de lignes d'un texte (une chaine vide compte une ligne)
		/// </summary>
		public static int GetLinesQtyInString(string _sTexte)
		{
			return _sTexte.Split('\n').Length;
		}
	}
}
