/*
 * Winding connection subtypes. The structured names run from Single_Standard (1) to
 * Wye_Autotransformer (22), and the short or upper-case names that follow run from Bridged (23) to
 * ZIGZAG_GROUNDED (47).
 */
namespace Obsaro.SFRA6DataModel
{
    public enum EWindingSubType
    {
        Undefined,
        Single_Standard,
        Single_Autotransformer,
        Delta_Standard,
        Delta_InaccessibleInternallyGrounded,
        Delta_OneCornerAccessible,
        Delta_Separable,
        Wye_AccessibleNeutral,
        Wye_InaccessibleNeutral,
        Wye_InternallyGroundedNeutral,
        Wye_Separable,
        ZigZagLeft_AccessibleNeutral,
        ZigZagLeft_InaccessibleNeutral,
        ZigZagLeft_InternallyGroundedNeutral,
        ZigZagLeft_Separable,
        ZigZagRight_AccessibleNeutral,
        ZigZagRight_InaccessibleNeutral,
        ZigZagRight_InternallyGroundedNeutral,
        ZigZagRight_Separable,
        ScottTee_Standard,
        Delta_AutotransformerLVLeft,
        Delta_AutotransformerLVRight,
        Wye_Autotransformer,
        // names the callers of 017 use
        Bridged,
        Center,
        D,
        /// <summary>
        /// DELTA, Delta and DeltaD are three distinct members because C# enum names are
        /// case-sensitive. Parsing a name without ignoring case must therefore match the exact
        /// spelling.
        /// </summary>
        DELTA,
        Delta,
        DeltaD,
        DeltaIgnore,
        SINGLE_PHASE,
        SINGLE_PHASE_CENTER_TAPPED,
        SINGLE_PHASE_GROUNDED,
        /// <summary>
        /// Single is distinct from SINGLE_PHASE and the other single-phase names above it.
        /// </summary>
        Single,
        SingleN,
        V,
        VN,
        WYE,
        WYE_GROUNDED,
        WyeE,
        WyeEUnmarked,
        WyeG,
        WyeIgnore,
        WyeSolidlyGrounded,
        Y,
        YN,
        ZIGZAG,
        ZIGZAG_GROUNDED,
      }
}
