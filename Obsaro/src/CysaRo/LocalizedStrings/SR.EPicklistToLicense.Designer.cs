namespace CysaRo.LocalizedStrings
{
    using System;
    using System.Resources;

    ///<summary>
    ///A strongly typed resource class, for looking up localized strings, etc.
    ///</summary>
    public partial class SR
    {
        #region Static Methods

        /// <summary>
        /// Long Text
        /// </summary>
        public static string EPicklistListType_LongTextField
        {
            get { return Keys_SR.GetString("EPicklistListType_LongTextField"); }
        }

        /// <summary>
        /// Long Text (Builtin)
        /// </summary>
        public static string EPicklistListType_LongTextField_Builtin
        {
            get { return Keys_SR.GetString("EPicklistListType_LongTextField_Builtin"); }
        }

        /// <summary>
        /// Text
        /// </summary>
        public static string EPicklistListType_StringField
        {
            get { return Keys_SR.GetString("EPicklistListType_StringField"); }
        }

        /// <summary>
        /// Text (Builtin)
        /// </summary>
        public static string EPicklistListType_StringField_Builtin
        {
            get { return Keys_SR.GetString("EPicklistListType_StringField_Builtin"); }
        }

        /// <summary>
        /// Primary
        /// </summary>
        public static string PelmeTraSecMode_Primary
        {
            get { return Keys_SR.GetString("PelmeTraSecMode_Primary"); }
        }

        /// <summary>
        /// Secondary
        /// </summary>
        public static string PelmeTraSecMode_Secondary
        {
            get { return Keys_SR.GetString("PelmeTraSecMode_Secondary"); }
        }

        /// <summary>
        /// Fail
        /// </summary>
        public static string EResultEvaluation_Fail
        {
            get { return Keys_SR.GetString("EResultEvaluation_Fail"); }
        }

        /// <summary>
        /// FAIL
        /// </summary>
        public static string EResultEvaluation_Fail_LIST
        {
            get { return Keys_SR.GetString("EResultEvaluation_Fail_LIST"); }
        }

        /// <summary>
        /// Pass
        /// </summary>
        public static string EResultEvaluation_Pass
        {
            get { return Keys_SR.GetString("EResultEvaluation_Pass"); }
        }

        /// <summary>
        /// PASS
        /// </summary>
        public static string EResultEvaluation_Pass_LIST
        {
            get { return Keys_SR.GetString("EResultEvaluation_Pass_LIST"); }
        }

        /// <summary>
        /// None
        /// </summary>
        public static string EResultEvaluation_Undefined
        {
            get { return Keys_SR.GetString("EResultEvaluation_Undefined"); }
        }

        /// <summary>
        /// NOTIFY
        /// </summary>
        public static string EResultEvaluation_Undefined_LIST
        {
            get { return Keys_SR.GetString("EResultEvaluation_Undefined_LIST"); }
        }

        /// <summary>
        /// Warning
        /// </summary>
        public static string EResultEvaluation_Warning
        {
            get { return Keys_SR.GetString("EResultEvaluation_Warning"); }
        }

        /// <summary>
        /// WARNING
        /// </summary>
        public static string EResultEvaluation_Warning_LIST
        {
            get { return Keys_SR.GetString("EResultEvaluation_Warning_LIST"); }
        }

        /// <summary>
        /// Normal
        /// </summary>
        public static string ERotation_Normal
        {
            get { return Keys_SR.GetString("ERotation_Normal"); }
        }

        /// <summary>
        /// Normal (0-4-8)
        /// </summary>
        public static string ERotation_Normal_048
        {
            get { return Keys_SR.GetString("ERotation_Normal_048"); }
        }

        /// <summary>
        /// Normal (1-2-3)
        /// </summary>
        public static string ERotation_Normal_123
        {
            get { return Keys_SR.GetString("ERotation_Normal_123"); }
        }

        /// <summary>
        /// Normal (A-B-C)
        /// </summary>
        public static string ERotation_Normal_ABC
        {
            get { return Keys_SR.GetString("ERotation_Normal_ABC"); }
        }

        /// <summary>
        /// Normal (R-S-T)
        /// </summary>
        public static string ERotation_Normal_RST
        {
            get { return Keys_SR.GetString("ERotation_Normal_RST"); }
        }

        /// <summary>
        /// Normal (R-Y-B)
        /// </summary>
        public static string ERotation_Normal_RYB
        {
            get { return Keys_SR.GetString("ERotation_Normal_RYB"); }
        }

        /// <summary>
        /// Reverse
        /// </summary>
        public static string ERotation_Reverse
        {
            get { return Keys_SR.GetString("ERotation_Reverse"); }
        }

        /// <summary>
        /// Reverse (0-8-4)
        /// </summary>
        public static string ERotation_Reverse_048
        {
            get { return Keys_SR.GetString("ERotation_Reverse_048"); }
        }

        /// <summary>
        /// Reverse (1-3-2)
        /// </summary>
        public static string ERotation_Reverse_123
        {
            get { return Keys_SR.GetString("ERotation_Reverse_123"); }
        }

        /// <summary>
        /// Reverse (A-C-B)
        /// </summary>
        public static string ERotation_Reverse_ABC
        {
            get { return Keys_SR.GetString("ERotation_Reverse_ABC"); }
        }

        /// <summary>
        /// Reverse (R-T-S)
        /// </summary>
        public static string ERotation_Reverse_RST
        {
            get { return Keys_SR.GetString("ERotation_Reverse_RST"); }
        }

        /// <summary>
        /// Reverse (R-B-Y)
        /// </summary>
        public static string ERotation_Reverse_RYB
        {
            get { return Keys_SR.GetString("ERotation_Reverse_RYB"); }
        }

        /// <summary>
        /// Error
        /// </summary>
        public static string Error
        {
            get { return Keys_SR.GetString("Error"); }
        }

        /// <summary>
        /// contains a bad formula
        /// </summary>
        public static string ESyncfusionCalcError_BadFormula
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_BadFormula"); }
        }

        /// <summary>
        /// a math library is missing
        /// </summary>
        public static string ESyncfusionCalcError_BadLibrary
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_BadLibrary"); }
        }

        /// <summary>
        /// there is a binary operator at the beginning of the expression
        /// </summary>
        public static string ESyncfusionCalcError_BinaryOperatorsCannotStartAnExpression
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_BinaryOperatorsCannotStartAnExpression"); }
        }

        /// <summary>
        /// calculation overflow
        /// </summary>
        public static string ESyncfusionCalcError_CalculationOverflow
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_CalculationOverflow"); }
        }

        /// <summary>
        /// cannot parse the expression
        /// </summary>
        public static string ESyncfusionCalcError_CannotParse
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_CannotParse"); }
        }

        /// <summary>
        /// the value is empty
        /// </summary>
        public static string ESyncfusionCalcError_CellEmpty
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_CellEmpty"); }
        }

        /// <summary>
        /// a circular reference was detected
        /// </summary>
        public static string ESyncfusionCalcError_CircularReference
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_CircularReference"); }
        }

        /// <summary>
        /// the control is already registered
        /// </summary>
        public static string ESyncfusionCalcError_ControlAlreadyRegistered
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_ControlAlreadyRegistered"); }
        }

        /// <summary>
        /// the expression is empty
        /// </summary>
        public static string ESyncfusionCalcError_EmptyExpression
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_EmptyExpression"); }
        }

        /// <summary>
        /// the value is empty
        /// </summary>
        public static string ESyncfusionCalcError_EmptyString
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_EmptyString"); }
        }

        /// <summary>
        /// the expression cannot end with an operator
        /// </summary>
        public static string ESyncfusionCalcError_ExpressionCannotEndWithAnOperator
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_ExpressionCannotEndWithAnOperator"); }
        }

        /// <summary>
        /// no hash name identifier was found for this sheet registration
        /// </summary>
        public static string ESyncfusionCalcError_HashName
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_HashName"); }
        }

        /// <summary>
        /// the if formula is missing the needed arguments
        /// </summary>
        public static string ESyncfusionCalcError_IfMissingArguments
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_IfMissingArguments"); }
        }

        /// <summary>
        /// the formula is improper
        /// </summary>
        public static string ESyncfusionCalcError_ImproperFormula
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_ImproperFormula"); }
        }

        /// <summary>
        /// invalid arguments
        /// </summary>
        public static string ESyncfusionCalcError_InvalidArguments
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_InvalidArguments"); }
        }

        /// <summary>
        /// invalid character in number
        /// </summary>
        public static string ESyncfusionCalcError_InvalidCharacterInNumber
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_InvalidCharacterInNumber"); }
        }

        /// <summary>
        /// invalid characters following an operator
        /// </summary>
        public static string ESyncfusionCalcError_InvalidCharactersFollowingAnOperator
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_InvalidCharactersFollowingAnOperator"); }
        }

        /// <summary>
        /// an invalid character was found in front of
        /// </summary>
        public static string ESyncfusionCalcError_InvalidCharInFrontOf
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_InvalidCharInFrontOf"); }
        }

        /// <summary>
        /// invalid expression
        /// </summary>
        public static string ESyncfusionCalcError_InvalidExpression
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_InvalidExpression"); }
        }

        /// <summary>
        /// invalid math argument
        /// </summary>
        public static string ESyncfusionCalcError_InvalidMathArgument
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_InvalidMathArgument"); }
        }

        /// <summary>
        /// iteration could not converge
        /// </summary>
        public static string ESyncfusionCalcError_IterationsDoNotConverge
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_IterationsDoNotConverge"); }
        }

        /// <summary>
        /// the expression has mismatched parentheses
        /// </summary>
        public static string ESyncfusionCalcError_MismatchedParentheses
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_MismatchedParentheses"); }
        }

        /// <summary>
        /// the expression has mismatched string quotes.  Use two double quotes to escape a string quote (")
        /// </summary>
        public static string ESyncfusionCalcError_MismatchedStringQuotes
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_MismatchedStringQuotes"); }
        }

        /// <summary>
        /// no formula was found when executing the UDF
        /// </summary>
        public static string ESyncfusionCalcError_MissingFormula
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_MissingFormula"); }
        }

        /// <summary>
        /// no sheet was found when executing the UDF
        /// </summary>
        public static string ESyncfusionCalcError_MissingSheet
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_MissingSheet"); }
        }

        /// <summary>
        /// the number contains too many decimal points
        /// </summary>
        public static string ESyncfusionCalcError_NumberContains2DecimalPoints
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_NumberContains2DecimalPoints"); }
        }

        /// <summary>
        /// this UDF requires 2 arguments
        /// </summary>
        public static string ESyncfusionCalcError_Requires2Arguments
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_Requires2Arguments"); }
        }

        /// <summary>
        /// this UDF requires 3 arguments
        /// </summary>
        public static string ESyncfusionCalcError_Requires3Arguments
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_Requires3Arguments"); }
        }

        /// <summary>
        /// this UDF requires a single argument
        /// </summary>
        public static string ESyncfusionCalcError_RequiresASingleArgument
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_RequiresASingleArgument"); }
        }

        /// <summary>
        /// the formula is too complex for Excel to handle
        /// </summary>
        public static string ESyncfusionCalcError_TooComplex
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_TooComplex"); }
        }

        /// <summary>
        /// an unknown exception
        /// </summary>
        public static string ESyncfusionCalcError_UnknownException
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_UnknownException"); }
        }

        /// <summary>
        /// the function name is not known
        /// </summary>
        public static string ESyncfusionCalcError_UnknownFormulaName
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_UnknownFormulaName"); }
        }

        /// <summary>
        /// wrong number of arguments
        /// </summary>
        public static string ESyncfusionCalcError_WrongNumberOfArguments
        {
            get { return Keys_SR.GetString("ESyncfusionCalcError_WrongNumberOfArguments"); }
        }

        /// <summary>
        /// Absolute
        /// </summary>
        public static string ETolerance_Absolute
        {
            get { return Keys_SR.GetString("ETolerance_Absolute"); }
        }

        /// <summary>
        /// Min/Max
        /// </summary>
        public static string ETolerance_MinMax
        {
            get { return Keys_SR.GetString("ETolerance_MinMax"); }
        }

        /// <summary>
        /// Percent
        /// </summary>
        public static string ETolerance_Percent
        {
            get { return Keys_SR.GetString("ETolerance_Percent"); }
        }

        /// <summary>
        /// Percent Of
        /// </summary>
        public static string ETolerance_PercentOfValue
        {
            get { return Keys_SR.GetString("ETolerance_PercentOfValue"); }
        }

        /// <summary>
        /// Undefined
        /// </summary>
        public static string ETolerance_Undefined
        {
            get { return Keys_SR.GetString("ETolerance_Undefined"); }
        }

        /// <summary>
        /// Linear
        /// </summary>
        public static string ETransducer_Linear
        {
            get { return Keys_SR.GetString("ETransducer_Linear"); }
        }

        /// <summary>
        /// Linear Transducer
        /// </summary>
        public static string ETransducer_Linear_FULL
        {
            get { return Keys_SR.GetString("ETransducer_Linear_FULL"); }
        }

        /// <summary>
        /// Rotary
        /// </summary>
        public static string ETransducer_Rotary
        {
            get { return Keys_SR.GetString("ETransducer_Rotary"); }
        }

        /// <summary>
        /// Rotary Transducer
        /// </summary>
        public static string ETransducer_Rotary_FULL
        {
            get { return Keys_SR.GetString("ETransducer_Rotary_FULL"); }
        }

        /// <summary>
        /// Angular (Degrees)
        /// </summary>
        public static string ETravel_Angular
        {
            get { return Keys_SR.GetString("ETravel_Angular"); }
        }

        /// <summary>
        /// Linear (Inches)
        /// </summary>
        public static string ETravel_Linear
        {
            get { return Keys_SR.GetString("ETravel_Linear"); }
        }

        /// <summary>
        /// A
        /// </summary>
        public static string EUnits_A
        {
            get { return Keys_SR.GetString("EUnits_A"); }
        }

        /// <summary>
        /// kA
        /// </summary>
        public static string EUnits_kA
        {
            get { return Keys_SR.GetString("EUnits_kA"); }
        }

        /// <summary>
        /// kV
        /// </summary>
        public static string EUnits_kV
        {
            get { return Keys_SR.GetString("EUnits_kV"); }
        }

        /// <summary>
        /// MA
        /// </summary>
        public static string EUnits_MA
        {
            get { return Keys_SR.GetString("EUnits_MA"); }
        }

        /// <summary>
        /// mA
        /// </summary>
        public static string EUnits_milliA
        {
            get { return Keys_SR.GetString("EUnits_milliA"); }
        }

        /// <summary>
        /// mV
        /// </summary>
        public static string EUnits_milliv
        {
            get { return Keys_SR.GetString("EUnits_milliv"); }
        }

        /// <summary>
        /// MV
        /// </summary>
        public static string EUnits_MV
        {
            get { return Keys_SR.GetString("EUnits_MV"); }
        }

        /// <summary>
        /// Undefined
        /// </summary>
        public static string EUnits_Undefined
        {
            get { return Keys_SR.GetString("EUnits_Undefined"); }
        }

        /// <summary>
        /// V
        /// </summary>
        public static string EUnits_V
        {
            get { return Keys_SR.GetString("EUnits_V"); }
        }

        /// <summary>
        /// Cartesian
        /// </summary>
        public static string EVectorMode_Cartesian
        {
            get { return Keys_SR.GetString("EVectorMode_Cartesian"); }
        }

        /// <summary>
        /// Polar
        /// </summary>
        public static string EVectorMode_Polar
        {
            get { return Keys_SR.GetString("EVectorMode_Polar"); }
        }

        /// <summary>
        /// Local Only
        /// </summary>
        public static string EVisibility_Local
        {
            get { return Keys_SR.GetString("EVisibility_Local"); }
        }

        /// <summary>
        /// Public
        /// </summary>
        public static string EVisibility_Public
        {
            get { return Keys_SR.GetString("EVisibility_Public"); }
        }

        /// <summary>
        /// Relay Functions
        /// </summary>
        public static string EVisibility_RelayFunctions
        {
            get { return Keys_SR.GetString("EVisibility_RelayFunctions"); }
        }

        /// <summary>
        /// Line-Line
        /// </summary>
        public static string EVoltOrientation_LineLine
        {
            get { return Keys_SR.GetString("EVoltOrientation_LineLine"); }
        }

        /// <summary>
        /// L-L
        /// </summary>
        public static string EVoltOrientation_LineLine_SYMB
        {
            get { return Keys_SR.GetString("EVoltOrientation_LineLine_SYMB"); }
        }

        /// <summary>
        /// Line-Neutral
        /// </summary>
        public static string EVoltOrientation_LineNeutral
        {
            get { return Keys_SR.GetString("EVoltOrientation_LineNeutral"); }
        }

        /// <summary>
        /// L-N
        /// </summary>
        public static string EVoltOrientation_LineNeutral_SYMB
        {
            get { return Keys_SR.GetString("EVoltOrientation_LineNeutral_SYMB"); }
        }

        /// <summary>
        /// Delta
        /// </summary>
        public static string EVTConnect_Delta
        {
            get { return Keys_SR.GetString("EVTConnect_Delta"); }
        }

        /// <summary>
        /// Open Delta
        /// </summary>
        public static string EVTConnect_OpenDelta
        {
            get { return Keys_SR.GetString("EVTConnect_OpenDelta"); }
        }

        /// <summary>
        /// Wye (Wa Wb Wc)
        /// </summary>
        public static string EVTConnect_Wye
        {
            get { return Keys_SR.GetString("EVTConnect_Wye"); }
        }

        /// <summary>
        /// An exception occured while running a script function in a test.
        ///
        ///Description: {0}
        ///
        ///Error: {1}
        /// </summary>
        public static string EXCEPTION_IN_FIRE
        {
            get { return Keys_SR.GetString("EXCEPTION_IN_FIRE"); }
        }

        /// <summary>
        /// Exporting notes to excel is not supported
        /// </summary>
        public static string ExportNotesToExcelNotSupported
        {
            get { return Keys_SR.GetString("ExportNotesToExcelNotSupported"); }
        }

        /// <summary>
        /// Show subfolders 
        /// </summary>
        public static string FileBrowserAndSubfolders
        {
            get { return Keys_SR.GetString("FileBrowserAndSubfolders"); }
        }

        /// <summary>
        /// Clone
        /// </summary>
        public static string FileBrowserMenu_Clone
        {
            get { return Keys_SR.GetString("FileBrowserMenu_Clone"); }
        }

        /// <summary>
        /// Copy to Clipboard
        /// </summary>
        public static string FileBrowserMenu_CopyClip
        {
            get { return Keys_SR.GetString("FileBrowserMenu_CopyClip"); }
        }

        /// <summary>
        /// Copy Test File
        /// </summary>
        public static string FileBrowserMenu_CopyFile
        {
            get { return Keys_SR.GetString("FileBrowserMenu_CopyFile"); }
        }

        /// <summary>
        /// Copy To...
        /// </summary>
        public static string FileBrowserMenu_CopyTo
        {
            get { return Keys_SR.GetString("FileBrowserMenu_CopyTo"); }
        }

        /// <summary>
        /// Delete Test File
        /// </summary>
        public static string FileBrowserMenu_Delete
        {
            get { return Keys_SR.GetString("FileBrowserMenu_Delete"); }
        }

        /// <summary>
        /// Delete Test File?
        /// </summary>
        public static string FileBrowserMenu_DeleteQueryTitle
        {
            get { return Keys_SR.GetString("FileBrowserMenu_DeleteQueryTitle"); }
        }

        /// <summary>
        /// Edit Columns ...
        /// </summary>
        public static string FileBrowserMenu_EditColumn
        {
            get { return Keys_SR.GetString("FileBrowserMenu_EditColumn"); }
        }

        /// <summary>
        /// List View 2 Clipboard
        /// </summary>
        public static string FileBrowserMenu_ListView2Clipboard
        {
            get { return Keys_SR.GetString("FileBrowserMenu_ListView2Clipboard"); }
        }

        /// <summary>
        /// Move To...
        /// </summary>
        public static string FileBrowserMenu_MoveTo
        {
            get { return Keys_SR.GetString("FileBrowserMenu_MoveTo"); }
        }

        /// <summary>
        /// Remove From List
        /// </summary>
        public static string FileBrowserMenu_MRURemove
        {
            get { return Keys_SR.GetString("FileBrowserMenu_MRURemove"); }
        }

        /// <summary>
        /// Paste Test File
        /// </summary>
        public static string FileBrowserMenu_Paste
        {
            get { return Keys_SR.GetString("FileBrowserMenu_Paste"); }
        }

        /// <summary>
        /// Rename
        /// </summary>
        public static string FileBrowserMenu_Rename
        {
            get { return Keys_SR.GetString("FileBrowserMenu_Rename"); }
        }

        /// <summary>
        /// Select All
        /// </summary>
        public static string FileBrowserMenu_SelectAll
        {
            get { return Keys_SR.GetString("FileBrowserMenu_SelectAll"); }
        }

        /// <summary>
        /// Scanning for files was interrupted
        /// </summary>
        public static string FileBrowserScannerInterrupted
        {
            get { return Keys_SR.GetString("FileBrowserScannerInterrupted"); }
        }

        /// <summary>
        /// All Excel Files (*.xls,*.xlsx)|*.xls*
        /// </summary>
        public static string FileFilterExcel
        {
            get { return Keys_SR.GetString("FileFilterExcel"); }
        }

        /// <summary>
        /// File
        /// </summary>
        public static string FileList_File
        {
            get { return Keys_SR.GetString("FileList_File"); }
        }

        /// <summary>
        /// Modified
        /// </summary>
        public static string FileList_Mod
        {
            get { return Keys_SR.GetString("FileList_Mod"); }
        }

        /// <summary>
        /// Path
        /// </summary>
        public static string FileList_Path
        {
            get { return Keys_SR.GetString("FileList_Path"); }
        }

        /// <summary>
        /// Results
        /// </summary>
        public static string FileList_Results
        {
            get { return Keys_SR.GetString("FileList_Results"); }
        }

        /// <summary>
        /// Test
        /// </summary>
        public static string FileList_Test
        {
            get { return Keys_SR.GetString("FileList_Test"); }
        }

        /// <summary>
        /// &amp;Close previous file
        /// </summary>
        public static string FileMenu_OldWindowClose
        {
            get { return Keys_SR.GetString("FileMenu_OldWindowClose"); }
        }

        /// <summary>
        /// K&amp;eep previous file open
        /// </summary>
        public static string FileMenu_OldWindowKeep
        {
            get { return Keys_SR.GetString("FileMenu_OldWindowKeep"); }
        }

        /// <summary>
        /// Filter results
        /// </summary>
        public static string FilePanelHintText
        {
            get { return Keys_SR.GetString("FilePanelHintText"); }
        }

        /// <summary>
        /// Browse
        /// </summary>
        public static string FileTabBrowseTab
        {
            get { return Keys_SR.GetString("FileTabBrowseTab"); }
        }

        /// <summary>
        /// Hint provides context assistance to aid in using a feature
        /// </summary>
        public static string FileTabHintText
        {
            get { return Keys_SR.GetString("FileTabHintText"); }
        }

        /// <summary>
        /// Files
        /// </summary>
        public static string FileTabMruTab
        {
            get { return Keys_SR.GetString("FileTabMruTab"); }
        }

        /// <summary>
        ///Files
        /// </summary>
        public static string FileTabMruTab_Wrap
        {
            get { return Keys_SR.GetString("FileTabMruTab_Wrap"); }
        }

        /// <summary>
        /// Templates
        /// </summary>
        public static string FileTabWebDbTab
        {
            get { return Keys_SR.GetString("FileTabWebDbTab"); }
        }

        /// <summary>
        ///Templates
        /// </summary>
        public static string FileTabWebDbTab_Wrap
        {
            get { return Keys_SR.GetString("FileTabWebDbTab_Wrap"); }
        }

        /// <summary>
        /// Results
        /// </summary>
        public static string FileWidget_Path
        {
            get { return Keys_SR.GetString("FileWidget_Path"); }
        }

        /// <summary>
        /// Firmware
        /// </summary>
        public static string FirmwareFolder
        {
            get { return Keys_SR.GetString("FirmwareFolder"); }
        }

        /// <summary>
        /// Copy
        /// </summary>
        public static string FolderTreeView_Copy
        {
            get { return Keys_SR.GetString("FolderTreeView_Copy"); }
        }

        /// <summary>
        /// Delete
        /// </summary>
        public static string FolderTreeView_Delete
        {
            get { return Keys_SR.GetString("FolderTreeView_Delete"); }
        }

        /// <summary>
        /// Delete Folder and all contents?
        /// </summary>
        public static string FolderTreeView_DeleteQueryTitle
        {
            get { return Keys_SR.GetString("FolderTreeView_DeleteQueryTitle"); }
        }

        /// <summary>
        /// This folder or one of it&apos;s subfolders contains an opened file which can not be moved.	Close the opened file and retry.
        /// </summary>
        public static string FolderTreeView_FolderContainsOpenFile
        {
            get { return Keys_SR.GetString("FolderTreeView_FolderContainsOpenFile"); }
        }

        /// <summary>
        /// New Folder
        /// </summary>
        public static string FolderTreeView_NewFolder
        {
            get { return Keys_SR.GetString("FolderTreeView_NewFolder"); }
        }

        /// <summary>
        /// Paste
        /// </summary>
        public static string FolderTreeView_Paste
        {
            get { return Keys_SR.GetString("FolderTreeView_Paste"); }
        }

        /// <summary>
        /// Rename
        /// </summary>
        public static string FolderTreeView_Rename
        {
            get { return Keys_SR.GetString("FolderTreeView_Rename"); }
        }

        /// <summary>
        /// formula must start with number or (
        /// </summary>
        public static string FormulaError_NoStartDigit
        {
            get { return Keys_SR.GetString("FormulaError_NoStartDigit"); }
        }

        /// <summary>
        /// Problem
        /// </summary>
        public static string FormulaErrorPopup_DescriptionCol
        {
            get { return Keys_SR.GetString("FormulaErrorPopup_DescriptionCol"); }
        }

        /// <summary>
        /// Always Ignore
        /// </summary>
        public static string FormulaErrorPopup_Ignore
        {
            get { return Keys_SR.GetString("FormulaErrorPopup_Ignore"); }
        }

        /// <summary>
        /// Keep Ignoring till Next Test
        /// </summary>
        public static string FormulaErrorPopup_IgnoreUntilTest
        {
            get { return Keys_SR.GetString("FormulaErrorPopup_IgnoreUntilTest"); }
        }

        /// <summary>
        /// Cancel and Retry
        /// </summary>
        public static string FormulaErrorPopup_Retry
        {
            get { return Keys_SR.GetString("FormulaErrorPopup_Retry"); }
        }

        /// <summary>
        /// Complex Numbers
        /// </summary>
        public static string FormulaMenu_Complex
        {
            get { return Keys_SR.GetString("FormulaMenu_Complex"); }
        }

        /// <summary>
        /// Date/Time
        /// </summary>
        public static string FormulaMenu_DateTime
        {
            get { return Keys_SR.GetString("FormulaMenu_DateTime"); }
        }

        /// <summary>
        /// Obsaro
        /// </summary>
        public static string FormulaMenu_Obsaro
        {
            get { return Keys_SR.GetString("FormulaMenu_Obsaro"); }
        }

        /// <summary>
        /// Financial
        /// </summary>
        public static string FormulaMenu_Financial
        {
            get { return Keys_SR.GetString("FormulaMenu_Financial"); }
        }

        /// <summary>
        /// Information
        /// </summary>
        public static string FormulaMenu_Info
        {
            get { return Keys_SR.GetString("FormulaMenu_Info"); }
        }

        /// <summary>
        /// Boolean
        /// </summary>
        public static string FormulaMenu_Logic
        {
            get { return Keys_SR.GetString("FormulaMenu_Logic"); }
        }

        /// <summary>
        /// Math
        /// </summary>
        public static string FormulaMenu_Math
        {
            get { return Keys_SR.GetString("FormulaMenu_Math"); }
        }

        /// <summary>
        /// Source/Action Fcn&apos;s
        /// </summary>
        public static string FormulaMenu_SourceActionFunctions
        {
            get { return Keys_SR.GetString("FormulaMenu_SourceActionFunctions"); }
        }

        /// <summary>
        /// Statistics
        /// </summary>
        public static string FormulaMenu_Stats
        {
            get { return Keys_SR.GetString("FormulaMenu_Stats"); }
        }

        /// <summary>
        /// String
        /// </summary>
        public static string FormulaMenu_String
        {
            get { return Keys_SR.GetString("FormulaMenu_String"); }
        }

        /// <summary>
        /// Trig
        /// </summary>
        public static string FormulaMenu_Trig
        {
            get { return Keys_SR.GetString("FormulaMenu_Trig"); }
        }

        /// <summary>
        /// Related
        /// </summary>
        public static string FormulaUI_AvailableSymbols
        {
            get { return Keys_SR.GetString("FormulaUI_AvailableSymbols"); }
        }

        /// <summary>
        /// Built-In
        /// </summary>
        public static string FormulaUI_BuiltIn
        {
            get { return Keys_SR.GetString("FormulaUI_BuiltIn"); }
        }

        /// <summary>
        /// Context:
        /// </summary>
        public static string FormulaUI_Context
        {
            get { return Keys_SR.GetString("FormulaUI_Context"); }
        }

        /// <summary>
        /// Copy function name
        /// </summary>
        public static string FormulaUI_CpyFunc
        {
            get { return Keys_SR.GetString("FormulaUI_CpyFunc"); }
        }

        /// <summary>
        /// Copy symbol name
        /// </summary>
        public static string FormulaUI_CpySymb
        {
            get { return Keys_SR.GetString("FormulaUI_CpySymb"); }
        }

        /// <summary>
        /// Show symbols referenced by the current formula
        /// </summary>
        public static string FormulaUI_Dependencies_TT
        {
            get { return Keys_SR.GetString("FormulaUI_Dependencies_TT"); }
        }

        /// <summary>
        /// Formula Dependencies:
        /// </summary>
        public static string FormulaUI_DependenciesTitle
        {
            get { return Keys_SR.GetString("FormulaUI_DependenciesTitle"); }
        }

        /// <summary>
        /// Formula Dependencies:
        /// </summary>
        public static string FormulaUI_DependTitle
        {
            get { return Keys_SR.GetString("FormulaUI_DependTitle"); }
        }

        /// <summary>
        /// Enable / Disable drag and drop
        /// </summary>
        public static string FormulaUI_Drag_TT
        {
            get { return Keys_SR.GetString("FormulaUI_Drag_TT"); }
        }

        /// <summary>
        /// Error Context:
        /// </summary>
        public static string FormulaUI_ErrorContext
        {
            get { return Keys_SR.GetString("FormulaUI_ErrorContext"); }
        }

        /// <summary>
        /// Formula
        /// </summary>
        public static string FormulaUI_Formula
        {
            get { return Keys_SR.GetString("FormulaUI_Formula"); }
        }

        /// <summary>
        /// Formula Evaluation Issues:
        /// </summary>
        public static string FormulaUI_FormulaIssues
        {
            get { return Keys_SR.GetString("FormulaUI_FormulaIssues"); }
        }

        /// <summary>
        /// Functions
        /// </summary>
        public static string FormulaUI_Functions
        {
            get { return Keys_SR.GetString("FormulaUI_Functions"); }
        }

        /// <summary>
        /// Hide Warning
        /// </summary>
        public static string FormulaUI_HideWarning
        {
            get { return Keys_SR.GetString("FormulaUI_HideWarning"); }
        }

        /// <summary>
        /// Location:
        /// </summary>
        public static string FormulaUI_Location
        {
            get { return Keys_SR.GetString("FormulaUI_Location"); }
        }

        /// <summary>
        /// ScriptFunctions
        /// </summary>
        public static string FormulaUI_ScriptFunctions
        {
            get { return Keys_SR.GetString("FormulaUI_ScriptFunctions"); }
        }

        /// <summary>
        /// Symbol
        /// </summary>
        public static string FormulaUI_Symbol
        {
            get { return Keys_SR.GetString("FormulaUI_Symbol"); }
        }

        /// <summary>
        /// Symbol - IF NOT ( Condition ) THEN ... ELSEIF ( Condition ) ... ELSE ... END IF
        /// </summary>
        public static string FormulaUI_SymbolIf
        {
            get { return Keys_SR.GetString("FormulaUI_SymbolIf"); }
        }

        /// <summary>
        /// Unknown Function
        /// </summary>
        public static string FormulaUI_UnknownFunction
        {
            get { return Keys_SR.GetString("FormulaUI_UnknownFunction"); }
        }

        /// <summary>
        /// Value
        /// </summary>
        public static string FormulaUI_Value
        {
            get { return Keys_SR.GetString("FormulaUI_Value"); }
        }

        /// <summary>
        /// Vector Wizard
        /// </summary>
        public static string FormulaUI_VectorWizard
        {
            get { return Keys_SR.GetString("FormulaUI_VectorWizard"); }
        }

        /// <summary>
        /// Toggle visible edit guide (Wizard)
        /// </summary>
        public static string FormulaUI_Wizard_TT
        {
            get { return Keys_SR.GetString("FormulaUI_Wizard_TT"); }
        }

        /// <summary>
        /// Formula Wizard:
        /// </summary>
        public static string FormulaUI_WizardTitle
        {
            get { return Keys_SR.GetString("FormulaUI_WizardTitle"); }
        }

        /// <summary>
        /// Unable to display Offline-Help HTML help files
        /// </summary>
        public static string HelpError
        {
            get { return Keys_SR.GetString("HelpError"); }
        }

        /// <summary>
        /// About
        /// </summary>
        public static string HelpTabAboutTab
        {
            get { return Keys_SR.GetString("HelpTabAboutTab"); }
        }

        /// <summary>
        /// Contents
        /// </summary>
        public static string HelpTabContentsTab
        {
            get { return Keys_SR.GetString("HelpTabContentsTab"); }
        }

        /// <summary>
        /// Hint provides context assistance to aid in using a feature
        /// </summary>
        public static string HelpTabHintText
        {
            get { return Keys_SR.GetString("HelpTabHintText"); }
        }

        /// <summary>
        /// Index
        /// </summary>
        public static string HelpTabIndexTab
        {
            get { return Keys_SR.GetString("HelpTabIndexTab"); }
        }

        /// <summary>
        /// License
        /// </summary>
        public static string HelpTabLicenseTab
        {
            get { return Keys_SR.GetString("HelpTabLicenseTab"); }
        }

        /// <summary>
        /// Search
        /// </summary>
        public static string HelpTabSearchTab
        {
            get { return Keys_SR.GetString("HelpTabSearchTab"); }
        }

        /// <summary>
        /// Close Current Test
        /// </summary>
        public static string HintBtn_Close
        {
            get { return Keys_SR.GetString("HintBtn_Close"); }
        }

        /// <summary>
        /// Close current test file
        /// </summary>
        public static string HintBtn_CloseFile
        {
            get { return Keys_SR.GetString("HintBtn_CloseFile"); }
        }

        /// <summary>
        /// Compile test using current properties
        /// </summary>
        public static string HintBtn_Compile
        {
            get { return Keys_SR.GetString("HintBtn_Compile"); }
        }

        /// <summary>
        /// Edit test worksheet
        /// </summary>
        public static string HintBtn_Edit
        {
            get { return Keys_SR.GetString("HintBtn_Edit"); }
        }

        /// <summary>
        /// Begin a new test using a standard test file
        /// </summary>
        public static string HintBtn_New
        {
            get { return Keys_SR.GetString("HintBtn_New"); }
        }

        /// <summary>
        /// Access Obsaro online help resources
        /// </summary>
        public static string HintBtn_OnlineHelp
        {
            get { return Keys_SR.GetString("HintBtn_OnlineHelp"); }
        }

        /// <summary>
        /// Open worksheet
        /// </summary>
        public static string HintBtn_Open
        {
            get { return Keys_SR.GetString("HintBtn_Open"); }
        }

        /// <summary>
        /// Start test running using current properties
        /// </summary>
        public static string HintBtn_Run
        {
            get { return Keys_SR.GetString("HintBtn_Run"); }
        }

        /// <summary>
        /// Save current test worksheet to a new file
        /// </summary>
        public static string HintBtn_Save
        {
            get { return Keys_SR.GetString("HintBtn_Save"); }
        }

        /// <summary>
        /// Send test, report, or result via email
        /// </summary>
        public static string HintButtonEMail
        {
            get { return Keys_SR.GetString("HintButtonEMail"); }
        }

        /// <summary>
        /// Enqueue an instruction file for beginning an automated test
        /// </summary>
        public static string HintButtonEnqueue
        {
            get { return Keys_SR.GetString("HintButtonEnqueue"); }
        }

        /// <summary>
        /// Combine two test results into one combined result file
        /// </summary>
        public static string HintButtonMerge
        {
            get { return Keys_SR.GetString("HintButtonMerge");}
         }

        /// <summary>
        /// Use folder tree to navigate to or start a new test
        /// </summary>
        public static string HintButtonNewPlan
        { 
            get { return Keys_SR.GetString("HintButtonNewPlan"); }
        }

        /// <summary>
        /// Open device (instrument) data file (TXT or DTT)
        /// </summary>
        public static string HintButtonOpen
        {
            get { return Keys_SR.GetString("HintButtonOpen"); }
        }

        /// <summary>
        /// Compare and combine two test results for analysis
        /// </summary>
        public static string HintButtonOverlay
        {
            get { return Keys_SR.GetString("HintButtonOverlay"); }
        }

        /// <summary>
        /// Preview or print multiple reports in batch
        /// </summary>
        public static string HintButtonReports
        {
            get { return Keys_SR.GetString("HintButtonReports"); }
        }

        /// <summary>
        /// Save a copy of the current test to SharePoint
        /// </summary>
        public static string HintButtonSaveDtaWeb  
        { 
            get { return Keys_SR.GetString("HintButtonSaveDtaWeb"); }
        }

        /// <summary>
        /// Choose instruments to use for testing or measurements
        /// </summary>
        public static string HintInstruments
        {
            get { return Keys_SR.GetString("HintInstruments"); }
        }

        /// <summary>
        /// Plot pass/fail symbols for selfselected tests
        /// </summary>
        public static string HintPFReport
        {
            get { return Keys_SR.GetString("HintPFReport"); }
        }

        /// <summary>
        /// Edit model-specific compiled test options
        /// </summary>
        public static string HintPreferences
        {
            get { return Keys_SR.GetString("HintPreferences") ; }
        }

        /// <summary>
        /// Modify PDF reports structure for selected test result
        /// </summary>
        public static string HintReports
        {
            get { return Keys_SR.GetString("HintReports"); }
        }

        /// <summary>
        /// Build custom PDF reports structure
        /// </summary>
        public static string HintReportSelector
        {
            get { return Keys_SR.GetString("HintReportSelector"); }
        }

        /// <summary>
        /// Annotate and save screen captures
        /// </summary>
        public static string HintScreenshots
        {
            get { return Keys_SR.GetString("HintScreenshots"); }
        }

        /// <summary>
        /// Display/Create per-Test detail report
        /// </summary>
        public static string HintTestDetailReport
        {
            get { return Keys_SR.GetString("HintTestDetailReport") ; }
        }

        /// <summary>
        /// Icon Files (*.ico)|*.ico
        /// </summary>
        public static string IconfileFilter
        {
            get { return Keys_SR.GetString("IconfileFilter"); }
        }

        /// <summary>
        /// Log Exports
        /// </summary>
        public static string ImportLogsFolder
        {
            get { return Keys_SR.GetString("ImportLogsFolder"); }
        }

        /// <summary>
        /// Information
        /// </summary>
        public static string Information
        {
            get { return Keys_SR.GetString("Information"); }
        }

        /// <summary>
        /// Maximize this result window
        /// </summary>
        public static string InnerTab_Maximize_TT
        {
            get { return Keys_SR.GetString("InnerTab_Maximize_TT"); }
        }

        /// <summary>
        /// Normal size result window
        /// </summary>
        public static string InnerTab_Normal_TT
        {
            get { return Keys_SR.GetString("InnerTab_Normal_TT"); }
        }

        public static string INVALID_CONSTRUCTOR
        {
            get { return Keys_SR.GetString("INVALID_CONSTRUCTOR"); }
        }

        public static string INVALID_FIELD 
        {
            get { return Keys_SR.GetString("INVALID_FIELD"); }
        }

        public static string INVALID_TYPE 
        {
            get { return Keys_SR.GetString("INVALID_TYPE"); }
        }

        /// <summary>
        /// There is a problem with your license.  Any outstanding results will be sent using your default email account.  Please contact the software vendor to request a new license file.
        ///Click 'Ignore' if you want to back your results up first.
        /// </summary>
        public static string InvalidLicense
        {
            get { return Keys_SR.GetString("InvalidLicense") ; }
        }

        /// <summary>
        /// Do you want to Open the file as is, or Add your company logo to the report via the Reports Tab.
        /// </summary>
        public static string Label_Default
        {
            get { return Keys_SR.GetString("Label_Default") ; }
        }

        /// <summary>
        /// Český
        /// </summary>
        public static string Lang_cs_CZ
        {
            get { return Keys_SR.GetString("Lang_cs_CZ"); }
        }

        /// <summary>
        /// English
        /// </summary>
        public static string Lang_en_US
        {
            get { return Keys_SR.GetString("Lang_en_US"); }
        }

        /// <summary>
        /// Español
        /// </summary>
        public static string Lang_es_ES
        {
            get { return Keys_SR.GetString("Lang_es_ES"); }
        }

        /// <summary>
        /// Francais
        /// </summary>
        public static string Lang_fr_FR
        {
            get { return Keys_SR.GetString("Lang_fr_FR"); }
        }

        /// <summary>
        /// Polski
        /// </summary>
        public static string Lang_pl_PL
        {
            get { return Keys_SR.GetString("Lang_pl_PL"); }
        }

        /// <summary>
        /// Português
        /// </summary>
        public static string Lang_pt_BR
        {
            get { return Keys_SR.GetString("Lang_pt_BR"); }
        }

        /// <summary>
        /// Türk
        /// </summary>
        public static string Lang_tr_TR
        {
            get { return Keys_SR.GetString("Lang_tr_TR"); }
        }

        /// <summary>
        /// 简体中文
        /// </summary>
        public static string Lang_zh_CN
        {
            get { return Keys_SR.GetString("Lang_zh_CN"); }
        }

        /// <summary>
        /// 繁體中文
        /// </summary>
        public static string Lang_zh_TW
        {
            get { return Keys_SR.GetString("Lang_zh_TW"); }
        }

        /// <summary>
        /// &amp;Apply Key
        /// </summary>
        public static string License_Apply
        {
            get { return Keys_SR.GetString("License_Apply"); }
        }

        /// <summary>
        /// &amp;License Summary
        /// </summary>
        public static string License_CurrentLicense
        {
            get { return Keys_SR.GetString("License_CurrentLicense"); }
        }

        /// <summary>
        /// &amp;Deactivate License
        /// </summary>
        public static string License_Deactivate
        {
            get { return Keys_SR.GetString("License_Deactivate"); }
        }
        #endregion
    }
}
