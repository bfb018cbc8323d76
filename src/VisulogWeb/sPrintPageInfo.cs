using System.Drawing;

namespace VisulogWeb
{
	/// <summary>
	/// Information for printing a page, including measured hardware characteristiques (margins and page size)
	/// and user parameters (header and body font)
	/// </summary>
	struct sPrintPageInfo
	{
		// User chosen parameters
		//
		// HEADER
		public Font	ftHeaderFont;
		/// <summary>
		/// Derived from ftHeaderFont, so it must be measured again whenever that font changes.
		/// </summary>
		public float fHeaderLineHeight;
		public	float	fHeaderCharWidth;
		// BODY
		public Font	ftBodyFont;
		/// <summary>
		/// Derived from ftBodyFont, so it must be measured again whenever that font changes.
		/// </summary>
		public float fBodyLineHeight;
		public float fBodyCharWidth;
		// Results of measurements
		public float fMargeHorz;
		public float fMargeVert;
		public float fPageWidth;
		public float fPageHeight;
		public float fUtilX;
		public float fUtilY;
		public float fUtilWidth;
		public float fUtilHeight;
	}

}
