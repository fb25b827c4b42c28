/*
 * Looks up report text for breaker overall tests within a DtaSession: the position of a test among
 * the breaker's overall tests, and the designation of the bushing the test refers to. The overload
 * that takes a test passes its BushingId to the overload that takes a session. That overload
 * searches the apparatus bushings and returns an empty string for an empty Guid, a null bushing
 * list or no match.
 */
namespace Obsaro.Dta.Reporting.Services.Extensions
{
    using System;
    using System.Linq;
    using Obsaro.SFRA6DataModel;

    /// <summary>
    /// Extention Methods for BreakerOverallTestBase and DtaSession
    /// See: http://msdn.microsoft.com/en-us/vcsharp/aa336819
    /// For more information on extension methods.
    /// </summary>
    public static class BreakerOverallTestExtensions
    {
        public static int GetIndex(this BreakerOverallTestBase test, DtaSession dtaSession)
        {
            return dtaSession.Breaker.BaseOverallTests.IndexOf(test);
        }

        public static string GetBushingDesignation(this BreakerOverallTestBase test, DtaSession dtaSession)
        {
            string bushingDesignation = string.Empty;
            if (test.BushingId != Guid.Empty)
            {
                bushingDesignation = GetBushingDesignation(dtaSession, test.BushingId);
            }

            return bushingDesignation;
        }

        public static string GetBushingDesignation(this DtaSession dtaSession, Guid bushingId)
        {
            string bushingDesignation = string.Empty;
            if (bushingId != Guid.Empty)
            {
                var bushingList = dtaSession.Apparatus.Bushings;
                if (bushingList != null)
                {
                    // The first bushing with a matching Id wins, so if several bushings share an
                    // Id, the later ones are never read.
                    var item = bushingList.Where(b => b.Id == bushingId).FirstOrDefault();
                    if (item != null)
                    {
                        bushingDesignation = item.Designation;
                    }
                }
            }

            return bushingDesignation;
        }
    }
}
