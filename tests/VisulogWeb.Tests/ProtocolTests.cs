/*
 * Checks the bytes that Protocol's Pack methods build and its Read methods decode, with no server
 * and no window. Each message starts with an 8-byte header: the command byte, a zero byte, a
 * 16-bit element count and a 32-bit payload length, all big-endian, which AssertHeader rebuilds by
 * shifting. Payload drops the header so the fields can be compared. Some requests depend on
 * Program.VisulogProtoVers and a saved setting, which one test sets and restores. The assembly
 * attribute runs tests one at a time, since they share the program's static state and its single
 * window.
 */
using System;
using System.Linq;
using System.Text;
using ReseauTCP;
using VisulogWeb;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VisulogWeb.Tests
{
	public class ProtocolTests
	{
		static byte[] Payload(byte[] msg) { return msg.Skip(8).ToArray(); }

		static void AssertHeader(byte[] msg, Protocol.eCMD cmd, int nbElt, int nbOctet)
		{
			// For example, nbElt 2 gives bytes 0, 2 and nbOctet 7 gives 0, 0, 0, 7.
			Assert.Equal(new byte[] { (byte)cmd, 0, (byte)(nbElt >> 8), (byte)nbElt,
				(byte)(nbOctet >> 24), (byte)(nbOctet >> 16), (byte)(nbOctet >> 8), (byte)nbOctet }, msg.Take(8).ToArray());
			// The length check shows the payload holds exactly nbOctet bytes.
			Assert.Equal(8 + nbOctet, msg.Length);
		}

		[Fact]
		public void StringRequestsCarryEachStringWithItsTerminator()
		{
			byte[] msg;
			// Each string is one byte per character plus a zero: 3 + 4 = 7.
			Protocol.PackMsgAuthentification(out msg, "ab", "xyz");
			AssertHeader(msg, Protocol.eCMD.AUTHENT, 0, 7);
			Assert.Equal(Encoding.ASCII.GetBytes("ab\0xyz\0"), Payload(msg));

			Protocol.PackMsgChangePassword(out msg, "u", "old", "new1");
			AssertHeader(msg, Protocol.eCMD.CHANGE_PASSWORD, 0, 11);
			Assert.Equal(Encoding.ASCII.GetBytes("u\0old\0new1\0"), Payload(msg));

			Protocol.PackMsgVerifPassword(out msg, "pw");
			AssertHeader(msg, Protocol.eCMD.VERIF_PASSWORD, 0, 3);

			// Two 4-byte integers, then the empty comment as a single zero byte: 9.
			Protocol.PackMsgAcquittementAlarme(out msg, 7, 2, "");
			AssertHeader(msg, Protocol.eCMD.ACQUIT_ALARMES, 0, 9);
			Assert.Equal(new byte[] { 0, 0, 0, 7, 0, 0, 0, 2, 0 }, Payload(msg));
		}

		[Fact]
		public void IntegersAreSentBigEndian()
		{
			byte[] msg;
			// 258 is 0x0102 and 300 is 0x012C, giving bytes 1, 2 and 1, 44.
			Protocol.PackMsgJournauxVal(out msg, 258, 1, 300);
			AssertHeader(msg, Protocol.eCMD.JOURN_VAL, 0, 12);
			Assert.Equal(new byte[] { 0, 0, 1, 2, 0, 0, 0, 1, 0, 0, 1, 44 }, Payload(msg));

			Protocol.PackMsgValCourantes(out msg, new int[] { 5, 0x01020304 });
			AssertHeader(msg, Protocol.eCMD.VX_VAL_COURANTES, 2, 8);
			Assert.Equal(new byte[] { 0, 0, 0, 5, 1, 2, 3, 4 }, Payload(msg));

			// The count 10 is sent as a 16-bit value.
			Protocol.PackMsgListeVxAlarmes(out msg, 10);
			Assert.Equal(new byte[] { 0, 10 }, Payload(msg));
		}

		[Fact]
		public void RequestsFollowTheServerProtocolVersion()
		{
			byte[] msg;
			// Saved here and restored in finally, so later tests see the original value.
			byte savedLevel = Properties.Settings.Default.cmdFilteringLevel;
			try
			{
				// Below version 5, VX_DISPO carries no filter byte, and the rights request carries
				// one byte, the program's own version.
				Program.VisulogProtoVers = 4;
				Protocol.PackMsgListeVxDispo(out msg, Protocol.eFilterType.CHAN_CHANGE_LIMIT);
				AssertHeader(msg, Protocol.eCMD.VX_DISPO, 0, 0);
				Protocol.PackMsgInfosManageUser(out msg);
				AssertHeader(msg, Protocol.eCMD.INFOS_DROITS_USER, 1, 1);
				Assert.Equal((byte)Program.MyProtoVers, msg[8]);

				Program.VisulogProtoVers = 5;
				// From version 5 on, the filter byte comes from this setting, and the rights
				// request carries two bytes, 5 and 2.
				Properties.Settings.Default.cmdFilteringLevel = 2;
				Protocol.PackMsgListeVxDispo(out msg, Protocol.eFilterType.CHAN_CHANGE_LIMIT);
				AssertHeader(msg, Protocol.eCMD.VX_DISPO, 1, 1);
				Assert.Equal(2, msg[8]);
				Protocol.PackMsgInfosManageUser(out msg);
				AssertHeader(msg, Protocol.eCMD.INFOS_DROITS_USER, 2, 2);
				Assert.Equal(new byte[] { 5, 2 }, Payload(msg));

				string[] lim = { "1", "22", "", "4" };
				Protocol.PackMsgVxWriteEtat(out msg, 3, 1, lim, lim, lim, new bool[] { true, false, true, false });
				// 4 + 1 + 3 * (2 + 3 + 1 + 2) + 4 direction bytes
				AssertHeader(msg, Protocol.eCMD.VX_WRITE_ETAT, 0, 33);
				// After the integer 3 and the byte 1, the bytes run limit by limit: the first
				// string of each of the three arrays, then the first direction byte.
				Assert.Equal(new byte[] { 0, 0, 0, 3, 1, (byte)'1', 0, (byte)'1', 0, (byte)'1', 0, 1 }, Payload(msg).Take(12).ToArray());
				Program.VisulogProtoVers = 2;
				// At version 2 the four direction bytes are left out: 33 - 4 = 29.
				Protocol.PackMsgVxWriteEtat(out msg, 3, 1, lim, lim, lim, new bool[4]);
				AssertHeader(msg, Protocol.eCMD.VX_WRITE_ETAT, 0, 29);
			}
			finally
			{
				Program.VisulogProtoVers = 0;
				Properties.Settings.Default.cmdFilteringLevel = savedLevel;
			}
		}

		[Theory]
		[InlineData(0, 'P')]
		[InlineData(1, 'S')]
		[InlineData(2, 'F')]
		public void PlotRequestCarriesItsModeLetter(int mode, char letter)
		{
			byte[] msg;
			// Two integers (8 bytes), the double at offset 8, the mode letter at 16 and the
			// integer at 17: 21 bytes.
			Protocol.PackMsgFichierResVxPlot(out msg, 1, 2, 1.5, 300, mode);
			AssertHeader(msg, Protocol.eCMD.FICHIER_RES_VX_PLOT, 0, 21);
			byte[] p = Payload(msg);
			int pos = 8;
			Assert.Equal(1.5, Protocol.ReadDouble(p, ref pos));
			Assert.Equal((byte)letter, p[16]);
			pos = 17;
			Assert.Equal(300, Protocol.ReadInteger(p, ref pos));
		}

		[Fact]
		public void DateRequestsCarryBigEndianDoubles()
		{
			byte[] msg;
			Protocol.PackMsgCTendanceVxPlot(out msg, 4, 2.25, 3600, 500);
			AssertHeader(msg, Protocol.eCMD.CTENDANCE_VX_PLOT, 1, 20);
			byte[] p = Payload(msg);
			// 2.25 as an IEEE double is 0x4002000000000000, written most significant byte first
			// after the 4-byte integer.
			Assert.Equal(new byte[] { 0x40, 0x02, 0, 0, 0, 0, 0, 0 }, p.Skip(4).Take(8).ToArray());
			int pos = 12;
			Assert.Equal(3600, Protocol.ReadInteger(p, ref pos));
			Assert.Equal(500, Protocol.ReadInteger(p, ref pos));

			Protocol.PackMsgFichierResStat(out msg, 1, 2, 10.0, 20.0);
			AssertHeader(msg, Protocol.eCMD.FICHIER_RES_STAT, 0, 24);
			Protocol.PackMsgFichierResMeasByDate(out msg, 1, 2, 10.0, 20.0);
			AssertHeader(msg, Protocol.eCMD.FICHIER_RES_BY_DATE, 0, 24);
			p = Payload(msg);
			pos = 8;
			Assert.Equal(10.0, Protocol.ReadDouble(p, ref pos));
			Assert.Equal(20.0, Protocol.ReadDouble(p, ref pos));
		}

		[Fact]
		public void DecodersReadBigEndianAndMovePastTheValue()
		{
			// In order: "hi" and its zero, an empty string, integer 258, short 10, float 1.5,
			// double 2.25, then the bytes 0 and 9.
			byte[] data = { (byte)'h', (byte)'i', 0, 0, 0, 0, 1, 2, 0, 10, 0x3F, 0xC0, 0, 0, 0x40, 0x02, 0, 0, 0, 0, 0, 0, 0, 9 };
			int pos = 0;
			Assert.Equal("hi", Protocol.ReadString(data, ref pos));
			// ReadString moves past the terminator: 2 characters + 1 = 3.
			Assert.Equal(3, pos);
			Assert.Equal("", Protocol.ReadString(data, ref pos));
			Assert.Equal(258, Protocol.ReadInteger(data, ref pos));
			Assert.Equal(10, Protocol.ReadShort(data, ref pos));
			Assert.Equal(1.5f, Protocol.ReadFloat(data, ref pos));
			Assert.Equal(2.25, Protocol.ReadDouble(data, ref pos));
			Assert.Equal(0, Protocol.ReadByte(data, ref pos));
			Assert.Equal(9, Protocol.ReadByte(data, ref pos));
		}
	}
}
