/*
 * Serializes to XML attributes the planning, warning and compliance intervals in months for one
 * regulatory category, with Name used as its display text.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

using Obsaro.Util;

namespace Obsaro.Metadata
{
	/// <summary>
	/// Information for a record associated with a regulatory category
	/// </summary>
	public class RetestIntervals : Obsaro.Util.IKeyHolder<String>
	{
		[XmlAttribute("regulatory-category-code")]
		public String RegulatoryCategoryCode { get; set; }

		[XmlAttribute("planning-interval")]
		[DefaultValue(Int32.MinValue)]
		public Int32 PlanningIntervalMonths { get; set; }

		[XmlAttribute("warning-interval")]
		[DefaultValue(Int32.MinValue)]
		public Int32 WarningIntervalMonths { get; set; }

		[XmlAttribute("compliance-interval")]
		[DefaultValue(Int32.MinValue)]
		public Int32 ComplianceIntervalMonths { get; set; }

		/// <summary>
		/// Display-name from metadata, because it is an attribute
		/// </summary>
		[XmlAttribute("name")]
		public String Name { get; set; }

		/// <summary>
		/// Int32.MinValue marks an interval as unset. Because it matches DefaultValue,
		/// XmlSerializer leaves out attributes that still hold it.
		/// </summary>
		public RetestIntervals()
		{
			PlanningIntervalMonths = Int32.MinValue;
			WarningIntervalMonths = Int32.MinValue;
			ComplianceIntervalMonths = Int32.MinValue;
		}

		public override string ToString()
		{
			return this.Name;
		}

		/// <summary>
		/// Returns the category code, so changing RegulatoryCategoryCode also changes this key.
		/// </summary>
		public String Key
		{
			get { return this.RegulatoryCategoryCode; }
		}
	}
}
