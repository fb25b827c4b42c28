using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
   public class WaterContentTest
   {

      /// <summary>
      /// Describes the water contents location
      /// </summary>
      [XmlAttribute("description")]
      public EFluidLocations Description
      {
         set { m_eDescription = value; }
         get { return m_eDescription; }
      }

      /// <summary>
      /// H20 Ppm
      /// </summary>
      [XmlAttribute("h2o-ppm")]
      [DefaultValue(double.MinValue)]
      public double H20PPm
      {
         set { m_dH20PPm = value; }
         get { return m_dH20PPm; }
      }

      /// <summary>
      /// Top Oil Temp
      /// </summary>
      [XmlAttribute("top-oil-temp")]
      [DefaultValue(double.MinValue)]
      public double TopOilTemp
      {
         get { return m_dTopOilTemp; }
         set { m_dTopOilTemp = value; }
      }

      /// <summary>
      /// Rel Saturation
      /// </summary>
      [XmlAttribute("rel-saturation")]
      [DefaultValue(double.MinValue)]
      public double RelSaturation
      {
         get { return m_dRelSaturation; }
         set { m_dRelSaturation = value; }
      }


      /// <summary>
      /// Copies an instance of the WaterContent test into another instance of WaterContent.
      /// </summary>
      /// <param name="oModel">Model of the data to be copied</param>
      /// <param name="bIncludeResults">Include Results?</param>
      /// <returns></returns>
      public WaterContentTest Copy(DataModel oModel, bool bIncludeResults)
      {
         // Unlike the other tests, the location description is copied only with results, so a copy
         // without results keeps the default EFluidLocations value.
         WaterContentTest oNew = new WaterContentTest();

         if(bIncludeResults)
         {
            oNew.Description = Description;
            oNew.H20PPm = H20PPm;
            oNew.TopOilTemp = TopOilTemp;
            oNew.RelSaturation = RelSaturation;
         }
         return oNew;
      }
      //===========================
      //         Private
      //===========================
      private double m_dH20PPm = double.MinValue;
      private double m_dTopOilTemp = double.MinValue;
      private double m_dRelSaturation = double.MinValue;
      private EFluidLocations m_eDescription; 

   }
}
