using System.Collections.Generic;
using System.Xml.Serialization;

using Obsaro.Util;

namespace Obsaro.Metadata
{
	/// <summary>
	/// A set of metadata consisting of string key (rcc) to RetestIntervals;
	/// string key (picklist code) to Picklist; picklist-item (picklist code, value
	/// code) to picklist item
	/// </summary>
	public class Metadata
    {
		/// <summary>
		/// Each serializer keeps a dictionary for lookup and a list for XML serialization over the
		/// same data.
		/// </summary>
		private readonly DictionaryValueSerializer<string, Picklist> m_oPickLists = new DictionaryValueSerializer<string, Picklist>();
		private readonly DictionaryValueSerializer<string, Picklist> m_oProtectedApparatusPickLists = new DictionaryValueSerializer<string, Picklist>();
		private readonly DictionaryValueSerializer<string, RetestIntervals> m_oTestIntervals = new DictionaryValueSerializer<string, RetestIntervals>();

		/// <summary>
		/// Left out of XML; serialized through XML_PlanningIntervals.
		/// </summary>
		[XmlIgnore]
		public Dictionary<string, RetestIntervals> RetestIntervals
		{
			get
			{
				return m_oTestIntervals.Dictionary;
			}

			set
			{
				m_oTestIntervals.Dictionary = value;
			}
		}

		[XmlIgnore]
		public Dictionary<string, Picklist> PickLists { get { return m_oPickLists.Dictionary; } }

		/// <summary>
		/// Only the list form is written to XML; the dictionary is rebuilt from it.
		/// </summary>
		[XmlArray("pick-lists"), XmlArrayItem("pick-list")]
		public List<Picklist> XML_PickLists { get { return m_oPickLists.List; } }

		[XmlArray("planning-intervals"), XmlArrayItem("planning-interval")]
		public List<RetestIntervals> XML_PlanningIntervals { get { return m_oTestIntervals.List; } }
	}
}
