/*
 * Builds the request frames of a binary client/server protocol and reads typed fields back out of
 * received byte buffers. Each PackMsg method calls PackHeader for an 8-byte header, allocates one
 * array of header plus payload, copies the header to its start and then appends the payload fields
 * at a running position. Integers and doubles are laid out most significant byte first on a
 * little-endian host, and strings are single-byte encoded and zero-terminated. Some layouts change
 * with Program.VisulogProtoVers. SendMessage hands a finished buffer to a VisulogTCP queue, while
 * the Read methods share a position passed by ref so that successive calls walk a reply field by
 * field.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Net;
using VisulogWeb;

namespace ReseauTCP
{
    static class Protocol
    {
        /// <summary>
        /// Header layout: byte 0 is the command, byte 1 the error flag, bytes 2-3 a 16-bit element
        /// count and bytes 4-7 the payload length. In every builder here that length excludes these
        /// 8 header bytes, so the header length plus that value always equals the size of the final
        /// buffer.
        /// </summary>
        const int PROTOCOL_HEADERSIZE = 8;
        const int PROTOCOL_HEADERPOS_CMD = 0;
        const int PROTOCOL_HEADERPOS_FLAG_ERR = 1;
        const int PROTOCOL_HEADERPOS_NB_ELT = 2;
        const int PROTOCOL_HEADERPOS_NB_OCTET = 4;

        /// <summary>
        /// Both counts are passed through HostToNetworkOrder and then written low byte first. On a
        /// little-endian host this puts the most significant byte at the lowest offset. For
        /// example, _iNbOctet = 300 becomes 0x2C010000, and bytes 4..7 come out as 00 00 01 2C. The
        /// caller gets a new 8-byte array that it copies into its own buffer.
        /// </summary>
        static void PackHeader(out byte[] _byHeader, byte _bCmd, short _shNbElt, int _iNbOctet)
        {
            //Convert les anvirons en réseau
            _shNbElt = IPAddress.HostToNetworkOrder(_shNbElt);
            _iNbOctet = IPAddress.HostToNetworkOrder(_iNbOctet);

            //Rempli le buffer d'envoi
            _byHeader = new byte[PROTOCOL_HEADERSIZE];
            _byHeader[PROTOCOL_HEADERPOS_CMD] = _bCmd;
            // Requests built here always carry 0 in the error byte. The eFlagErr values apply to
            // that same position.
            _byHeader[PROTOCOL_HEADERPOS_FLAG_ERR] = 0;
            _byHeader[PROTOCOL_HEADERPOS_NB_ELT + 1] = (byte)((_shNbElt >> 8) & 0xFF);  //HIWORD
            _byHeader[PROTOCOL_HEADERPOS_NB_ELT ] = (byte)(_shNbElt & 0xFF);            //LOWORD
            _byHeader[PROTOCOL_HEADERPOS_NB_OCTET + 3] = (byte)((_iNbOctet >> 24) & 0xFF);  //LOLOBYTE
            _byHeader[PROTOCOL_HEADERPOS_NB_OCTET + 2] = (byte)((_iNbOctet >> 16) & 0xFF);  //LO.HIBYTE
            _byHeader[PROTOCOL_HEADERPOS_NB_OCTET + 1] = (byte)((_iNbOctet >> 8) & 0xFF);   //HI.HIBYTE
            _byHeader[PROTOCOL_HEADERPOS_NB_OCTET ] = (byte)(_iNbOctet & 0xFF);             //HI.LOBYTE
        }

        /// <summary>
        /// Codes for the header error byte. After NO_ERR they start at 20 and count up by one, so
        /// ERROR_USER_TEMPORARILY_BLOCKED is 21 and ERROR_USER_PWD_ALREADYUSED is 31. Inserting a
        /// member in the middle shifts every later code.
        /// </summary>
        public enum eFlagErr : int
        {
            NO_ERR = 0,
            ERROR_USER_LOGIN_FAILED = 20,
            ERROR_USER_TEMPORARILY_BLOCKED,
            ERROR_USER_DEFINITIVELY_BLOCKED,
            ERROR_USER_PASSWORD_EXPIRED,
            ERROR_USER_BAD_PASSWORD,
            ERROR_USER_ALREADY_CONNECTED,
            ERROR_USER_NOT_CONNECTED,		// ya jamais eu cette erreur dans le flag entre le viewer et le serveur...
	        ERROR_USER_CANT_CHANGE_PASSWD,
	        ERROR_USER_WRONG_PASSWD_LEN, 
	        ERROR_USER_PWD_CANTBESAME,
            ERROR_USER_DO_NOT_HAVE_RIGHTS,
            ERROR_USER_PWD_ALREADYUSED
        }






        /// <summary>
        /// Taille de la file d'envoi donnee a VisulogTCP.GetInstance par les pages.
        /// </summary>
        public static class ePortType
        {
            public const int PORT_MAIN = 3;
        }

        /// <summary>
        /// Command codes, written to header byte 0 through a byte cast. Members count up from
        /// AUTHENT = 0, which matches the hex notes beside each PackHeader call: INFOS_DROITS_USER
        /// is 0x12 and CHANGE_PASSWORD is 0x17. Reordering members changes the bytes sent, and
        /// EXIT_NETWORK_THREAD is pinned at 255 so it still fits in one byte.
        /// </summary>
        public enum eCMD : int
        {
            AUTHENT = 0,
            VX_DISPO,
            VX_VAL_COURANTES,
            CONF_NOM,
            VX_LISTE_ALARMES,
            ACQUIT_ALARMES,
            JOURN_DISPO,
            JOURN_VAL,
            JOURN_NB_ENREG,
            FICHIER_RES_DISPO,
            FICHIER_RES_VX,
            FICHIER_RES_STAT,
            FICHIER_RES_VX_INFO,
            FICHIER_RES_DATE,
            FICHIER_RES_VX_PLOT,
            VX_READ_ETAT,
            VX_WRITE_ETAT,
            CTENDANCE_VX_PLOT,
            INFOS_DROITS_USER,
            VERIF_PASSWORD,
            FICHIER_RES_BY_DATE,
            PROTOCOL_VERSION,
            PRINTING_PARAM,
            CHANGE_PASSWORD,
            OUT_OF_RANGE,

            EXIT_NETWORK_THREAD = 255
        }

        /// <summary>
        /// Payload is the login, a zero byte, the password and a zero byte, with an element count
        /// of 0. For login "abc" and password "xy", the payload length is 3+1+2+1 = 7 and the
        /// buffer is 15 bytes.
        /// </summary>
        public static void PackMsgAuthentification(out byte[] _byBufferToSend, string _szLogin, string _szPwd) 
        {
            byte[] byHeader;
            // The length counts string characters plus one terminator each. The Array.Copy calls
            // below copy exactly that many bytes from the encoded strings, so header and buffer
            // sizes agree.
            PackHeader(out byHeader, (byte)eCMD.AUTHENT, 0, _szLogin.Length + 1 + _szPwd.Length + 1); //0x00

            _byBufferToSend = new byte[byHeader.Length + _szLogin.Length + 1 + _szPwd.Length + 1];

            int iPos = 0;
            Array.Copy(byHeader, 0, _byBufferToSend, iPos, byHeader.Length);
            iPos += byHeader.Length;

            // Only _szLogin.Length bytes of the Encoding.Default output are copied. The terminator
            // is then written by hand at the next slot.
            Array.Copy(Encoding.Default.GetBytes(_szLogin), 0, _byBufferToSend, iPos, _szLogin.Length);
            iPos += _szLogin.Length;
            _byBufferToSend[iPos] = 0;
            iPos++;

            Array.Copy(Encoding.Default.GetBytes(_szPwd), 0, _byBufferToSend, iPos, _szPwd.Length);
            iPos += _szPwd.Length;
            _byBufferToSend[iPos] = 0;
        }

        /// <summary>
        /// Payload starts with Program.MyProtoVers as one byte. When the peer version is 5 or more,
        /// a filtering-level byte from the settings follows. The header uses the byte count as its
        /// element count too, so version 5 gives count 2, length 2 and a 10-byte buffer, and older
        /// versions give 1, 1 and 9.
        /// </summary>
        public static void PackMsgInfosManageUser(out byte[] _byBufferToSend) 
        {
            byte[] byHeader;
            int nbOctet = 1;
            if (Program.VisulogProtoVers >= 5)
                nbOctet++;

            PackHeader(out byHeader, (byte)eCMD.INFOS_DROITS_USER, (short)nbOctet, nbOctet); //0x12

            _byBufferToSend = new byte[byHeader.Length + nbOctet];

            int iPos = 0;
            Array.Copy(byHeader, 0, _byBufferToSend, iPos, byHeader.Length);
            iPos += byHeader.Length;

            _byBufferToSend[iPos] = (byte)Program.MyProtoVers;
            if (Program.VisulogProtoVers >= 5)
            {
                // Advancing only inside this branch keeps a version-4 buffer at exactly header
                // plus one byte.
                iPos++;
                //filtering level
                _byBufferToSend[iPos] = VisulogWeb.Properties.Settings.Default.cmdFilteringLevel;
            }
        }

        /// <summary>
        /// Payload is the password plus a zero byte, with an element count of 0. Password "abcd"
        /// gives length 5 and a 13-byte buffer.
        /// </summary>
        public static void PackMsgVerifPassword(out byte[] _byBufferToSend, string _szPwd) 
        {
            byte[] byHeader;
            PackHeader(out byHeader, (byte)eCMD.VERIF_PASSWORD, 0, _szPwd.Length + 1);   //0x13

            _byBufferToSend = new byte[byHeader.Length + _szPwd.Length + 1];

            int iPos = 0;
            Array.Copy(byHeader, 0, _byBufferToSend, iPos, byHeader.Length);
            iPos += byHeader.Length;

            Array.Copy(Encoding.Default.GetBytes(_szPwd), 0, _byBufferToSend, iPos, _szPwd.Length);
            iPos += _szPwd.Length;
            _byBufferToSend[iPos] = 0;
            
        }

        /// <summary>
        /// nSize first holds the payload length for the header and is then increased by the header
        /// size to give the buffer size. For identifier "u1", current password "ab" and new
        /// password "cde", the payload is 3+3+4 = 10 and the buffer is 18 bytes. The three fields
        /// are written in that order, each zero-terminated.
        /// </summary>
        public static void PackMsgChangePassword(out byte[] _byBufferToSend, string _szIdent, string _szCurPasswd, string _szNewPasswd)
        {
            int nSize = _szIdent.Length + 1 + _szCurPasswd.Length + 1 + _szNewPasswd.Length + 1;
            byte[] byHeader;
            PackHeader(out byHeader, (byte)eCMD.CHANGE_PASSWORD, 0, nSize);   //0x17
            nSize += byHeader.Length;

            _byBufferToSend = new byte[nSize];

            int iPos = 0;
            Array.Copy(byHeader, 0, _byBufferToSend, iPos, byHeader.Length);
            iPos += byHeader.Length;

            Array.Copy(Encoding.Default.GetBytes(_szIdent), 0, _byBufferToSend, iPos, _szIdent.Length);
            iPos += _szIdent.Length;			// nb : besoin que d'un seul octet à terminaison nulle
            _byBufferToSend[iPos] = 0;
            iPos++;

            Array.Copy(Encoding.Default.GetBytes(_szCurPasswd), 0, _byBufferToSend, iPos, _szCurPasswd.Length);
            iPos += _szCurPasswd.Length;		// un octet pour la terminaison nulle
            _byBufferToSend[iPos] = 0;
            iPos++;

            Array.Copy(Encoding.Default.GetBytes(_szNewPasswd), 0, _byBufferToSend, iPos, _szNewPasswd.Length);
            iPos += _szNewPasswd.Length;
            _byBufferToSend[iPos] = 0;
        }

        /// <summary>
        /// Header-only request with no elements and no payload. Clone gives the caller an 8-byte
        /// array of its own, separate from the one PackHeader filled.
        /// </summary>
        public static void PackMsgConfigNom(out byte[] _byBufferToSend) 
        {
            byte[] byHeader;
            PackHeader(out byHeader, (byte)eCMD.CONF_NOM, 0, 0); //0x03

            _byBufferToSend = (byte[])byHeader.Clone();
        }

        /// <summary>
        /// Header-only request, built the same way as the name-configuration request but with the
        /// PRINTING_PARAM command byte.
        /// </summary>
        public static void PackMsgPrintingParam(out byte[] _byBufferToSend)
        {
            byte[] byHeader;
            PackHeader(out byHeader, (byte)eCMD.PRINTING_PARAM, 0, 0); //0x16

            _byBufferToSend = (byte[])byHeader.Clone();
        }

        /// <summary>
        /// The 2-byte payload is the maximum alarm count. It is converted to network order here and
        /// written low byte first, which puts the high byte first on a little-endian host. A value
        /// of 50 goes out as 00 32, and the element count stays 0.
        /// </summary>
        public static void PackMsgListeVxAlarmes(out byte[] _byBufferToSend, short _shNbAlMax) 
        {
            _shNbAlMax = IPAddress.HostToNetworkOrder(_shNbAlMax); //Conversion en format reseau

            byte[] byHeader;   
            PackHeader(out byHeader, (byte)eCMD.VX_LISTE_ALARMES, 0, 2);   //0x04

            _byBufferToSend = new byte[byHeader.Length + 2];

            int iPos = 0;
            Array.Copy(byHeader, 0, _byBufferToSend, iPos, byHeader.Length);
            iPos += byHeader.Length;

            _byBufferToSend[iPos++] = (byte)(_shNbAlMax & 0xFF);		// LoByte
            _byBufferToSend[iPos] = (byte)((_shNbAlMax >> 8) & 0xFF);     //HiByte
        }

        /// <summary>
        /// Values sent as the single payload byte of the available-channels request when the peer
        /// protocol is version 5 or later.
        /// </summary>
        public enum eFilterType : int
        {
            NONE = 0,
            CHAN_DISPLAY_VALUE = 1,
            CHAN_CHANGE_LIMIT = 2
        }

        /// <summary>
        /// Before version 5 this is a header-only request with no payload. From version 5 on, one
        /// byte carrying _filteringMode is appended and both header counts become 1, giving a
        /// 9-byte buffer.
        /// </summary>
        public static void PackMsgListeVxDispo(out byte[] _byBufferToSend, eFilterType _filteringMode)
        {
            int nOctet = 0; //valeur par défaut du protocole pre-v5. 

            if (Program.VisulogProtoVers >= 5)
                nOctet++;

            byte[] byHeader;
            PackHeader(out byHeader, (byte)eCMD.VX_DISPO, (short)nOctet, nOctet); //0x01

            _byBufferToSend = new byte[byHeader.Length + nOctet];

            int iPos = 0;
            Array.Copy(byHeader, 0, _byBufferToSend, iPos, byHeader.Length);
            iPos += byHeader.Length;

            if (Program.VisulogProtoVers >= 5)
                _byBufferToSend[iPos] = (byte)_filteringMode;
        }

        /// <summary>
        /// Element count is the number of identifiers, cast to short, and each identifier takes 4
        /// bytes. Three identifiers give count 3, length 12 and a 20-byte buffer.
        /// </summary>
        public static void PackMsgValCourantes(out byte[] _byBufferToSend, int[] _aIdVx) 
        {
            byte[] byHeader;
            PackHeader(out byHeader, (byte)eCMD.VX_VAL_COURANTES, (short)_aIdVx.Length, _aIdVx.Length * 4); //0x02

            _byBufferToSend = new byte[byHeader.Length + _aIdVx.Length * 4];

            int iPos = 0;
            Array.Copy(byHeader, 0, _byBufferToSend, iPos, byHeader.Length);
            iPos += byHeader.Length;

            //BitConverter est droit comme un pied et envoie L-B-E meme si on lui demande de convertir en BIG ENDIAN, donc je prefere IPAddress et tant pis pour les requetes
            for (int c = 0; c < _aIdVx.Length; c++)
            {
                // The converted value is stored back into the caller's array. After the call,
                // _aIdVx holds the byte-swapped identifiers rather than the originals.
                _aIdVx[c] = IPAddress.HostToNetworkOrder(_aIdVx[c]); //Conversion en format reseau = B-B-E 

                _byBufferToSend[iPos++] = (byte)(_aIdVx[c] & 0xFF);			//LoLoByte
                _byBufferToSend[iPos++] = (byte)((_aIdVx[c] >> 8) & 0xFF);	//LoHiByte
                _byBufferToSend[iPos++] = (byte)((_aIdVx[c] >> 16) & 0xFF);	//HiLoByte
                _byBufferToSend[iPos++] = (byte)((_aIdVx[c] >> 24) & 0xFF);	//HiHiByte
            }
        }

            //C'est sans option
        public static void PackMsgJournauxDispo(out byte[] _byBufferToSend) 
        {
            // Header-only request with no options and no payload.
            byte[] byHeader;
            PackHeader(out byHeader, (byte)eCMD.JOURN_DISPO, 0, 0); //0x06

            _byBufferToSend = (byte[])byHeader.Clone();
        }

            //Reception :
            //00		: Err
            //02/04		: SHORT		: Nb élément
            //06/07/08/09 : INT		: Id du VxX (StampID dans la table des journaux)
            //XX ...	: CHARS		: Nom court du VxX
            //XX ...	: CHARS		: Nom long du VxX
            //XX ...	: CHARS		: Description du VxX
        
            //09/10/11/12 : INT		: Premier enregistrement
            //13/14/15/16 : INT		: Dernier enregistrement (la comme en plus 1 pour les boucles)
        public static void PackMsgJournauxVal(out byte[] _byBufferToSend, int _iIdJournal, int _iPremierEnreg, int _iDernierEnreg) 
        {
            // All three integers are converted before any bytes are written. The 12-byte payload
            // is then journal id, first record and last record, 4 bytes each and in that order.
            // The element count is 0.
            _iIdJournal = IPAddress.HostToNetworkOrder(_iIdJournal);
            _iPremierEnreg = IPAddress.HostToNetworkOrder(_iPremierEnreg);
            _iDernierEnreg = IPAddress.HostToNetworkOrder(_iDernierEnreg);

            byte[] byHeader;
            PackHeader(out byHeader, (byte)eCMD.JOURN_VAL, 0, 3 * 4 ); //0x07

            _byBufferToSend = new byte[byHeader.Length + 3 * 4];

            int iPos = 0;
            Array.Copy(byHeader, 0, _byBufferToSend, iPos, byHeader.Length);
            iPos += byHeader.Length;

            _byBufferToSend[iPos++] = (byte)(_iIdJournal & 0xFF        );	//LoLoByte
            _byBufferToSend[iPos++] = (byte)((_iIdJournal >> 8) & 0xFF	);  //LoHiByte
            _byBufferToSend[iPos++] = (byte)((_iIdJournal >> 16) & 0xFF	);  //HiLoByte
            _byBufferToSend[iPos++] = (byte)((_iIdJournal >> 24) & 0xFF	);  //HiHiByte

            _byBufferToSend[iPos++] = (byte)(_iPremierEnreg & 0xFF		);	//LoLoByte
            _byBufferToSend[iPos++] = (byte)((_iPremierEnreg >> 8) & 0xFF  );  //LoHiByte
            _byBufferToSend[iPos++] = (byte)((_iPremierEnreg >> 16) & 0xFF );  //HiLoByte
            _byBufferToSend[iPos++] = (byte)((_iPremierEnreg >> 24) & 0xFF );  //HiHiByte

            _byBufferToSend[iPos++] = (byte)(_iDernierEnreg & 0xFF        );	//LoLoByte
            _byBufferToSend[iPos++] = (byte)((_iDernierEnreg >> 8) & 0xFF );   //LoHiByte
            _byBufferToSend[iPos++] = (byte)((_iDernierEnreg >> 16) & 0xFF);   //HiLoByte
            _byBufferToSend[iPos] = (byte)((_iDernierEnreg >> 24) & 0xFF  );   //HiHiByte
        }


        /// <summary>
        /// Payload is the 4-byte journal identifier alone, so the buffer is always 12 bytes.
        /// </summary>
        public static void PackMsgJounauxNbEnreg(out byte[] _byBufferToSend, int _iIdJournal) 
        {
            _iIdJournal = IPAddress.HostToNetworkOrder(_iIdJournal);

            byte[] byHeader;
            PackHeader(out byHeader, (byte)eCMD.JOURN_NB_ENREG, 0, 4 ); //0x08

            _byBufferToSend = new byte[byHeader.Length + 4];

            int iPos = 0;
            Array.Copy(byHeader, 0, _byBufferToSend, iPos, byHeader.Length);
            iPos += byHeader.Length;

            _byBufferToSend[iPos++] = (byte)(_iIdJournal & 0xFF        );	//LoLoByte
            _byBufferToSend[iPos++] = (byte)((_iIdJournal >> 8) & 0xFF	);  //LoHiByte
            _byBufferToSend[iPos++] = (byte)((_iIdJournal >> 16) & 0xFF	);  //HiLoByte
            _byBufferToSend[iPos] = (byte)((_iIdJournal >> 24) & 0xFF	);  //HiHiByte


        }


        public enum eEtatConf : int
        {
            RUN = 0,
            STOP = 1
        }


        /// <summary>
        /// Header-only request; the caller receives a cloned 8-byte array.
        /// </summary>
        public static void PackMsgFichierResDispo(out byte[] _byBufferToSend) 
        {
            byte[] byHeader;
            PackHeader(out byHeader, (byte)eCMD.FICHIER_RES_DISPO, 0, 0); //0x09
            _byBufferToSend = (byte[])byHeader.Clone();
       }

    //En reception : A - Nb voies - 
    //       			 		00		: ERROR
    //       				02/04	: Nb de Sigaux
    //       				06/10/14	: StampsID des "Signaux"
    //       				XX....	: Nom court du signal
		    //                  XX....  : Nom long du signal
		    //                  XX...   : description du signal

    //                  B       Nb span
		    //							00		: Err
		    //							02/04	: Nb span
		    //							06/..   : 32 bits = Date d¸but den 10/.. : 16 bits = step de la periode
    public static void PackMsgFichierResVx(out byte[] _byBufferToSend, int _iIdFichier) 
        {
            // Payload is the 4-byte file identifier alone, giving a 12-byte buffer with an element
            // count of 0.
            _iIdFichier = IPAddress.HostToNetworkOrder(_iIdFichier);

            byte[] byHeader;
            PackHeader(out byHeader, (byte)eCMD.FICHIER_RES_VX, 0, 4 ); //0x0A

            _byBufferToSend = new byte[byHeader.Length + 4];

            int iPos = 0;
            Array.Copy(byHeader, 0, _byBufferToSend, iPos, byHeader.Length);
            iPos += byHeader.Length;

            _byBufferToSend[iPos++] = (byte)(_iIdFichier & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdFichier >> 8) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdFichier >> 16) & 0xFF);
            _byBufferToSend[iPos] = (byte)((_iIdFichier >> 24) & 0xFF);
        }

        /// <summary>
        /// 24-byte payload: file id (4), channel id (4), start date (8), end date (8). The integers
        /// are converted with HostToNetworkOrder. The dates are passed as doubles and sent as their
        /// 8-byte IEEE 754 form.
        /// </summary>
        public static void PackMsgFichierResStat(out byte[] _byBufferToSend, int _iIdFichier, int _iIdVx, double _dbDateDebut, double _dbDateFin) 
        {
            _iIdFichier = IPAddress.HostToNetworkOrder(_iIdFichier);
            _iIdVx = IPAddress.HostToNetworkOrder(_iIdVx);

            //-- Convert time_t en format reseau
            byte[] byTime = System.BitConverter.GetBytes(_dbDateDebut);
            // BitConverter returns the double's bytes in host order. Reversing them on a
            // little-endian host puts the most significant byte first, the same order used for the
            // integers.
            if (System.BitConverter.IsLittleEndian)
                Array.Reverse(byTime);


            //-- Convert time_t en format reseau
            byte[] byTime2 = System.BitConverter.GetBytes(_dbDateFin);
            if (System.BitConverter.IsLittleEndian)
                Array.Reverse(byTime2);

            byte[] byHeader;
            PackHeader(out byHeader, (byte)eCMD.FICHIER_RES_STAT, 0, 24); //0x0B

            // 8 + 16 matches the 24 declared in the header: two 4-byte ids plus two 8-byte dates.
            _byBufferToSend = new byte[byHeader.Length + 8 + 16];

            int iPos = 0;
            Array.Copy(byHeader, 0, _byBufferToSend, iPos, byHeader.Length);
            iPos += byHeader.Length;

            _byBufferToSend[iPos++] = (byte)(_iIdFichier & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdFichier >> 8) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdFichier >> 16) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdFichier >> 24) & 0xFF);

            _byBufferToSend[iPos++] = (byte)(_iIdVx & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdVx >> 8) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdVx >> 16) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdVx >> 24) & 0xFF);

            Array.Copy(byTime, 0, _byBufferToSend, iPos, byTime.Length);
            iPos += byTime.Length;

            Array.Copy(byTime2, 0, _byBufferToSend, iPos, byTime2.Length);

        }

        /// <summary>
        /// Payload is the channel id (4), the state (4) and the comment with a zero terminator. A
        /// comment "ok" gives 8 + 3 = 11 payload bytes and a 19-byte buffer.
        /// </summary>
        public static void PackMsgAcquittementAlarme(out byte[] _byBufferToSend, int _iIdVx, int _iEtat, string _szCommentaire) 
        {
            _iIdVx = IPAddress.HostToNetworkOrder(_iIdVx);
            _iEtat = IPAddress.HostToNetworkOrder(_iEtat);

            byte[] byHeader;
            PackHeader(out byHeader, (byte)eCMD.ACQUIT_ALARMES, 0, 8 + (_szCommentaire.Length + 1)); //0x05

            _byBufferToSend = new byte[byHeader.Length + 8 + (_szCommentaire.Length + 1)];

            int iPos = 0;
            Array.Copy(byHeader, 0, _byBufferToSend, iPos, byHeader.Length);
            iPos += byHeader.Length;

            _byBufferToSend[iPos++] = (byte)(_iIdVx & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdVx >> 8) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdVx >> 16) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdVx >> 24) & 0xFF);

            _byBufferToSend[iPos++] = (byte)(_iEtat & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iEtat >> 8) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iEtat >> 16) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iEtat >> 24) & 0xFF);

            Array.Copy(Encoding.Default.GetBytes(_szCommentaire), 0, _byBufferToSend, iPos, _szCommentaire.Length);
            iPos += _szCommentaire.Length;
            _byBufferToSend[iPos] = 0;
        }

        /// <summary>
        /// Payload is the 4-byte channel identifier alone, giving a 12-byte buffer.
        /// </summary>
        public static void PackMsgVxReadEtat(out byte[] _byBufferToSend, int _iIdVx) 
        {
            _iIdVx = IPAddress.HostToNetworkOrder(_iIdVx);

            byte[] byHeader;
            PackHeader(out byHeader, (byte)eCMD.VX_READ_ETAT, 0, 4); //0x0F

            _byBufferToSend = new byte[byHeader.Length + 4];

            int iPos = 0;
            Array.Copy(byHeader, 0, _byBufferToSend, iPos, byHeader.Length);
            iPos += byHeader.Length;

            _byBufferToSend[iPos++] = (byte)(_iIdVx & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdVx >> 8) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdVx >> 16) & 0xFF);
            _byBufferToSend[iPos] = (byte)((_iIdVx >> 24) & 0xFF);
        }

        /// <summary>
        /// Each of the first Program.NB_LIM_PER_CHAN entries of the three string arrays is
        /// required, and _bLDir is read only from protocol version 3 on. Per limit, value "10",
        /// hysteresis "1" and delay "5" cost 3+2+2 = 7 bytes, plus one direction byte from version
        /// 3, giving 8. The header length is the 4-byte id, the 1-byte state and the summed limit
        /// bytes.
        /// </summary>
        public static void PackMsgVxWriteEtat(out byte[] _byBufferToSend, int _iIdVx, byte _byEtatLimVx, string[] _sLValue, string[] _sLHysto, string[] _sLDelay, bool[] _bLDir) 
        {
            _iIdVx = IPAddress.HostToNetworkOrder(_iIdVx);

            byte[] byHeader;
            //0=ID_VX(4 bytes)
            //4=etat de l'alarme (1 bytes)
            //A 5, pour chaque limite (4 fois) : valeur, hysteresis, et delay en chaine de caractere (terminaison nulle)
            int nbByte = 0;
            for (int i = 0; i < Program.NB_LIM_PER_CHAN; i++)
                nbByte += _sLValue[i].Length + 1 + _sLHysto[i].Length + 1 + _sLDelay[i].Length + 1;
            // The direction byte is counted once per limit, matching the one written inside the
            // loop below under the same version test.
            if (Program.VisulogProtoVers >= 3)
                nbByte += Program.NB_LIM_PER_CHAN;
            PackHeader(out byHeader, (byte)eCMD.VX_WRITE_ETAT, 0, 5 + nbByte); //0x10)

            _byBufferToSend = new byte[byHeader.Length + 4 + 1 + nbByte];

            int iPos = 0; ;
            Array.Copy(byHeader, 0, _byBufferToSend, iPos, byHeader.Length);
            iPos += byHeader.Length;

            _byBufferToSend[iPos++] = (byte)(_iIdVx & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdVx >> 8) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdVx >> 16) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdVx >> 24) & 0xFF);

            _byBufferToSend[iPos++] = _byEtatLimVx;

            // Limits are written in array order. Each is value, hysteresis and delay as
            // zero-terminated strings, then the optional direction byte (1 for true, 0 for false).
            for (int i = 0; i < Program.NB_LIM_PER_CHAN; i++)
            {
                Array.Copy(Encoding.Default.GetBytes(_sLValue[i]), 0, _byBufferToSend, iPos, _sLValue[i].Length);
                iPos += _sLValue[i].Length;
                _byBufferToSend[iPos++] = 0;

                Array.Copy(Encoding.Default.GetBytes(_sLHysto[i]), 0, _byBufferToSend, iPos, _sLHysto[i].Length);
                iPos += _sLHysto[i].Length;
                _byBufferToSend[iPos++] = 0;

                Array.Copy(Encoding.Default.GetBytes(_sLDelay[i]), 0, _byBufferToSend, iPos, _sLDelay[i].Length);
                iPos += _sLDelay[i].Length;
                _byBufferToSend[iPos++] = 0;

                if (Program.VisulogProtoVers >= 3)
                    _byBufferToSend[iPos++] = _bLDir[i] ? (byte)1 : (byte)0; //Direction alarme haute
            }
        }

        /// <summary>
        /// Same layout as the current-values request: element count equals the number of ids, 4
        /// bytes each. Only the command byte differs.
        /// </summary>
        public static void PackMsgVxInfo(out byte[] _byBufferToSend, int[] _aIdVx) 
        {

            byte[] byHeader;					
            PackHeader(out byHeader, (byte)eCMD.FICHIER_RES_VX_INFO, (short)_aIdVx.Length, _aIdVx.Length * 4); //0x0C


            _byBufferToSend = new byte[byHeader.Length + _aIdVx.Length * 4];

            int iPos = 0;
            Array.Copy(byHeader, 0, _byBufferToSend, iPos, byHeader.Length);
            iPos += byHeader.Length;

            //BitConverter est droit comme un pied et envoie L-B-E meme si on lui demande de convertir en BIG ENDIAN, donc je prefere IPAddress et tant pis pour les requetes
            for (int c = 0; c < _aIdVx.Length; c++)
            {
                // As in PackMsgValCourantes, the caller's array is overwritten with the
                // byte-swapped identifiers.
                _aIdVx[c] = IPAddress.HostToNetworkOrder(_aIdVx[c]); //Conversion en format reseau = B-B-E 

                _byBufferToSend[iPos++] = (byte)(_aIdVx[c] & 0xFF);			//LoLoByte
                _byBufferToSend[iPos++] = (byte)((_aIdVx[c] >> 8) & 0xFF);	//LoHiByte
                _byBufferToSend[iPos++] = (byte)((_aIdVx[c] >> 16) & 0xFF);	//HiLoByte
                _byBufferToSend[iPos++] = (byte)((_aIdVx[c] >> 24) & 0xFF);	//HiHiByte
            }
        }


        /// <summary>
        /// Payload is the 4-byte file identifier alone, giving a 12-byte buffer.
        /// </summary>
        public static void PackMsgFichierResDates(out byte[] _byBufferToSend, int _iIdFichier) 
        {
            _iIdFichier = IPAddress.HostToNetworkOrder(_iIdFichier);

            byte[] byHeader;
            PackHeader(out byHeader, (byte)eCMD.FICHIER_RES_DATE, 0, 4); //0x0D

            _byBufferToSend = new byte[byHeader.Length + 4];

            int iPos = 0;
            Array.Copy(byHeader, 0, _byBufferToSend, iPos, byHeader.Length);
            iPos += byHeader.Length;

            _byBufferToSend[iPos++] = (byte)(_iIdFichier & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdFichier >> 8) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdFichier >> 16) & 0xFF);
            _byBufferToSend[iPos] = (byte)((_iIdFichier >> 24) & 0xFF);
        }

        /// <summary>
        /// 21-byte payload: file id (4), channel id (4), date (8), mode letter (1), point count
        /// (4). The header declares it as 12 + 8 + 1: the three integers plus the date plus the
        /// letter.
        /// </summary>
        public static void PackMsgFichierResVxPlot(out byte[] _byBufferToSend, int _iIdFichier, int _iIdVx, double _dbDate, int _nPts, int _iMode) 
        {
            _iIdFichier = IPAddress.HostToNetworkOrder(_iIdFichier);
            _iIdVx = IPAddress.HostToNetworkOrder(_iIdVx);
            _nPts = IPAddress.HostToNetworkOrder(_nPts);

            //-- Convert time_t en format reseau
            byte[] byBufferTime = System.BitConverter.GetBytes(_dbDate);   //net=t, time=t(meme type) local=__time64_t
            if (System.BitConverter.IsLittleEndian)
                Array.Reverse(byBufferTime);


            byte[] byHeader;
            PackHeader(out byHeader, (byte)eCMD.FICHIER_RES_VX_PLOT, 0, 12 + byBufferTime.Length + 1 ); //0x0E

            _byBufferToSend = new byte[byHeader.Length + 12  + byBufferTime.Length + 1];

            int iPos = 0;
            Array.Copy(byHeader, 0, _byBufferToSend, iPos, byHeader.Length);
            iPos += byHeader.Length;

            _byBufferToSend[iPos++] = (byte)(_iIdFichier & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdFichier >> 8) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdFichier >> 16) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdFichier >> 24) & 0xFF);

            _byBufferToSend[iPos++] = (byte)(_iIdVx & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdVx >> 8) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdVx >> 16) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdVx >> 24) & 0xFF);

            Array.Copy(byBufferTime, 0, _byBufferToSend, iPos, byBufferTime.Length);
            iPos += byBufferTime.Length;

            // The mode picks the letter: 0 gives 'P', 1 gives 'S' and 2 gives 'F'. It sits between
            // the date and the point count.
            switch (_iMode)
		    {

            case 0:
                _byBufferToSend[iPos++] = (byte)'P';	// Pan
                break;
			
                case 1:
                    _byBufferToSend[iPos++] = (byte)'S';	// Suivants
                    break;

            case 2:
                _byBufferToSend[iPos++] = (byte)'F';	// Fin
                break;
		    }

            _byBufferToSend[iPos++] = (byte)(_nPts & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_nPts >> 8) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_nPts >> 16) & 0xFF);
            _byBufferToSend[iPos] = (byte)((_nPts >> 24) & 0xFF);
        }

        /// <summary>
        /// Element count is fixed at 1. The 20-byte payload is channel id (4), date (8), duration
        /// (4) and point count (4), with the date reversed into big-endian order like the other
        /// doubles.
        /// </summary>
        public static void PackMsgCTendanceVxPlot(out byte[] _byBufferToSend, int _iIdVx, double _dbDate, int _iDuree, int _nPts) 
        {
            _iIdVx = IPAddress.HostToNetworkOrder(_iIdVx);
            _iDuree = IPAddress.HostToNetworkOrder(_iDuree);
            _nPts = IPAddress.HostToNetworkOrder(_nPts);

            //-- Convert time_t en format reseau
            byte[] byBufferTime = System.BitConverter.GetBytes(_dbDate);   //net=t, time=t(meme type) local=__time64_t
            if (System.BitConverter.IsLittleEndian)
                Array.Reverse(byBufferTime);


            byte[] byHeader;
            PackHeader(out byHeader, (byte)eCMD.CTENDANCE_VX_PLOT, 1, 12 + byBufferTime.Length ); //0x11

            _byBufferToSend = new byte[byHeader.Length + 12  + byBufferTime.Length];

            int iPos = 0;
            Array.Copy(byHeader, 0, _byBufferToSend, iPos, byHeader.Length);
            iPos += byHeader.Length;

            _byBufferToSend[iPos++] = (byte)(_iIdVx & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdVx >> 8) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdVx >> 16) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iIdVx >> 24) & 0xFF);

            Array.Copy(byBufferTime, 0, _byBufferToSend, iPos, byBufferTime.Length);
            iPos += byBufferTime.Length;

            _byBufferToSend[iPos++] = (byte)(_iDuree & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iDuree >> 8) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iDuree >> 16) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_iDuree >> 24) & 0xFF);

            _byBufferToSend[iPos++] = (byte)(_nPts & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_nPts >> 8) & 0xFF);
            _byBufferToSend[iPos++] = (byte)((_nPts >> 16) & 0xFF);
            _byBufferToSend[iPos] = (byte)((_nPts >> 24) & 0xFF);
        }

        /// <summary>
        /// Header-only frame carrying command 255, with no payload.
        /// </summary>
        public static void PackMsgExitNetworkThread(out byte[] _byBufferToSend) 
        {
            byte[] byHeader;
            PackHeader(out byHeader, (byte)eCMD.EXIT_NETWORK_THREAD, 0, 0); //0xFF

            _byBufferToSend = (byte[])byHeader.Clone();
        }

        /// <summary>
        /// Header-only request. Copying into a new array gives the same result as the Clone used by
        /// the other header-only builders.
        /// </summary>
        public static void PackMsgProtocolVersion(out byte[] _byBufferToSend) 
        {
            byte[] byHeader;
            PackHeader(out byHeader, (byte)eCMD.PROTOCOL_VERSION, 0, 0); //0x15

            _byBufferToSend = new byte[byHeader.Length];
            Array.Copy(byHeader, 0, _byBufferToSend, 0, byHeader.Length);
        }

        /// <summary>
        /// 24-byte payload: file id, channel id, start date, end date. The dates are 8-byte doubles
        /// reversed on little-endian hosts, as in PackMsgFichierResStat.
        /// </summary>
        public static void PackMsgFichierResMeasByDate(out byte[] _byBufferToSend, int _iIdFichier, int _iIdVx, double _dbDateDeb, double _dbDateFin) 
        {
            _iIdFichier = IPAddress.HostToNetworkOrder(_iIdFichier);
            _iIdVx = IPAddress.HostToNetworkOrder(_iIdVx);

            //-- Convert time_t en format reseau
            byte[] byBufferTimeDeb = System.BitConverter.GetBytes(_dbDateDeb);
            if (System.BitConverter.IsLittleEndian)
                Array.Reverse(byBufferTimeDeb);


            byte[] byBufferTimeFin = System.BitConverter.GetBytes(_dbDateFin);
            if (System.BitConverter.IsLittleEndian)
                Array.Reverse(byBufferTimeFin);


            byte[] byHeader; 
            PackHeader(out byHeader, (byte)eCMD.FICHIER_RES_BY_DATE, 0, 8 + byBufferTimeDeb.Length + byBufferTimeFin.Length); //0x14

            _byBufferToSend = new byte[byHeader.Length + 8 + byBufferTimeDeb.Length + byBufferTimeFin.Length];

            int nPos = 0;
            Array.Copy(byHeader, 0, _byBufferToSend, nPos, byHeader.Length);
            nPos += byHeader.Length;

            _byBufferToSend[nPos++] = (byte)(_iIdFichier & 0xFF);
            _byBufferToSend[nPos++] = (byte)((_iIdFichier >> 8) & 0xFF);
            _byBufferToSend[nPos++] = (byte)((_iIdFichier >> 16) & 0xFF);
            _byBufferToSend[nPos++] = (byte)((_iIdFichier >> 24) & 0xFF);

            _byBufferToSend[nPos++] = (byte)(_iIdVx & 0xFF);
            _byBufferToSend[nPos++] = (byte)((_iIdVx >> 8) & 0xFF);
            _byBufferToSend[nPos++] = (byte)((_iIdVx >> 16) & 0xFF);
            _byBufferToSend[nPos++] = (byte)((_iIdVx >> 24) & 0xFF);

            Array.Copy(byBufferTimeDeb, 0, _byBufferToSend, nPos, byBufferTimeDeb.Length);
            nPos += byBufferTimeDeb.Length;

            Array.Copy(byBufferTimeFin, 0, _byBufferToSend, nPos, byBufferTimeFin.Length);
            nPos += byBufferTimeFin.Length;
        }


        /// <summary>
        /// Returns 0 when AddMessageToSend accepts the buffer on the first call. Otherwise it waits
        /// 100 ms and returns -1 if the connection is down, or 1 if it is still up. The loop body
        /// always returns, so AddMessageToSend is called at most once.
        /// </summary>
        public static int SendMessage(ref byte[] _byBufferToSend, VisulogTCP _myVisulog)
        {
            while (!_myVisulog.AddMessageToSend(ref _byBufferToSend, _byBufferToSend.Length))
            {
                System.Threading.Thread.Sleep(100);		//On attend que le message précédent soit envoyé
                if (!_myVisulog.IsConnected())
                    return -1;

                return 1; 
            }
            return 0;
        }

        /// <summary>
        /// Reads bytes from iPosition up to a zero byte, turning each byte into one char by its
        /// numeric value. On return iPosition points just past the terminator. A zero at the start
        /// yields an empty string and advances by one. With no zero before the end of the array,
        /// indexing throws IndexOutOfRangeException.
        /// </summary>
        public static string ReadString(byte[] _aSource, ref int iPosition)
        {
            string sz = "";
            while (_aSource[iPosition] != 0)
            {
                sz += (char)_aSource[iPosition++];
            }
            iPosition++;
            return sz;
        }

        /// <summary>
        /// Returns the byte at iPosition and advances by one.
        /// </summary>
        public static byte ReadByte(byte[] _aSource, ref int iPosition)
        {
            return (_aSource[iPosition++]);
        }

        /// <summary>
        /// The four bytes are summed low byte first, then NetworkToHostOrder swaps them. On a
        /// little-endian host, wire bytes 00 00 00 10 sum to 0x10000000 and swap to 16. A high top
        /// byte overflows the sum into a negative int, which the default unchecked context keeps as
        /// the intended bit pattern.
        /// </summary>
        public static int ReadInteger(byte[] _aSource, ref int iPosition)
        {
            int vn = _aSource[iPosition++];
            vn += _aSource[iPosition++] * 256;
            vn += _aSource[iPosition++] * 256 * 256;
            vn += _aSource[iPosition++] * 256 * 256 * 256;

            return IPAddress.NetworkToHostOrder(vn);
        }

        /// <summary>
        /// Same approach for two bytes: wire bytes 01 2C sum to 0x2C01 and swap to 300. The byte *
        /// 256 product is cast to short before adding, so a high first byte wraps to a negative
        /// value with the correct bits.
        /// </summary>
        public static short ReadShort(byte[] _aSource, ref int iPosition)
        {
            short vn = _aSource[iPosition++];
            vn += (short)(_aSource[iPosition++] * 256);

            return IPAddress.NetworkToHostOrder(vn);
        }

        /// <summary>
        /// Copies 4 bytes starting at iPosition and reverses them on a little-endian host, so a
        /// big-endian IEEE 754 float is decoded. iPosition advances by 4 only after the conversion
        /// succeeds.
        /// </summary>
        public static float ReadFloat(byte[] _aSource, ref int iPosition)
        {
            float vn;
            byte[] aTemp = new byte[4];

            for (int iPos = 0; iPos < aTemp.Length; iPos++)
                aTemp[iPos] = _aSource[iPosition + iPos];

            if (BitConverter.IsLittleEndian)
                Array.Reverse(aTemp);

            vn = BitConverter.ToSingle(aTemp, 0);

            iPosition += aTemp.Length;
            return vn;
        }

        public static double ReadDouble(byte[] _aSource, ref int iPosition)
        {
            double vn;
            byte[] aTemp = new byte[8];

            for (int iPos = 0; iPos < aTemp.Length; iPos++)
                aTemp[iPos] = _aSource[iPosition + iPos];

            if (BitConverter.IsLittleEndian)
                Array.Reverse(aTemp);

            vn = BitConverter.ToDouble(aTemp, 0);

            iPosition += aTemp.Length;
            return vn;
        }

        /// <summary>
        /// Copies iSize bytes into the start of _aDest and advances iPosition by iSize. _aDest must
        /// already hold at least iSize bytes, or Array.Copy throws and iPosition is left unchanged.
        /// </summary>
        public static void ReadBinaries(byte[] _aSource, ref int iPosition, byte[] _aDest, int iSize)
        {
            Array.Copy(_aSource, iPosition, _aDest, 0, iSize);
            iPosition += iSize;
        }
    }
}
