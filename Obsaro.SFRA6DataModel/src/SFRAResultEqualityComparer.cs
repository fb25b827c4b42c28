/*
 * Compares SFRA test results by test date, trace name and the red and black leads of their
 * TestReference, so that two instances describing the same trace count as one in sets and
 * dictionaries.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.SFRA6DataModel
{
   public  class SFRAResultEqualityComparer : IEqualityComparer<SFRATestResult> 
  {
      /// <summary>
      /// Both results and both TestReference values must be non-null, since each is dereferenced.
      /// </summary>
      public bool Equals(SFRATestResult oSFRATestResult, SFRATestResult oOtherSFRATestResult)
      {
			
			SFRATestBase oSFRATestBase = oSFRATestResult.TestReference;

         if (oSFRATestResult.DateTested_UTC != oOtherSFRATestResult.DateTested_UTC)
         {
				return false;
         }

			if (oSFRATestResult.TraceName != oOtherSFRATestResult.TraceName)
			{
				return false;
			}

			if (oSFRATestBase.RedLead != oOtherSFRATestResult.TestReference.RedLead || oSFRATestBase.BlackLead != oOtherSFRATestResult.TestReference.BlackLead)
			{
				return false;
			}



         return true;
      }


      public int GetHashCode(SFRATestResult oSFRATestResult)
      {
         // Concatenates the same four fields Equals checks, so equal results give equal hashes.
         string concatString = oSFRATestResult.DateTested_UTC.ToString() +
                               oSFRATestResult.TraceName +
                               oSFRATestResult.TestReference.RedLead +
                               oSFRATestResult.TestReference.BlackLead;

         return concatString.GetHashCode();
      }
   }
}
