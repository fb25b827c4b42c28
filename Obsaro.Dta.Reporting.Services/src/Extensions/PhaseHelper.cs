/*
 * Resolves a measurement position to the phase text a report shows. The index picks a breaker
 * layout position (1, 3 or 5) from the model's breaker nameplate, the layout turns that position
 * into a phase designation, and the shared preferences turn the designation into text. The
 * three-argument Get chooses between the extended mapping and the plain one, which uses the
 * two-argument form.
 */
using System;
using Obsaro.SFRA6DataModel;
using Obsaro.Dta.Reporting.Services.Preferences;

namespace Obsaro.Dta.Reporting.Services.Extensions
{
    static class PhaseHelper
    {
        /// <summary>
        /// Created on the first read of Preferences and then reused by every later lookup.
        /// </summary>
        private static DTAPreferences _preferences;

        private static DTAPreferences Preferences
        {
            get
            {
                if (_preferences == null)
                    _preferences = new DTAPreferences();

                return _preferences;
            }
        }


        internal static String Get(int index, DataModel oModel, bool extendedPositions)
        {
            if (extendedPositions == true)
            {
                BreakerLayout breakerLayout = (oModel.Nameplate as BreakerNameplate).BreakerLayout;
                EPhaseDesignations layoutPhaseDesignation = EPhaseDesignations.Undefined;

                // Extended indexes repeat the three layout positions: 0, 1, 6, 9 and 12 use
                // position 1; 2, 3, 7, 10 and 13 use position 3; every other index, including 4,
                // 5, 8, 11, 14 and out-of-range values, uses position 5.
                switch (index)
                {
                    case 0:
                    case 1:
                    case 6:
                    case 9:
                    case 12:
                        layoutPhaseDesignation = breakerLayout.GetBreakerLayoutPhaseDesignation(1);
                        break;
                    case 2:
                    case 3:
                    case 7:
                    case 10:
                    case 13:
                        layoutPhaseDesignation = breakerLayout.GetBreakerLayoutPhaseDesignation(3);
                        break;
                    default:
                        layoutPhaseDesignation = breakerLayout.GetBreakerLayoutPhaseDesignation(5);
                        break;
                }

                return PhaseHelper.Get(layoutPhaseDesignation);
            }
            else
            {
                return PhaseHelper.Get(index, oModel);
            }
        }


        internal static String Get(this int index, DataModel oModel)
        {
            // Only 0, 1 and 2 are mapped, to layout positions 1, 3 and 5; any other index returns
            // empty before the nameplate is read.
            if (index < 0 || index > 2)
                return string.Empty;

            BreakerLayout breakerLayout = (oModel.Nameplate as BreakerNameplate).BreakerLayout;
            EPhaseDesignations layoutPhaseDesignation = EPhaseDesignations.Undefined;

            switch (index)
            {
                case 0:
                    layoutPhaseDesignation = breakerLayout.GetBreakerLayoutPhaseDesignation(1);
                    break;
                case 1:
                    layoutPhaseDesignation = breakerLayout.GetBreakerLayoutPhaseDesignation(3);
                    break;
                default:
                    layoutPhaseDesignation = breakerLayout.GetBreakerLayoutPhaseDesignation(5);
                    break;
            }

            return PhaseHelper.Get(layoutPhaseDesignation);
        }

        internal static String Get(this EPhaseDesignations designation)
        {
            return Preferences.GetPhaseText(designation);
        }
    }
}
