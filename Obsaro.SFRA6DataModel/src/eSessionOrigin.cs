/*
 * Where a session's data came from: this program's own format or one of several imported file
 * formats, with SFRA6 at 0 as the default.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum ESessionOrigin
    {
        SFRA6,
        SFRA_1_2_CSV,
        SFRA_3_5_XML,
        OMICRON_FRAX_XML,
        MEGGER_XML,
        OMICRON_PTM_43,
        VANGUARD_XML,
        VANGUARD_JSON,
        IEC_XML,
        CIGRE,
    }
}
