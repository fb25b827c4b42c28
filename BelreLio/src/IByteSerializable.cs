namespace BelreLio
{
  /// <summary>
  /// Objects that implement this interface can convert themselves to
  /// and from protocol bytes.
  /// </summary>
  public interface IByteSerializable
  {
    /// <summary>
    /// Serialize this object to a raw byte stream.
    /// </summary>
    /// <param name="oSerializer"></param>
    void ByteSerialize(ByteSerializer oSerializer);

    /// <summary>
    /// Deserialize this object from a raw byte stream.
    /// </summary>
    /// <param name="oSerializer"></param>
    void ByteDeserialize(ByteSerializer oSerializer);
  }
}
