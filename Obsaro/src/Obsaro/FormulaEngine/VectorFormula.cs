using System;
using System.Numerics;
using System.Xml.Serialization;
using System.Drawing.Design;
using Obsaro.Infrastructure;
using Obsaro.Util;
using Obsaro.Units;

namespace Obsaro.FormulaEngine
{
    /// <summary>
    /// Holds two formula-driven components that are either X/Y (Cartesian) or R/Theta in degrees
    /// (Polar); the other pair is always computed from the stored pair, so only one mode's values
    /// are ever held.
    /// </summary>
    public class VectorFormula : IFormulaOwner
    {
        /// <summary>
        /// Shared by every vector for the Theta holder, so angles are shown in degrees with 3
        /// decimals and are never scaled by a primary/secondary ratio.
        /// </summary>
        private static readonly PriSecConverter s_oDegreeConverter;

        private EVectorMode m_eFormulaMode;
        /// <summary>
        /// Readonly and set only by the named constructor; the parameterless constructor leaves it
        /// at the enum default, and R/X/Y holders are built with it while Theta is always
        /// Secondary.
        /// </summary>
        private readonly PelmeTraSecMode m_eStoredUnits;
        private PelmeTraSecMode m_eDisplayUnits;

        private FormulaHolderPriSec m_oFormulaHolder1;
        private FormulaHolderPriSec m_oFormulaHolder2;

        /// <summary>Defines the context for this <see cref="VectorFormula"/>.</summary>
        private FormulaContext m_oContext;

        /// <summary>
        /// Snapshot taken by Backup and used by Restore and by NewValue1/NewValue2 to know which
        /// pair was the source before a mode change.
        /// </summary>
        private EVectorMode m_eSaveFormulaMode;
        private string m_sSaveFormula1;
        private string m_sSaveFormula2;

        private PriSecConverter m_oConverter;

        /// <summary>
        ///     Gets or sets the display units of this vector and of both of its formula holders.
        /// </summary>
        /// <value>The display unit.</value>
        public PelmeTraSecMode DisplayUnits
        {
            get { return m_eDisplayUnits; }
            set
            {
                // The vector keeps its own copy so ChangeFormulaMode can carry the display units
                // over to freshly created holders.
                m_eDisplayUnits = value;
                m_oFormulaHolder1.DisplayUnits = value;
                m_oFormulaHolder2.DisplayUnits = value;
            }
        }

        static VectorFormula()
        {
            s_oDegreeConverter = new PriSecConverter(new NoRatioProvider { Units = "\u00B0" }) {Decimals = 3};
        }

        /// <summary>
        /// Creates an empty vector
        /// </summary>
        public VectorFormula()
        {
            // The holders do not exist until this call creates them; every other member
            // dereferences them without a null check.
            ChangeFormulaMode(EVectorMode.Cartesian);
        }

        /// <summary>
        /// Creates a vector with the specified name
        /// </summary>
        public VectorFormula(string sName)
        {
            this.Name = sName;
            DisplayMode = EVectorMode.Polar;
            // Set before ChangeFormulaMode because the new holders capture the stored units when
            // they are constructed.
            m_eStoredUnits = PelmeTraSecMode.Secondary;
            // force a change to the specified mode
            ChangeFormulaMode(DisplayMode);
        }

        /// <summary> Sets the converter and passes it on to the formula holders</summary>
        [XmlIgnore]
        public PriSecConverter PSConverter
        {
            set
            {
                m_oConverter = value;
                // Needed so a converter set before a mode change still reaches the holders, since
                // ChangeFormulaMode rebuilds them.
                UpdateConverter();
            }
        }

        /// <summary>Gets whether or not units are suppressed.</summary>
        [XmlIgnore]
        public bool SuppressUnits { get { return m_oConverter.SuppressUnits; } }

        [XmlIgnore]
        public string Name { get; }

        [XmlIgnore]
        public bool HasFormula => m_oFormulaHolder1.HasFormula || m_oFormulaHolder2.HasFormula;

        [XmlIgnore]
        public EVectorMode DisplayMode { get; set; }

        [XmlIgnore]
        public FormulaHolderPriSec FormulaHolder1 { get { return m_oFormulaHolder1; } }

        [XmlIgnore]
        public FormulaHolderPriSec FormulaHolder2 { get { return m_oFormulaHolder2; } }

        [XmlIgnore]
        public double X
        {
            get
            {
                if (m_eFormulaMode == EVectorMode.Polar)
                {
                    // Example: R = 2, Theta = 60 degrees gives X = 2 * 0.5 = 1.
                    return R*Math.Cos(ThetaRad);
                }
                
                return m_oFormulaHolder1.CurrentValue;
            }
        }

        [XmlIgnore]
        public double Y
        {
            get
            {
                if (m_eFormulaMode == EVectorMode.Polar)
                {
                    return R*Math.Sin(ThetaRad);
                }
               
                return m_oFormulaHolder2.CurrentValue;
            }
        }

        [XmlIgnore]
        public double R
        {
            get
            {
                if (m_eFormulaMode == EVectorMode.Cartesian)
                {
                    // Example: X = 3, Y = 4 gives R = 5.
                    return Math.Sqrt((X*X) + (Y*Y));
                }
                
                return m_oFormulaHolder1.CurrentValue;
            }
        }

        [XmlIgnore]
        public double ThetaRad
        {
            get
            {
                if (m_eFormulaMode == EVectorMode.Cartesian)
                {
                    // Atan2 keeps the quadrant and returns a value in -pi..pi; X = Y = 0 gives 0
                    // rather than failing.
                    return Math.Atan2(Y, X);
                }
                
                // The Theta holder stores degrees, so it is converted here; 180 degrees gives pi.
                return m_oFormulaHolder2.CurrentValue*Math.PI/180.0;
            }
        }

        [XmlIgnore]
        public double ThetaDeg
        {
            get
            {
                if (m_eFormulaMode == EVectorMode.Cartesian)
                {
                    return Math.Atan2(Y, X)*180.0/Math.PI;
                }
                
                return m_oFormulaHolder2.CurrentValue;
            }
        }

        public Complex ComplexValue
        {
            get { return new Complex(this.X, this.Y); }
        }

        /// <summary>
        /// Gets or sets the current <see cref="EVectorMode"/>
        /// </summary>
        [XmlAttribute("formula-mode")]
        public EVectorMode FormulaMode
        {
            get { return m_eFormulaMode; }
            set
            {
                // Guarded because ChangeFormulaMode replaces both holders, which would needlessly
                // rebuild them and detach their old contexts.
                if (m_eFormulaMode != value)
                {
                    ChangeFormulaMode(value);
                }
            }
        }

        /// <summary>Gets or sets the formula used by the first <see cref="Formula"/> of this vector.</summary>
        [XmlAttribute("formula-1")]
        public string Formula1
        {
            get { return m_oFormulaHolder1.Formula; }
            set { m_oFormulaHolder1.Formula = value; }
        }

        /// <summary>Gets or sets the formula used by the second <see cref="Formula"/> of this vector.</summary>
        [XmlAttribute("formula-2")]
        public string Formula2
        {
            get { return m_oFormulaHolder2.Formula; }
            set { m_oFormulaHolder2.Formula = value; }
        }

        /// <summary>Gets or sets the current value of the first <see cref="Formula"/> of this vector.</summary>
        [XmlAttribute("formula-1-current-value")]
        public double CurrentValue1
        {
            get { return m_oFormulaHolder1.CurrentValue; }
            set { m_oFormulaHolder1.CurrentValue = value; }
        }

        /// <summary>Gets or sets the current value of the second <see cref="Formula"/> of this vector.</summary>
        [XmlAttribute("formula-2-current-value")]
        public double CurrentValue2
        {
            get { return m_oFormulaHolder2.CurrentValue; }
            set { m_oFormulaHolder2.CurrentValue = value; }
        }

        /// <summary>
        /// Sets the specified value and clears the formula in formula 1.
        /// </summary>
        public void SetCurrentValue1AndClearFormula(double dValue)
        {
            m_oFormulaHolder1.SetCurrentValueAndClearFormula(dValue);
        }

        /// <summary>
        /// Sets the specified value and clears the formula in formula 2.
        /// </summary>
        public void SetCurrentValue2AndClearFormula(double dValue)
        {
            m_oFormulaHolder2.SetCurrentValueAndClearFormula(dValue);
        }

        /// <summary>
        /// Sets the vector mode and the specified values and clears the formulas in both formula holders.
        /// </summary>
        public void SetCurrentValueAndClearFormula(EVectorMode eMode, double dValue1, double dValue2)
        {
            // Mode first: switching modes replaces the holders, so values written before it would
            // land on discarded holders.
            FormulaMode = eMode;
            m_oFormulaHolder1.SetCurrentValueAndClearFormula(dValue1);
            m_oFormulaHolder2.SetCurrentValueAndClearFormula(dValue2);
        }

        private void UpdateConverter()
        {
            m_oFormulaHolder1.PSConverter = m_oConverter;
            // In Polar mode the second holder is Theta and must keep the degree converter, not the
            // ratio converter.
            m_oFormulaHolder2.PSConverter = m_eFormulaMode == EVectorMode.Cartesian ? m_oConverter : s_oDegreeConverter;
        }

        private void ChangeFormulaMode(EVectorMode eMode)
        {
            // Null on first construction, so the new holders then start from 0.
            double dValue1 = m_oFormulaHolder1?.DisplayValue ?? 0.0;
            double dValue2 = m_oFormulaHolder2?.DisplayValue ?? 0.0;
            // Read before the holders are replaced so the new holders inherit it.
            PelmeTraSecMode eDisplayUnits = DisplayUnits;

            if (eMode == EVectorMode.Cartesian)
            {
                // UpdateProperty detaches the old holder from the context before the new one is
                // attached.
                FormulaContextSupport.UpdateProperty(ref m_oFormulaHolder1, new FormulaHolderVectorX(this, Name + "[X]", m_eStoredUnits), m_oContext);
                FormulaContextSupport.UpdateProperty(ref m_oFormulaHolder2, new FormulaHolderVectorY(this, Name + "[Y]", m_eStoredUnits), m_oContext);
            }
            else
            {
                FormulaContextSupport.UpdateProperty(ref m_oFormulaHolder1, new FormulaHolderVectorR(this, Name + "[R]", m_eStoredUnits), m_oContext);
                // Theta is always stored as Secondary because angles are not scaled by a ratio.
                FormulaContextSupport.UpdateProperty(ref m_oFormulaHolder2, new FormulaHolderVectorTheta(this, Name + "[Theta]", PelmeTraSecMode.Secondary), m_oContext);
            }
            m_eFormulaMode = eMode;
            // Written after the holders are replaced, so the new holders get the units through the
            // DisplayUnits setter.
            this.DisplayUnits = eDisplayUnits;
            // Must run after m_eFormulaMode changes so Theta gets the degree converter and X/Y get
            // the ratio converter.
            this.UpdateConverter();
            // The old display values are copied raw, not converted between Cartesian and Polar;
            // X/Y values become R/Theta as they stand.
            m_oFormulaHolder1.DisplayValue = dValue1;
            m_oFormulaHolder2.DisplayValue = dValue2;
        }

        /// <summary>
        /// Saves the mode, formulas and raw values so Restore can undo a later edit or mode change.
        /// </summary>
        public void Backup()
        {
            m_eSaveFormulaMode = this.FormulaMode;
            m_sSaveFormula1 = this.Formula1;
            m_sSaveFormula2 = this.Formula2;

            this.OldValue1 = this.CurrentValue1;
            this.OldValue2 = this.CurrentValue2;
        }

        public void Restore()
        {
            // Mode first, because setting it replaces the holders that the formulas and values are
            // then written to.
            this.FormulaMode = m_eSaveFormulaMode;
            this.Formula1 = m_sSaveFormula1;
            this.Formula2 = m_sSaveFormula2;

            this.CurrentValue1 = this.OldValue1;
            this.CurrentValue2 = this.OldValue2;
        }

        [XmlIgnore]
        public double OldValue1 { get; private set; }

        [XmlIgnore]
        public double OldValue2 { get; private set; }

        public double NewValue1
        {
            // we want the value that we are converting from (not the value we compute)
            get { return m_eSaveFormulaMode != EVectorMode.Cartesian ? this.R : this.X; }
        }

        public double NewValue2
        {
            // we want the value that we are converting from (not the value we compute)
            get { return m_eSaveFormulaMode != EVectorMode.Cartesian ? this.ThetaDeg : this.Y; }
        }

        /// <summary>Sets the <see cref="FormulaContext"/> for this <see cref="VectorFormula"/> and any children.</summary>
        public void SetContext(FormulaContext oContext)
        {
            m_oContext = oContext;

            FormulaContextSupport.SetContexts(oContext, m_oFormulaHolder1, m_oFormulaHolder2);
        }

        internal string GetFormatString(bool bIsFormulaHolder1, PelmeTraSecMode eDisplay)
        {
            PriSecConverter oConv = m_oConverter;
            // This checks DisplayMode, not FormulaMode, so it can differ from the converter the
            // holder actually uses.
            if (DisplayMode == EVectorMode.Polar && !bIsFormulaHolder1)
            {
                oConv = s_oDegreeConverter;
            }

            return oConv.GridFormatString(eDisplay);
        }
    }

    /// <summary>
    /// An impedance: Resistance is the real part X and Reactance the imaginary part Y, whichever
    /// mode is stored.
    /// </summary>
    public class VectorFormulaImpedance : VectorFormula
    {
        public VectorFormulaImpedance()
        {
            
        }

        public VectorFormulaImpedance(string sName)
            : base(sName)
        {
            
        }

        [XmlIgnore]
        public double Resistance
        {
            get { return this.X; }
        }

        [XmlIgnore]
        public double Reactance
        {
            get { return this.Y; }
        }
    }
}
