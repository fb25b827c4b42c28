using System;

namespace Obsaro.Licensing.Util
{
    /// <summary>
    /// The clock the licensing code reads (local time).
    /// </summary>
    public static class SystemTime
    {
        public static DateTime Now
        {
            get { return DateTime.Now; }
        }
    }
}
