// Stand-in for the data logger's server: a results file, its channels and its samples, whose values
// come from the channels' time functions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace VisulogServer
{
    /// <summary>
    /// Voie d'un fichier resultats : la voie du logger qui donne ses valeurs, et ses noms dans le fichier.
    /// </summary>
    public class VoieRes
    {
        public Voie voie;
        public string sNomCourt, sNomLong, sDescription;
    }

    public class FichierRes
    {
        // Dates envoyees : Mac timestamps (secondes depuis le 1/1/1904)
        static readonly DateTime MAC_ORIGINE = new DateTime(1904, 1, 1);

        public int iId;
        public string sNom;
        public bool bClos;
        public DateTime dtDebut;
        public double dPeriode;
        public int nEchantillons;
        public List<VoieRes> lstVoies = new List<VoieRes>();
        List<int[]> m_lstErreurs = new List<int[]>();   // id voie, premier et dernier echantillon, code

        public FichierRes(Section _s, List<Voie> _lstVoies)
        {
            iId = (int)_s.GetDouble("id");
            sNom = _s.Get("name");
            bClos = _s.Get("closed", "N") != "N";
            dtDebut = DateTime.ParseExact(_s.Get("start"), "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            dPeriode = _s.GetDouble("period", 1);
            nEchantillons = (int)_s.GetDouble("samples");
            foreach (string[] a in _s.Lignes)
            {
                Voie v = _lstVoies.FirstOrDefault(x => x.iId == (int)Section.Nombre(a[0]));
                if (v == null)
                    throw new FormatException("results file " + iId + ": no [channel] " + a[0]);
                lstVoies.Add(new VoieRes { voie = v, sNomCourt = a[1], sNomLong = a.Length > 2 ? a[2] : a[1], sDescription = a.Length > 3 ? a[3] : "" });
            }
            for (int i = 1; _s.Cles.ContainsKey("error" + i); i++)
                m_lstErreurs.Add(_s.GetListe("error" + i).Select(x => (int)Section.Nombre(x)).ToArray());
        }

        public VoieRes Voie(int _iId)
        {
            return lstVoies.FirstOrDefault(v => v.voie.iId == _iId);
        }

        public double Date(int _k)
        {
            return (dtDebut - MAC_ORIGINE).TotalSeconds + _k * dPeriode;
        }

        public double Valeur(VoieRes _v, int _k)
        {
            return _v.voie.ValeurA(dtDebut.AddSeconds(_k * dPeriode));
        }

        public byte Erreur(VoieRes _v, int _k)
        {
            foreach (int[] e in m_lstErreurs)
                if (e[0] == _v.voie.iId && _k >= e[1] && _k <= e[2])
                    return (byte)e[3];
            return 0;
        }

        /// <summary>
        /// Index of the first sample dated _dDate or later (nEchantillons when none).
        /// </summary>
        public int PremierDes(double _dDate)
        {
            return Borne(Math.Ceiling((_dDate - Date(0)) / dPeriode - 1e-6));
        }

        /// <summary>
        /// Index of the first sample dated strictly after _dDate (nEchantillons when none).
        /// </summary>
        public int PremierApres(double _dDate)
        {
            return Borne(Math.Floor((_dDate - Date(0)) / dPeriode + 1e-6) + 1);
        }

        int Borne(double _k)
        {
            return (int)Math.Max(0, Math.Min(nEchantillons, _k));
        }
    }
}
