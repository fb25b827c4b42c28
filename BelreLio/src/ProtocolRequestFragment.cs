using System;

namespace BelreLio
{
  /// <summary>
  /// A request fragment is an object that serializes to the to-MPC/RM/IM 
  /// part of the request byte stream.
  /// </summary>
  public abstract class ProtocolRequestFragment : IByteSerializable
  {
    /// <summary>
    /// Serialize this ProtocolRequestFragment to the request byte stream.
    /// </summary>
    /// <param name="oSerializer">The serializer to write to.</param>
    public abstract void ByteSerialize(ByteSerializer oSerializer);

    /// <summary>
    /// ProtocolRequestFragment objects cannot be deserialized.
    /// </summary>
    /// <param name="oSerializer"></param>
    public void ByteDeserialize(ByteSerializer oSerializer)
    {
      // Request fragments are write-only. Reading one through ByteDeserializeObject or
      // ByteDeserializeArray ends in this exception.
      throw new Exception("Cannot deserialize a ProtocolRequestFragment.");
    }
  }
}
