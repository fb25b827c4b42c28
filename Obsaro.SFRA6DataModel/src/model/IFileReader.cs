using System.Collections.Generic;

namespace Obsaro.SFRA6DataModel.model {
    /// <summary>
    /// Reader for measurement files from other formats.
    /// </summary>
    public interface IFileReader {
      
        /// <summary> Take an input file (either xml or csv) and process them into SFRA DataModel objects</summary>
        /// <param name="fileName">Either a single string, or multiple strings to be processed for either 1 or 3 phase response session data</param>
        /// <param name="eApparatus">The current active apparatus - can be Unknown i.e. Undefined and will search for it in the file</param>
        SFRADataModel ConvertToSFRA(List<string> fileName, Obsaro.IO.EApparatus eApparatus = Obsaro.IO.EApparatus.Unknown);


        /// <summary>
        /// An empty name is the default; how it is handled depends on the implementation.
        /// </summary>
        ISFRAImportModel Read(string sFileName = "");
    }


  
}
