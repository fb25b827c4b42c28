/*
 * Turns three manual resistance readings per winding into calculated, temperature-corrected and
 * percent-deviation results on the test's WindingResistanceBundle. Run reads the session
 * apparatus's winding detail and computes one correction factor, which it stores as all three
 * CorrFactor values. It then fills CalculatedResistance, CorrectedResistance and PercentDeviation
 * in that order, and each step reads what the step before it wrote. Each winding's calculated
 * value comes from that winding's nameplate configuration (delta, wye or Scott-T), applied to its
 * three readings after GetResistance scales them to milliohms. All three windings are compared
 * against the single FactoryResistance of the winding detail.
 */
using Obsaro.SFRA6DataModel;
using Obsaro.IO;

namespace Obsaro.ObsaroTestAssistant.Test
{
    public class ManualWindingResistanceTestPlan : BaseTestPlan
    {
        /// <summary>
        /// Model is where the run reads the nameplate, the apparatus type and the current winding
        /// detail.
        /// </summary>
        public ManualWindingResistanceTestPlan(DataModel oModel)
        {
            Model = oModel;
        }

        public void Run(ManualWindingResistanceTest oTest)
        {
            WindingResistanceWindingDetail oDetail = Model.CurrentSessionApparatus.WindingResistanceWindingDetail;

            // The same factor serves HV, LV and tertiary, because it depends only on the detail's
            // two temperatures.
            double dWRCF = CalculateWRCorrectionFactor(oDetail);

            oTest.WindingResistanceBundle.CorrFactor1 = dWRCF;
            oTest.WindingResistanceBundle.CorrFactor2 = dWRCF;
            oTest.WindingResistanceBundle.CorrFactor3 = dWRCF;

            // This must run before correction, which multiplies the calculated values by the
            // factors just stored; swapping the two calls would correct stale values.
            CalculateResistance(oTest);

            CalculateCorrectedResistance(oTest);

            // FactoryResistance is used as given, with no unit scaling, while the corrected values
            // are in milliohms because GetResistance scaled the readings.
            CalculatePercentDeviation(oDetail.FactoryResistance, oTest);
        }

        private void CalculateResistance(ManualWindingResistanceTest oTest)
        {
            // The configuration helpers below read this nameplate's Configuration once for each
            // winding.
            var oNp = (TransformerNameplate)Model.Nameplate;
            // Starting at 0 means a winding whose configuration matches none of the branches
            // stores 0.
            double dCalculatedResistance = 0;

            // Delta is tested first, then wye, then Scott-T, and the first match picks the
            // formula.
            if (isDelta(oNp, EVoltageField.High))
            {
                dCalculatedResistance = DeltaCalculatedResistance(oTest, EBushingVoltage.High);
            }
            else if (isWye(oNp, EVoltageField.High))
            {
                dCalculatedResistance = WyeCalculatedResistance(oTest, EBushingVoltage.High);
            }
            else if (isScottTeeOrWye(oNp, EVoltageField.High))
            {
                dCalculatedResistance = ScottTeeOrWyeCalculatedResistance(oTest, EBushingVoltage.High);
            }
            oTest.WindingResistanceBundle.CalculatedResistance1 = dCalculatedResistance;

            // The reset keeps the LV result from inheriting the HV value when LV matches no
            // branch.
            dCalculatedResistance = 0;

            if (isDelta(oNp, EVoltageField.Low))
            {
                dCalculatedResistance = DeltaCalculatedResistance(oTest, EBushingVoltage.Low);
            }
            else if (isWye(oNp, EVoltageField.Low))
            {
                dCalculatedResistance = WyeCalculatedResistance(oTest, EBushingVoltage.Low);
            }
            else if (isScottTeeOrWye(oNp, EVoltageField.Low))
            {
                dCalculatedResistance = ScottTeeOrWyeCalculatedResistance(oTest, EBushingVoltage.Low);
            }
            oTest.WindingResistanceBundle.CalculatedResistance2 = dCalculatedResistance;


            dCalculatedResistance = 0;

            // Tertiary results are written only for three-winding transformer types. For other
            // types CalculatedResistance3 keeps whatever it held, and the correction and deviation
            // steps still use it.
            if (Model.ApparatusType == EApparatus.Transformer30_3W || Model.ApparatusType == EApparatus.Transformer60_3W)
            {
                if (isDelta(oNp, EVoltageField.Tertiary))
                {
                    dCalculatedResistance = DeltaCalculatedResistance(oTest, EBushingVoltage.Tertiary);
                }
                else if (isWye(oNp, EVoltageField.Tertiary))
                {
                    dCalculatedResistance = WyeCalculatedResistance(oTest, EBushingVoltage.Tertiary);
                }
                else if (isScottTeeOrWye(oNp, EVoltageField.Tertiary))
                {
                    dCalculatedResistance = ScottTeeOrWyeCalculatedResistance(oTest, EBushingVoltage.Tertiary);
                }
                oTest.WindingResistanceBundle.CalculatedResistance3 = dCalculatedResistance;
            }
            
        }


        public double DeltaCalculatedResistance(ManualWindingResistanceTest oTest, EBushingVoltage oWinding)
        {

            var resistanceFields = oTest.WindingResistanceBundle.WindingResistanceFields;

            // Rows 0, 1 and 2 of WindingResistanceFields are read as the 1-2, 2-3 and 3-1
            // readings. Each row carries one reading per winding, and GetResistance picks the one
            // for oWinding, so the list needs at least three rows.
            var r12 = GetResistance(oWinding, resistanceFields[0]);
            var r23 = GetResistance(oWinding, resistanceFields[1]);
            var r31 = GetResistance(oWinding, resistanceFields[2]);

            // Example: r12 = 5, r23 = 4 and r31 = 3 give Ra = (5 - 4 + 3) / 2 = 2, Rb = 3 and Rc =
            // 1.
            double Ra = (r12 - r23 + r31) / 2d;
            double Rb = r12 - Ra;
            double Rc = r31 - Ra;

            double N = 1d / Ra + 1d / Rb + 1d / Rc;
            double X = Ra * Rb * N;
            double Y = Rb * Rc * N;
            double Z = Rc * Ra * N;

            // Continuing the example, N = 1/2 + 1/3 + 1 ≈ 1.833, X = 11, Y = 5.5 and Z ≈ 3.667,
            // for a total of about 20.17. Three equal readings R give 4.5 R.
            double dCalculatedResistance = X + Y + Z;

            return dCalculatedResistance;
        }

        /// <summary>
        /// Returns double.MinValue for a winding other than HV, LV or TV. Readings with units Undefined
        /// are returned unscaled.
        /// </summary>
        private static double GetResistance(EBushingVoltage oWinding, ManualWindingResistanceFields oFields)
        {
            double dResistance = double.MinValue;
            EOhmUnits eUnits = EOhmUnits.Undefined;

            switch (oWinding)
            {
                case EBushingVoltage.High:
                    dResistance = oFields.Resistance1;
                    eUnits = oFields.Units1;
                    break;

                case EBushingVoltage.Low:
                    dResistance = oFields.Resistance2;
                    eUnits = oFields.Units2;
                    break;

                case EBushingVoltage.Tertiary:
                    dResistance = oFields.Resistance3;
                    eUnits = oFields.Units3;
                    break;
            }

            // Scales the reading to milliohms: 1.5 Ohms becomes 1500, 2 KiloOhms becomes
            // 2,000,000, and MegOhms are multiplied by 1e9.
            switch (eUnits)
            {
                case EOhmUnits.MilliOhms: // OK - already mOhm
                    break;

                case EOhmUnits.Ohms:
                    dResistance *= 1e3;
                    break;

                case EOhmUnits.MegOhms:
                    dResistance *= 1e9;
                    break;

                case EOhmUnits.KiloOhms:
                    dResistance *= 1e6;
                    break;

                case EOhmUnits.Undefined:
                    break;
            }
            return dResistance;
        }

        public double WyeCalculatedResistance(ManualWindingResistanceTest oTest, EBushingVoltage oWinding)
        {
            var resistanceFields = oTest.WindingResistanceBundle.WindingResistanceFields;

            var r12 = GetResistance(oWinding, resistanceFields[0]);
            var r23 = GetResistance(oWinding, resistanceFields[1]);
            var r31 = GetResistance(oWinding, resistanceFields[2]);

            // Plain sum of the three scaled readings; readings 5, 4 and 3 give 12.
            double dCalculatedResistance = r12 + r23 + r31;

            return dCalculatedResistance;
        }

        public double ScottTeeOrWyeCalculatedResistance(ManualWindingResistanceTest oTest, EBushingVoltage oWinding)
        {
            var resistanceFields = oTest.WindingResistanceBundle.WindingResistanceFields;

            var r12 = GetResistance(oWinding, resistanceFields[0]);
            var r23 = GetResistance(oWinding, resistanceFields[1]);
            var r31 = GetResistance(oWinding, resistanceFields[2]);
            
            // With a = (r31 + r23 - r12) / 2, the expression reduces to r23 + r31 - a, which
            // equals (r12 + r23 + r31) / 2. Readings 5, 4 and 3 give a = 1 and a result of 6.
            var dCalculatedResistance = (r31 + r23 - r12) / 2 - (r31 + r23 - r12) / 2 + r23 + (r31 - ((r31 + r23 - r12) / 2));

            return dCalculatedResistance;
        }


        public double CalculateWRCorrectionFactor(WindingResistanceWindingDetail oDetail)
        {
            double dt = 234.5;
            // Example: FactoryTemperature 75 and WindingTemp 20 give 309.5 / 254.5 ≈ 1.216, and
            // equal temperatures give exactly 1.
            double dWRCF = (oDetail.FactoryTemperature + dt) / (oDetail.WindingTemp + dt);

            return dWRCF;
        }

        /// <summary>
        /// Each winding uses its own CorrFactor field. Run stores the same value in all three, so a
        /// caller that skips Run must set them first.
        /// </summary>
        public void CalculateCorrectedResistance(ManualWindingResistanceTest oTest)
        {
            oTest.WindingResistanceBundle.CorrectedResistance1 = oTest.WindingResistanceBundle.CalculatedResistance1 *
                                                  oTest.WindingResistanceBundle.CorrFactor1;
            oTest.WindingResistanceBundle.CorrectedResistance2 = oTest.WindingResistanceBundle.CalculatedResistance2 *
                                                   oTest.WindingResistanceBundle.CorrFactor2;
            oTest.WindingResistanceBundle.CorrectedResistance3 = oTest.WindingResistanceBundle.CalculatedResistance3 *
                                                   oTest.WindingResistanceBundle.CorrFactor3;
        }

        public void CalculatePercentDeviation(double dFactoryResistance, ManualWindingResistanceTest oTest)
        {
            // Corrected 1050 against a factory value of 1000 gives +5, and 950 gives -5; the same
            // factory value is used for all three windings.
            oTest.WindingResistanceBundle.PercentDeviation1 = (oTest.WindingResistanceBundle.CorrectedResistance1 / dFactoryResistance - 1) * 100;
            oTest.WindingResistanceBundle.PercentDeviation2 = (oTest.WindingResistanceBundle.CorrectedResistance2 / dFactoryResistance - 1) * 100;
            oTest.WindingResistanceBundle.PercentDeviation3 = (oTest.WindingResistanceBundle.CorrectedResistance3 / dFactoryResistance - 1) * 100;
        }

        /// <summary>
        /// Each field reads the HV, LV or TV configuration from the nameplate's Configuration; a
        /// field other than these three gives false.
        /// </summary>
        private bool isDelta(TransformerNameplate oNp, EVoltageField oField)
        {
            switch (oField)
            {
                case EVoltageField.High:
                    return TransformerNameplate.GetHVConfiguration(oNp.Configuration) == EWindingType.Delta;

                case EVoltageField.Low:
                    return TransformerNameplate.GetLVConfiguration(oNp.Configuration) == EWindingType.Delta;

                case EVoltageField.Tertiary:
                    return TransformerNameplate.GetTVConfiguration(oNp.Configuration) == EWindingType.Delta;
            }
            return false;
        }

        /// <summary>
        /// Same field mapping as isDelta, testing for Wye; fields outside High, Low and Tertiary
        /// give false.
        /// </summary>
        public bool isWye(TransformerNameplate oNp, EVoltageField oField)
        {
            switch (oField)
            {
                case EVoltageField.High:
                    return TransformerNameplate.GetHVConfiguration(oNp.Configuration) == EWindingType.Wye;

                case EVoltageField.Low:
                    return TransformerNameplate.GetLVConfiguration(oNp.Configuration) == EWindingType.Wye;

                case EVoltageField.Tertiary:
                    return TransformerNameplate.GetTVConfiguration(oNp.Configuration) == EWindingType.Wye;
            }
            return false;
        }

        /// <summary>
        /// For High, Low and Tertiary only ScottTee matches; isWye is consulted only for other
        /// field values. In CalculateResistance a wye winding has already been taken by the isWye
        /// test that comes before this one.
        /// </summary>
        public bool isScottTeeOrWye(TransformerNameplate oNp, EVoltageField oField)
        {
            switch (oField)
            {
                case EVoltageField.High:
                    return TransformerNameplate.GetHVConfiguration(oNp.Configuration) == EWindingType.ScottTee;
                case EVoltageField.Low:
                    return TransformerNameplate.GetLVConfiguration(oNp.Configuration) == EWindingType.ScottTee;
                case EVoltageField.Tertiary:
                    return TransformerNameplate.GetTVConfiguration(oNp.Configuration) == EWindingType.ScottTee;
            }
            return isWye(oNp, oField);
        }
    }
}
