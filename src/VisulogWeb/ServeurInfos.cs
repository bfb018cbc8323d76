using System;

using NationalInstruments.UI;

namespace VisulogWeb
{
	public enum eExportFormat
	{
		ID_EXPORT_FORMAT_TEXT,
		ID_EXPORT_FORMAT_CSV
	};

	/// <summary>
	/// Because this is a struct, a copy shares the arrays and plots of the original, and writes to
	/// their elements show in both.
	/// </summary>
	public struct strProVoie
	{
		public int iId;
		/// <summary>
		/// Min de l'echelle du tracé
		/// </summary>
		public float fYmin;
		public float fYmax;
		public bool bVisible;
		public	String szEchelleActuelle;
		public String sName;
		public	String sUnit;
		/// <summary>
		/// Nombre de décimales à afficher
		/// </summary>
		public int nResolution;
		public double[] adbMeasure;
		/// <summary>
		/// Tableau des dates des mesures. Unité des dates : les Mac-Timestamp (nombre de secondes écoulées depuis le 1/1/1904)
		/// </summary>
		public double[] adbDate;
		public int[] aiError;
		public bool[] abPresLimit;
		public double[] adbValLimit;
		public bool bLimitsVisible;
		public ScatterPlot scMeasPlot;
        public ScatterPlot[] ascLimitPlot;

		/// <summary>
		/// Returns 0.0 when the buffer is empty. adbDate must not be null, or reading Length
		/// throws.
		/// </summary>
		public double GetFirstDateInBuffer()
		{
			if( adbDate.Length!=0 )
				return adbDate[0];
			else
				return 0.0;
		}

		/// <summary>
		/// Same empty-buffer rule as GetFirstDateInBuffer, so callers cannot tell an empty buffer
		/// from a stored 0.0.
		/// </summary>
		public double GetLastDateInBuffer()
		{
			if( adbDate.Length!=0 )
				return adbDate[adbDate.Length-1];
			else
				return 0.0;
		}
	};

	/// <summary>
	/// Stores the parameters needed by the user to export results to a file
	/// </summary>
	struct sExportParam
	{
		public sExportParam(	bool ac, System.DateTime dd, System.DateTime df, bool ad, eExportFormat ef )
		{
			bAllChannels = ac;
			dateDebut = dd;
			dateFin = df;
			bAllDuree = ad;
			fileFormat = ef;
		}

		public bool bAllChannels;
		public DateTime dateDebut;
		public DateTime dateFin;
		public bool bAllDuree;
		public eExportFormat fileFormat;
	};

	/// <summary>
	/// Structure containing the data of one channel. It is used to retrieve channel data for printing
	/// </summary>
	struct sChanData
	{
		/// <summary>
		/// The arrays are kept by reference and not copied, so later changes by the caller show
		/// here.
		/// </summary>
		public sChanData(int id, double[] times, double[] measures, int[] errors)
		{
			iID = id;
			adbDate = times;
			adbMeasure = measures;
			aiError = errors;
		}

		public int iID;
		public double[] adbDate;
		public double[] adbMeasure;
		public int[] aiError;
	};
}
