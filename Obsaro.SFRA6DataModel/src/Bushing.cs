/*
 * Describes one bushing: an id, serial number, designation, termination phase and a service status
 * that starts as InService. Duplicate clones every field, while Copy clones only in-service
 * bushings and returns null for any other status. The ICopyApparatus overload ignores its
 * arguments and goes through Copy, so model-wide copying also yields null for bushings not in
 * service.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
	public class Bushing : ICopyApparatus<Bushing>
	{
       
        public Bushing() 
        {
        }


        [XmlAttribute("id")]
        public Guid Id
        {
            get { return m_oId; }
            set { m_oId = value; }
        }

        [XmlAttribute("serial-number")]
        public String SerialNumber
        {
            get { return m_sSerialNumber; }
            set { m_sSerialNumber = value; }
        }
         
        [XmlAttribute("designation")]
        public String Designation
        {
            get { return m_sDesignation; }
            set { m_sDesignation = value; }
        }

        [XmlAttribute("termination-phase")]
        public String TerminationPhase
        {
            get { return m_sTerminationPhase; }
            set { m_sTerminationPhase = value; }
        }

        [XmlAttribute("status")]
        public EBushingStatus Status
        {
            get { return m_eStatus; }
            set { m_eStatus = value; }
        }



        public Bushing Copy(DataModel oModel, bool bIncludeResults)
        {
            return Copy();
        }

        /// <summary>
        /// Copies all five fields regardless of status. Use it where a bushing must be cloned even
        /// when it is not in service.
        /// </summary>
        public Bushing Duplicate()
        {
            Bushing oCopy = new Bushing();
            oCopy.Id = Id;
            oCopy.SerialNumber = SerialNumber;
            oCopy.Designation = Designation;           
            oCopy.Status = Status;
            oCopy.TerminationPhase = TerminationPhase;
            return oCopy;
        }

        public Bushing Copy()
        {
            // Callers of either Copy overload must handle a null result.
            if (this.Status != EBushingStatus.InService)
            {
                return null;
            }

            return Duplicate();
        }


        private EBushingStatus m_eStatus = EBushingStatus.InService;
        private Guid m_oId;
        private String m_sSerialNumber = String.Empty;
        private String m_sDesignation = String.Empty;
        private String m_sTerminationPhase = String.Empty;
	}

}
