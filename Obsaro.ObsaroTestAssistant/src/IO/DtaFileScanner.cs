using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Schema;
using Obsaro.Dta.Reporting.Services;
using Obsaro.ObsaroTestAssistant.UI;
using Obsaro.IO;
using CysaRo;
using CysaRo.LocalizedStrings;
using Obsaro.ObsaroTestAssistant.LocalizedStrings;

namespace Obsaro.ObsaroTestAssistant.IO
{
    /// <summary>
    /// A DtaFileScanner class is used to recursively search for files of a certain
    /// type and report on the files it finds.
    /// </summary>
    public class DtaFileScanner : DefaultFileScanner
    {
        /// <summary>
        /// Shared across all scanner instances and emptied at the start of each scan. It holds the
        /// descriptors found, excluding ones already marked MRU.
        /// </summary>
        public static List<DtaFileDescriptor> CurrentDTAFileDescriptors = new List<DtaFileDescriptor>();

        public DtaFileScanner()
        {
        }

        public override void BeginScanFiles(IFileScannerListener oListener, string sFolder,
                                            Boolean bIncludeSubfolders, List<FileTypeInfo> cSelectedTypes,
                                            Control oParentControl)
        {
            // Cleared before the scan begins, so entries from an earlier scan never mix with the
            // new results.
            CurrentDTAFileDescriptors.Clear();
            base.BeginScanFiles(oListener, sFolder, bIncludeSubfolders, cSelectedTypes, oParentControl);
        }

        public override void BeginScanFiles(IFileScannerListener oListener, String[] asFolder,
                                            Boolean bIncludeSubfolders, List<FileTypeInfo> cSelectedTypes,
                                            Control oParentControl)
        {
            CurrentDTAFileDescriptors.Clear();
            base.BeginScanFiles(oListener, asFolder, bIncludeSubfolders, cSelectedTypes, oParentControl);
        }

        protected override IFileDescriptor BasicGetFileDescriptor(string sFilePath, int iTemplateFileType)
        {
            // FileType must be set before ReadModel, because ReadModel checks it against the Basic
            // build rule.
            var oFileDescriptor = new DtaFileDescriptor
                                  {
                                      FullPath = sFilePath,
                                      FileType = iTemplateFileType 
                                  };

            // Only a missing file, a legacy DTA file on a Basic build, or a failed TFRA read
            // returns false. Other unreadable files come back marked invalid instead.
            if (!oFileDescriptor.ReadModel())
                return null;               // null designates an invalid file to FileList

            if (!oFileDescriptor.IsMru)
                CurrentDTAFileDescriptors.Add(oFileDescriptor);

            return oFileDescriptor;
        }

        /// <summary>
        /// Performs a "sniff test" on a DTA file (only), to see if it is a real, un-corrupted file, or another XML file, or is
        /// some totally unexpected non-XML data.
        /// </summary>
        /// <param name="sFilePath">The full path and file name of the file to check.</param>
        private Boolean PassesSniffTest(String sFilePath)
        {
            //  Inspect the first lines of the file for the DTA document marker.
            using (StreamReader oFile = File.OpenText(sFilePath))
            {
                // This checks six lines and matches the marker without the comment brackets, which
                // is looser than the descriptor's five-line check.
                for (int ix = 0; ix < 6; ix++)
                {
                    string sFirstLine = oFile.ReadLine();
                    //  if it's null, we have reached the end of the file and it can't match
                    if (sFirstLine == null)
                        return false;

                    if (sFirstLine.Contains(@"--Obsaro DTA Data XML document--"))
                        return true;
                }
                return false;
            }
        }
    }
}
