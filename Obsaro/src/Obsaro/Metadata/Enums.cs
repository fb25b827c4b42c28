/*
 * Declares the edit modes for metadata fields and two picklist enums. DropDownEdit is written to
 * XML as numbers, the other two by member name.
 */
using System.Xml.Serialization;

namespace Obsaro.Metadata
{
    /// <summary>
    /// XmlSerializer reads and writes each member as the string in its XmlEnum attribute, for
    /// example ReadOnly as "-10", not the member name. That text is separate from the member's
    /// value, so changing one without the other makes the XML and int forms disagree.
    /// </summary>
    public enum DropDownEdit
    {
        [XmlEnum("-10")]
        ReadOnly = -10,
        [XmlEnum("-2")]
        AdditionalData = -2,
        [XmlEnum("-1")]
        Disabled = -1,
        /// <summary>
        /// FreeText is 0, so an unset DropDownEdit field holds it. Values skip from -10 to -2.
        /// </summary>
        [XmlEnum("0")]
        FreeText = 0,
        [XmlEnum("1")]
        DropDownOptions = 1,
        [XmlEnum("2")]
        DropDownDatabaseScope = 2,
        [XmlEnum("3")]
        DropDownLocationScope = 3,
        [XmlEnum("4")]
        DropDownFasTypeScope = 4,
        [XmlEnum("5")]
        DropDownDatabaseScopeAdmin = 5,
        [XmlEnum("6")]
        DropDownLocationScopeAdmin = 6,
        [XmlEnum("7")]
        DropDownFasTypeScopeAdmin = 7,
        [XmlEnum("8")]
        UserNameList = 8,
        [XmlEnum("9")]
        DisplayNameList = 9,
        [XmlEnum("10")]
        FreeMemo = 10,
        [XmlEnum("11")]
        RadioSelect = 11,
        [XmlEnum("12")]
        CheckBoxSelect = 12,
        [XmlEnum("13")]
        DropDownSourceFieldOptions = 13,
        [XmlEnum("14")]
        DropDownSourceFieldDatabaseScope = 14,
        [XmlEnum("15")]
        DropDownSourceFieldDatabaseScopeAdmin = 15,
        [XmlEnum("16")]
        DateSyncEarliest = 16,
        [XmlEnum("17")]
        DateSyncLatest = 17,
        [XmlEnum("18")]
        WorkorderTaskLinked = 18,
        [XmlEnum("19")]
        AssociatedDeviceLink = 19,
        [XmlEnum("20")]
        AssociatedDevicesLinkedMemo = 20,
        [XmlEnum("21")]
        HyperLink = 21,
        [XmlEnum("22")]
        CapeStyle = 22,
        [XmlEnum("23")]
        PwebFolderPath = 23,
        [XmlEnum("24")]
        DropDownEnum = 24,
        [XmlEnum("25")]
        DropDownExclusive = 25,
        [XmlEnum("26")]
        Date = 26,
        [XmlEnum("27")]
        DateTime = 27
    }

    /// <summary>
    /// Without XmlEnum, XmlSerializer uses member names, so renaming a member here changes the
    /// serialized text.
    /// </summary>
    public enum EPicklistApparatus
    {
        Common = 0,
        Relay = 1,
        Battery = 2
    }

    public enum EPicklistListType
    {
        List = 0,
        ExclusiveList = 1,
        StringField = 2,
        DateTimeField = 3,
        DateAndTime = 4,
        LongTextField = 5
    }
}
