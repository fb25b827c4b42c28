namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Apparatus model codes; names with hyphens or leading digits cannot be identifiers, so
    /// underscores stand in their place.
    /// </summary>
    public enum ERMType
    {
        /// <summary>
        /// Undefined
        /// </summary>
        Undefined,

        /// <summary>
        /// ANV-OD
        /// </summary>
        ANV_OD,

        /// <summary>
        /// ANVFG
        /// </summary>
        ANVFG,

        /// <summary>
        /// ANVG
        /// </summary>
        ANVG,

        /// <summary>
        /// ANVW
        /// </summary>
        ANVW,
        /// <summary>
        /// Members without a summary still serialize by name, so renaming any member breaks stored
        /// text values.
        /// </summary>
        ANVW_OD,

        /// <summary>
        /// ANW-OD
        /// </summary>
        ANW_OD,

        /// <summary>
        /// AT
        /// </summary>
        AT,

        /// <summary>
        /// ATB
        /// </summary>
        ATB,

        /// <summary>
        /// AV
        /// </summary>
        AV,

        /// <summary>
        /// AW
        /// </summary>
        AW,

        /// <summary>
        /// AZ
        /// </summary>
        AZ,

        /// <summary>
        /// AZZ
        /// </summary>
        AZZ,

        /// <summary>
        /// CEX
        /// </summary>
        CEX,

        /// <summary>
        /// CS
        /// </summary>
        CS,

        /// <summary>
        /// G
        /// </summary>
        G,

        /// <summary>
        /// GP
        /// </summary>
        GP,
        /// <summary>
        /// Members take implicit sequential values, so inserting one here shifts every later
        /// number.
        /// </summary>
        GS,
        GTS,
        GV,
        GWS,
        G_108,
        HG_V,
        HS,
        HSS_DP,
        HU,
        hv_4,
        IC,
        k,
        KG,
        LAC,
        l_11109,
        L18,
        MBES,
        P,
        RDW,
        RG,
        RGV,
        SMV,
        TEFC,
        TS,
        TSF,
        TZBUW,
        WPIIS,
        WPX,

        /// <summary>
        /// Other must stay last only if code compares ranges by value; keep new codes above it.
        /// </summary>
        Other
      }
}
