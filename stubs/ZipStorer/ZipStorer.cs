// Stand-in for ZipStorer, a single-file zip class that 011 uses as System.IO.Compression.ZipStorer
// (DtaDispatcher, DtaFileDescriptor, firmware update panels, AddForeignTraceDialog,
// LogFileManagementPanel): open or create an archive, list, extract and add entries. It hands on to
// System.IO.Compression.ZipArchive (entry comments and the archive comment are not kept).
using System.Collections.Generic;
using System.IO;

namespace System.IO.Compression
{
    public class ZipStorer : IDisposable
    {
        public enum Compression
        {
            Store,
            Deflate
        }

        /// <summary>One entry of the archive's central directory.</summary>
        public class ZipFileEntry
        {
            internal ZipArchiveEntry Entry;

            public string FilenameInZip { get; internal set; }

            public long FileSize { get; internal set; }
        }

        private ZipArchive m_oArchive;

        private ZipStorer(ZipArchive oArchive)
        {
            m_oArchive = oArchive;
        }

        public static ZipStorer Open(string sFilename, FileAccess eAccess)
        {
            FileStream oStream = new FileStream(sFilename, FileMode.Open, eAccess == FileAccess.Read ? FileAccess.Read : FileAccess.ReadWrite);
            return new ZipStorer(new ZipArchive(oStream, eAccess == FileAccess.Read ? ZipArchiveMode.Read : ZipArchiveMode.Update));
        }

        public static ZipStorer Create(string sFilename, string sComment)
        {
            FileStream oStream = new FileStream(sFilename, FileMode.Create, FileAccess.ReadWrite);
            return new ZipStorer(new ZipArchive(oStream, ZipArchiveMode.Create));
        }

        public List<ZipFileEntry> ReadCentralDir()
        {
            List<ZipFileEntry> cEntries = new List<ZipFileEntry>();
            foreach (ZipArchiveEntry oEntry in m_oArchive.Entries)
            {
                cEntries.Add(new ZipFileEntry { Entry = oEntry, FilenameInZip = oEntry.FullName, FileSize = oEntry.Length });
            }
            return cEntries;
        }

        /// <summary>Writes the entry's data to a file (its folder is made if needed).</summary>
        public bool ExtractFile(ZipFileEntry oEntry, string sFilename)
        {
            string sFolder = Path.GetDirectoryName(sFilename);
            if (!string.IsNullOrEmpty(sFolder) && !Directory.Exists(sFolder))
            {
                Directory.CreateDirectory(sFolder);
            }
            using (FileStream oOut = new FileStream(sFilename, FileMode.Create, FileAccess.Write))
            {
                return ExtractFile(oEntry, oOut);
            }
        }

        /// <summary>Writes the entry's data to a stream.</summary>
        public bool ExtractFile(ZipFileEntry oEntry, Stream oStream)
        {
            if (!oStream.CanWrite)
            {
                return false;
            }
            using (Stream oIn = oEntry.Entry.Open())
            {
                oIn.CopyTo(oStream);
            }
            return true;
        }

        /// <summary>Adds the rest of a stream as a new entry.</summary>
        public void AddStream(Compression eMethod, string sFilenameInZip, Stream oSource, DateTime dtModified, string sComment)
        {
            ZipArchiveEntry oEntry = m_oArchive.CreateEntry(sFilenameInZip, eMethod == Compression.Store ? CompressionLevel.NoCompression : CompressionLevel.Optimal);
            oEntry.LastWriteTime = dtModified;
            using (Stream oOut = oEntry.Open())
            {
                oSource.CopyTo(oOut);
            }
        }

        /// <summary>Writes out and closes the archive; later calls do nothing.</summary>
        public void Close()
        {
            if (m_oArchive != null)
            {
                m_oArchive.Dispose();
                m_oArchive = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
