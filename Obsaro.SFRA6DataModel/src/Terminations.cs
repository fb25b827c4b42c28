/*
 * Names one termination by id and phase and clones both values, ignoring the model and the results
 * flag.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
	public class Terminations : ICopyApparatus<Terminations>
	{
		public Terminations()
		{			
		}

        /// <summary>
        /// Written as "termination-id", while TerminationTest uses "term_id" for its id.
        /// </summary>
        [XmlAttribute("termination-id")]
        public String TerminationId
        {
            get { return m_sTMId; }
            set { m_sTMId = value; }
        }

        [XmlAttribute("phase")]
        public String Phase
        {
            get { return m_sPhase; }
            set { m_sPhase = value; }
        }

        public Terminations Copy(DataModel oModel, bool bIncludeResults)
        {
            return Copy();
        }

        /// <summary>
        /// Reads the backing fields directly. This gives the same values as the properties, since
        /// they add no logic.
        /// </summary>
        public Terminations Copy()
        {
            Terminations oCopy = new Terminations();
            oCopy.TerminationId = this.m_sTMId;
            oCopy.Phase = this.m_sPhase;
            return oCopy;
        }

        private String m_sTMId = String.Empty;
        private String m_sPhase = String.Empty;
        
    }

}
