/*
 * Motor nameplate choices: code letter, enclosure and NEMA design. Each starts with Undefined at
 * 0, so in RMMotor_Code the letters A through V hold 1 through 22 and Other holds 23.
 */
namespace Obsaro.SFRA6DataModel
{
    public enum RMMotor_Code
    {
        Undefined,
        A,
        B,
        C,
        D,
        E,
        F,
        G,
        H,
        I,
        J,
        K,
        L,
        M,
        N,
        O,
        P,
        Q,
        R,
        S,
        T,
        U,
        V,
        Other
      }

    public enum RMMotor_Enclosure
    {
        Undefined,
        Drip,
        TENV,
        TEFC,
        Encap,
        Other
      }

    public enum RMMotor_NEMA
    {
        Undefined,
        A,
        B,
        C,
        D,
        Other
      }
}
