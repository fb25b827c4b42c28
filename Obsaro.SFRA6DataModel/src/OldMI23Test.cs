/*
 * Holds a meter inaccuracy test read by XmlSerializer: repeated mi_phase elements collect into a
 * list of OldMiPhase, ct_amps is parsed into a double and note is kept as text. It has no
 * conversion method and only stores what deserialization sets.
 */
#region using

using Obsaro.DtaCommon;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

#endregion using

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// obsaro_test element represents single LiveTank Meter Inaccuracy test
    /// </summary>
    public class OldMI23Test
    {
        #region Properties

        /// <summary>
        /// MI phases
        /// </summary>
        [XmlElement("mi_phase")]
        public List<OldMiPhase> MIPhase
        {
            // The list gets one entry per mi_phase child element, in document order.
            get { return m_oMIPhase; }
            set { m_oMIPhase = value; }
        }

        /// <summary>
        /// CT amps
        /// </summary>
        [XmlAttribute("ct_amps")]
        public string CTAmps
        {
            get
            {
                return Convert.ToString(m_dCTAmps);
            }
            set
            {
                m_dCTAmps = obsaro_data.ConvertToDouble(value);
            }
        }

        /// <summary>
        /// Note
        /// </summary>
        [XmlAttribute("note")]
        public string Note
        {
            get
            {
                return m_sNote;
            }
            set
            {
                m_sNote = value;
            }
        }
        #endregion Properties

        #region Private

        #region Data

        /// <summary>
        /// Double.MinValue stands for a ct_amps value that was not supplied; the note starts empty
        /// and the phase list starts with no entries.
        /// </summary>
        private double m_dCTAmps = Double.MinValue;
        private String m_sNote = String.Empty;
        private List<OldMiPhase> m_oMIPhase = new List<OldMiPhase>();
        #endregion Data

        #endregion Private
    }
}
