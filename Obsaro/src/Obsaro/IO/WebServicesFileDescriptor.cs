/*
 * Represents one test record as an IFileDescriptor row in a file list view. It holds location,
 * type, manufacturer, model, serial number, special ID, test type and timestamp as plain strings.
 * Three things follow the same eight-column order: the static column table, the sub-items built by
 * MakeListViewItem and the index switch in GetFilterText. Adding or reordering a column means
 * changing all three together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelreLio;
using CysaRo.LocalizedStrings;

namespace Obsaro.IO
{
    public class WebServicesFileDescriptor : IFileDescriptor
    {
        /// <summary>
        /// FileType starts at 2. It is only stored and returned here, and nothing in this class
        /// reads it.
        /// </summary>
        protected int m_iFileType = 2;
        protected string m_sFullPath = string.Empty;
        protected string m_sFileDesc = string.Empty;
        /// <summary>
        /// TestID is kept as an untyped object and never inspected here, only stored and handed
        /// back.
        /// </summary>
        private object m_oTestID;
        private string m_sLocation = string.Empty;
        private string m_sType = string.Empty;
        private string m_sManufacturer = string.Empty;
        private string m_sModelNumber = string.Empty;
        private string m_sSerialNumber = string.Empty;
        private string m_sSpecialID = string.Empty;
        private string m_sTestType = string.Empty;
        private string m_sTimestamp = string.Empty;

        #region Properties
        /// <summary>
        /// Both are constant true, whatever the fields contain.
        /// </summary>
        public bool IsFile { get { return true; } }
        public bool IsValid { get { return true; } }

        public int FileType
        {
            get { return m_iFileType; }
            set { m_iFileType = value; }
        }

        public string FullPath
        {
            get { return m_sFullPath; }
            set { m_sFullPath = value; }
        }

        public string FileDescription
        {
            get { return m_sFileDesc; }
            set { m_sFileDesc = value; }
        }

        public object TestID
        {
            get{return m_oTestID;}
            set{m_oTestID = value;}
        }

        public string Location
        {
            get { return m_sLocation; }
            set { m_sLocation = value; }
        }

        public string Type
        {
            get { return m_sType; }
            set { m_sType = value; }
        }

        public string Manufacturer
        {
            get { return m_sManufacturer; }
            set { m_sManufacturer = value; }
        }

        public string ModelNumber
        {
            get { return m_sModelNumber; }
            set { m_sModelNumber = value; }
        }

        public string SerialNumber
        {
            get { return m_sSerialNumber; }
            set { m_sSerialNumber = value; }
        }

        public string SpecialID
        {
            get { return m_sSpecialID; }
            set { m_sSpecialID = value; }
        }

        public string TestType
        {
            get { return m_sTestType; }
            set { m_sTestType = value; }
        }

        public string Timestamp
        {
            get { return m_sTimestamp; }
            set { m_sTimestamp = value; }
        }
        #endregion

        #region List View Support
        // All columns that can be displayed. Some will be hidden by default.
        protected static FileListColumnInfo[] s_aFileListColumnInfo = new FileListColumnInfo[] {
            new FileListColumnInfo( SR.DtaWebColumn_Location, 180, false ),
            new FileListColumnInfo( SR.DtaWebColumn_SpecID, 180, false ),
            new FileListColumnInfo( SR.DtaWebColumn_Type, 180, false ),
            new FileListColumnInfo( SR.DtaWebColumn_Manufacturer, 110, false ),
            new FileListColumnInfo( SR.DtaWebColumn_Model, 100, false ),
            new FileListColumnInfo( SR.DtaWebColumn_Serial, 180, false ),
            new FileListColumnInfo( SR.DtaWebColumn_Test, 100, false ),
            new FileListColumnInfo( SR.DtaWebColumn_Timestamp, 150, true),
        };

        /// <summary>
        /// Returns the same static array that AllColumns exposes, shared by every instance rather
        /// than copied per instance.
        /// </summary>
        public FileListColumnInfo[] ListColumns
        {
            get { return s_aFileListColumnInfo; }
        }

        public static FileListColumnInfo[] AllColumns
        {
            get{return s_aFileListColumnInfo;}
        }

        /// <summary>
        /// sPathRelativeTo is ignored, and this simply forwards to the single-argument overload.
        /// bIsMru has no effect on the row there either.
        /// </summary>
        public virtual ListViewItem MakeListViewItem( string sPathRelativeTo, bool bIsMru )
        {
            return MakeListViewItem( bIsMru );
        }

        /// <summary>
        /// Sub-items follow column order 0 to 7, and Tag holds this descriptor so a selected row
        /// leads back to it. The tooltip joins manufacturer, serial number and special ID with
        /// single spaces, for example "Mfr SN01 ID9"; empty fields leave doubled spaces.
        /// </summary>
        public virtual ListViewItem MakeListViewItem(bool bIsMru )
        {
            return new ListViewItem(new string[] {  m_sLocation, m_sSpecialID, m_sType, 
                    m_sManufacturer, m_sModelNumber, m_sSerialNumber, m_sTestType, 
                    m_sTimestamp}) { Tag = this, 
                    ToolTipText = string.Format("{0} {1} {2}", m_sManufacturer, m_sSerialNumber, m_sSpecialID) };
       }

        /// <summary>
        /// Maps a column index to the field shown in that column, so column 5 filters on the serial
        /// number. Any index outside 0 to 7, including negatives, returns null.
        /// </summary>
        public string GetFilterText(int ixColumn)
        {
            switch (ixColumn)
            {
                case 0: return m_sLocation;
                case 1: return m_sSpecialID;
                case 2: return m_sType;
                case 3: return m_sManufacturer;
                case 4: return m_sModelNumber;
                case 5: return m_sSerialNumber;
                case 6: return m_sTestType;
                case 7: return m_sTimestamp;
            }
            return null;
        }
        #endregion
    }
}
