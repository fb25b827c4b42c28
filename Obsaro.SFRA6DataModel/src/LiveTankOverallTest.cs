/*
 * Adds a phase designation to the breaker overall test for live-tank breakers.
 */
using System.Xml.Serialization;
using Obsaro.Infrastructure;

namespace Obsaro.SFRA6DataModel
{
	public class LiveTankOverallTest : BreakerOverallTestBase, ICopyApparatus<LiveTankOverallTest>
	{	
		public LiveTankOverallTest() : base()
		{
		}

        [XmlAttribute("phase")]
        public EPhaseDesignations Phase
        {
            get { return m_ePhase; }
            set { m_ePhase = value; }
        }

		#region ICopyApparatus<LiveTankOverallTest> Members

        public LiveTankOverallTest Copy(DataModel oModel, bool bIncludeResults)
		{
            LiveTankOverallTest oNew = new LiveTankOverallTest();
			// The base copy sets the line and bushing ids first and then runs the
			// CorrectedPowerFactorTestBase copy. Phase is copied whatever the results flag says.
			base.BasicCopy(oNew, oModel, bIncludeResults);
            oNew.Phase = this.Phase;
			return oNew;
		}
		#endregion

        private EPhaseDesignations m_ePhase;
	}

}
