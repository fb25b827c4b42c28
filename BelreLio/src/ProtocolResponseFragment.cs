using System;

namespace BelreLio
{
  /// <summary>
  /// A response fragment is an object that deserializes from the from-MPC 
  /// part of the response byte stream.
  /// </summary>
  public abstract class ProtocolResponseFragment : IByteSerializable
  {
    /// <summary>
    /// Deserialize this ProtocolResponseFragment from the response byte stream.
    /// </summary>
    /// <param name="oSerializer">The serializer to read from.</param>
    public abstract void ByteDeserialize(ByteSerializer oSerializer);

    /// <summary>
    /// ProtocolResponseFragment objects cannot be serialized.
    /// </summary>
    /// <param name="oSerializer"></param>
    public void ByteSerialize(ByteSerializer oSerializer)
    {
      // Response fragments are read-only. Passing one to ByteSerialize(string, object) ends in
      // this exception.
      throw new Exception("Cannot serialize a ProtocolResponseFragment.");
    }
  }
}
