using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
   /// <summary>
   /// test conditions for a test 
   /// </summary>
   public class TestConditions : ICopyApparatus<TestConditions>
   {
      /// <summary>
      /// double.MinValue means no value entered. It matches the DefaultValue attributes, so the
      /// serializer leaves out fields that were never set.
      /// </summary>
      private double m_dInternalTemperature = double.MinValue;
      private double m_dAirTemperature = double.MinValue;
      private double m_dHumidity = double.MinValue;
      /// <summary>
      /// The correction factor flag and value have no separate meaning here, and Copy carries
      /// neither of them.
      /// </summary>
      private bool m_bHaveOverallCorrectionFactor = false;
      private double m_dOverallCorrectionFactor = double.MinValue;
      private EOilLevel m_eOilLevel;

      #region Properties
      /// <summary>
      /// weather condition that exists at time of test
      /// </summary>
      [XmlAttribute ("weather")]
      public EWeather Weather { get; set; }

      /// <summary>
      /// internal temperature of winding being tested
      /// </summary>
      [XmlAttribute("internal-temp")]
      [System.ComponentModel.DefaultValue(double.MinValue)]
      public double InternalTemperature { get { return m_dInternalTemperature; } set { m_dInternalTemperature = value; } }

      /// <summary>
      /// Air temperature at the time of the test.
      /// </summary>
      [XmlAttribute("air-temp")]
      [System.ComponentModel.DefaultValue(double.MinValue)]
      public double AirTemperature { get { return m_dAirTemperature; } set { m_dAirTemperature = value; } }

      /// <summary>
      /// Relative humidity at the time of the test.
      /// </summary>
      [XmlAttribute("humidity")]
      [System.ComponentModel.DefaultValue(double.MinValue)]
      public double Humidity { get { return m_dHumidity; } set { m_dHumidity = value; } }

      /// <summary>
      /// indicates whether this overall measurement is corrected
      /// </summary>
      [XmlAttribute("have-overall-cf")]
      [DefaultValue(false)]
      public bool HaveOverallCorrectionFactor
      {
         get
         {
            return m_bHaveOverallCorrectionFactor;
         }
         set
         {
            m_bHaveOverallCorrectionFactor = value;
         }
      }
      /// <summary>
      /// overall correction factor for this test 
      /// </summary> 
      [XmlAttribute("overall-cf")]
      [System.ComponentModel.DefaultValue(double.MinValue)]
      public double OverallCorrectionFactor
      {
         get
         {
            return m_dOverallCorrectionFactor;
         }
         set
         {
            m_dOverallCorrectionFactor = value;
         }
      }


      /// <summary>
      /// not saved as of yet - used by class to set and get 
      /// </summary>
      [XmlIgnore]
      public EOilLevel OilLevel
      {
         get { return m_eOilLevel; }
         set { m_eOilLevel = value; }
      }

      #endregion
      #region METHOD: Copy
      /// <summary>
      /// Without bIncludeResults the copy keeps only the constructor defaults: MinValue readings
      /// and the default Weather and OilLevel. With results, the readings, weather and oil level
      /// are copied. The correction factor fields are never copied and stay at their defaults.
      /// </summary>
      public TestConditions Copy(DataModel oModel, bool bIncludeResults)
      {
         TestConditions oCp = new TestConditions();

         if (bIncludeResults)
         {
            oCp.AirTemperature = AirTemperature;
            oCp.Humidity = Humidity;
            oCp.InternalTemperature = InternalTemperature;
            oCp.Weather = Weather;
            // OilLevel is XmlIgnore, so it is kept in memory only through copies made in the same
            // session.
            oCp.OilLevel = OilLevel;
         }

         return oCp;
      }

      #endregion

   }
}
