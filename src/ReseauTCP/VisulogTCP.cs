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
            m_sendSema = new Semaphore(0, _iSizeSendQueue);
            m_sendMut = new Mutex();

            m_receiveMut = new Mutex();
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
                m_clientTCP.LingerState = new System.Net.Sockets.LingerOption(false, 0);
                m_clientTCP.Connect(_szHost, _iPort);
                m_nwStream = m_clientTCP.GetStream();
            }
            catch (Exception e)
            {
                // Le client non connecte est libere
                this.Close();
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
            if (!this.IsConnected() && _byBuffer[0] != 0xFF)
                return false;

            // Ajout seulement si il reste de la place dans la file d'envoi (test et ajout sous le mutex)
            m_sendMut.WaitOne();
            if (GetNbMsgInQueue() < m_iSizeQueue)
            {
                // Création structure interface / thread envoi
                strMessage sMessage = new strMessage();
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
                byte byCommande = 0x18;    // Valeur invalide

                // Attente signalisation message à l'envoi
                m_sendSema.WaitOne();
                
                // Dépilement message
                m_sendMut.WaitOne();
                    strMessage sMessage = (strMessage)m_sendQueue.Dequeue();
                m_sendMut.ReleaseMutex();

                // Test si c'est un message de fermeture
                if (sMessage.byBuffer[0] == 0xFF)
                {
                    this.Close();
                    return;
                }
                else if (this.IsConnected())
                {
                    // Envoi du message
                    try
                    {
                        m_nwStream.Write(sMessage.byBuffer, 0, sMessage.iSizeBuffer);
                    }
                    catch (Exception e)
                    {
                        // Déconnexion
                        this.Close();
                        m_evtReceive.Evt_DeconnexionServeur();
                        continue;
                    }

                    // Attente réception réponse
                    byte[] byReceiveBuffer = new byte[8];
                    byte byAcquittement;
                    Int16 shVFSerial;

                    try
                    {
                        if (m_nwStream.Read(byReceiveBuffer, 0, 8) <= 0)
                            throw new System.IO.IOException("Connexion fermée par le serveur");

                        // Décodage réponse
                        byCommande = byReceiveBuffer[0];
                        byAcquittement = byReceiveBuffer[1];
                        shVFSerial = (Int16)(byReceiveBuffer[2] * 256 + byReceiveBuffer[3]);
                    }
                    catch (Exception e)
                    {
                        // Déconnexion
                        this.Close();
                        m_evtReceive.Evt_DeconnexionServeur();
                        continue;
                    }
                    int iReceiveBufferSize = (int)(byReceiveBuffer[4] * 256 * 256 * 256 + byReceiveBuffer[5] * 256 * 256 + byReceiveBuffer[6] * 256 + byReceiveBuffer[7]);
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

                    switch (byCommande)
                    {
                        case 0x00:
                            m_evtReceive.Evt_CmdAuthent(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x01:
                            m_evtReceive.Evt_CmdVxDispo(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x03:
                            m_evtReceive.Evt_CmdConfNom(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x02:
                            m_evtReceive.Evt_CmdVxValCourantes(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x04:
                            m_evtReceive.Evt_CmdVxListeAlarmes(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x06:
                            m_evtReceive.Evt_CmdJournDispo(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x07:
                            m_evtReceive.Evt_CmdJournVal(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x08:
                            m_evtReceive.Evt_CmdJournNbEnreg(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x09:
                            m_evtReceive.Evt_CmdFichierResDispo(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x0A:
                            m_evtReceive.Evt_CmdFichierResVx(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x0B:
                            m_evtReceive.Evt_CmdFichierResStat(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x05:
                            m_evtReceive.Evt_CmdAcquitAlarmes(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x0F:
                            m_evtReceive.Evt_CmdVxReadEtat(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x10:
                            m_evtReceive.Evt_CmdVxWriteEtat(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x0C:
                            m_evtReceive.Evt_CmdVxInfo(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x0D:
                            m_evtReceive.Evt_CmdFichierResDate(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x0E:
                            m_evtReceive.Evt_CmdFichierResVxPlot(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x11:
                            m_evtReceive.Evt_CmdCTendanceVxPlot(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x12:
                            m_evtReceive.Evt_CmdInfosManageUser(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x13:
                            m_evtReceive.Evt_CmdVerifPassword(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x14:
                            m_evtReceive.Evt_CmdFichierResultMeasByDat(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x15:
                            m_evtReceive.Evt_CmdProtocolVersion(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x16:
                            m_evtReceive.Evt_CmdPrintingParameters(byData, shVFSerial, byAcquittement);
                            break;
                        case 0x17:
                            m_evtReceive.Evt_CmdChangePassword(byData, shVFSerial, byAcquittement);
                            break;
                    }

                    m_receiveMut.ReleaseMutex();
                }
                else System.Threading.Thread.Sleep(500);        // Non connecté, on attend, juste le temps le temps de vider les messages à envoyer
            }
        }
    }
}
