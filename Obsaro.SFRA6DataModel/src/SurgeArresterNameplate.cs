/*
 * Describes a surge arrester nameplate whose type code is fixed at "SA". It adds that rule on top
 * of the base Nameplate validation and merge steps, and otherwise defers to the base class.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// The SurgeArresterNameplate is a subclass of the base Nameplate class.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SurgeArresterNameplate : Nameplate
    {
        #region Member Variables

        private string m_sType = "SA";

        #endregion

        #region Methods

        [XmlAttribute("type")]
        public string Type
        {
            get
            {
                return m_sType;
            }
            set
            {
                // The incoming value is discarded, so neither deserialization nor a caller can
                // change the type from "SA".
                m_sType = "SA";
            }
        }

        public override List<ENameplateExceptions> CheckValidNameplate(DataModel oModel)
        {
            List<ENameplateExceptions> cList = base.CheckValidNameplate(oModel);

            // Adds NoType to the base class's findings when the type is blank.
            if (String.IsNullOrWhiteSpace(this.Type))
            {
                cList.Add(ENameplateExceptions.NoType);
            }

            return cList;
        }

        public override bool MergeCriteriaCheck(DataModel oModel2, List<string> cMergeAnalysis)
        {
            bool bCriteriaMatch = true;

            // A merge is allowed exactly when the base criteria pass; no arrester-specific checks
            // are added.
            if (!base.MergeCriteriaCheck(oModel2, cMergeAnalysis))
            {
                bCriteriaMatch = false;
            }

            return (bCriteriaMatch);
        }


        public override void MergeNameplate(DataModel oModel2, List<MergedGUIDs> cGuidFixup)
        {
            base.MergeNameplate(oModel2, cGuidFixup);

            // Set again after the base merge so the arrester's type is still "SA" once merging
            // finishes.
            this.m_sType = "SA";
        }
        #endregion

    }
}
