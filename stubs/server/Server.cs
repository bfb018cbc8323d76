// Stand-in for the data logger's server, written from the client's side of the protocol (src/ReseauTCP).
// Usage: mono VisulogServer.exe [port] [datafile]   (port 4000 and logger.dat beside the exe by default;
// port 0 takes a free one). Listens on 127.0.0.1, one client at a time, one reply per request.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace VisulogServer
{
    // Same numbers as Protocol.eCMD, eFlagErr and eFilterType of the client
    public enum eCMD : byte
    {
        AUTHENT, VX_DISPO, VX_VAL_COURANTES, CONF_NOM, VX_LISTE_ALARMES, ACQUIT_ALARMES, JOURN_DISPO,
        JOURN_VAL, JOURN_NB_ENREG, FICHIER_RES_DISPO, FICHIER_RES_VX, FICHIER_RES_STAT, FICHIER_RES_VX_INFO,
        FICHIER_RES_DATE, FICHIER_RES_VX_PLOT, VX_READ_ETAT, VX_WRITE_ETAT, CTENDANCE_VX_PLOT, INFOS_DROITS_USER,
        VERIF_PASSWORD, FICHIER_RES_BY_DATE, PROTOCOL_VERSION, PRINTING_PARAM, CHANGE_PASSWORD
    }

    public enum eFlagErr
    {
        ERROR_USER_LOGIN_FAILED = 20, ERROR_USER_TEMPORARILY_BLOCKED, ERROR_USER_DEFINITIVELY_BLOCKED,
        ERROR_USER_PASSWORD_EXPIRED, ERROR_USER_BAD_PASSWORD, ERROR_USER_ALREADY_CONNECTED, ERROR_USER_NOT_CONNECTED,
        ERROR_USER_CANT_CHANGE_PASSWD, ERROR_USER_WRONG_PASSWD_LEN, ERROR_USER_PWD_CANTBESAME, ERROR_USER_DO_NOT_HAVE_RIGHTS
    }

    public enum eFilterType { NONE, CHAN_DISPLAY_VALUE, CHAN_CHANGE_LIMIT }

    /// <summary>
    /// Lecture d'une requete : entiers big-endian, chaines a terminaison nulle (un octet par caractere).
    /// </summary>
    public class Requete
    {
        byte[] m_aData;
        int m_iPos;

        public Requete(byte[] _aData) { m_aData = _aData; }

        public int Reste { get { return m_aData.Length - m_iPos; } }
        public byte Byte() { return m_aData[m_iPos++]; }
        public short Short() { return (short)(Byte() << 8 | Byte()); }
        public int Int() { return Byte() << 24 | Byte() << 16 | Byte() << 8 | Byte(); }

        public double Double()
        {
            byte[] a = new byte[8];
            for (int i = 7; i >= 0; i--)
                a[i] = Byte();
            return BitConverter.ToDouble(a, 0);
        }

        public string Str()
        {
            StringBuilder sb = new StringBuilder();
            byte b;
            while ((b = Byte()) != 0)
                sb.Append((char)b);
            return sb.ToString();
        }
    }

    /// <summary>
    /// Ecriture d'une reponse : en-tete (commande, flag, nb elements, taille) puis donnees.
    /// </summary>
    public class Reponse
    {
        MemoryStream m_ms = new MemoryStream();
        public short shNbElt;
        public byte byFlag;

        public Reponse(int _nbElt) { shNbElt = (short)_nbElt; }

        /// <summary>
        /// Reponse d'erreur : flag non nul, code Protocol.eFlagErr dans le nb d'elements, pas de donnees.
        /// </summary>
        public static Reponse Erreur(int _iCode)
        {
            Reponse rep = new Reponse(_iCode);
            rep.byFlag = 1;
            return rep;
        }

        public Reponse Byte(byte _b) { m_ms.WriteByte(_b); return this; }
        public Reponse Bytes(byte[] _a) { m_ms.Write(_a, 0, _a.Length); return this; }
        public Reponse Short(short _sh) { return Byte((byte)(_sh >> 8)).Byte((byte)_sh); }
        public Reponse Int(int _i) { return Byte((byte)(_i >> 24)).Byte((byte)(_i >> 16)).Byte((byte)(_i >> 8)).Byte((byte)_i); }
        public Reponse Float(float _f) { return Inverse(BitConverter.GetBytes(_f)); }
        public Reponse Double(double _d) { return Inverse(BitConverter.GetBytes(_d)); }

        Reponse Inverse(byte[] _a)
        {
            if (BitConverter.IsLittleEndian)
                Array.Reverse(_a);
            return Bytes(_a);
        }

        // Le client lit un caractere par octet : Latin-1, '?' au-dela
        public Reponse Str(string _s)
        {
            foreach (char c in _s)
                Byte(c < 256 ? (byte)c : (byte)'?');
            return Byte(0);
        }

        public byte[] Trame(byte _byCmd)
        {
            byte[] aData = m_ms.ToArray();
            byte[] aTrame = new byte[8 + aData.Length];
            aTrame[0] = _byCmd;
            aTrame[1] = byFlag;
            aTrame[2] = (byte)(shNbElt >> 8);
            aTrame[3] = (byte)shNbElt;
            for (int i = 0; i < 4; i++)
                aTrame[4 + i] = (byte)(aData.Length >> (24 - 8 * i));
            Array.Copy(aData, 0, aTrame, 8, aData.Length);
            return aTrame;
        }
    }

    static class Server
    {
        static int Main(string[] args)
        {
            Logger logger;
            TcpListener ecoute;
            try
            {
                int iPort = args.Length > 0 ? int.Parse(args[0]) : 4000;
                string sFichier = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logger.dat");
                logger = new Logger(sFichier);
                ecoute = new TcpListener(IPAddress.Loopback, iPort);
                ecoute.Start();
                Console.WriteLine("VisulogServer: {0}, listening on 127.0.0.1:{1}", sFichier, ((IPEndPoint)ecoute.LocalEndpoint).Port);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("VisulogServer: " + e.Message);
                return 1;
            }
            new Thread(logger.BoucleEchantillonnage) { IsBackground = true }.Start();

            while (true)
            {
                using (TcpClient client = ecoute.AcceptTcpClient())
                {
                    Console.WriteLine("client connected");
                    try
                    {
                        Dialogue(client.GetStream(), logger);
                    }
                    catch (IOException) { }
                    catch (SocketException) { }
                    Console.WriteLine("client gone");
                }
            }
        }

        /// <summary>
        /// Requetes du client jusqu'a sa deconnexion.
        /// </summary>
        static void Dialogue(NetworkStream _ns, Logger _logger)
        {
            Session s = new Session();
            byte[] aEntete = new byte[8];
            while (Lit(_ns, aEntete))
            {
                int iTaille = aEntete[4] << 24 | aEntete[5] << 16 | aEntete[6] << 8 | aEntete[7];
                if (iTaille < 0 || iTaille > 1 << 20)
                    return;
                byte[] aData = new byte[iTaille];
                if (!Lit(_ns, aData))
                    return;
                Reponse rep;
                try
                {
                    rep = _logger.Traite(s, aEntete[0], new Requete(aData));
                }
                catch (Exception e)
                {
                    // Requete trop courte ou illisible
                    Console.WriteLine("request 0x{0:X2}: {1}", aEntete[0], e.Message);
                    rep = Reponse.Erreur(Logger.ERR_CMD);
                }
                // En-tete et donnees d'un seul bloc : le client lit l'en-tete en une lecture
                byte[] aTrame = rep.Trame(aEntete[0]);
                _ns.Write(aTrame, 0, aTrame.Length);
            }
        }

        static bool Lit(NetworkStream _ns, byte[] _a)
        {
            for (int n = 0, iLu; n < _a.Length; n += iLu)
                if ((iLu = _ns.Read(_a, n, _a.Length - n)) <= 0)
                    return false;
            return true;
        }
    }
}
