using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Collections;
using System.Windows.Forms;

namespace ReseauTCP
{
    // Taille de la file d'envoi donnee a GetInstance par la page des valeurs courantes
    public static class TypeConnectionTCP
    {
        public const int REQUEST = 3;
    }

    public class VisulogTCP
    {
        // Interface pour évenement de déconnexion/réceptions
        private iEvtReceive m_evtReceive;
        
        // Synchonisation entre thread envoi et interface
        private static Semaphore m_sendSema;
        
        // Thread envoi
        private Thread m_threadSend;

        // File d'attente des messages à envoyer
        private Queue m_sendQueue;
        
        // Structure d'échange entre interface et thread envoi
        private struct strMessage
        {
            public byte[] byBuffer;
            public int iSizeBuffer;
        }

        // Mutex pour accès à la file d'envoi
        private Mutex m_sendMut;

        // Taille max de la file d'attente des messages à envoyer
        private int m_iSizeQueue;

        // Mutex de traitement des messages reçus
        private Mutex m_receiveMut;

        // Client TCP et flux TCP
        private TcpClient m_clientTCP;
        private NetworkStream m_nwStream;

        // Instance singleton
        private static VisulogTCP _VisulogTCP;

        // Constructeur privé pour singleton
        private VisulogTCP(iEvtReceive _evtReceive, int _iSizeSendQueue, bool _bSendThreadStart)
        {
            m_evtReceive = _evtReceive;
            m_sendQueue = new Queue();
            m_iSizeQueue = _iSizeSendQueue;
            // Initial count 0, maximum equal to the queue size. The size must be at least 1 or the
            // constructor throws. Each Release is paired with an Enqueue under the same size test,
            // so the count never exceeds the maximum.
            m_sendSema = new Semaphore(0, _iSizeSendQueue);
            m_sendMut = new Mutex();

            m_receiveMut = new Mutex();
            // The thread is created here but started only once, by StartSendThread, while it is
            // still Unstarted.
            m_threadSend = new Thread(new ThreadStart(ThreadSend));
            if (_bSendThreadStart)
                StartSendThread();
        }

        // Interface pour obtenir une instance de la classe de type VisulogTCP
        public static VisulogTCP GetInstance(iEvtReceive _evtReceive, int _iSizeSendQueue, bool _bSendThreadStart)
        {
            // Si première instanciation, création
            if (_VisulogTCP == null)
            {
                // Only the first call fixes the queue size and the thread start flag. Later calls
                // ignore both and only replace the handler when a non-null one is given.
                _VisulogTCP = new VisulogTCP(_evtReceive, _iSizeSendQueue, _bSendThreadStart);
            }
            // Sinon màj interface
            else
            {
                if (_evtReceive != null)
                    _VisulogTCP.m_evtReceive = _evtReceive;
            }

            return _VisulogTCP;
        }

        // Màj interface de réception
        public void SetiEvtReceive(iEvtReceive _evtReceive)
        {
            m_evtReceive = _evtReceive;
        }

        // Connexion serveur TCP
        public void Connect(string _szHost, int _iPort)
        {
            try
            {
                m_clientTCP = new TcpClient();
                // Lingering is disabled, so Close returns without waiting for unsent data.
                m_clientTCP.LingerState = new System.Net.Sockets.LingerOption(false, 0);
                m_clientTCP.Connect(_szHost, _iPort);
                m_nwStream = m_clientTCP.GetStream();
            }
            catch (Exception e)
            {
                // Le client non connecte est libere
                this.Close();
                // Errors are not rethrown. The caller must check IsConnected after Connect.
                MessageBox.Show(e.Message);
            }
        }

        // Fermeture connexion serveur TCP
        public void Close()
        {
            if (m_nwStream != null)
            {
                m_nwStream.Close();
                m_nwStream.Dispose();
                m_nwStream = null;
            }
            if (m_clientTCP != null)
            {
                m_clientTCP.Close();
                m_clientTCP = null;
            }
        }

        // Test si connecté à serveur TCP
        public Boolean IsConnected()
        {
            try
            {
                // After Close m_clientTCP is null. The resulting exception is caught and reported
                // as not connected.
                return m_clientTCP.Connected;
            }
            catch(Exception e)
            {
                return false;
            }
        }

        // Démarrage thread d'envoi
        public Boolean StartSendThread()
        {
            Boolean bRet = false;    // Retour fonction

            // Démarrage si non démarré
            if (m_threadSend.ThreadState == ThreadState.Unstarted)
            {
                // Le thread d'envoi ne retient pas le processus a la fermeture (reponse attendue d'un serveur muet)
                m_threadSend.IsBackground = true;
                m_threadSend.Start();
                bRet = true;
            }
            return bRet;
        }

        // Accès à la taille de la file d'envoi
        public int GetNbMsgInQueue()
        {
            return m_sendQueue.Count;
        }

        // ajout message à la file d'envoi
        public Boolean AddMessageToSend(ref byte[] _byBuffer, int _iSizeBuffer)
        {
            Boolean bRet = false;     // Retour fonction

            // Retour si non connecté, sauf pour le message de fermeture du thread d'envoi
            if (!this.IsConnected() && _byBuffer[0] != (byte)Protocol.eCMD.EXIT_NETWORK_THREAD)
                return false;

            // Ajout seulement si il reste de la place dans la file d'envoi (test et ajout sous le mutex)
            m_sendMut.WaitOne();
            // GetNbMsgInQueue is called under m_sendMut, so the test and the Enqueue cannot be
            // split by another caller.
            if (GetNbMsgInQueue() < m_iSizeQueue)
            {
                // Création structure interface / thread envoi
                strMessage sMessage = new strMessage();
                // Only the array reference is stored. The caller must leave the buffer unchanged
                // until the send thread has written it.
                sMessage.byBuffer = _byBuffer;
                sMessage.iSizeBuffer = _iSizeBuffer;

                // Ajout message à la file d'envoi
                m_sendQueue.Enqueue(sMessage);

                // Signalisation au thread d'envoi qu'un message est dispo
                m_sendSema.Release(1);
                bRet = true;
            }
            m_sendMut.ReleaseMutex();
            return bRet;
        }

        // Prise du mutex de réception
        // (Evite que les messages soient traités en même temps)
        public void PrendreReceiveMutex()
        {
            m_receiveMut.WaitOne();
        }

        // Rend le mutex de réception
        public void RendreReceiveMutex()
        {
            m_receiveMut.ReleaseMutex();
        }

        // Traitement envoi des messages (sur thread dédiés)
        private void ThreadSend()
        {
            while (true)
            {
                // The initial value matches no case, so no handler fires unless a header has been
                // decoded.
                byte byCommande = (byte)Protocol.eCMD.OUT_OF_RANGE;    // Valeur invalide

                // Attente signalisation message à l'envoi
                m_sendSema.WaitOne();
                
                // Dépilement message
                m_sendMut.WaitOne();
                    // The semaphore wait guarantees the queue holds at least one message here, so
                    // Dequeue cannot run on an empty queue.
                    strMessage sMessage = (strMessage)m_sendQueue.Dequeue();
                m_sendMut.ReleaseMutex();

                // Test si c'est un message de fermeture
                if (sMessage.byBuffer[0] == (byte)Protocol.eCMD.EXIT_NETWORK_THREAD)
                {
                    // Messages queued behind the exit command are never sent. Once this returns,
                    // the thread is stopped and StartSendThread returns false from then on.
                    this.Close();
                    return;
                }
                else if (this.IsConnected())
                {
                    // Envoi du message
                    try
                    {
                        // The protocol is one request and one reply. Each message written is
                        // followed by a blocking read of its reply before the next message is
                        // dequeued.
                        m_nwStream.Write(sMessage.byBuffer, 0, sMessage.iSizeBuffer);
                    }
                    catch (Exception e)
                    {
                        // Déconnexion
                        this.Close();
                        // The handler is told after the socket is closed. Messages still queued
                        // then go through the not-connected branch and are discarded.
                        m_evtReceive.Evt_DeconnexionServeur();
                        continue;
                    }

                    // Attente réception réponse
                    byte[] byReceiveBuffer = new byte[8];
                    byte byAcquittement;
                    Int16 shNbElt;

                    try
                    {
                        // A return of 0 means the server closed the stream. The header is 8 bytes:
                        // command, acknowledgement, 2-byte count and 4-byte data length.
                        if (m_nwStream.Read(byReceiveBuffer, 0, 8) <= 0)
                            throw new System.IO.IOException("Connexion fermée par le serveur");

                        // Décodage réponse
                        byCommande = byReceiveBuffer[0];
                        byAcquittement = byReceiveBuffer[1];
                        // Big-endian 16-bit count: bytes 01 02 give 258. The cast to Int16 maps
                        // 0xFFFF (65535) to -1, so values above 32767 arrive negative.
                        shNbElt = (Int16)(byReceiveBuffer[2] * 256 + byReceiveBuffer[3]);
                    }
                    catch (Exception e)
                    {
                        // Déconnexion
                        this.Close();
                        m_evtReceive.Evt_DeconnexionServeur();
                        continue;
                    }
                    // Big-endian 32-bit data length: bytes 00 00 01 00 give 256. A first byte of
                    // 0x80 or more overflows into a negative int when arithmetic is unchecked,
                    // which the next test rejects.
                    int iReceiveBufferSize = byReceiveBuffer[4] * 256 * 256 * 256 + byReceiveBuffer[5] * 256 * 256 + byReceiveBuffer[6] * 256 + byReceiveBuffer[7];
                    if (iReceiveBufferSize < 0)
                    {
                        // Taille invalide : déconnexion
                        this.Close();
                        m_evtReceive.Evt_DeconnexionServeur();
                        continue;
                    }
                    byte[] byData;
                    try
                    {
                        // A length of 0 gives an empty array, so handlers always receive a
                        // non-null buffer.
                        byData = new byte[iReceiveBufferSize];
                    }
                    catch (OutOfMemoryException e)
                    {
                        // Déconnexion
                        this.Close();
                        m_evtReceive.Evt_DeconnexionServeur();
                        continue;
                    }

                    if (iReceiveBufferSize != 0)
                    {
                        // Réception du bloc de données de taille variable
                        try
                        {
                            int iSizeReceived = 0;
                            do
                            {
                                // Read may return fewer bytes than requested, so the loop
                                // continues until exactly iReceiveBufferSize bytes have arrived.
                                int iRead = m_nwStream.Read(byData, iSizeReceived, iReceiveBufferSize - iSizeReceived);
                                if (iRead <= 0)
                                    throw new System.IO.IOException("Connexion fermée par le serveur");
                                iSizeReceived += iRead;
                            } while (iSizeReceived != iReceiveBufferSize);
                        }
                        catch (Exception e)
                        {
                            // Déconnexion
                            this.Close();
                            m_evtReceive.Evt_DeconnexionServeur();
                            continue;
                        }
                    }

                    // Traitement réception
                    m_receiveMut.WaitOne();

                    // Handlers run on the send thread while the receive mutex is held. Code that
                    // calls PrendreReceiveMutex waits until the handler returns. A command with no
                    // case is consumed and dropped without any event.
                    switch (byCommande)
                    {
                        case (byte)Protocol.eCMD.AUTHENT:
                            m_evtReceive.Evt_CmdAuthent(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.VX_DISPO:
                            m_evtReceive.Evt_CmdVxDispo(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.CONF_NOM:
                            m_evtReceive.Evt_CmdConfNom(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.VX_VAL_COURANTES:
                            m_evtReceive.Evt_CmdVxValCourantes(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.VX_LISTE_ALARMES:
                            m_evtReceive.Evt_CmdVxListeAlarmes(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.JOURN_DISPO:
                            m_evtReceive.Evt_CmdJournDispo(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.JOURN_VAL:
                            m_evtReceive.Evt_CmdJournVal(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.JOURN_NB_ENREG:
                            m_evtReceive.Evt_CmdJournNbEnreg(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.FICHIER_RES_DISPO:
                            m_evtReceive.Evt_CmdFichierResDispo(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.FICHIER_RES_VX:
                            m_evtReceive.Evt_CmdFichierResVx(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.FICHIER_RES_STAT:
                            m_evtReceive.Evt_CmdFichierResStat(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.ACQUIT_ALARMES:
                            m_evtReceive.Evt_CmdAcquitAlarmes(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.VX_READ_ETAT:
                            m_evtReceive.Evt_CmdVxReadEtat(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.VX_WRITE_ETAT:
                            m_evtReceive.Evt_CmdVxWriteEtat(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.FICHIER_RES_VX_INFO:
                            m_evtReceive.Evt_CmdVxInfo(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.FICHIER_RES_DATE:
                            m_evtReceive.Evt_CmdFichierResDate(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.FICHIER_RES_VX_PLOT:
                            m_evtReceive.Evt_CmdFichierResVxPlot(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.CTENDANCE_VX_PLOT:
                            m_evtReceive.Evt_CmdCTendanceVxPlot(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.INFOS_DROITS_USER:
                            m_evtReceive.Evt_CmdInfosManageUser(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.VERIF_PASSWORD:
                            m_evtReceive.Evt_CmdVerifPassword(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.FICHIER_RES_BY_DATE:
                            m_evtReceive.Evt_CmdFichierResultMeasByDat(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.PROTOCOL_VERSION:
                            m_evtReceive.Evt_CmdProtocolVersion(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.PRINTING_PARAM:
                            m_evtReceive.Evt_CmdPrintingParameters(byData, shNbElt, byAcquittement);
                            break;
                        case (byte)Protocol.eCMD.CHANGE_PASSWORD:
                            m_evtReceive.Evt_CmdChangePassword(byData, shNbElt, byAcquittement);
                            break;
                    }

                    m_receiveMut.ReleaseMutex();
                }
                else System.Threading.Thread.Sleep(500);        // Non connecté, on attend, juste le temps le temps de vider les messages à envoyer
            }
        }
    }
}
