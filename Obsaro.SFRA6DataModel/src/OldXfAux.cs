/*
 * Reads legacy transformer layout attributes and converts them into a TransformerLayout. The
 * sixteen LTC labels and the LTC and DETC positions are copied as text. The two helper methods
 * translate the core type and the et_alt flag from fixed strings into ECoreType and EYesNo.
 * XmlSerializer fills the string fields first, and ConvertObject reads only those fields, so
 * absent attributes arrive as empty strings.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class OldXfAux : Convertible<TransformerLayout>
    {
        /// <summary>
        /// Builds the layout in one object initializer; the helpers run while it executes and never
        /// throw on unknown text, so an unrecognized core or alt string still gives a layout with
        /// fallback values.
        /// </summary>
        public override TransformerLayout ConvertObject()
        {
            TransformerLayout layout = new TransformerLayout
                {
                    Ltc1 = m_sLtc1,
                    Ltc2 = m_sLtc2,
                    Ltc3 = m_sLtc3,
                    Ltc4 = m_sLtc4,
                    Ltc5 = m_sLtc5,
                    Ltc6 = m_sLtc6,
                    Ltc7 = m_sLtc7,
                    Ltc8 = m_sLtc8,
                    Ltc9 = m_sLtc9,
                    Ltc10 = m_sLtc10,
                    Ltc11 = m_sLtc11,
                    Ltc12 = m_sLtc12,
                    Ltc13 = m_sLtc13,
                    Ltc14 = m_sLtc14,
                    Ltc15 = m_sLtc15,
                    Ltc16 = m_sLtc16,
                    LtcPos = m_sLtcPos,
                    DetcPos = m_sDetcPos,
                    ETCore = ConvertToECoreType(m_sETCore),
                    ETAlt = ConvertToEYesNo(m_sETAlt),
                 
                };

            return layout;
        }

        public override TransformerLayout ConvertObject(string sExeFolder)
        {
            return new TransformerLayout();
        }

        /// <summary>
        /// Maps an exact, case-sensitive core label to ECoreType and returns C3Legged for anything
        /// else, including an empty string or null, since a switch on a null string matches no
        /// case. For example, "SHELL" gives Shell, but "Shell" or "SHELL " falls through to
        /// C3Legged.
        /// </summary>
        public ECoreType ConvertToECoreType(string sValue)
        {

            // This initial value is the result for every unmatched input, so an unrecognized label
            // looks the same as "3 LEGGED" in the output; changing this default changes both.
            ECoreType eCore = ECoreType.C3Legged;
            // Each case ends in break, so exactly one assignment runs for a matched label and none
            // for an unmatched one.
            switch(sValue)
            {
                case "3 LEGGED":
                    eCore = ECoreType.C3Legged;
                    break;
                case "4 LEGGED":
                    eCore = ECoreType.C4Legged;
                    break;
                case "5 LEGGED":
                    eCore = ECoreType.C5Legged;
                    break;
                case "3 SINGLE":
                    eCore = ECoreType.C3Single;
                    break;
                case "SHELL":
                    eCore = ECoreType.Shell;
                    break;
                case "OTHER":
                    eCore = ECoreType.Other;
                    break;
                // UNKNOWN maps to ECoreType.Unknown, which is distinct from the C3Legged fallback
                // used for unlisted text.
                case "UNKNOWN":
                    eCore = ECoreType.Unknown;
                    break;
            }
            return eCore;
        }

        /// <summary>
        /// Only the exact strings "Y" and "N" are recognized; "y", "Yes", an empty string or null
        /// all return EYesNo.Undefined.
        /// </summary>
        public EYesNo ConvertToEYesNo(string sValue)
        {
            // Unlike the core mapping, the fallback here is Undefined, so a missing et_alt
            // attribute comes out as undefined rather than as no.
            EYesNo eYesNo = EYesNo.Undefined;
            switch(sValue)
            {
                case "Y":
                    eYesNo = EYesNo.Yes;
                    break;
                case "N":
                    eYesNo = EYesNo.No;
                    break;
            }
            return eYesNo;
        }

        /// <summary>
        /// Each LTC field starts empty and is copied unchanged to the matching Ltc property of the
        /// layout, so ltc_N lands in LtcN.
        /// </summary>
        private string m_sLtc1 = string.Empty;

        [XmlAttribute("ltc_1")]
        public string Ltc1
        {
            get
            {
                return m_sLtc1;
            }
            set
            {
                m_sLtc1 = value;
            }
        }

        private string m_sLtc2 = string.Empty;

        [XmlAttribute("ltc_2")]
        public string Ltc2
        {
            get
            {
                return m_sLtc2;
            }
            set
            {
                m_sLtc2 = value;
            }
        }

        private string m_sLtc3 = string.Empty;

        [XmlAttribute("ltc_3")]
        public string Ltc3
        {
            get
            {
                return m_sLtc3;
            }
            set
            {
                m_sLtc3 = value;
            }
        }

        private string m_sLtc4 = string.Empty;

        [XmlAttribute("ltc_4")]
        public string Ltc4
        {
            get
            {
                return m_sLtc4;
            }
            set
            {
                m_sLtc4 = value;
            }
        }

        private string m_sLtc5 = string.Empty;

        [XmlAttribute("ltc_5")]
        public string Ltc5
        {
            get
            {
                return m_sLtc5;
            }
            set
            {
                m_sLtc5 = value;
            }
        }

        private string m_sLtc6 = string.Empty;

        [XmlAttribute("ltc_6")]
        public string Ltc6
        {
            get
            {
                return m_sLtc6;
            }
            set
            {
                m_sLtc6 = value;
            }
        }

        private string m_sLtc7 = string.Empty;

        [XmlAttribute("ltc_7")]
        public string Ltc7
        {
            get
            {
                return m_sLtc7;
            }
            set
            {
                m_sLtc7 = value;
            }
        }

        private string m_sLtc8 = string.Empty;

        [XmlAttribute("ltc_8")]
        public string Ltc8
        {
            get
            {
                return m_sLtc8;
            }
            set
            {
                m_sLtc8 = value;
            }
        }

        private string m_sLtc9 = string.Empty;

        [XmlAttribute("ltc_9")]
        public string Ltc9
        {
            get
            {
                return m_sLtc9;
            }
            set
            {
                m_sLtc9 = value;
            }
        }

        private string m_sLtc10 = string.Empty;

        [XmlAttribute("ltc_10")]
        public string Ltc10
        {
            get
            {
                return m_sLtc10;
            }
            set
            {
                m_sLtc10 = value;
            }
        }

        private string m_sLtc11 = string.Empty;

        [XmlAttribute("ltc_11")]
        public string Ltc11
        {
            get
            {
                return m_sLtc11;
            }
            set
            {
                m_sLtc11 = value;
            }
        }

        private string m_sLtc12 = string.Empty;

        [XmlAttribute("ltc_12")]
        public string Ltc12
        {
            get
            {
                return m_sLtc12;
            }
            set
            {
                m_sLtc12 = value;
            }
        }

        private string m_sLtc13 = string.Empty;

        [XmlAttribute("ltc_13")]
        public string Ltc13
        {
            get
            {
                return m_sLtc13;
            }
            set
            {
                m_sLtc13 = value;
            }
        }

        private string m_sLtc14 = string.Empty;

        [XmlAttribute("ltc_14")]
        public string Ltc14
        {
            get
            {
                return m_sLtc14;
            }
            set
            {
                m_sLtc14 = value;
            }
        }

        private string m_sLtc15 = string.Empty;

        [XmlAttribute("ltc_15")]
        public string Ltc15
        {
            get
            {
                return m_sLtc15;
            }
            set
            {
                m_sLtc15 = value;
            }
        }

        private string m_sLtc16 = string.Empty;

        [XmlAttribute("ltc_16")]
        public string Ltc16
        {
            get
            {
                return m_sLtc16;
            }
            set
            {
                m_sLtc16 = value;
            }
        }

        /// <summary>
        /// Both tap-changer positions are kept as text and copied as is; no numeric parsing is
        /// applied.
        /// </summary>
        private string m_sLtcPos = string.Empty;

        [XmlAttribute("ltc_pos")]
        public string LtcPos
        {
            get
            {
                return m_sLtcPos;
            }
            set
            {
                m_sLtcPos = value;
            }
        }

        private string m_sDetcPos = string.Empty;

        [XmlAttribute("detc_pos")]
        public string DetcPos
        {
            get
            {
                return m_sDetcPos;
            }
            set
            {
                m_sDetcPos = value;
            }
        }

        private string m_sDiagnosticNumber = string.Empty;

        [XmlAttribute("diag_num")]
        public string DiagnosticNumber
        {
            get
            {
                return m_sDiagnosticNumber;
            }
            set
            {
                m_sDiagnosticNumber = value;
            }
        }

        private string m_sETConfig = string.Empty;

        [XmlAttribute("et_config")]
        public string ETConfig
        {
            get
            {
                return m_sETConfig;
            }
            set
            {
                m_sETConfig = value;
            }
        }

        /// <summary>
        /// Stored raw; ConvertObject passes it through ConvertToECoreType, so the text must match
        /// one of that method's labels exactly, or it becomes C3Legged.
        /// </summary>
        private string m_sETCore = string.Empty;

        [XmlAttribute("et_core")]
        public string ETCore
        {
            get
            {
                return m_sETCore;
            }
            set
            {
                m_sETCore = value;
            }
        }

        /// <summary>
        /// Stored raw and translated by ConvertToEYesNo during conversion, where only "Y" and "N"
        /// carry a value.
        /// </summary>
        private string m_sETAlt = string.Empty;

        [XmlAttribute("et_alt")]
        public string ETAlt
        {
            get
            {
                return m_sETAlt;
            }
            set
            {
                m_sETAlt = value;
            }
        }



    }
}
