/*
 * Holds a manually entered vacuum bottle test: the bottle's manufacturer and serial number, plus
 * the measured kV, three mA readings, time and AC/DC kind, all read and written as XML attributes.
 * Measured doubles start at double.MinValue, the same value given in DefaultValue, so the XML
 * serializer leaves out any reading that was never set.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{

   public class ManualVacuumBottleTest 
   {
      #region For DtaEngine

      /// <summary>
      /// Returns a new instance in which the bottle identity is always carried over. The
      /// measurements and the AC/DC kind are copied only when bIncludeResults is true; otherwise
      /// they keep their unset defaults.
      /// </summary>
      public ManualVacuumBottleTest Copy(DataModel oModel, bool bIncludeResults)
      {
         ManualVacuumBottleTest oNewVac = new ManualVacuumBottleTest();

         oNewVac.m_sVacMfr = m_sVacMfr;
         oNewVac.m_sVacSn = m_sVacSn;
         if (bIncludeResults)
         {
            oNewVac.m_dVacKv = m_dVacKv;
            oNewVac.m_dVacMA1 = m_dVacMA1;
            oNewVac.m_dVacMA2 = m_dVacMA2;
            oNewVac.m_dVacMA3 = m_dVacMA3;
            oNewVac.m_dVacTime = m_dVacTime;
            oNewVac.m_eVacACDC = m_eVacACDC;
         }
         return oNewVac;
      }
      #endregion


      #region Public Properties

      /// <summary>
      /// Manufacturer of vac.
      /// </summary>
      [XmlAttribute("manufacturer")]
      public string VacManufacturer
      {
         get { return m_sVacMfr; }
         set { m_sVacMfr = value; }
      }

      /// <summary>
      /// Serial number of the vac.
      /// </summary>
      [XmlAttribute("serial-number")]
      public string VacSerialNumber
      {
         get { return m_sVacSn; }
         set { m_sVacSn = value; }
      }

      /// <summary>
      /// Vac Kv
      /// </summary>
      [XmlAttribute("test-kV")]
      [DefaultValue(double.MinValue)]
      public double VacKv
      {
         get { return m_dVacKv; }
         set { m_dVacKv = value; }
      }

      /// <summary>
      /// Vac AC or DC
      /// </summary>
      [XmlAttribute("ac-dc")]
      public ECurrent VacACDC
      {
         // This property has no DefaultValue, so the ac-dc attribute is written even when it still
         // holds the enum's zero value.
         get { return m_eVacACDC; }
         set { m_eVacACDC = value; }
      }

      /// <summary>
      /// maVac 1
      /// </summary>
      [XmlAttribute("mA_1")]
      [DefaultValue(double.MinValue)]
      public double VacMa1
      {
         get { return m_dVacMA1; }
         set { m_dVacMA1 = value; }
      }

      /// <summary>
      /// maVac 2
      /// </summary>
      [XmlAttribute("mA_2")]
      [DefaultValue(double.MinValue)]
      public double VacMa2
      {
         get { return m_dVacMA2; }
         set { m_dVacMA2 = value; }
      }

      /// <summary>
      /// maVac 3
      /// </summary>
      [XmlAttribute("mA_3")]
      [DefaultValue(double.MinValue)]
      public double VacMa3
      {
         get { return m_dVacMA3; }
         set { m_dVacMA3 = value; }
      }

      /// <summary>
      /// Time
      /// </summary>
      [XmlAttribute("time")]
      [DefaultValue(double.MinValue)]
      public double VacTime
      {
         get { return m_dVacTime; }
         set { m_dVacTime = value; }
      }
      #endregion

      #region private vars
      /// <summary>
      /// double.MinValue marks a reading as not entered; keep it equal to the DefaultValue on each
      /// property, or unset values start appearing in the XML.
      /// </summary>
      private double m_dVacKv = double.MinValue;
      private double m_dVacMA1 = double.MinValue;
      private double m_dVacMA2 = double.MinValue;
      private double m_dVacMA3 = double.MinValue;
      private double m_dVacTime = double.MinValue;
      /// <summary>
      /// Identity strings start empty rather than null.
      /// </summary>
      private string m_sVacMfr = String.Empty;
      private string m_sVacSn = String.Empty;
      private ECurrent m_eVacACDC;
      #endregion

   }
}
