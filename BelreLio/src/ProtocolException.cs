using System;

namespace BelreLio
{
  /// <summary>
  /// A request or an MPC response generated a protocol exception condition because
  /// of a programming or communications error.
  /// </summary>
  public class ProtocolException : Exception
  {
    /// <summary>
    /// Construct a new ProtocolException with the associated text.
    /// </summary>
    /// <param name="sMessage"></param>
    public ProtocolException(string sMessage)
      : base(sMessage)
    {
    }
  }
}
