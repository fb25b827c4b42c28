using System;
using System.IO;

namespace Obsaro.SfraInstrument
{
    /// <summary>
    /// Folders of the SFRA instrument files.
    /// </summary>
    public static class SfraInstrumentOptions
    {
        /// <summary>
        /// The shipped data files (the default test-points file, the simulator's SimParams.dat):
        /// the build puts them beside the exe.
        /// </summary>
        public static string DefaultDataFolder { get; set; } = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Where the points files made for a sweep are written before they go to the instrument.
        /// </summary>
        public static string DefaultSfraDataFolder { get; set; } = Path.GetTempPath();
    }
}
