/*
 * Lists the serial port names the system reports, with each name cut at its first NUL character.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using BelreLio.Extensions;

namespace BelreLio
{
  public static class SerialPortHelper
  {
    public static IEnumerable<string> GetPortNames()
    {
      string[] portNames = SerialPort.GetPortNames();
      return portNames.Select(s => s.TrimFromNull());
    }
  }
}
