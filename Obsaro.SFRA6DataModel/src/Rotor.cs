/*
 * Holds a rotor's nameplate ratings for XML serialization and folds one rotor's values into
 * another. Each numeric rating starts at double.MinValue, which matches its DefaultValue
 * attribute, so the serializer leaves unset ratings out of the XML. The type can be read from the
 * legacy string attribute "type", which is converted to the enum, or directly from "type-enum".
 * Only "type-enum" is written back. Merge passes each field pair through Nameplate.Merge and
 * stores the result on the master.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace Obsaro.SFRA6DataModel
{
    [Serializable]
    [ExcludeFromCodeCoverage]
    public class Rotor
    {
        #region member variables
        
        /// <summary>
        /// Keeps the raw legacy type string as it was read; no member shown here reads it back.
        /// </summary>
        private string m_sType = string.Empty;
        private ERMRotorType m_eRotorType;
        /// <summary>
        /// double.MinValue marks an unset rating and must equal the property's DefaultValue, or
        /// unset ratings get written to the XML.
        /// </summary>
        private double m_dVolts = double.MinValue;
        private double m_dAmps = double.MinValue;
        private double m_dRPMs = double.MinValue;
        private double m_dPoles = double.MinValue;
        #endregion

        #region Public Properties

        [XmlAttribute("type")]
        public string OBSOLETE_Type
        {
            get
            {
                // Returning null stops the serializer from writing the legacy attribute, so saved
                // files carry only "type-enum".
                return null;
            }
            set
            {
                m_sType = value;
                // Converting here means a file that holds only the old string attribute still ends
                // up with Type set.
                m_eRotorType = OldNPHelpers.ConvertRMRotorType(value);
            }
        }

        [XmlAttribute("type-enum")]
        public ERMRotorType Type
        {
            get
            {
                return m_eRotorType;
            }
            set
            {
                m_eRotorType = value;
            }
        }

        [XmlAttribute("volts")]
        [DefaultValue(double.MinValue)]
        public double Volts
        {
            get
            {
                return m_dVolts;
            }
            set
            {
                m_dVolts = value;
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

        [XmlAttribute("rpm")]
        [DefaultValue(double.MinValue)]
        public double RPMs
        {
            get
            {
                return m_dRPMs;
            }
            set
            {
                m_dRPMs = value;
            }
        }

        [XmlAttribute("poles")]
        [DefaultValue(double.MinValue)]
        public double Poles
        {
            get
            {
                return m_dPoles;
            }
            set
            {
                m_dPoles = value;
            }
        }

        #endregion

        #region Methods

        public static bool MergeCriteriaCheck(Rotor oMaster, Rotor oSlave, List<string> cMergeAnalysis)
        {
            // Accepts every pair regardless of its arguments and adds nothing to cMergeAnalysis.
            return (true);
        }

        public static void Merge(Rotor oMaster, Rotor oSlave)
        {
            // If either rotor is missing, the master is left unchanged.
            if (oMaster == null || oSlave == null)
            {
                return;
            }

            oMaster.Amps = Nameplate.Merge(oMaster.Amps, oSlave.Amps);
            oMaster.Poles = Nameplate.Merge(oMaster.Poles, oSlave.Poles);
            oMaster.RPMs = Nameplate.Merge(oMaster.RPMs, oSlave.RPMs);
            oMaster.Type = Nameplate.Merge(oMaster.Type, oSlave.Type);
            oMaster.Volts = Nameplate.Merge(oMaster.Volts, oSlave.Volts);

            return;
        }

        #endregion
    }
}
