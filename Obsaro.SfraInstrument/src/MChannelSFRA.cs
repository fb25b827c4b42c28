/*
 * Channel base that adds an open check, line reads and purging with default behaviour, and logs
 * data as hex dumps.
 */
namespace Obsaro.SfraInstrument
{
    public class MChannelSFRA : DtaInstrument.MChannelBase
    {
        public virtual bool IsOpen() { return true; }
        public virtual string ReadLine() { return null; }
        public virtual void Purge()  { }
        protected override string FormatDataLog(byte[] bytes, int length)
        {
            return bytes.ToLogFormat(length);
        }
    }
}
