using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// This class holds old terminations information
    /// </summary>
    public class OldTerminations : Convertible<Bushing>
    {
        /// <summary>
        /// Convert to new structure.
        /// </summary>
        /// <returns>Bushing object in new model</returns>
        public override Bushing ConvertObject()
        {
            // The one termination id becomes both SerialNumber and Designation. Renaming one later
            // in the new model will not update the other.
            return new Bushing
            {
                SerialNumber  = m_sTMId,
                Designation   = m_sTMId,
                TerminationPhase = m_sPhase
            };
        }

        /// <summary>
        /// Convert to new structure.
        /// </summary>
        /// <returns>Bushing object in new model</returns>
        public override Bushing ConvertObject(string sExeFolder)
        {
            // This overload ignores sExeFolder and returns a default Bushing with no data from
            // this record.
            return new Bushing();
        }

        /// <summary>
        /// Gets or sets the termination id
        /// </summary>
        [XmlAttribute("term_id")]
        public string TerminationId
        {
          get { return m_sTMId; }
          set { m_sTMId = value; }
        }

        /// <summary>
        /// Gets or sets the phase
        /// </summary>
        [XmlAttribute("phase")]
        public string Phase
        {
          get { return m_sPhase; }
          set { m_sPhase = value; }
        }

        /// <summary>
        /// These fields start empty, so a missing term_id gives a bushing with empty serial and
        /// designation.
        /// </summary>
        private string m_sTMId            = string.Empty;
        private string m_sPhase           = string.Empty;
    }
}
