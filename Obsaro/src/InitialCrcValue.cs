/// <summary>
/// Named initial values: Zeros is 0, the other two are nonzero.
/// </summary>
public enum InitialCrcValue
{
    Zeros = 0,
    NonZero1 = 65535,
    NonZero2 = 7439
}
