/*
 * Pairs each eEtatVoies value with a bitmap name by array position, so the enum's integer value is
 * the index into m_aEtatToBitmapName.
 */
using System;

namespace VisulogWeb
{
	public enum eEtatVoies
	{
		OK,
		ALARME_1,
		ALARME_2,
		ALARME_3,
		ALARME_4,
		HS,
		ERR,
		ENUM_OUTOFFRANGE
	};

    public static class ImagesEtat
    {
	    /// <summary>
	    /// There are eight entries, one per enum member in declaration order; reordering either
	    /// list breaks the pairing.
	    /// </summary>
	    public static String[] m_aEtatToBitmapName = new System.String[8]{
		    "VisulogWeb.images.EtatOK.bmp", "VisulogWeb.images.EtatAL1.bmp", "VisulogWeb.images.EtatAL2.bmp",
		    "VisulogWeb.images.EtatAL3.bmp", "VisulogWeb.images.EtatAL4.bmp", "VisulogWeb.images.EtatHS.bmp",
		    "VisulogWeb.images.EtatERR.bmp", "VisulogWeb.images.EtatOUTOFRANGE.bmp" };

    }
}
