using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.ComponentModel;
using Obsaro.SFRA6DataModel.LocalizedStrings;

namespace Obsaro.SFRA6DataModel
{
	/// <summary>
	/// Two winding transformer nameplate
	/// Contains data from a nameplate found on a transformer. An instance of this
	/// class must be placed in the <b>Nameplate</b> data attribute of an instance
	/// of the <b>DataModel</b> class. In order to do this, first instantiate an
	/// instance of the <b>DataModel</b> class, then instantiate an instance of this
	/// class, then assign its instance to the <b>DataModel</b> instance's
	/// <b>Nameplate</b> data attribute.<br/><example><code>DataModel oModel =
	/// new DataModel();
	/// 
	/// TwoWindingNameplate oNameplate = new TwoWindingNameplate();
	/// oNameplate.MFG = "ACME";
	/// oNameplate.Serial = "12345678";
	/// oNameplate.Year = 1980;
	/// // set other attributes as needed
	/// 
	/// oModel.Nameplate = oNameplate;</code></example>
	/// </summary>
	public class TwoWindingNameplate : TransformerNameplate
	{
        #region Attributes
		/// <summary>
		/// Rated High Voltage in kV
		/// </summary>
		private double m_dKV0 = double.MinValue;

		/// <summary>
		/// Rated Low Voltage in kV
		/// </summary>
		private double m_dKV1 = double.MinValue;

        /// <summary>
        /// Physical layout of the transformer
        /// </summary>
        private PhysicalLayout m_oPhysicalLayout = new PhysicalLayout();
        #endregion
        #region Public properties
        /// <summary>
        /// Rated High Voltage in kV
        /// </summary>
        /// <example><code>
        /// DataModel oModel = new DataModel();
        /// // ...
        /// oModel.Nameplate.KV0 = x;</code></example>
        [XmlAttribute("kV-0")]
		[DefaultValue(double.MinValue)]
		public override double KV0 
		{ 
			get { return m_dKV0; } 
			// The value is rounded to two decimals before it is stored, so the exact comparison in
			// MergeCriteriaCheck compares rounded values; double.MinValue marks an unset rating
			// and is also the serializer default, so an unset value writes no attribute.
			set { m_dKV0 = RoundedDouble(value, 2); } 
		}
		
		/// <summary>
		/// Rated Low Voltage in kV
		/// </summary>
		/// <example><code>
		/// DataModel oModel = new DataModel();
		/// // ...
		/// oModel.Nameplate.KV1 = x;</code></example>
		[XmlAttribute("kV-1")]
		[DefaultValue(double.MinValue)]
		public override double KV1 
		{ 
			get { return m_dKV1; } 
			// Rounded to two decimals like KV0, so both ratings compare on the same precision when
			// records are merged.
			set { m_dKV1 = RoundedDouble(value, 2); } 
		}

        /// <summary>
        /// Physical layout of the transformer
        /// </summary>
        [XmlElement("physical-layout")]
        public override PhysicalLayout PhysicalLayout
        {
            get { return m_oPhysicalLayout; }
            set { m_oPhysicalLayout = value; }
        }
        #endregion //  Properties
        #region Public methods
        /// <summary>
        /// Checks whether the nameplate of a second model matches this one for merging
        /// and adds a message for each mismatch to the merge analysis
        /// </summary>
        public override bool MergeCriteriaCheck(DataModel oModel2, List<string> cMergeAnalysis)
        {
            bool bOK = true;
            
            // The base check runs first and its messages go into the list before the rating
            // mismatch, but a base failure does not stop the rating check, so every mismatch is
            // reported.
            if (!base.MergeCriteriaCheck(oModel2, cMergeAnalysis))
                bOK = false;

            // The cast throws if the second model does not hold a two-winding nameplate; callers
            // must make sure both models carry the same nameplate type.
            TwoWindingNameplate oNp2 = (TwoWindingNameplate)(oModel2.Nameplate);
            // Both ratings must match exactly, including the unset double.MinValue, so a record
            // with a rating and one without are reported as a mismatch.
            if ((KV0 != oNp2.KV0) || (KV1 != oNp2.KV1))
            {
                cMergeAnalysis.Add(string.Format(SR.Merge_NameplateValuesDontMatch, SR.App_Nameplate_Rated_kV));
                bOK = false; 
            }

            return bOK;
        }
        /// <summary>
        /// Get the nameplate from second model and overwrite existing nameplate when a value is empty 
        /// </summary>
        public override void MergeNameplate(DataModel oModel2, List<MergedGUIDs> cGuidFixup)
        {
            // Only the base merge fills values here; the two-winding ratings are not merged, since
            // MergeCriteriaCheck already requires them to be equal.
            base.MergeNameplate(oModel2, cGuidFixup);

            TwoWindingNameplate oNp2 = (TwoWindingNameplate)(oModel2.Nameplate);
        }
        #endregion
    }
}
