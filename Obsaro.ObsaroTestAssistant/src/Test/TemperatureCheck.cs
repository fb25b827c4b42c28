using Obsaro.DtaInstrument;
using Obsaro.SFRA6DataModel;
using System;

namespace Obsaro.ObsaroTestAssistant.Test
{
    /// <summary>
    /// Static Class to convert temperature between different units of temperature.
    /// </summary>
    public static class TemperatureCheck
    {
        /// <summary>
        /// Converts fahrenheit to celsius
        /// </summary>
        /// <param name="dFTemp">Temperature in Fahrenheit</param>
        /// <returns>Tempearture in Celcuis</returns>
        public static double FahrenheitToCelsius(double dFTemp)
        {
            // double.MinValue marks an unset temperature and gives 0 instead of a converted value,
            // for example 212 gives 100 and 32 gives 0.
            if(dFTemp == double.MinValue)
                return 0;

            return Math.Round(0.5555555555555556 * (dFTemp - 32), 2);
        }

        /// <summary>
        /// Converts celsius to farenheit
        /// </summary>
        /// <param name="dFTemp">Temperature in Celcius</param>
        /// <returns>Tempearture in Fahrenheit</returns>
        public static double CelsiusToFarenheit(double dFTemp)
        {
            // An unset value gives 0 here too, and 100 gives 212.
            if(dFTemp == double.MinValue)
                return 0;

            return Math.Round(1.8 * dFTemp + 32, 2);
        }

        /// <summary>
        /// Converts celsius to kelvin
        /// </summary>
        /// <param name="dFTemp">Temperature in Celcius</param>
        /// <returns>Tempearture in Kelvin</returns>
        public static double CelsiusToKelvin(double dFTemp)
        {
            // An unset value gives 0 here too, and 25 gives 298.15.
            if(dFTemp == double.MinValue)
                return 0;

            return Math.Round(dFTemp + 273.15, 2);
        }


        /// <summary>
        /// Get Temperature.
        /// </summary>
        /// <param name="oTestResults">TestResults that may or may not contain the temperature values</param>
        /// <param name="oModel">DataModel</param>
        public static void GetTemperature(PowerFactorTestResults oTestResults, DataModel oModel)
        {
            TestConditions oTestConditions = oModel.CurrentSessionApparatus.TestConditions;

            // With the probe on, a zero reading means no value, so the previous air temperature or
            // humidity is kept rather than overwritten with zero.
            if (Dta.SessionPreferences.UseTemperatureProbe)
            {
                if (oTestResults.AirTemp != 0)
                    oTestConditions.AirTemperature = oTestResults.AirTemp;
                if (oTestResults.Humidity != 0)
                    oTestConditions.Humidity = oTestResults.Humidity;

            }
            GetTestConditions(oModel);
        }
        /// <summary>
        /// Gets the Test conditions from dialog if they are not filled in.
        /// </summary>
        public static void GetTestConditions(DataModel oModel)
        {
            TestConditions oTestConditions = oModel.CurrentSessionApparatus.TestConditions;
            bool bIsTransformer = false;
            bool bIsOilLevel= false;

            if (oModel.Nameplate as TransformerNameplate != null)
            {
                SFRA_AdminData oSFRAData = oModel.CurrentSessionApparatus.SFRAAdminData;
                // The oil level is copied from the SFRA admin data first, so that record decides
                // whether the operator is asked again.
                oTestConditions.OilLevel = oSFRAData.OilLevel;
                bIsTransformer = true;
            }
            
            if (bIsTransformer)
            {
                if (oTestConditions.OilLevel == EOilLevel.NotApplicable ||
                    oTestConditions.OilLevel == EOilLevel.Undefined)
                    bIsOilLevel = true;
            }

            
            // double.MinValue marks a temperature that was never entered, so the dialog opens
            // whenever either temperature is missing or a transformer's oil level is unset.
            if (oTestConditions.AirTemperature == double.MinValue ||
                oTestConditions.InternalTemperature == double.MinValue || bIsOilLevel)
            {
                // Once the dialog opens for a transformer, the oil level is always shown and saved
                // back, even if it was already set.
                if (bIsTransformer)
                    bIsOilLevel = true;

                TemperatureDialog dlgTemperature = new TemperatureDialog(oTestConditions, bIsOilLevel);
                dlgTemperature.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

                if (dlgTemperature.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    oTestConditions.AirTemperature = dlgTemperature.AirTemperature;
                    oTestConditions.Humidity = dlgTemperature.Humidity;
                    oTestConditions.InternalTemperature = dlgTemperature.ApparatusTemperature;
                    oTestConditions.Weather = dlgTemperature.Weather;
                    

                    if (bIsOilLevel)
                    {
                        // The oil level is written back to the SFRA admin data, not to the test
                        // conditions, so the next call copies it from there.
                        oModel.CurrentSessionApparatus.SFRAAdminData.OilLevel = dlgTemperature.OilLevel;
                    }
                }
                // The dialog is closed and disposed whether or not the operator pressed OK, and on
                // cancel the conditions stay as they were.
                dlgTemperature.Close();
                dlgTemperature.Dispose();
            }
        }


    }
}
