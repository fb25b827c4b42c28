/*
 * Holds the per-winding details of a winding resistance test, serialized as XML attributes: a
 * manufacturer and serial number, the measured winding temperature and temperature rise, and the
 * factory resistance and temperature. Unset doubles hold double.MinValue, which matches
 * DefaultValue, so the serializer omits them.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
   /// <summary>
   /// Class that contains the winding resistance winding details.
   /// </summary>
   public class WindingResistanceWindingDetail
   {
      /// <summary>
      /// Manufacturer of resistance.
      /// </summary>
      [XmlAttribute("manufacturer")]
      public string Manufacturer
      { 
         get { return m_sManufacturer; }
         set { m_sManufacturer = value; }
      }

      /// <summary>
      /// Serial number of the resistance.
      /// </summary>
      [XmlAttribute("serial-number")]
      public string SerialNumber
      {
         get { return m_sSerialNumber; }
         set { m_sSerialNumber = value; }
      }

      /// <summary>
      /// Winding temperature
      /// </summary>
      [XmlAttribute("winding-temp")]
      [DefaultValue(double.MinValue)]
      public double WindingTemp
      {
         get { return m_dWindingTemp; }
         set { m_dWindingTemp = value; }
      }

      /// <summary>
      /// Temperature rise of the test.
      /// </summary>
      [XmlAttribute("temperature-rise")]
      [DefaultValue(double.MinValue)]
      public double TemperatureRise
      {
         get { return m_dTempRise; }
         set { m_dTempRise = value; }
      }

      /// <summary>
      /// Factory resistance.
      /// </summary>
      [XmlAttribute("factory-resistance")]
      [DefaultValue(double.MinValue)]
      public double FactoryResistance
      {
         get { return m_dFactoryRes; }
         set { m_dFactoryRes  = value; }
      }

      /// <summary>
      /// Factory temperature
      /// </summary>
      [XmlAttribute("factory-temperature")]
      [DefaultValue(double.MinValue)]
      public double FactoryTemperature
      {
         get { return m_dFactoryTemp; }
         set { m_dFactoryTemp = value; }
      }

      /// <summary>
      /// Builds a new instance in which the manufacturer, serial number, factory resistance and
      /// factory temperature are always carried over. The winding temperature and temperature rise
      /// count as results and are copied only when bIncludeResults is true.
      /// </summary>
      public WindingResistanceWindingDetail Copy(DataModel oModel, bool bIncludeResults)
      {
         WindingResistanceWindingDetail oNewTest = new WindingResistanceWindingDetail();

         oNewTest.m_sManufacturer = m_sManufacturer;
         oNewTest.m_sSerialNumber = m_sSerialNumber;
         oNewTest.m_dFactoryRes  = m_dFactoryRes ;
         oNewTest.m_dFactoryTemp = m_dFactoryTemp;

         // Without results, the copy keeps double.MinValue for these two, so they read as not yet
         // measured.
         if(bIncludeResults)
         {
            oNewTest.m_dTempRise = m_dTempRise;
            oNewTest.m_dWindingTemp = m_dWindingTemp;
         }
         return oNewTest;
      }
      
      /// <summary>
      /// private vars
      /// </summary>
      private string m_sManufacturer = String.Empty;
      private string m_sSerialNumber = String.Empty;
      /// <summary>
      /// All four doubles start at double.MinValue, the value each property names in DefaultValue;
      /// changing one without the other makes the serializer write or skip the attribute
      /// differently.
      /// </summary>
      private double m_dWindingTemp = double.MinValue;
      private double m_dTempRise = double.MinValue;
      private double m_dFactoryRes = double.MinValue;
      private double m_dFactoryTemp = double.MinValue; 
   }
}
