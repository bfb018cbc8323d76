// Stand-in for the data logger's server: the logger's state, read from the data file, and one
// method per request, each writing the reply layout that the client's Traitement* handler reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace VisulogServer
{
    public class Utilisateur
    {
        public string sLogin, sPwd;
        public uint uDroits;
        public bool bExpire, bBloque;
        public int nEchecs;
        public DateTime dtFinBlocage;
    }

    public class Journal
    {
        public int iId;
        public string sNom;
        public bool bClos;
        public List<string[]> lstEnreg = new List<string[]>();  // date, evenement, parametre, origine, commentaire
    }

    /// <summary>
    /// What the server keeps per connection.
    /// </summary>
    public class Session
    {
        public Utilisateur user;
        public byte byVersionClient, byFiltrage;
    }

    public class Logger
    {
        public const byte PROTO_VERSION = 5;
        public const int ERR_CMD = 1;               // requete mal formee, element inconnu, valeur refusee
        const uint DROIT_ACQUIT = 1, DROIT_LIMITES = 2;
        const string FORMAT_DATE = "dd/MM/yyyy HH:mm:ss";

        public readonly object m_verrou = new object();
        public List<Section> m_lstSections;
        public List<Voie> m_lstVoies = new List<Voie>();
        List<Utilisateur> m_lstUsers = new List<Utilisateur>();
        List<Journal> m_lstJournaux = new List<Journal>();
        List<FichierRes> m_lstFichiersRes = new List<FichierRes>();
        Section m_config, m_print;
        byte[] m_aLogo = new byte[0];
        bool m_bLogin, m_bPwdAction;
        int m_nPwdMin, m_nEssais, m_nBlocage;

        public Logger(string _sFichier)
        {
            m_lstSections = Section.Charger(_sFichier);
            m_config = Premiere("config");
            m_print = Premiere("print");
            m_bLogin = m_config.Get("login", "1") == "1";
            m_bPwdAction = m_config.Get("actionpwd", "0") == "1";
            m_nPwdMin = (int)m_config.GetDouble("pwdmin", 4);
            m_nEssais = (int)m_config.GetDouble("tries", 3);
            m_nBlocage = (int)m_config.GetDouble("blocktime", 60);
            string sLogo = m_print.Get("logo");
            if (sLogo != "")
                m_aLogo = File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(_sFichier)), sLogo));

            foreach (string[] a in Premiere("users").Lignes)
                m_lstUsers.Add(new Utilisateur { sLogin = a[0], sPwd = a[1], uDroits = uint.Parse(a[2]), bExpire = a[3] == "expired", bBloque = a[3] == "blocked" });
            foreach (Section s in m_lstSections)
            {
                if (s.Nom == "channel")
                    m_lstVoies.Add(new Voie(s));
                if (s.Nom == "log")
                {
                    Journal j = new Journal { iId = (int)s.GetDouble("id"), sNom = s.Get("name"), bClos = s.Get("closed", "N") != "N" };
                    foreach (string[] a in s.Lignes)
                        j.lstEnreg.Add(Cinq(a));
                    m_lstJournaux.Add(j);
                }
                if (s.Nom == "resultfile")
                    m_lstFichiersRes.Add(new FichierRes(s, m_lstVoies));
            }

            // Historique reconstitue sur les dernieres heures, a la seconde
            DateTime dtMaintenant = DateTime.Now;
            DateTime dt = dtMaintenant.AddTicks(-(dtMaintenant.Ticks % TimeSpan.TicksPerSecond)).AddHours(-m_config.GetDouble("history", 3));
            for (; dt <= dtMaintenant; dt = dt.AddSeconds(1))
                foreach (Voie v in m_lstVoies)
                    v.Echantillonne(dt);
            m_dtProchain = dt;
        }

        public Section Premiere(string _sNom)
        {
            foreach (Section s in m_lstSections)
                if (s.Nom == _sNom)
                    return s;
            throw new FormatException("no [" + _sNom + "] section in the data file");
        }

        static string[] Cinq(string[] _a)
        {
            string[] a = new string[5];
            for (int i = 0; i < 5; i++)
                a[i] = i < _a.Length ? _a[i] : "";
            return a;
        }

        #region Echantillonnage
        DateTime m_dtProchain;

        /// <summary>
        /// Thread d'echantillonnage : un echantillon par voie chaque seconde.
        /// </summary>
        public void BoucleEchantillonnage()
        {
            while (true)
            {
                TimeSpan ts = m_dtProchain - DateTime.Now;
                if (ts > TimeSpan.Zero)
                    Thread.Sleep(ts);
                lock (m_verrou)
                {
                    // Horloge recalee de plus d'une minute : on repart de maintenant
                    if ((DateTime.Now - m_dtProchain).TotalMinutes > 1)
                        m_dtProchain = DateTime.Now.AddTicks(-(DateTime.Now.Ticks % TimeSpan.TicksPerSecond));
                    for (; m_dtProchain <= DateTime.Now; m_dtProchain = m_dtProchain.AddSeconds(1))
                        foreach (Voie v in m_lstVoies)
                            v.Echantillonne(m_dtProchain);
                }
            }
        }
        #endregion

        #region Outils
        Voie TrouveVoie(int _iId)
        {
            return m_lstVoies.FirstOrDefault(v => v.iId == _iId);
        }

        Journal TrouveJournal(int _iId)
        {
            return m_lstJournaux.FirstOrDefault(j => j.iId == _iId);
        }

        FichierRes TrouveFichierRes(int _iId)
        {
            return m_lstFichiersRes.FirstOrDefault(f => f.iId == _iId);
        }

        uint Droits(Session _s)
        {
            if (!m_bLogin)
                return uint.MaxValue;
            return _s.user == null ? 0 : _s.user.uDroits;
        }

        string Origine(Session _s)
        {
            return _s.user == null ? "" : _s.user.sLogin;
        }

        /// <summary>
        /// Trace dans le premier journal non cloture.
        /// </summary>
        void Evenement(string _sEvt, string _sParam, string _sOrigine, string _sComment)
        {
            Journal j = m_lstJournaux.FirstOrDefault(x => !x.bClos);
            if (j != null)
                j.lstEnreg.Add(new[] { DateTime.Now.ToString(FORMAT_DATE), _sEvt, _sParam, _sOrigine, _sComment });
        }
        #endregion

        /// <summary>
        /// One request, one reply.
        /// </summary>
        public Reponse Traite(Session _s, byte _byCmd, Requete _r)
        {
            lock (m_verrou)
            {
                switch ((eCMD)_byCmd)
                {
                    case eCMD.PROTOCOL_VERSION: return CmdProtocolVersion();
                    case eCMD.INFOS_DROITS_USER: return CmdInfosDroitsUser(_s, _r);
                    case eCMD.AUTHENT: return CmdAuthent(_s, _r);
                    case eCMD.CHANGE_PASSWORD: return CmdChangePassword(_s, _r);
                    case eCMD.VERIF_PASSWORD: return CmdVerifPassword(_s, _r);
                    case eCMD.CONF_NOM: return CmdConfNom();
                    case eCMD.PRINTING_PARAM: return CmdPrintingParam();
                    case eCMD.VX_DISPO: return CmdVxDispo(_r);
                    case eCMD.VX_VAL_COURANTES: return CmdVxValCourantes(_r);
                    case eCMD.FICHIER_RES_VX_INFO: return CmdVxInfo(_r);
                    case eCMD.CTENDANCE_VX_PLOT: return CmdCTendanceVxPlot(_r);
                    case eCMD.VX_LISTE_ALARMES: return CmdVxListeAlarmes(_r);
                    case eCMD.ACQUIT_ALARMES: return CmdAcquitAlarmes(_s, _r);
                    case eCMD.VX_READ_ETAT: return CmdVxReadEtat(_s, _r);
                    case eCMD.VX_WRITE_ETAT: return CmdVxWriteEtat(_s, _r);
                    case eCMD.JOURN_DISPO: return CmdJournDispo();
                    case eCMD.JOURN_NB_ENREG: return CmdJournNbEnreg(_r);
                    case eCMD.JOURN_VAL: return CmdJournVal(_r);
                    case eCMD.FICHIER_RES_DISPO: return CmdFichierResDispo();
                    case eCMD.FICHIER_RES_VX: return CmdFichierResVx(_r);
                    case eCMD.FICHIER_RES_DATE: return CmdFichierResDate(_r);
                    case eCMD.FICHIER_RES_VX_PLOT: return CmdFichierResVxPlot(_r);
                    case eCMD.FICHIER_RES_BY_DATE: return CmdFichierResByDate(_r);
                    case eCMD.FICHIER_RES_STAT: return CmdFichierResStat(_r);
                    default: return Reponse.Erreur(ERR_CMD);
                }
            }
        }

        #region Connexion et utilisateurs

        // byte : version
        Reponse CmdProtocolVersion()
        {
            return new Reponse(1).Byte(PROTO_VERSION);
        }

        // Requete : version du client, niveau de filtrage (v5). Reponse : byte identification demandee, byte mot de passe sur action
        Reponse CmdInfosDroitsUser(Session _s, Requete _r)
        {
            _s.byVersionClient = _r.Byte();
            if (_r.Reste > 0)
                _s.byFiltrage = _r.Byte();
            return new Reponse(2).Byte(m_bLogin ? (byte)1 : (byte)0).Byte(m_bPwdAction ? (byte)1 : (byte)0);
        }

        /// <summary>
        /// Erreur de l'utilisateur bloque, 0 sinon.
        /// </summary>
        int Blocage(Utilisateur _u)
        {
            if (_u.bBloque)
                return (int)eFlagErr.ERROR_USER_DEFINITIVELY_BLOCKED;
            if (_u.dtFinBlocage > DateTime.Now)
                return (int)eFlagErr.ERROR_USER_TEMPORARILY_BLOCKED;
            return 0;
        }

        /// <summary>
        /// Mauvais mot de passe : au bout de m_nEssais echecs, blocage temporaire de m_nBlocage s.
        /// </summary>
        void Echec(Utilisateur _u)
        {
            if (++_u.nEchecs >= m_nEssais)
            {
                _u.nEchecs = 0;
                _u.dtFinBlocage = DateTime.Now.AddSeconds(m_nBlocage);
            }
        }

        // Requete : login, mot de passe. Reponse : int droits, string nom
        Reponse CmdAuthent(Session _s, Requete _r)
        {
            string sLogin = _r.Str(), sPwd = _r.Str();
            _s.user = null;
            Utilisateur u = m_lstUsers.FirstOrDefault(x => x.sLogin == sLogin);
            if (u == null)
                return Reponse.Erreur((int)eFlagErr.ERROR_USER_LOGIN_FAILED);
            int iErr = Blocage(u);
            if (iErr != 0)
                return Reponse.Erreur(iErr);
            if (u.sPwd != sPwd)
            {
                Echec(u);
                Evenement("Echec d'identification", sLogin, sLogin, "");
                return Reponse.Erreur((int)eFlagErr.ERROR_USER_LOGIN_FAILED);
            }
            u.nEchecs = 0;
            if (u.bExpire)
                return Reponse.Erreur((int)eFlagErr.ERROR_USER_PASSWORD_EXPIRED);
            _s.user = u;
            Evenement("Connexion", "", u.sLogin, "");
            return new Reponse(1).Int((int)u.uDroits).Str(u.sLogin);
        }

        // Requete : login, mot de passe actuel, nouveau. Reponse vide
        Reponse CmdChangePassword(Session _s, Requete _r)
        {
            string sLogin = _r.Str(), sPwd = _r.Str(), sNouveau = _r.Str();
            Utilisateur u = m_lstUsers.FirstOrDefault(x => x.sLogin == sLogin);
            if (u == null)
                return Reponse.Erreur((int)eFlagErr.ERROR_USER_LOGIN_FAILED);
            int iErr = Blocage(u);
            if (iErr != 0)
                return Reponse.Erreur(iErr);
            if (u.sPwd != sPwd)
            {
                Echec(u);
                return Reponse.Erreur((int)eFlagErr.ERROR_USER_BAD_PASSWORD);
            }
            if (sNouveau == sPwd)
                return Reponse.Erreur((int)eFlagErr.ERROR_USER_PWD_CANTBESAME);
            if (sNouveau.Length < m_nPwdMin)
                return Reponse.Erreur((int)eFlagErr.ERROR_USER_WRONG_PASSWD_LEN);
            u.sPwd = sNouveau;
            u.bExpire = false;
            Evenement("Changement de mot de passe", "", u.sLogin, "");
            return new Reponse(0);
        }

        // Requete : mot de passe. Reponse vide
        Reponse CmdVerifPassword(Session _s, Requete _r)
        {
            string sPwd = _r.Str();
            if (_s.user == null)
                return Reponse.Erreur((int)eFlagErr.ERROR_USER_NOT_CONNECTED);
            if (_s.user.sPwd != sPwd)
                return Reponse.Erreur((int)eFlagErr.ERROR_USER_BAD_PASSWORD);
            return new Reponse(0);
        }
        #endregion

        #region Configuration

        // byte etat (0 run, 1 stop), string nom
        Reponse CmdConfNom()
        {
            return new Reponse(1).Byte(m_config.Get("state", "run") == "stop" ? (byte)1 : (byte)0).Str(m_config.Get("name"));
        }

        // byte commentaire, string commentaire, 6 string entetes/pieds, int position logo, int taille logo, logo
        Reponse CmdPrintingParam()
        {
            Reponse rep = new Reponse(1).Byte(m_print.Get("comment", "0") == "1" ? (byte)1 : (byte)0);
            foreach (string sCle in new[] { "commenttext", "hdrleft", "hdrcenter", "hdrright", "footleft", "footcenter", "footright" })
                rep.Str(m_print.Get(sCle));
            return rep.Int((int)m_print.GetDouble("logopos", 0)).Int(m_aLogo.Length).Bytes(m_aLogo);
        }
        #endregion

        #region Voies

        // Requete : byte filtre (v5). Reponse, par voie : int id, string nom
        Reponse CmdVxDispo(Requete _r)
        {
            byte byFiltre = _r.Reste > 0 ? _r.Byte() : (byte)eFilterType.NONE;
            List<Voie> lst = m_lstVoies.Where(v => byFiltre != (byte)eFilterType.CHAN_CHANGE_LIMIT || v.bLimitesModifiables).ToList();
            Reponse rep = new Reponse(lst.Count);
            foreach (Voie v in lst)
                rep.Int(v.iId).Str(v.sNom);
            return rep;
        }

        // Requete : int id par voie. Reponse, par voie : int id, byte etat, string valeur, string unite (voie inconnue : etat 6)
        Reponse CmdVxValCourantes(Requete _r)
        {
            int n = _r.Reste / 4;
            Reponse rep = new Reponse(n);
            for (int i = 0; i < n; i++)
            {
                int iId = _r.Int();
                Voie v = TrouveVoie(iId);
                if (v == null)
                    rep.Int(iId).Byte(6).Str("").Str("");
                else
                    rep.Int(iId).Byte((byte)v.iEtat).Str(v.ValeurTexte()).Str(v.sUnite);
            }
            return rep;
        }

        // Requete : int id par voie. Reponse, par voie : int id, string unite, float min, float max
        Reponse CmdVxInfo(Requete _r)
        {
            int n = _r.Reste / 4;
            Reponse rep = new Reponse(n);
            for (int i = 0; i < n; i++)
            {
                Voie v = TrouveVoie(_r.Int());
                if (v == null)
                    return Reponse.Erreur(ERR_CMD);
                rep.Int(v.iId).Str(v.sUnite).Float(v.fMin).Float(v.fMax);
            }
            return rep;
        }

        // Requete : int id, double date, int duree (s), int nb points.
        // Reponse : int id, puis par point : double date OLE, double valeur
        Reponse CmdCTendanceVxPlot(Requete _r)
        {
            Voie v = TrouveVoie(_r.Int());
            double dDate = _r.Double();
            int iDuree = _r.Int(), nPts = _r.Int();
            if (v == null)
                return Reponse.Erreur(ERR_CMD);
            // Date 0 : la duree demandee jusqu'a maintenant ; sinon les points apres la date (a la demi-seconde pres)
            double dSeuil = dDate == 0 ? DateTime.Now.AddSeconds(-iDuree).ToOADate() : dDate + 0.5 / 86400;
            int iDebut = v.PremierApres(dSeuil);
            List<int> lst = Voie.Decime(iDebut, v.lstDates.Count - iDebut, Math.Min(nPts, short.MaxValue));
            Reponse rep = new Reponse(lst.Count).Int(v.iId);
            foreach (int i in lst)
                rep.Double(v.lstDates[i]).Double(v.lstValeurs[i]);
            return rep;
        }
        #endregion

        #region Alarmes

        // Requete : short nb max (0 = toutes). Reponse : short total, puis par alarme : int id, byte niveau, string date, string nom
        Reponse CmdVxListeAlarmes(Requete _r)
        {
            int nMax = _r.Short();
            List<Voie> lst = m_lstVoies.Where(v => v.AlarmeAffichee()).OrderByDescending(v => v.dtAlarme).ToList();
            int nTotal = lst.Count;
            if (nMax > 0 && lst.Count > nMax)
                lst.RemoveRange(nMax, lst.Count - nMax);
            Reponse rep = new Reponse(lst.Count).Short((short)nTotal);
            foreach (Voie v in lst)
                rep.Int(v.iId).Byte((byte)v.iEtat).Str(v.dtAlarme.ToString(FORMAT_DATE)).Str(v.sNom);
            return rep;
        }

        // Requete : int id, int niveau, string commentaire. Reponse vide
        Reponse CmdAcquitAlarmes(Session _s, Requete _r)
        {
            Voie v = TrouveVoie(_r.Int());
            int iNiveau = _r.Int();
            string sComment = _r.Str();
            if ((Droits(_s) & DROIT_ACQUIT) == 0)
                return Reponse.Erreur((int)eFlagErr.ERROR_USER_DO_NOT_HAVE_RIGHTS);
            // L'alarme n'est plus celle de la liste (voie inconnue, sortie ou changement de niveau)
            if (v == null || v.iEtat != iNiveau || iNiveau < 1 || iNiveau > 4)
                return Reponse.Erreur(ERR_CMD);
            if (!v.bAcquittee)
                Evenement("Acquittement alarme", v.sNom + " L" + iNiveau, Origine(_s), sComment);
            v.bAcquittee = true;
            return new Reponse(0);
        }
        #endregion

        #region Etat des voies et limites

        // Reponse : int id, byte flags (1,2,4,8 limites en service, 16 voie en service), byte droit voie (1),
        // byte droits en/hors service des limites, byte droits parametres des limites,
        // puis par limite : string valeur, string hysteresis, string delai, byte direction haute
        Reponse CmdVxReadEtat(Session _s, Requete _r)
        {
            Voie v = TrouveVoie(_r.Int());
            if (v == null)
                return Reponse.Erreur(ERR_CMD);
            bool bDroits = v.bLimitesModifiables && (Droits(_s) & DROIT_LIMITES) != 0;
            byte byFlags = (byte)(v.bEnService ? 16 : 0), byOnOff = 0, byParam = 0;
            for (int i = 0; i < 4; i++)
            {
                if (v.aLimites[i].bEnService) byFlags |= (byte)(1 << i);
                if (bDroits && v.aLimites[i].bDroitOnOff) byOnOff |= (byte)(1 << i);
                if (bDroits && v.aLimites[i].bDroitParam) byParam |= (byte)(1 << i);
            }
            Reponse rep = new Reponse(1).Int(v.iId).Byte(byFlags).Byte(bDroits && v.bDroitOnOff ? (byte)1 : (byte)0).Byte(byOnOff).Byte(byParam);
            foreach (Limite l in v.aLimites)
                rep.Str(l.sValeur).Str(l.sHyst).Str(l.sDelai).Byte(l.bHaute ? (byte)1 : (byte)0);
            return rep;
        }

        // Requete : int id, byte flags, puis par limite : string valeur, hysteresis, delai, byte direction haute.
        // Reponse : int id. Refus : un texte qui n'est pas un nombre, ou un changement sans le droit
        Reponse CmdVxWriteEtat(Session _s, Requete _r)
        {
            Voie v = TrouveVoie(_r.Int());
            byte byFlags = _r.Byte();
            string[,] aTextes = new string[4, 3];
            bool[] aHaute = new bool[4];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 3; j++)
                    aTextes[i, j] = _r.Str();
                aHaute[i] = _r.Byte() != 0;
            }
            if (v == null)
                return Reponse.Erreur(ERR_CMD);
            if (!v.bLimitesModifiables || (Droits(_s) & DROIT_LIMITES) == 0)
                return Reponse.Erreur((int)eFlagErr.ERROR_USER_DO_NOT_HAVE_RIGHTS);

            // Tout est verifie avant d'ecrire quoi que ce soit
            Limite[] aNouv = new Limite[4];
            for (int i = 0; i < 4; i++)
            {
                Limite l = v.aLimites[i];
                aNouv[i] = l.Copie();
                if (!aNouv[i].Ecrit(aTextes[i, 0], aTextes[i, 1], aTextes[i, 2], aHaute[i]))
                    return Reponse.Erreur(ERR_CMD);
                aNouv[i].bEnService = (byFlags & (1 << i)) != 0;
                bool bParamChange = aNouv[i].dValeur != l.dValeur || aNouv[i].dHyst != l.dHyst || aNouv[i].dDelai != l.dDelai || aNouv[i].bHaute != l.bHaute;
                if ((aNouv[i].bEnService != l.bEnService && !l.bDroitOnOff) || (bParamChange && !l.bDroitParam))
                    return Reponse.Erreur((int)eFlagErr.ERROR_USER_DO_NOT_HAVE_RIGHTS);
                if (!bParamChange && aNouv[i].bEnService == l.bEnService)
                    aNouv[i] = l;       // limite inchangee : son etat courant est garde
            }
            bool bEnService = (byFlags & 16) != 0;
            if (bEnService != v.bEnService && !v.bDroitOnOff)
                return Reponse.Erreur((int)eFlagErr.ERROR_USER_DO_NOT_HAVE_RIGHTS);

            v.aLimites = aNouv;
            v.bEnService = bEnService;
            v.Evalue(DateTime.Now);
            Evenement("Modification limites", v.sNom, Origine(_s), "");
            return new Reponse(1).Int(v.iId);
        }
        #endregion

        #region Journaux

        // Par journal : int id, string nom, byte 'N' non cloture / 'O' cloture
        Reponse CmdJournDispo()
        {
            Reponse rep = new Reponse(m_lstJournaux.Count);
            foreach (Journal j in m_lstJournaux)
                rep.Int(j.iId).Str(j.sNom).Byte((byte)(j.bClos ? 'O' : 'N'));
            return rep;
        }

        // Requete : int id. Reponse : int id, int nb enregistrements
        Reponse CmdJournNbEnreg(Requete _r)
        {
            Journal j = TrouveJournal(_r.Int());
            if (j == null)
                return Reponse.Erreur(ERR_CMD);
            return new Reponse(1).Int(j.iId).Int(j.lstEnreg.Count);
        }

        // Requete : int id, int premier, int dernier (inclus). Reponse, par enregistrement : 5 string
        Reponse CmdJournVal(Requete _r)
        {
            Journal j = TrouveJournal(_r.Int());
            int iPremier = Math.Max(0, _r.Int()), iDernier = _r.Int();
            if (j == null)
                return Reponse.Erreur(ERR_CMD);
            iDernier = Math.Min(Math.Min(iDernier, j.lstEnreg.Count - 1), iPremier + short.MaxValue - 1);
            Reponse rep = new Reponse(Math.Max(0, iDernier - iPremier + 1));
            for (int i = iPremier; i <= iDernier; i++)
                foreach (string s in j.lstEnreg[i])
                    rep.Str(s);
            return rep;
        }
        #endregion

        #region Fichiers resultats
        // Chaque reponse suit le commentaire du handler qui la lit dans CtrlFResultats (TraitementCmdFichierRes*).

        Reponse CmdFichierResDispo()
        {
            Reponse rep = new Reponse(m_lstFichiersRes.Count);
            foreach (FichierRes f in m_lstFichiersRes)
                rep.Int(f.iId).Str(f.sNom).Byte((byte)(f.bClos ? 'O' : 'N'));
            return rep;
        }

        Reponse CmdFichierResVx(Requete _r)
        {
            FichierRes f = TrouveFichierRes(_r.Int());
            if (f == null)
                return Reponse.Erreur(ERR_CMD);
            Reponse rep = new Reponse(f.lstVoies.Count);
            foreach (VoieRes v in f.lstVoies)
                rep.Int(v.voie.iId).Str(v.sNomCourt).Str(v.sNomLong).Str(v.sDescription);
            return rep;
        }

        Reponse CmdFichierResDate(Requete _r)
        {
            FichierRes f = TrouveFichierRes(_r.Int());
            if (f == null)
                return Reponse.Erreur(ERR_CMD);
            return new Reponse(1).Double(f.Date(0)).Double(f.Date(Math.Max(0, f.nEchantillons - 1)));
        }

        // Au plus nb points : P ceux d'avant la date, S ceux de la date en avant, F les derniers du fichier
        Reponse CmdFichierResVxPlot(Requete _r)
        {
            int iIdFichier = _r.Int(), iIdVoie = _r.Int();
            double dDate = _r.Double();
            char cMode = (char)_r.Byte();
            int nPts = Math.Max(0, Math.Min(_r.Int(), short.MaxValue));
            FichierRes f = TrouveFichierRes(iIdFichier);
            VoieRes v = f == null ? null : f.Voie(iIdVoie);
            if (v == null)
                return Reponse.Erreur(ERR_CMD);
            int iDebut, iFin;   // echantillons iDebut..iFin-1
            switch (cMode)
            {
                case 'P': iFin = f.PremierDes(dDate); iDebut = Math.Max(0, iFin - nPts); break;
                case 'S': iDebut = f.PremierDes(dDate); iFin = Math.Min(f.nEchantillons, iDebut + nPts); break;
                case 'F': iFin = f.nEchantillons; iDebut = Math.Max(0, iFin - nPts); break;
                default: return Reponse.Erreur(ERR_CMD);
            }
            return Points(f, v, iDebut, iFin - iDebut, nPts);
        }

        // Tous les points entre les deux dates (au plus short.MaxValue, repartis)
        Reponse CmdFichierResByDate(Requete _r)
        {
            int iIdFichier = _r.Int(), iIdVoie = _r.Int();
            double dDebut = _r.Double(), dFin = _r.Double();
            FichierRes f = TrouveFichierRes(iIdFichier);
            VoieRes v = f == null ? null : f.Voie(iIdVoie);
            if (v == null)
                return Reponse.Erreur(ERR_CMD);
            int iDebut = f.PremierDes(dDebut);
            return Points(f, v, iDebut, f.PremierApres(dFin) - iDebut, short.MaxValue);
        }

        Reponse Points(FichierRes _f, VoieRes _v, int _iDebut, int _n, int _nMax)
        {
            List<int> lst = Voie.Decime(_iDebut, Math.Max(0, _n), _nMax);
            Reponse rep = new Reponse(lst.Count).Int(_v.voie.iId);
            foreach (int k in lst)
                rep.Double(_f.Date(k)).Double(_f.Valeur(_v, k)).Byte(_f.Erreur(_v, k));
            return rep;
        }

        // Sur les mesures sans erreur entre les deux dates
        Reponse CmdFichierResStat(Requete _r)
        {
            int iIdFichier = _r.Int(), iIdVoie = _r.Int();
            double dDebut = _r.Double(), dFin = _r.Double();
            FichierRes f = TrouveFichierRes(iIdFichier);
            VoieRes v = f == null ? null : f.Voie(iIdVoie);
            if (v == null)
                return Reponse.Erreur(ERR_CMD);
            List<double> lst = new List<double>();
            for (int k = f.PremierDes(dDebut); k < f.PremierApres(dFin); k++)
                if (f.Erreur(v, k) == 0)
                    lst.Add(f.Valeur(v, k));
            return new Reponse(1).Int(v.voie.iId).Int(lst.Count).Double(lst.DefaultIfEmpty().Min()).Double(lst.DefaultIfEmpty().Max()).Double(lst.DefaultIfEmpty().Average());
        }
        #endregion
    }
}
