/*
 * Two groups of compile-time constants: a no-value marker for doubles, defined through the data
 * model's own marker, and the legacy attribute names nested in Xml. As const members, their values
 * are copied into each calling assembly at build time. A change here therefore reaches other
 * assemblies only when they are rebuilt.
 */
namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Constants of the data model shared by the legacy converters.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Marks a double as not present; the same value as DataModel.NO_VALUE_DOUBLE.
        /// </summary>
        public const double ciNullValueDouble = DataModel.NO_VALUE_DOUBLE;

        /// <summary>
        /// Attribute names of the legacy DTA XML files.
        /// </summary>
        public static class Xml
        {
            /// <summary>
            /// The AdminData_ constants are kept in case-insensitive alphabetical order by constant
            /// name, and the remaining names follow in the same order.
            /// </summary>
            public const string AdminData_BottomSerialNumber = "bottom_serial_num";
            public const string AdminData_CheckDate = "check_date";
            public const string AdminData_CheckedBy = "checked_by";
            public const string AdminData_Copies = "copies";
            public const string AdminData_Counter1 = "counter_1";
            public const string AdminData_Counter2 = "counter_2";
            public const string AdminData_Counter3 = "counter_3";
            public const string AdminData_CrewSize = "crew_size";
            public const string AdminData_Duration = "duration";
            public const string AdminData_InsuranceBook = "insurance_book";
            public const string AdminData_LastDate = "last_date";
            public const string AdminData_LastSheet = "last_sheet";
            public const string AdminData_PONumber = "po_num";
            public const string AdminData_Reason = "reason";
            public const string AdminData_RetestDate = "retest_date";
            public const string AdminData_SheetNumber = "sheet_num";
            public const string AdminData_Tester = "tester";
            public const string AdminData_TestSet = "test_set";
            public const string AdminData_TopSerialNumber = "top_serial_num";
            public const string AdminData_TravelTime = "travel_time";
            public const string AdminData_WO = "wo";
            public const string BushingDesignation = "bh_designation";
            public const string BushingInsulationAttribute = "insulation";
            public const string BushingSerialNumberAttribute = "bh_serial_num";
            public const string CapacitorDesignation = "cap_designation";
            public const string CapacitorSerialNumberAttribute = "cap_serial_num";
            /// <summary>
            /// The constant names of CapacitorTest_NPCap and DiagnosticTest_Specimen carry a prefix
            /// that their strings do not.
            /// </summary>
            public const string CapacitorTest_NPCap = "np_cap";
            public const string CorrectionFactorAttribute = "corr_fctr";
            public const string DescriptionAttribute = "description";
            public const string DiagnosticTest_Specimen = "specimen";
            /// <summary>
            /// XML names are case-sensitive, so these values must match the files exactly,
            /// including the mixed case of IR_auto, IR_man, mA and test_kV.
            /// </summary>
            public const string IRAutoAttribute = "IR_auto";
            public const string IRManAttribute = "IR_man";
            public const string mAAttribute = "mA";
            public const string MeasuredCapacitanceAttribute = "meas_cap";
            public const string MsgKeysAttribute = "msg_keys";
            public const string Note = "note";
            public const string PFcAttribute = "pfc";
            public const string PFmAttribute = "pfm";
            public const string PhaseAttribute = "phase";
            public const string TestkVAttribute = "test_kV";
            public const string TestMode = "test_mode";
            public const string WattsAttribute = "watts";
        }
    }
}
