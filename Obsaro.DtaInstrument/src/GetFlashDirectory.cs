/*
 * Reads one page of the instrument's flash directory. The request names the entry to start from,
 * and the response gives an entry count, a more-entries flag and fixed-width text fields for each
 * entry. The five fields of each entry are appended to five parallel lists, so index i in every
 * list describes the same entry. The lists are never cleared, so deserializing a second response
 * into the same object appends to the entries already held.
 */
using System;
using System.IO;
using BelreLio;

namespace Obsaro.DtaInstrument
{
	public class GetFlashDirectory : M4ProtocolBase
	{
		readonly static log4net.ILog log = log4net.LogManager.GetLogger(typeof(GetFlashDirectory));
		/// <summary>
		/// Set to 1 by the constructor; it can be changed before the request is serialized to start
		/// from a later entry.
		/// </summary>
		public ushort starting_directory_entry;
		
		public short m_NumEntries;
		public short m_MoreEntries;

		public System.Collections.Generic.List<string>		m_cAppNames = new System.Collections.Generic.List<string>();
		public System.Collections.Generic.List<string>		m_cAppCreationDates = new System.Collections.Generic.List<string>();
		public System.Collections.Generic.List<string>		m_cAppCreationTimes = new System.Collections.Generic.List<string>();
		public System.Collections.Generic.List<string>		m_cAppVersionNumbers = new System.Collections.Generic.List<string>();
		public System.Collections.Generic.List<string>		m_cAppDescriptions = new System.Collections.Generic.List<string>();

		public GetFlashDirectory()
		{
			starting_directory_entry = 1;
		}

		protected override EM4CommandNumber CommandNumber
		{
			get { return EM4CommandNumber.M4K_READ_DIRECTORY; }
		}

		protected override void SerializeRequest
			( ByteSerializer	oSerializer	)
		{

			log.Info(String.Format("Starting Directory Entry: {0}", starting_directory_entry ));
			
			// Length 2 matches the two-byte ushort start entry that follows.
			oSerializer.ByteSerialize( "Length",								(short)2								);
			oSerializer.ByteSerializeAllNamed( "Starting Directory Entry",		starting_directory_entry		);
		}
		protected override void DeserializeResponse
			( ByteSerializer	oSerializer	)
		{
			m_NumEntries = oSerializer.ByteDeserializeShort("Number of Entries");
			// The flag is only stored; nothing here issues a further request when it is set.
			m_MoreEntries = oSerializer.ByteDeserializeShort("More Entries Flag");

			// A zero or negative count adds nothing, and each entry consumes 8+8+8+8+32 = 64 bytes
			// of the response.
			for (int i = 0; i < m_NumEntries; i++)
			{
				m_cAppNames.Add(oSerializer.ByteDeserializeString("App Name", 8));
				m_cAppCreationDates.Add(oSerializer.ByteDeserializeString("App Creation Date", 8));
				m_cAppCreationTimes.Add(oSerializer.ByteDeserializeString("App Creation Time", 8));
				m_cAppVersionNumbers.Add( oSerializer.ByteDeserializeString("App Version Number", 8));
				m_cAppDescriptions.Add( oSerializer.ByteDeserializeString("App Description", 32));

				log.Info(String.Format("AppName:{0}  CreationDate:{1}  CreationTime:{2}  Version:{3}  Description:{4}", m_cAppNames[i], m_cAppCreationDates[i], m_cAppCreationTimes[i], m_cAppVersionNumbers[i], m_cAppDescriptions[i]));
			
			}
		}
	}
}
