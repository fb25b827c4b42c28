namespace Obsaro.Dta.Reporting.Services.Extensions
{
    using System;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Obsaro.SFRA6DataModel;

    internal static class BushingHelper
    {
        internal delegate string Default(int index);

        internal static string Get(this BreakerOverallTestBase test, DtaSession dtaSession)
        {
            return test.GetBushingDesignation(dtaSession);
        }

        /// <summary>
        /// The local starts empty, so whenever applyDefault is given its result is returned at once
        /// and the bushing list is never read. The list is used only when applyDefault is null, and
        /// the later fallback check can then never apply.
        /// </summary>
        internal static string Get(this int index, DtaSession dtaSession, Default applyDefault)
        {
            string bushingDesignation = string.Empty;

            if (string.IsNullOrEmpty(bushingDesignation) && applyDefault != null)
            {
                bushingDesignation = applyDefault(index);
                return bushingDesignation;
            }

            var bushingList = dtaSession.Apparatus.Bushings;
            // Guards against an index past the end of the list. A negative index is not checked
            // and would throw.
            if (bushingList != null && bushingList.Count() > index)
            {
                var item = bushingList[index];
                if (item != null)
                {
                    bushingDesignation = item.Designation;
                }
            }

            if (string.IsNullOrEmpty(bushingDesignation) && applyDefault != null)
            {
                bushingDesignation = applyDefault(index);
            }

            return bushingDesignation;
        }
    }
}
