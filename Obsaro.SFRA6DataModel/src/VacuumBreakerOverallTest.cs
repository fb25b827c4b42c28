/*
 * Adds no fields to the breaker overall test. Copy builds a new instance and lets
 * BreakerOverallTestBase.BasicCopy set everything, so its result equals the base copy.
 */
using System.Xml.Serialization;
using Obsaro.Infrastructure;

namespace Obsaro.SFRA6DataModel
{
	public class VacuumBreakerOverallTest : BreakerOverallTestBase, ICopyApparatus<VacuumBreakerOverallTest>
	{
		public VacuumBreakerOverallTest() : base()
		{
		}


		#region ICopyApparatus<VacuumBreakerOverallTest> Members

		public VacuumBreakerOverallTest Copy(DataModel oModel, bool bIncludeResults)
		{
			VacuumBreakerOverallTest oNew = new VacuumBreakerOverallTest();

			base.BasicCopy(oNew, oModel, bIncludeResults);

            return oNew;
		}

		#endregion

        
	}
}
