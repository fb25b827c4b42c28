/*
 * Exciter design and exciter type choices for rotating machines; each starts with Undefined at 0.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum RMExciter_Design
    {
        Undefined,
        ACAlt,
        Brushless,
        DCGen,
        Static,
        Other
      }

    public enum RMExciter_Type
    {
        Undefined,
        Alterrex,
        Generrex,
        Other
      }
}
