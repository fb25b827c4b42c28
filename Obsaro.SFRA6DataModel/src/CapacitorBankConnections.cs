/*
 * Locates a capacitor unit in a bank by phase, section, group and unit number, with Int32.MinValue
 * as the "unset" number. Copy clones all four values whatever the results flag says.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using Obsaro.Infrastructure;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel
{
	public class CapacitorBankConnections : ICopyApparatus<CapacitorBankConnections>
	{
		/// <summary>
		/// With no initializer, PhaseDesignation starts at the enum's zero value. With no
		/// DefaultValue, it is always written.
		/// </summary>
		private	EPhaseDesignations m_ePhaseDesignations;

        private Int32 m_iSectionNumber = Int32.MinValue;
        private Int32 m_iGroupNumber = Int32.MinValue;
        private Int32 m_iUnitNumber = Int32.MinValue;


		[XmlAttribute("phase-designation")]
		public EPhaseDesignations PhaseDesignation
		{
			get { return m_ePhaseDesignations; }
			set { m_ePhaseDesignations = value; }
		}


		[XmlAttribute("section-number")]
        [DefaultValue(Int32.MinValue)]
        public Int32 SectionNumber
		{
			get { return m_iSectionNumber; }
			set { m_iSectionNumber = value; }
		}

        /// <summary>
        /// The getter always returns Int32.MinValue, which matches the DefaultValue, so
        /// "rack-number" is never written. When an older file supplies it, the setter stores it as
        /// the group number.
        /// </summary>
        [XmlAttribute("rack-number")]
        [DefaultValue(Int32.MinValue)]
        public Int32 Obsolete_RackNumber
		{
			get { return Int32.MinValue; }
            set { m_iGroupNumber = value; }
		}

        [XmlAttribute("group-number")]
        [DefaultValue(Int32.MinValue)]
        public Int32 GroupNumber
        {
            get { return m_iGroupNumber; }
            set { m_iGroupNumber = value; }
        }

		[XmlAttribute("unit-number")]
        [DefaultValue(Int32.MinValue)]
        public Int32 UnitNumber
		{
			get { return m_iUnitNumber; }
			set { m_iUnitNumber = value; }
		}
	

		public CapacitorBankConnections() : base()
		{
		}

		#region ICopyApparatus<CapacitorBankConnections> Members

		/// <summary>
		/// Section, group, unit and phase are copied with or without results. oModel is not used.
		/// </summary>
		public CapacitorBankConnections Copy(DataModel oModel, bool bIncludeResults)
		{
			CapacitorBankConnections oNew = new CapacitorBankConnections();
            oNew.SectionNumber = this.SectionNumber;
            oNew.GroupNumber = this.GroupNumber;
            oNew.UnitNumber = this.UnitNumber;
			oNew.PhaseDesignation = this.PhaseDesignation;
			return oNew;
		}
		#endregion
	}
}
