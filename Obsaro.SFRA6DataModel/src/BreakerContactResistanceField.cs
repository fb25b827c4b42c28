/*
 * Stores one contact-resistance reading for a breaker line, keyed by LineId, and copies itself
 * with or without the measured value.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using Obsaro.Infrastructure;
using System.ComponentModel;

namespace Obsaro.SFRA6DataModel
{
	public class BreakerContactResistanceField : RatedBase, ICopyApparatus<BreakerContactResistanceField> 
	{
		public BreakerContactResistanceField() : base()
		{           
        }
		
        [XmlAttribute("line-id")]
        public String LineId
		{
			get { return m_sLineId; }
			set { m_sLineId = value; }
		}

		/// <summary>
		/// Double.MinValue marks a value that was not measured. Because it matches the
		/// DefaultValue, the serializer leaves the attribute out, and a missing attribute keeps the
		/// field's initial Double.MinValue on load.
		/// </summary>
		[XmlAttribute("resistance-micro-ohms")]
        [DefaultValue(Double.MinValue)]
        public Double MicroOhms
		{
			get { return m_dMicroOhms; }
			set { m_dMicroOhms = value; }
		}       


		#region ICopyApparatus<BreakerContactResistanceField> Members

		public BreakerContactResistanceField Copy(DataModel oModel, bool bIncludeResults)
		{
			BreakerContactResistanceField oNew = new BreakerContactResistanceField();
			oNew.LineId = this.LineId;

			// Without results the copy keeps the Double.MinValue sentinel. LineId is carried over
			// either way.
			if (bIncludeResults == true)
			{
				oNew.MicroOhms = this.MicroOhms;
            }
			
			base.BasicCopy(oNew, oModel, bIncludeResults);
			return oNew;
		}

		#endregion

        private String m_sLineId = String.Empty;
        private Double m_dMicroOhms = Double.MinValue;
    }
}
