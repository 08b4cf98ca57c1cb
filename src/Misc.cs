/*
 * Turns an object graph into bytes with BinaryFormatter and back, and Serialize also writes the
 * byte count through a pointer.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

#nullable disable
namespace IXVIRO.Helper;

public class Misc
{
  public static unsafe byte[] Serialize(object a_InData, int* a_OutLen)
  {
    // Null input gives a null array and a length of zero.
    if (a_InData == null)
    {
      *a_OutLen = 0;
      return null;
    }
    BinaryFormatter binaryFormatter = new BinaryFormatter();
    int num1;
    MemoryStream serializationStream = new MemoryStream();
    *a_OutLen = 0;
    binaryFormatter.Serialize(serializationStream, a_InData);
    // Position equals the bytes written, while GetBuffer's array can be longer, so only Position
    // bytes are copied: 130 written bytes copy indices 0 to 129.
    byte[] buffer = new byte[serializationStream.Position];
    *a_OutLen = (int) serializationStream.Position;
    byte[] streamBuffer = serializationStream.GetBuffer();
    num1 = 0;
    if (0 < *a_OutLen)
    {
      do
      {
        buffer[num1] = streamBuffer[num1];
        ++num1;
      }
      while (num1 < *a_OutLen);
    }
    return buffer;
  }

  public static object Deserialize(byte[] a_InData)
  {
    if (a_InData == null)
      return null;
    BinaryFormatter binaryFormatter = new BinaryFormatter();
    MemoryStream serializationStream = new MemoryStream(a_InData);
    serializationStream.Position = 0L;
    return binaryFormatter.Deserialize(serializationStream);
  }
}
