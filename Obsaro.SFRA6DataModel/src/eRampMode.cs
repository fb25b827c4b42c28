namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Ramp mode; AUTOMATIC is zero and so the default of an unset field.
    /// </summary>
    public enum ERampMode
    {
        AUTOMATIC,
        MANUAL,
        // names the callers of 011 use
        Constant,
        Ramp,
        Step
      }
}
