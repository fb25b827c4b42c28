/*
 * Ties a rating with a note to one capacitor bank position, given by a CapacitorBankConnections
 * element. Copy clones the connections through their own Copy and then lets
 * RatedBaseWithNote.BasicCopy fill in the rest.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using Obsaro.Infrastructure;

namespace Obsaro.SFRA6DataModel
{
    public class CapacitorBankGroupAnalysisRating : RatedBaseWithNote, ICopyApparatus<CapacitorBankGroupAnalysisRating>
	{
		private CapacitorBankConnections m_oConnections = new CapacitorBankConnections();

		public CapacitorBankGroupAnalysisRating() : base()
		{						
		}

		/// <summary>
		/// Fills the connections object created by the field initializer. The phase designation
		/// stays at its default.
		/// </summary>
		public CapacitorBankGroupAnalysisRating(Int32 iSection, Int32 iGroup, Int32 iUnit) : base()
		{
			this.Connections.SectionNumber = iSection;
            this.Connections.GroupNumber = iGroup;
			this.Connections.UnitNumber = iUnit;
		}

		[XmlElement("connections")]
		public CapacitorBankConnections Connections
		{
			get { return m_oConnections; }
			set { m_oConnections = value; }
		}

        #region ICopyApparatus<CapacitorBankGroupAnalysisRating> Members

        public CapacitorBankGroupAnalysisRating Copy(DataModel oModel, bool bIncludeResults)
		{
			CapacitorBankGroupAnalysisRating oNew = new CapacitorBankGroupAnalysisRating();
            // Connections must not be null here, or this call throws.
            oNew.Connections = this.Connections.Copy(oModel, bIncludeResults);
			this.BasicCopy(oNew, oModel, bIncludeResults);
			return oNew;
		}
        #endregion
    }

}
