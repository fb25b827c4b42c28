/*
 * Extends the base nameplate with a spare bushing's ratings and identifiers, each an XML
 * attribute, plus one nested bushing-dimensions element holding a SpareBushingDimensions.
 * Validation takes the base list and adds a missing-class entry. Merging is two-step like the
 * base: MergeCriteriaCheck combines the base check with the dimensions presence check, and
 * MergeNameplate runs the base merge, then this type's fields, then the dimensions block. Both
 * merge methods cast the other model's nameplate to this type, so they expect two spare bushing
 * models.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using log4net;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;


namespace Obsaro.SFRA6DataModel
{ 
    /// <summary>
    /// Nameplate of a spare bushing; adds its own ratings and an embedded dimensions block to the
    /// base nameplate.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SpareBushingNameplate : Nameplate
    {
        #region Member Variables

        /// <summary>
        /// Strings start empty and doubles at double.MinValue, the same empty markers as the
        /// dimensions class, so unset ratings are left out of the XML and reach Nameplate.Merge in
        /// that form.
        /// </summary>
        private string m_sType = String.Empty;
        private string m_sClass = String.Empty;
        private string m_sCatalogNumber = String.Empty;
        private double m_dC1pF = double.MinValue;
        private double m_dC1Cap = double.MinValue;
        private double m_dC2pF = double.MinValue;
        private double m_dC2Cap = double.MinValue;
        private double m_dkV = double.MinValue;
        private double m_dAmps = double.MinValue;
        /// <summary>
        /// Tap has no empty marker; a new nameplate starts at EYesNo's zero value, whichever member
        /// that is.
        /// </summary>
        private EYesNo m_eTap;
        private string m_sStyle = String.Empty;
        private string m_sDrawing = String.Empty;
        private string m_sOther = String.Empty;
        private string m_sSONumber = String.Empty;
        private double m_dBIL = double.MinValue;
        private string m_sStockNum = String.Empty;  

        /// <summary>
        /// Created up front so BushingDimensions is not null for a new nameplate; the XML reader or
        /// a caller can still set it to null.
        /// </summary>
        SpareBushingDimensions m_oBushingDimensions = new SpareBushingDimensions();

        #endregion

        #region Methods
        /// <summary>
        /// Gets or Sets the Spare Nameplate type.
        /// </summary>
        [XmlAttribute("type")]
        public string Type
        {
            get
            {
                return m_sType;
            }
            set
            {
                // Set directly, the text is stored as given; only TypeForDisplay passes it through
                // ValueSubstitution first.
                m_sType = value;
            }
        }
        /// <summary>
        /// Not serialized; shows and edits the same m_sType through ValueSubstitution, so the
        /// stored form and the displayed form can differ.
        /// </summary>
        [XmlIgnore]
        public string TypeForDisplay
        {
            get
            {
                // Reads the stored type and returns ValueSubstitution's form of it; the serializer
                // never sees this result.
                return ValueSubstitution.GetType(m_sType);
            }
            set
            {
                // Stores whatever ValueSubstitution.SetType returns, so Type then holds that value
                // rather than the text that was entered.
                m_sType = ValueSubstitution.SetType(value);
            }
        }

        [XmlAttribute("class")]
        public string ClassName
        {
            get
            {
                return m_sClass;
            }
            set
            {
                m_sClass = value;
            }
        }

        [XmlAttribute("catalog-number")]
        public string CatalogNumber
        {
            get
            {
                return m_sCatalogNumber;
            }
            set
            {
                m_sCatalogNumber = value;
            }
        }

        [XmlAttribute("c1-pf")]
        [DefaultValue(double.MinValue)]
        public double C1pF
        {
            get
            {
                return m_dC1pF;
            }
            set
            {
                m_dC1pF = value;
            }
        }

        [XmlAttribute("c1-cap")]
        [DefaultValue(double.MinValue)]
        public double C1Cap
        {
            get
            {
                return m_dC1Cap;
            }
            set
            {
                m_dC1Cap = value;
            }
        }

        [XmlAttribute("c2-pf")]
        [DefaultValue(double.MinValue)]
        public double C2pF
        {
            get
            {
                return m_dC2pF;
            }
            set
            {
                m_dC2pF = value;
            }
        }

        [XmlAttribute("c2-cap")]
        [DefaultValue(double.MinValue)]
        public double C2Cap
        {
            get
            {
                return m_dC2Cap;
            }
            set
            {
                m_dC2Cap = value;
            }
        }

        [XmlAttribute("kV")]
        [DefaultValue(double.MinValue)]
        public double kV
        {
            get
            {
                return m_dkV;
            }
            set
            {
                m_dkV = value;
            }
        }

        [XmlAttribute("amps")]
        [DefaultValue(double.MinValue)]
        public double Amps
        {
            get
            {
                return m_dAmps;
            }
            set
            {
                m_dAmps = value;
            }
        }

        /// <summary>
        /// No DefaultValue on Tap, so tap is written on every save, zero value included.
        /// </summary>
        [XmlAttribute("tap")]
        public EYesNo Tap
        {
            get
            {
                return m_eTap;
            }
            set
            {
                m_eTap = value;
            }
        }

        [XmlAttribute("style")]
        public string Style
        {
            get
            {
                return m_sStyle;
            }
            set
            {
                m_sStyle = value;
            }
        }

        [XmlAttribute("drwg")]
        public string Drawing
        {
            get
            {
                return m_sDrawing;
            }
            set
            {
                m_sDrawing = value;
            }
        }

        [XmlAttribute("other")]
        public string Other
        {
            get
            {
                return m_sOther;
            }
            set
            {
                m_sOther = value;
            }
        }

        [XmlAttribute("so-number")]
        public string SONumber
        {
            get
            {
                return m_sSONumber;
            }
            set
            {
                m_sSONumber = value;
            }
        }

        [XmlAttribute("BIL")]
        [DefaultValue(double.MinValue)]
        public double BIL
        {
            get
            {
                return m_dBIL;
            }
            set
            {
                m_dBIL = value;
            }
        }

        [XmlAttribute("stock-number")]
        public string StockNumber
        {
            get
            {
                return m_sStockNum;
            }
            set
            {
                m_sStockNum = value;
            }
        }

        #region TSC Addition
        /// <summary>
        /// Written as a child element, not an attribute. When the property is null the serializer
        /// writes no element; when a file has no such element, the reader leaves the block created
        /// by the field initializer, so loading yields an empty block rather than null.
        /// </summary>
        [XmlElement("bushing-dimensions")]
        public SpareBushingDimensions BushingDimensions
        {
            get
            {
                return m_oBushingDimensions;
            }
            set
            {
                m_oBushingDimensions = value;
            }
        }
        #endregion

        /// <summary>
        /// Adds NoClass to the base list when ClassName is null, empty or whitespace only.
        /// </summary>
        public override List<ENameplateExceptions> CheckValidNameplate(DataModel oModel)
        {
            // Appends to the same list the base returned, so base exceptions come first and
            // NoClass, when added, is last.
            List<ENameplateExceptions> list = base.CheckValidNameplate(oModel);
            // A class made only of spaces, such as "  ", counts as missing.
            if (String.IsNullOrWhiteSpace(this.ClassName))
            {
                list.Add(ENameplateExceptions.NoClass);
            }
            
            return list;
        }

        /// <summary>
        /// Every check runs even after one fails, so each can add its notes to cMergeAnalysis
        /// before the combined result is returned.
        /// </summary>
        public override bool MergeCriteriaCheck(DataModel oModel2, List<string> cMergeAnalysis)
        {
            // Starts true and can only turn false below.
            bool bCriteriaMatch = true;

            // Any notes the base check writes land in cMergeAnalysis before the dimensions check
            // runs.
            if (!base.MergeCriteriaCheck(oModel2, cMergeAnalysis))
            {
                bCriteriaMatch = false;
            }

            // Direct cast: oModel2 must hold a SpareBushingNameplate, otherwise this throws
            // InvalidCastException.
            SpareBushingNameplate oRefNP = (SpareBushingNameplate)oModel2.Nameplate;

            // Only the presence of each side's dimensions block is checked; with blocks on both
            // sides this passes whatever their values.
            if (!SpareBushingDimensions.MergeCriteriaCheck(this.BushingDimensions, oRefNP.BushingDimensions, cMergeAnalysis))
            {
                bCriteriaMatch = false;
            }
            
            // True only when both the base check and the dimensions check passed.
            return (bCriteriaMatch);
        }


        /// <summary>
        /// Base fields merge first, then this type's fields; each keeps this nameplate's value
        /// unless Nameplate.Merge takes oRefNP's.
        /// </summary>
        public override void MergeNameplate(DataModel oModel2, List<MergedGUIDs> cGuidFixup)
        {
            // The base merge runs before the cast below, so with a different nameplate type in
            // oModel2 the base fields are already merged when the cast throws.
            base.MergeNameplate(oModel2, cGuidFixup);

            // Same cast rule as in MergeCriteriaCheck: a different nameplate type in oModel2
            // throws here.
            SpareBushingNameplate oRefNP = (SpareBushingNameplate)oModel2.Nameplate;

            // Type merges through the stored m_sType, not TypeForDisplay, so ValueSubstitution
            // plays no part in merging.
            this.Type = Nameplate.Merge(this.Type, oRefNP.Type);
            this.ClassName = Nameplate.Merge(this.ClassName, oRefNP.ClassName);
            this.CatalogNumber = Nameplate.Merge(this.CatalogNumber, oRefNP.CatalogNumber);
            this.C1pF = Nameplate.Merge(this.C1pF, oRefNP.C1pF);
            this.C1Cap = Nameplate.Merge(this.C1Cap, oRefNP.C1Cap);
            this.C2pF = Nameplate.Merge(this.C2pF, oRefNP.C2pF);
            this.C2Cap = Nameplate.Merge(this.C2Cap, oRefNP.C2Cap);
            this.kV = Nameplate.Merge(this.kV, oRefNP.kV);
            this.Amps = Nameplate.Merge(this.Amps, oRefNP.Amps);
            // Tap is an enum with no empty marker, so whether oRefNP's value replaces this one
            // rests on the Nameplate.Merge overload that takes it.
            this.Tap = Nameplate.Merge(this.Tap, oRefNP.Tap);
            this.Style = Nameplate.Merge(this.Style, oRefNP.Style);
            this.Drawing = Nameplate.Merge(this.Drawing, oRefNP.Drawing);
            this.Other = Nameplate.Merge(this.Other, oRefNP.Other);
            this.SONumber = Nameplate.Merge(this.SONumber, oRefNP.SONumber);
            this.BIL = Nameplate.Merge(this.BIL, oRefNP.BIL);
            // StockNumber is the last scalar here; a new property needs its own line in this list,
            // or merging leaves it as it is on this nameplate.
            this.StockNumber = Nameplate.Merge(this.StockNumber, oRefNP.StockNumber);
            

            // Does nothing when either side has no dimensions block.
            SpareBushingDimensions.Merge(this.BushingDimensions, oRefNP.BushingDimensions);
        }
        #endregion

    }
}
