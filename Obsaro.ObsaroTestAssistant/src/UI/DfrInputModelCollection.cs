/*
 * Keeps DFR input entries in a list and finds them by parameter through a linear scan that returns
 * the first match. Create builds and appends an entry without checking for duplicates, so a
 * parameter added twice is found only as its first copy. GetValue and the fluid and
 * oil-temperature getters all read through Find. The two remove methods drop the first matching
 * entry of each parameter in their group.
 */
using System;
using System.Collections.Generic;
using Obsaro.UI.Grid;

namespace Obsaro.ObsaroTestAssistant.UI
{
    public class DfrInputModelCollection : List<DfrInputModel>
    {
        public DfrInputModel Find(EDfrInputModel eDfrInputModel)
        {
            foreach (DfrInputModel model in this)
            {
                if (model.Parameter == eDfrInputModel)
                {
                    return model;
                }
            }

            // An absent parameter gives null rather than an exception, and every caller below
            // tests for it.
            return null;
        }

        /// <summary>
        /// Derived is set from bIsChecked only for CheckIndicator style; any other style leaves it
        /// false whatever bIsChecked says.
        /// </summary>
        public DfrInputModel Create(EDfrInputModel eDfrInputModel, double dValue, string sFormat, double dScaleFactor, EGridBaseStyle eStyle, bool bIsChecked = false)
        {
            DfrInputModel model = new DfrInputModel();

            model.Parameter = eDfrInputModel;
            model.Value = dValue;
            model.Format = sFormat;
            model.ScaleFactor = dScaleFactor;
            model.GridStyle = eStyle;

            if (model.GridStyle == EGridBaseStyle.CheckIndicator)
            {
                model.Derived = bIsChecked;
            }

            Add(model);

            return model;
        }

        /// <summary>
        /// A missing entry returns 0, so callers cannot tell it from an entry whose stored value is
        /// zero.
        /// </summary>
        public double GetValue(EDfrInputModel eDfrInputModel)
        {
            DfrInputModel model = Find(eDfrInputModel);

            if (model != null)
            {
                try
                {
                    return model.Value;
                }
                catch (Exception) { }
            }

            return 0;
        }

        public DfrInputModel GetFluidEntity()
        {
            // Order sets priority: if both Conductivity and OilDF entries exist, the Conductivity
            // one is returned; null when none of the four exists.
            EDfrInputModel[] eDfrInputModels = {
                            EDfrInputModel.Conductivity,
                            EDfrInputModel.AirVacuum,
                            EDfrInputModel.OilDF,
                            EDfrInputModel.OilPF };

            foreach (var eDfrInputModel in eDfrInputModels)
            {
                DfrInputModel model = Find(eDfrInputModel);

                if(model != null)
                {
                    return model;
                }
            }

            return null;
        }

        public DfrInputModel GetOilTempEntity()
        {
            // Checked in this order and the first present wins; null when none exists.
            EDfrInputModel[] eDfrInputModels = {
                EDfrInputModel.OilTempConductivity,
                EDfrInputModel.OilTempDF,
                EDfrInputModel.OilTempPF };

            foreach (var eDfrInputModel in eDfrInputModels)
            {
                DfrInputModel model = Find(eDfrInputModel);

                if (model != null)
                {
                    return model;
                }
            }

            return null;
        }

        public void RemoveOilEntityModels()
        {
            EDfrInputModel[] eDfrInputModels = {
                            EDfrInputModel.OilTempConductivity,
                            EDfrInputModel.OilTempDF,
                            EDfrInputModel.OilTempPF };

            foreach (var eDfrInputModel in eDfrInputModels)
            {
                // Only the first match is removed, so a parameter added twice keeps one copy after
                // this call.
                DfrInputModel model = Find(eDfrInputModel);

                if (model != null)
                {
                    Remove(model);
                }                
            }
        }

        public void RemoveFluidEntityModels()
        {
            // These are the same four parameters GetFluidEntity checks, so afterwards it returns
            // null unless duplicates remain.
            EDfrInputModel[] eDfrInputModels = {
                EDfrInputModel.Conductivity,
                EDfrInputModel.OilDF,
                EDfrInputModel.OilPF,
                EDfrInputModel.AirVacuum };

            foreach (var eDfrInputModel in eDfrInputModels)
            {
                DfrInputModel model = Find(eDfrInputModel);

                if (model != null)
                {
                    Remove(model);
                }
            }
        }
    }
}
