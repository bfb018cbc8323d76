// Stand-in for the data logger's server: reader of its plain data file (format in logger.dat).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace VisulogServer
{
    /// <summary>
    /// One [section] of the data file: its "key=value" lines and its other lines split on ';'.
    /// </summary>
    public class Section
    {
        public string Nom;
        public Dictionary<string, string> Cles = new Dictionary<string, string>();
        public List<string[]> Lignes = new List<string[]>();

        public string Get(string _sCle, string _sDefaut = "")
        {
            string s;
            return Cles.TryGetValue(_sCle, out s) ? s : _sDefaut;
        }

        public double GetDouble(string _sCle, double _dDefaut = 0)
        {
            return Cles.ContainsKey(_sCle) ? Nombre(Cles[_sCle]) : _dDefaut;
        }

        public string[] GetListe(string _sCle)
        {
            return Champs(Get(_sCle));
        }

        /// <summary>
        /// Sections in file order. Blank lines and lines starting with '#' are skipped, "\n" in a
        /// text is a line break. A line is "key=value" when the text before its first '=' is a
        /// plain word, otherwise it is a row.
        /// </summary>
        public static List<Section> Charger(string _sChemin)
        {
            List<Section> lstSections = new List<Section>();
            Section sCourante = null;
            int nLigne = 0;
            foreach (string sBrute in File.ReadAllLines(_sChemin))
            {
                nLigne++;
                string sLigne = sBrute.Trim();
                if (sLigne.Length == 0 || sLigne[0] == '#')
                    continue;
                if (sLigne[0] == '[' && sLigne.EndsWith("]"))
                {
                    sCourante = new Section();
                    sCourante.Nom = sLigne.Substring(1, sLigne.Length - 2).Trim().ToLowerInvariant();
                    lstSections.Add(sCourante);
                    continue;
                }
                if (sCourante == null)
                    throw new FormatException(_sChemin + ":" + nLigne + ": line outside a [section]");
                sLigne = sLigne.Replace("\\n", "\n");
                int iEgal = sLigne.IndexOf('=');
                if (iEgal > 0 && EstMot(sLigne.Substring(0, iEgal)))
                    sCourante.Cles[sLigne.Substring(0, iEgal).ToLowerInvariant()] = sLigne.Substring(iEgal + 1).Trim();
                else
                    sCourante.Lignes.Add(Champs(sLigne));
            }
            return lstSections;
        }

        public static string[] Champs(string _sLigne)
        {
            string[] aChamps = _sLigne.Split(';');
            for (int i = 0; i < aChamps.Length; i++)
                aChamps[i] = aChamps[i].Trim();
            return aChamps;
        }

        static bool EstMot(string _s)
        {
            foreach (char c in _s)
                if (!char.IsLetterOrDigit(c) && c != '_')
                    return false;
            return true;
        }

        /// <summary>
        /// A number written with a point or a comma ("12.5", "12,5").
        /// </summary>
        public static bool EssaiNombre(string _s, out double _d)
        {
            return double.TryParse(_s.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out _d)
                && !double.IsNaN(_d) && !double.IsInfinity(_d);
        }

        public static double Nombre(string _s)
        {
            double d;
            if (!EssaiNombre(_s, out d))
                throw new FormatException("not a number: '" + _s + "'");
            return d;
        }
    }
}
