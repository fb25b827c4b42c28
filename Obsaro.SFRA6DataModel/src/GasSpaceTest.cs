/*
 * Keeps two gas-space readings as XML attributes, using double.MinValue as the unset marker; the
 * matching DefaultValue lets XmlSerializer leave an unset reading out of the file.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel
{
    public class GasSpaceTest
    {
        #region private members

        private double m_dGasCg = double.MinValue;
        private double m_dGasO2 = double.MinValue;

        #endregion

        #region public members

        [XmlAttribute("gas-cg")]
        [DefaultValue(double.MinValue)]
        public double GasCg
        {
            get { return m_dGasCg; }
            set { m_dGasCg = value; }
        }

        [XmlAttribute("gas-o2")]
        [DefaultValue(double.MinValue)]
        public double GasO2
        {
            get { return m_dGasO2; }
            set { m_dGasO2 = value; }
        }

        #endregion

        /// <summary>
        /// Readings are carried over only when bIncludeResults is true; otherwise the copy keeps
        /// both values unset.
        /// </summary>
        public GasSpaceTest Copy(DataModel oModel, bool bIncludeResults) 
        {
            GasSpaceTest oGasSpaces = new GasSpaceTest();
            if (bIncludeResults) 
            {
                oGasSpaces.m_dGasCg = m_dGasCg;
                oGasSpaces.m_dGasO2 = m_dGasO2;
            }
            return oGasSpaces;
        }
    }
}
