/*
 * Standard SFRA test plan choices, IEEE or one of three IEC terminal labelings.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum ESFRA_StdTestPlan
    {
        Undefined,
        IEEE,
        IEC_abc,
        IEC_uvw,
        IEC_rst
      }
}
