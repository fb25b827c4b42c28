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
        /// When applyDefault is given and the apparatus has no bushing at the index, its result is
        /// returned at once. Otherwise the bushing designation is read, and applyDefault is used
        /// when that designation is empty.
        /// </summary>
        internal static string Get(this int index, DtaSession dtaSession, Default applyDefault)
        {
            string bushingDesignation = string.Empty;

            if (string.IsNullOrEmpty(bushingDesignation) && applyDefault != null
                && (dtaSession.Apparatus.Bushings == null || index < 0 || dtaSession.Apparatus.Bushings.Count() <= index))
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
