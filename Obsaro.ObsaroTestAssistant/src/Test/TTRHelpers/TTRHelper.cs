/*
 * Holds a table of allowed offsets for each pairing of HV and LV vector types, together with two
 * nested data holders that describe one entry of that table and one test setup. Neither class
 * checks its values against the other. The abstract class only stores the table, and derived types
 * read or replace it through the OffsetDefinitionsList property.
 */
using System.Collections.Generic;
using Obsaro.SFRA6DataModel;
namespace Obsaro.ObsaroTestAssistant.Test.TTRHelpers
{
	public abstract class TTRHelper
	{
		/// <summary>
		/// The field initializer builds ten entries, so each instance gets its own list. S paired
		/// with D, Y or Z has no entry at all, so a lookup for such a pair finds nothing rather
		/// than an empty offset list. Each entry is keyed by HV type first, so code that reads the
		/// table must match both fields in that order.
		/// </summary>
		private List<OffsetDefinitions> m_cOffsetDefinitions = new List<OffsetDefinitions>()
		{
			new OffsetDefinitions
			{
				// Pairs of the same type, and D with Z in either order, allow only 0 and 6.
				// Pairs that mix Y with D or Z allow only 1, 5, 7 and 11. S pairs only with
				// S, at 0.
				HVVectorType = EIECVectorType.D,
				LVVectorType = EIECVectorType.D,
				
				Offsets = new List<int>{ 0, 6}
            },
            new OffsetDefinitions
			{
				HVVectorType = EIECVectorType.D,
				LVVectorType = EIECVectorType.Y,
				
				Offsets = new List<int>{ 1, 5, 7, 11}
            },

            new OffsetDefinitions
			{
				HVVectorType = EIECVectorType.D,
				LVVectorType = EIECVectorType.Z,
			
				Offsets = new List<int>{ 0, 6}
            },
            new OffsetDefinitions
			{
				HVVectorType = EIECVectorType.Y,
				LVVectorType = EIECVectorType.D,
			
				Offsets = new List<int>{ 1, 5, 7, 11}
            },
			new OffsetDefinitions
			{
				HVVectorType = EIECVectorType.Y,
				LVVectorType = EIECVectorType.Y,
				
				Offsets = new List<int>{ 0, 6}
            },
			new OffsetDefinitions
			{
				HVVectorType = EIECVectorType.Y,
				LVVectorType = EIECVectorType.Z,
				
				Offsets = new List<int>{ 1, 5, 7, 11}
            },
            new OffsetDefinitions
			{
				HVVectorType = EIECVectorType.Z,
				LVVectorType = EIECVectorType.D,
				
				Offsets = new List<int>{0, 6}
            },
           new OffsetDefinitions
			{
				HVVectorType = EIECVectorType.Z,
				LVVectorType = EIECVectorType.Y,
				
				Offsets = new List<int>{ 1, 5, 7, 11}
            },
            new OffsetDefinitions
			{
				HVVectorType = EIECVectorType.Z,
				LVVectorType = EIECVectorType.Z,
				
				Offsets = new List<int>{0, 6}
            },
			new OffsetDefinitions
			{
				HVVectorType = EIECVectorType.S,
				LVVectorType = EIECVectorType.S,
				
				Offsets = new List<int>{0}
            },
        };
		
		/// <summary>
		/// The setter stores the given list without copying it, so later changes by the caller show
		/// up here. Assigning null removes the default table.
		/// </summary>
		public List<OffsetDefinitions> OffsetDefinitionsList
		{
			get{ return m_cOffsetDefinitions; }
			set{ m_cOffsetDefinitions = value; }
		}
		
		/// <summary>
		/// TTRSetup only stores values. Nothing here checks that Offset is one of the values the
		/// table allows for HVType and LVType.
		/// </summary>
		public class TTRSetup
		{ 
			private EIECVectorType m_eHVType;
			private EIECVectorType m_eLVTYpe;
			private int m_iOffset;
			private ETTRRatioType m_eETTRRatioType;
			private Obsaro.DtaCommon.ETest m_eCircuits_CW_CW_or_CC_CC ;
			private Obsaro.DtaCommon.ETest m_eCircuits_CW_CC;
			private Obsaro.DtaCommon.ETest m_eCircuits_CC_CW ;
			
			public EIECVectorType HVType
			{
				get{ return m_eHVType;}
				set{m_eHVType = value;  }
			}
			
			public EIECVectorType LVType
			{
				get{ return m_eLVTYpe;}
				set{ m_eLVTYpe = value; }
			}
			/// <summary>
			/// Offset is a plain int with no range check.
			/// </summary>
			public int  Offset
			{
				get{return m_iOffset;}
				set{m_iOffset = value;}
			}
			public ETTRRatioType TTRRatioType
			{
				get{ return m_eETTRRatioType; }
				set{ m_eETTRRatioType = value; }
			}
            public Obsaro.DtaCommon.ETest Circuits_CW_CW_or_CC_CC
			{
				get{ return m_eCircuits_CW_CW_or_CC_CC; }
				set{ m_eCircuits_CW_CW_or_CC_CC = value; }
			}
            public Obsaro.DtaCommon.ETest Circuits_CW_CC
			{
				get{ return m_eCircuits_CW_CC; }
				set{ m_eCircuits_CW_CC = value; }
			}
            public Obsaro.DtaCommon.ETest Circuits_CC_CW
			{
				get{ return m_eCircuits_CC_CW; }
				set{ m_eCircuits_CC_CW = value; }
			}
		}

		/// <summary>
		/// Offsets starts as an empty list, so an entry created without it allows no offsets, and a
		/// read returns an empty list rather than null.
		/// </summary>
		public class OffsetDefinitions
		{
			private EIECVectorType eHVVectorType;
			private EIECVectorType eLVVectorType;
			private List<int> cOffsets = new List<int>();
			public EIECVectorType HVVectorType { get { return eHVVectorType; } set { eHVVectorType = value; } }
			public EIECVectorType LVVectorType { get { return eLVVectorType; } set { eLVVectorType = value; } }
			public List<int> Offsets { get { return cOffsets; } set { cOffsets = value; } }
		}
	}
}
