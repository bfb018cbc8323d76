// Stand-in for the data logger's server: a channel, its time function, its 4 limits and its history.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace VisulogServer
{
    public class Limite
    {
        public bool bEnService, bHaute, bDroitOnOff, bDroitParam;
        // Textes tels que saisis, et leurs valeurs
        public string sValeur, sHyst, sDelai;
        public double dValeur, dHyst, dDelai;
        // Etat courant : depassement franchi (apres delai), debut du depassement en attente
        public bool bActive;
        public DateTime? dtDepuis;

        /// <summary>
        /// "in service;value;hysteresis;delay;H|L;on/off right;param right"
        /// </summary>
        public Limite(string[] _a)
        {
            bEnService = _a[0] == "1";
            if (!Ecrit(_a[1], _a[2], _a[3], _a[4] == "H"))
                throw new FormatException("bad limit: " + string.Join(";", _a));
            bDroitOnOff = _a[5] == "1";
            bDroitParam = _a[6] == "1";
        }

        public Limite Copie()
        {
            return (Limite)MemberwiseClone();
        }

        /// <summary>
        /// Stores value, hysteresis and delay if all three are numbers (hysteresis and delay not
        /// negative); returns false and keeps the old ones otherwise.
        /// </summary>
        public bool Ecrit(string _sValeur, string _sHyst, string _sDelai, bool _bHaute)
        {
            double dV, dH, dD;
            if (!Section.EssaiNombre(_sValeur, out dV) || !Section.EssaiNombre(_sHyst, out dH) || !Section.EssaiNombre(_sDelai, out dD) || dH < 0 || dD < 0)
                return false;
            sValeur = _sValeur; sHyst = _sHyst; sDelai = _sDelai;
            dValeur = dV; dHyst = dH; dDelai = dD;
            bHaute = _bHaute;
            bActive = false;
            dtDepuis = null;
            return true;
        }
    }

    public class Voie
    {
        public static readonly DateTime ORIGINE = new DateTime(2000, 1, 1);
        const int HISTO_MAX = 48 * 3600;     // 48 h d'echantillons a la seconde

        public int iId, nDecimales;
        public string sNom, sUnite;
        public float fMin, fMax;
        public bool bEnService, bDroitOnOff, bLimitesModifiables;
        public Limite[] aLimites = new Limite[4];

        // Fonction du temps : forme, decalage, amplitude, periode (s), phase (0..1)
        string m_sForme;
        double m_dDecalage, m_dAmplitude, m_dPeriode, m_dPhase;

        // Etat courant : 0 normal, 1..4 plus haute limite franchie, 5 hors service
        public double dValeur;
        public int iEtat;
        public DateTime dtAlarme;
        public bool bAcquittee;

        // Historique : dates OLE Automation croissantes et valeurs
        public List<double> lstDates = new List<double>();
        public List<double> lstValeurs = new List<double>();

        public Voie(Section _s)
        {
            iId = (int)_s.GetDouble("id");
            sNom = _s.Get("name");
            sUnite = _s.Get("unit");
            string[] aEchelle = _s.GetListe("scale");
            fMin = (float)Section.Nombre(aEchelle[0]);
            fMax = (float)Section.Nombre(aEchelle[1]);
            nDecimales = (int)_s.GetDouble("decimals", 1);
            string[] aFn = _s.GetListe("fn");
            m_sForme = aFn[0];
            m_dDecalage = Section.Nombre(aFn[1]);
            m_dAmplitude = aFn.Length > 2 ? Section.Nombre(aFn[2]) : 0;
            m_dPeriode = aFn.Length > 3 ? Section.Nombre(aFn[3]) : 60;
            m_dPhase = aFn.Length > 4 ? Section.Nombre(aFn[4]) : 0;
            bEnService = _s.Get("inservice", "1") == "1";
            bDroitOnOff = _s.Get("onoff", "1") == "1";
            bLimitesModifiables = _s.Get("limitsedit", "1") == "1";
            for (int i = 0; i < 4; i++)
                aLimites[i] = new Limite(_s.Cles.ContainsKey("limit" + (i + 1)) ? _s.GetListe("limit" + (i + 1)) : new[] { "0", "0", "0", "0", "H", "1", "1" });
        }

        /// <summary>
        /// Valeur de la voie a la date donnee, tiree de sa fonction du temps.
        /// </summary>
        public double ValeurA(DateTime _dt)
        {
            double x = (_dt - ORIGINE).TotalSeconds / m_dPeriode + m_dPhase;
            x -= Math.Floor(x);
            double dForme;
            switch (m_sForme)
            {
                case "sine": dForme = Math.Sin(2 * Math.PI * x); break;
                case "square": dForme = x < 0.5 ? 1 : -1; break;
                case "triangle": dForme = 1 - 4 * Math.Abs(x - 0.5); break;
                case "ramp": dForme = 2 * x - 1; break;
                default: dForme = 0; break;
            }
            return m_dDecalage + m_dAmplitude * dForme;
        }

        public string ValeurTexte()
        {
            return dValeur.ToString("F" + nDecimales, CultureInfo.InvariantCulture);
        }

        public bool AlarmeAffichee()
        {
            return iEtat >= 1 && iEtat <= 4 && !bAcquittee;
        }

        /// <summary>
        /// Echantillon de la seconde : historique, puis etat.
        /// </summary>
        public void Echantillonne(DateTime _dt)
        {
            dValeur = ValeurA(_dt);
            lstDates.Add(_dt.ToOADate());
            lstValeurs.Add(dValeur);
            if (lstDates.Count > HISTO_MAX + 3600)
            {
                lstDates.RemoveRange(0, 3600);
                lstValeurs.RemoveRange(0, 3600);
            }
            Evalue(_dt);
        }

        /// <summary>
        /// A limit is crossed once the value has stayed past it for its delay, and is left once the
        /// value comes back past it by the hysteresis. Entering a new alarm level dates the alarm
        /// and cancels its acknowledgement.
        /// </summary>
        public void Evalue(DateTime _dt)
        {
            int iNouvelEtat = bEnService ? 0 : 5;
            for (int i = 0; i < 4; i++)
            {
                Limite l = aLimites[i];
                if (!bEnService || !l.bEnService)
                {
                    l.bActive = false;
                    l.dtDepuis = null;
                    continue;
                }
                if (l.bActive)
                    l.bActive = l.bHaute ? dValeur >= l.dValeur - l.dHyst : dValeur <= l.dValeur + l.dHyst;
                else if (l.bHaute ? dValeur > l.dValeur : dValeur < l.dValeur)
                {
                    if (l.dtDepuis == null)
                        l.dtDepuis = _dt;
                    l.bActive = (_dt - l.dtDepuis.Value).TotalSeconds >= l.dDelai;
                }
                if (!l.bActive && (l.bHaute ? dValeur <= l.dValeur : dValeur >= l.dValeur))
                    l.dtDepuis = null;
                if (l.bActive)
                    iNouvelEtat = i + 1;
            }
            if (iNouvelEtat != iEtat && iNouvelEtat >= 1 && iNouvelEtat <= 4)
            {
                dtAlarme = _dt;
                bAcquittee = false;
            }
            iEtat = iNouvelEtat;
        }

        /// <summary>
        /// Index of the first history point strictly after the OLE Automation date.
        /// </summary>
        public int PremierApres(double _dDate)
        {
            int i = lstDates.BinarySearch(_dDate);
            return i < 0 ? ~i : i + 1;
        }

        /// <summary>
        /// At most _nMax indexes spread evenly over _iDebut.._iDebut+_n-1, the last one always kept.
        /// </summary>
        public static List<int> Decime(int _iDebut, int _n, int _nMax)
        {
            List<int> lst = new List<int>();
            int nPts = Math.Max(0, Math.Min(_n, _nMax));
            for (int k = 0; k < nPts; k++)
                lst.Add(_iDebut + (int)((long)(k + 1) * _n / nPts) - 1);
            return lst;
        }
    }
}
