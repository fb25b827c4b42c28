using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using log4net;
using System.Reflection;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.EquipmentModels
{
    /// <summary>
    /// Provides a simple list of apparatus locations.
    /// </summary>
    public class ApparatusLocationCollection : CollectionBase
    {
        #region constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public ApparatusLocationCollection()
        {
        }
        #endregion

        #region methods

        /// <summary>
        /// Sorts the location objects alphabetically.
        /// </summary>
        public void Sort()
        {
            // Ordinal order of the Location strings is not guaranteed; CompareTo uses
            // culture-sensitive comparison.
            IComparer compare = new AscendingLocationSorter();
            InnerList.Sort(compare);
        }

        /// <summary>
        /// Provides the apparatus location at the specified index.
        /// </summary>
        /// <param name="index">The index of the apparatus location to get.</param>
        public ApparatusLocation this[int index]
        {
            get { return (ApparatusLocation)this.List[index]; }
            set { this.List[index] = value; }
        }

        /// <summary>
        /// Adds an apparatus location to this location collection.
        /// </summary>
        /// <param name="location">The location to add.</param>
        /// <returns>The added apparatus locations index.</returns>
        public int Add(ApparatusLocation location)
        {
            return List.Add(location);
        }

        /// <summary>
        /// Adds an apparatus location to this location collection at the specified index.
        /// </summary>
        /// <param name="index">The index where the location should be added.</param>
        /// <param name="location">The apparatus location to add.</param>
        public void Insert(int index, ApparatusLocation location)
        {
            List.Insert(index, location);
        }

        /// <summary>
        /// Removes an apparatus location from this location collection.
        /// </summary>
        /// <param name="location">The apparatus location to remove.</param>
        public void Remove(ApparatusLocation location)
        {
            List.Remove(location);
        }

        /// <summary>
        /// Determines if this apparatus location collection contains the specified apparatus location.
        /// </summary>
        /// <returns>True if the specified apparatus location exists in this apparatus location collection, false otherwise.</returns>
        public bool Contains(ApparatusLocation location)
        {
            return List.Contains(location);
        }
        #endregion

        #region persistence

        /// <summary>
        /// Saves the current location objects to the specified file. The information
        /// is saved in XML format.
        /// </summary>
        /// <param name="filename">The file to use to save the locations.</param>
        public void Save(string filename)
        {
            if ((filename == null) || (filename.Length == 0))
            {
                throw new ArgumentException();
            }

            XmlDocument document = new XmlDocument();
            // Declares UTF-8, and XmlDocument.Save writes the file in the encoding named in the
            // declaration.
            XmlDeclaration declaration = document.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.HeaderName, null);

            document.AppendChild(declaration);

            XmlElement root = document.CreateElement("apparatusLocations");
            document.AppendChild(root);

            for (int i = 0; i < this.List.Count; i++)
            {
                // Entries are written in their current list order; call Sort first if ordered
                // output is wanted.
                root.AppendChild(((ApparatusLocation)List[i]).ToXmlNode(document));
            }

            document.Save(filename);
        }
        /// <summary>
        /// Saves the specified sites to file.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="ListIndicies"></param>
        public void SaveLocations(string filename, int[] ListIndicies)
        {
            // Only the name is checked up front; a null index array, a bad index or a failed write
            // is passed on to the caller.
            if ((filename == null) || (filename.Length == 0))
            {
                throw new ArgumentException();
            }
            try
            {
                XmlDocument document = new XmlDocument();

                XmlDeclaration declaration = document.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.HeaderName, null);

                document.AppendChild(declaration);

                XmlElement root = document.CreateElement("apparatusLocations");
                document.AppendChild(root);

                for (int i = 0; i < ListIndicies.Length; i++)
                {
                    // Indices are used as given, so a repeated index writes the same location
                    // twice.
                    root.AppendChild(((ApparatusLocation)List[ListIndicies[i]]).ToXmlNode(document));
                }
                document.Save(filename);
            }
            catch
            {
                throw;
            }

        }
        /// <summary>
        /// Loads the apparatus location from the supplied file.
        /// </summary>
        /// <param name="filename">The file name and path to load the apparatus locations from.</param>
        /// <returns>A new location with the supplied location data.</returns>
        public static ApparatusLocationCollection Load(string filename)
        {
            if ((filename == null) || (filename.Length == 0))
            {
                throw new ArgumentException();
            }

            ApparatusLocationCollection locations = new ApparatusLocationCollection();

            XmlDocument document = new XmlDocument();

            // Parse and I/O errors go to the caller, unlike SaveLocations.
            document.Load(filename);

            // A file without an apparatusLocations root gives back an empty collection, not an
            // error.
            XmlNode root = document.SelectSingleNode("//apparatusLocations");
            if (root != null)
            {
                XmlNodeList nodes = root.SelectNodes("apparatusLocation");
                foreach (XmlNode node in nodes)
                {
                    ApparatusLocation location = new ApparatusLocation();
                    location.ParseXmlNode(node);
                    // Locations are added in file order and not sorted.
                    locations.Add(location);
                }
            }

            return locations;
        }
        #endregion

        #region sorters

        /// <summary>
        /// Sorts the locations by the location data item (ascending).
        /// </summary>
        private class AscendingLocationSorter : IComparer
        {
            #region IComparer Members

            /// <summary>
            /// Returns the sorted order of two locations by their location data item.
            /// </summary>
            /// <param name="x">An apparatus location to compare.</param>
            /// <param name="y">An apparatus location to compare.</param>
            public int Compare(object x, object y)
            {
                // A null Location on x throws NullReferenceException; a non-ApparatusLocation item
                // throws InvalidCastException.
                string lx = ((ApparatusLocation)x).Location;
                IComparable ly = ((ApparatusLocation)y).Location;
                return lx.CompareTo(ly);
            }
            #endregion
        }
        #endregion

        #region logging
        /// <summary>
        /// Logger
        /// </summary>
        static readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

    }

}
