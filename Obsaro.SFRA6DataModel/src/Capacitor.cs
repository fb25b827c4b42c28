/*
 * Identifies one capacitor by id, serial number, designation and status, and clones all four
 * fields. Both Copy overloads copy every capacitor whatever its status, and the ICopyApparatus
 * overload ignores the model and the results flag.
 */
using System;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public class Capacitor : ICopyApparatus<Capacitor>
	{
        public Capacitor()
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

		[XmlAttribute("status")]
		public ECapacitorStatus Status
		{
			get { return m_eStatus; }
			set { m_eStatus = value; }
		}

   

        public Capacitor Copy(DataModel oModel, bool bIncludeResults)
        {
            return Copy();
        }

        /// <summary>
        /// The new object shares the source's strings, which cannot change in place, so the copy
        /// does not depend on the original.
        /// </summary>
        public Capacitor Copy()
        {
            Capacitor oCopy = new Capacitor();
            oCopy.Id = Id;
            oCopy.Designation = Designation;
            oCopy.SerialNumber = SerialNumber;
            oCopy.Status = Status;
            return oCopy;
        }
      

		private String m_sSerialNumber = String.Empty;
        private String m_sDesignation = String.Empty;
		private ECapacitorStatus m_eStatus = ECapacitorStatus.InService;
        private Guid m_oId;
    }
}
