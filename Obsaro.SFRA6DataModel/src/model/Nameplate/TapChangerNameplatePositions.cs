/*
 * Builds the display names of a tap changer's positions and caches the last list.
 * CreateTapPositionCollection derives the names from the naming preference and the up, down and
 * neutral counts of a TapChangerNameplate. It then marks the highest-voltage and lowest-voltage
 * ends. GetAll keeps the inputs of its last build in the fields and rebuilds only when one of them
 * differs. Otherwise it returns the same StringCollection instance, so a caller that edits the
 * list changes the cached copy.
 */
using System;
using System.Collections.Specialized;

using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel.model.Nameplate
{
    
    /// <summary>
    /// A convenience class to store recent nameplate positional time
    /// </summary>
    public class TapChangerNameplatePositions
    {
        #region Members

        private ETapNamingPreference m_eNamingPreference;
        private bool m_bSuppressVoltageIndicator;
        /// <summary>
        /// int.MinValue marks the counts as not built yet, so the first GetAll call with ordinary
        /// counts sees a change and builds the list.
        /// </summary>
        private int m_iStepsUp = int.MinValue;
        private int m_iStepsDn = int.MinValue;
        private int m_iNeutralPositions = int.MinValue;
        private StringCollection m_cPositions = new StringCollection();

        #endregion


        #region Constructor

        public TapChangerNameplatePositions()
        {
        }

        #endregion


        #region Methods

        internal StringCollection GetAll(TapChangerNameplate oTCNP, bool bSuppressVoltageIndicator)
        {
            // The check covers every input that CreateTapPositionCollection reads, so an unchanged
            // nameplate and flag reuse the cached list.
            if (oTCNP.NamingPreference != m_eNamingPreference ||
                oTCNP.StepsUp != m_iStepsUp ||
                oTCNP.StepsDown != m_iStepsDn ||
                oTCNP.NeutralPositions != m_iNeutralPositions ||
                bSuppressVoltageIndicator != m_bSuppressVoltageIndicator)
            {
                m_eNamingPreference = oTCNP.NamingPreference;
                m_iStepsUp = oTCNP.StepsUp;
                m_iStepsDn = oTCNP.StepsDown;
                m_iNeutralPositions = oTCNP.NeutralPositions;
                m_bSuppressVoltageIndicator = bSuppressVoltageIndicator;
                m_cPositions = CreateTapPositionCollection(oTCNP, bSuppressVoltageIndicator);
            }

            return m_cPositions;
        }

        public static StringCollection CreateTapPositionCollection(TapChangerNameplate oTCNP, bool bSuppressVoltageIndicator = false)
        {
            ETapNamingPreference eNamePreference = oTCNP.NamingPreference;
            int iIntervalsDN = oTCNP.StepsDown;
            int iIntervalsUP = oTCNP.StepsUp;
            int iNeutralPositions = oTCNP.NeutralPositions;
            StringCollection cPositions = new StringCollection();

            switch (eNamePreference)
            {
                case ETapNamingPreference.DETCNumeric:
                case ETapNamingPreference.LTCNumeric:
                    // Counts from 1 to the total: 2 up, 2 down and 1 neutral give "1" through "5".
                    for (int i = 1; i <= iIntervalsDN + iIntervalsUP + iNeutralPositions; i++)
                    {
                        cPositions.Add(i.ToString());
                    }
                    break;

                case ETapNamingPreference.LTCNumeric_Pos_1_Is_LowestVoltage:

                    // Fill from last to first 
                    for (int i = iIntervalsDN + iIntervalsUP + iNeutralPositions; i > 0; i--)
                    {
                        cPositions.Add(i.ToString());
                    }
                    break;

                case ETapNamingPreference.DETCAlpha:
                    for (int i = 0; i < iIntervalsDN + iIntervalsUP + iNeutralPositions; i++)
                    {
                        // 65 is the character code of 'A', so three positions give "A", "B", "C".
                        cPositions.Add(Convert.ToChar(i + 65).ToString());
                    }
                    break;

                // With 2 up, 1 neutral and 2 down this branch gives "2", "1", "N", "-1", "-2".
                case ETapNamingPreference.LTC16Numeric:
                    // Reverse coil name for high voltage-most coil.
                    for (int i = iIntervalsUP; i > 0; i--)
                    {
                        cPositions.Add(i.ToString());
                    }

                    // Next, neutral position
                    if (iNeutralPositions == 1)
                    {
                        cPositions.Add("N");
                    }
                    else
                    {
                        for (int i = 1; i <= iNeutralPositions; i++)
                        {
                            cPositions.Add(string.Format("N-{0}", i));
                        }
                    }

                    // Finally, step down positions
                    for (int i = 1; i <= iIntervalsDN; i++)
                    {
                        cPositions.Add((-i).ToString());
                    }

                    break;

                // Same layout as LTC16Numeric with R and L suffixes: 2 up, 1 neutral and 2 down
                // give "2R", "1R", "N", "1L", "2L".
                case ETapNamingPreference.LTC16Alpha:
                    for (int i = iIntervalsUP; i > 0; i--)
                    {
                        cPositions.Add(string.Format("{0}R", i));

                    }
                    //Next, neutral position
                    if (iNeutralPositions == 1)
                    {
                        cPositions.Add("N");
                    }
                    else
                    {
                        for (int i = 1; i <= iNeutralPositions; i++)
                        {
                            cPositions.Add(string.Format("N-{0}", i));
                        }
                    }
                    for (int i = 1; i <= iIntervalsDN; i++)
                    {
                        cPositions.Add(string.Format("{0}L", i));

                    }
                    break;

                // Returns an empty list, so no end markers are added.
                case ETapNamingPreference.DETCCustom:
                    // Nothing to do, user will rename
                    break;
                // Any other preference also yields an empty collection.
                default:
                    cPositions = new StringCollection();
                    break;
            }
            // Needs at least two entries so the first and last are different items. In
            // LTC16Numeric with 2 up, 1 neutral and 2 down, the ends become "2 (…)" and "-2 (…)"
            // using the localized SR texts. When suppression is on, the names are left bare.
            if (cPositions.Count >= 2 && !bSuppressVoltageIndicator)
            {
                // Add indicators for Highest and Lowest Voltage:
                cPositions[0] = string.Format("{0} ({1})", cPositions[0], SR.TapChangerHighestVoltage);
                cPositions[cPositions.Count - 1] = string.Format("{0} ({1})", cPositions[cPositions.Count - 1], SR.TapChangerLowestVoltage);
            }
            return cPositions;
        }

        #endregion
    }
}
