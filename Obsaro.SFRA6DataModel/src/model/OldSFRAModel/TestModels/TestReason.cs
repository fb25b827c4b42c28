/*
 * Test reasons in older SFRA XML. Each member is written as its XmlEnum number string, from "-1"
 * for Undefined to "11" for Retest. That string is one less than the member's integer value, so
 * Retest is 12 in code. Only the number string reaches the file: renaming a member leaves files
 * readable, but changing a string does not.
 */
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.TestModels
{
    public enum TestReason
    {
        /// <summary>
        /// Undefined
        /// </summary>
        [XmlEnum("-1")]
        Undefined,

        /// <summary>
        /// Routine
        /// </summary>
        [XmlEnum("0")]
        Routine,

        /// <summary>
        /// Trouble
        /// </summary>
        [XmlEnum("1")]
        Trouble,

        /// <summary>
        /// InitialNew
        /// </summary>
        [XmlEnum("2")]
        InitialNew,

        /// <summary>
        /// InitialUsed
        /// </summary>
        [XmlEnum("3")]
        InitialUsed,
        /// <summary>
        /// The integer values 5 to 12 from here on match the same-named members of
        /// ETestSessionReason, so an integer cast lines up through Retest.
        /// </summary>
        [XmlEnum("4")]
        Recommission,
        [XmlEnum("5")]
        Acceptance,
        [XmlEnum("6")]
        Warranty,
        /// <summary>
        /// Spelled BushingReplacment here while ETestSessionReason spells it BushingReplacement.
        /// Converting by name fails for this member, but an integer cast maps 8 to 8.
        /// </summary>
        [XmlEnum("7")]
        BushingReplacment,
        [XmlEnum("8")]
        LTCMaintenance,
        [XmlEnum("9")]
        BreakerMaintenance,
        [XmlEnum("10")]
        FaultOperation,
        /// <summary>
        /// Last member: 12 in code, "11" in the file.
        /// </summary>
        [XmlEnum("11")]
        Retest
    }
}
