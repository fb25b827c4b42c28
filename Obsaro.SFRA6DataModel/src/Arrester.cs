/*
 * Holds one arrester's id, serial number, location, stack order and status, each written by
 * XmlSerializer as an attribute of the arrester element through its public property. The two Copy
 * methods meet the ICopyApparatus contract by building a new arrester from these five values.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using Obsaro.SFRA6DataModel;


namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Class that defines a Arrester.
    /// </summary>
    public class Arrester : ICopyApparatus<Arrester>
    {
        private Guid m_oId;
        private string m_sSerialNumber = string.Empty;
        private string m_sLocation = string.Empty;
        /// <summary>
        /// Holds DataModel.NO_VALUE_INT until a value is assigned or read from the sa-stackorder
        /// attribute.
        /// </summary>
        private int m_iStackOrder = DataModel.NO_VALUE_INT;
        /// <summary>
        /// A new arrester is in service unless a status attribute or assignment says otherwise.
        /// </summary>
        private EArresterStatus m_eStatus = EArresterStatus.InService;

        [XmlAttribute("id")]
        public Guid Id
        {
            get
            {
                return this.m_oId;
            }
            set
            {
                this.m_oId = value;
            }
        }

        [XmlAttribute("sa-serial-num")]
        public string SerialNumber
        {
            get
            {
                return this.m_sSerialNumber;
            }
            set
            {
                this.m_sSerialNumber = value;
            }
        }

        [XmlAttribute("sa-location")]
        public string Location
        {
            get
            {
                return this.m_sLocation;
            }
            set
            {
                this.m_sLocation = value;
            }
        }

        [XmlAttribute("sa-stackorder")]
        public int StackOrder
        {
            get
            {
                return this.m_iStackOrder;
            }
            set
            {
                this.m_iStackOrder = value;
            }
        }

        [XmlAttribute("status")]
        public EArresterStatus Status
        {
            get
            {
                return this.m_eStatus;
            }
            set
            {
                this.m_eStatus = value;
            }
        }

   
        /// <summary>
        /// The Guid and enum are copied by value, and the strings are shared, which is harmless
        /// because strings are immutable, so changing the copy never changes the original.
        /// </summary>
        public Arrester Copy()
        {
            return new Arrester
            {
                Id = Id,
                SerialNumber = SerialNumber,
                Location = Location,
                StackOrder = StackOrder,
                Status = Status
            };
        }


        /// <summary>
        /// Both the model and the results flag are ignored, because the arrester holds no results
        /// or model links, so this gives the same copy as Copy().
        /// </summary>
        public Arrester Copy(DataModel oModel, bool bIncludeResults)
        {
           return Copy();
        }
    }
}
