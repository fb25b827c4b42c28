using System;
using System.IO;

namespace Obsaro.SFRA6DataModel
{
    /// <summary>
    /// Class that tracks merge candidates
    /// Holds the directory, filename, etc.
    /// Also, when populated with the DataModel is able to obtain the newest test date
    /// </summary>
    public class MergeCandidate
    {
        private string m_sFullPath;
        private string m_sDirectory;
        private string m_sFileName;
        private DataModel m_oModel;
        /// <summary>
        /// Starts at the null date so any real session date replaces it; if the model has no
        /// sessions, this stays the null date.
        /// </summary>
        private DateTime m_NewestTestDate_UTC = DataModel.NullDate();

        /// <summary>
        /// Property to set and get the full path of the candidate
        /// When the full path is set, this property will set the directory and filename as well.
        /// </summary>
        public String FullPath
        {
            get
            {
                return m_sFullPath;
            }

            set
            {
                // Filename and directory are only derived here, so a candidate built without
                // setting FullPath reports null for both.
                m_sFullPath = value;
                m_sFileName = System.IO.Path.GetFileName(m_sFullPath);
                m_sDirectory = System.IO.Path.GetDirectoryName(m_sFullPath);
            }
        }

        /// <summary>
        /// Property to get the Directory of the candidate
        /// </summary>
        public String Directory
        {
            get
            {
                return m_sDirectory;
            }
        }

        /// <summary>
        /// Property to get the Filename of the candidate
        /// </summary>
        public String FileName
        {
            get
            {
                return m_sFileName;
            }
        }

        /// <summary>
        /// Propery to get and set the newest test date found in the candidate
        /// </summary>
        public DateTime NewestTestDate_UTC
        {
            get
            {
                return m_NewestTestDate_UTC;
            }
            set
            {
                m_NewestTestDate_UTC = value;
            }
        }

        /// <summary>
        /// Property to set and get the DataModel.  When set, this will fill other properties of this class that rely on the DataModel
        /// </summary>
        public DataModel Model
        {
            get
            {
                return m_oModel;
            }
            set
            {
                m_oModel = value;
                if (m_oModel != null)
                {
                    // Scanning starts from the current value and never resets it, so setting a
                    // second model keeps the newest date seen across both.
                    FindNewestTestDate();
                }
            }
        }

        // determine the most recent date found in any of the sessions in the data model.
        private void FindNewestTestDate()
        {
            // Keeps the maximum LastTestDate_UTC over all sessions; sessions dated 2019 and 2021
            // leave the 2021 date.
            foreach (DtaSession oSession in m_oModel.DtaSession)
            {
                if (oSession.LastTestDate_UTC > NewestTestDate_UTC) NewestTestDate_UTC = oSession.LastTestDate_UTC;
            }
        }
    }
}
