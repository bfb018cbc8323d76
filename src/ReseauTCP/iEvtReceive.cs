/*
 * Declares the contract for receiving network replies. Twenty-four handlers share one signature:
 * the received byte array followed by two Int16 values. One handler takes no arguments. An
 * implementing class must define every member, so adding a handler here forces a change in each
 * implementer.
 */
using System;

namespace ReseauTCP
{
	/// <summary>
	/// Descrition résumée de iEvtReceive.
	/// </summary>
	public interface iEvtReceive
	{
		void Evt_CmdAuthent(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		void Evt_CmdVxDispo(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		void Evt_CmdVxValCourantes(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		void Evt_CmdConfNom(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		void Evt_CmdVxListeAlarmes(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		void Evt_CmdVxReadEtat(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		void Evt_CmdVxWriteEtat(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		void Evt_CmdVxInfo(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		void Evt_CmdJournDispo(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		void Evt_CmdJournVal(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		void Evt_CmdJournNbEnreg(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		void Evt_CmdFichierResDispo(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		void Evt_CmdFichierResVx(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		void Evt_CmdFichierResStat(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		void Evt_CmdAcquitAlarmes(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		void Evt_CmdFichierResDate(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		void Evt_CmdFichierResVxPlot(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		void Evt_CmdCTendanceVxPlot(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		/// <summary>
		/// This is the only member with no buffer and no counts, so an implementer has no message
		/// data to inspect here.
		/// </summary>
		void Evt_DeconnexionServeur();
		void Evt_CmdInfosManageUser(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		void Evt_CmdVerifPassword(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		void Evt_CmdFichierResultMeasByDat(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		void Evt_CmdProtocolVersion(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		void Evt_CmdPrintingParameters(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
		void Evt_CmdChangePassword(Byte[] _aMsgRcv, Int16 _shNbElt, Int16 _byFlagErr);
	}
}; // end of namespace
