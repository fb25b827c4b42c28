/*
 * Holds a location record of three length-limited strings (location, bay id and notes) and moves
 * it to and from an apparatusLocation XML element. It can do this through the XmlSerializer
 * attributes on its properties or through the hand-written ParseXmlNode and ToXmlNode pair. Every
 * string setter rejects null and over-long text, and both constructors assign through the setters,
 * so the fields hold non-null values within their limits. Equality and hashing treat notes that
 * differ only in line breaks or outer whitespace as the same, while location and bay id must match
 * exactly.
 */
using System;
using System.Linq;

using System.Xml.Serialization;
using System.Xml;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.EquipmentModels
{
    public class ApparatusLocation
    {
        [XmlAttribute(AttributeName = "version")]
        public string ObjectVersion
        {
            get { return _objectVersion; }
            set
            {
                _objectVersion = value;
            }
        }
        /// <summary>
        /// Written as the version attribute by ToXmlNode; ParseXmlNode accepts only "1", so setting
        /// ObjectVersion to any other value produces XML this class cannot read back.
        /// </summary>
        private string _objectVersion = "1";

        [XmlElement(ElementName = "location")]
        public string Location
        {
            get { return _location; }
            set
            {
                // Null is refused with NullReferenceException rather than ArgumentNullException;
                // BayId and Notes use the same pair of checks with their own limits.
                if (value == null)
                    throw new NullReferenceException();

                // A length equal to the limit is allowed: 60 characters pass, 61 throw
                // ArgumentOutOfRangeException.
                if (value.Length > LocationMaxLength)
                    throw new ArgumentOutOfRangeException();

                _location = value;
            }
        }

        [XmlElement(ElementName = "bayId")]
        public string BayId
        {
            get { return _bayId; }
            set
            {
                if (value == null)
                    throw new NullReferenceException();

                if (value.Length > BayIdMaxLength)
                    throw new ArgumentOutOfRangeException();

                _bayId = value;
            }
        }

        [XmlElement(ElementName = "notes")]
        public string Notes
        {
            get { return _notes; }
            set
            {
                if (value == null)
                    throw new NullReferenceException();

                if (value.Length > NotesMaxLength)
                    throw new ArgumentOutOfRangeException();

                _notes = value;
            }
        }

        /// <summary>
        /// Public static limits read by the setters; callers can check input against the same
        /// numbers before assigning.
        /// </summary>
        public static int LocationMaxLength { get { return 60; } }
        public static int BayIdMaxLength    { get { return 60; } }
        public static int NotesMaxLength    { get { return 32000; } }

        /// <summary>
        /// These names match the XmlElement and XmlAttribute names on the properties, so the
        /// hand-written XML and XmlSerializer use the same element names.
        /// </summary>
        private readonly string _apparatusLocationNodeName = "apparatusLocation";
        private readonly string _locationNodeName   = "location";
        private readonly string _bayIdNodeName      = "bayId";
        private readonly string _notesNodeName      = "notes";
        private readonly string _versionAttributeName   = "version";

        private string _location    = String.Empty;
        private string _bayId       = String.Empty;
        private string _notes       = String.Empty;


        public ApparatusLocation()
        {
            Location    = String.Empty;
            BayId       = String.Empty;
            Notes       = String.Empty;
        }

        public ApparatusLocation(string location)
        {
            // The location passes through the setter, so a null or over-60-character argument
            // throws from the constructor.
            Location    = location;
            BayId       = String.Empty;
            Notes       = String.Empty;
        }

       
        // EQUALITY AND HASH CODE OVERRIDES ////////////////////////////////////////
        // These methods are based on general guidelines from the Microsoft MSDN site
        // for implementing equality for custom objects.
        // http://msdn.microsoft.com/en-us/library/ms173147.aspx
        public override bool Equals(Object obj)
        {
            // If parameter is null return false.
            if (obj == null)
            {
                return false;
            }

            // If parameter cannnot be cast to ApparatusLocation return false.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            // Notes are compared after deleting every \n and \r and trimming the ends: "abc\r\n "
            // becomes "abc\r ", then "abc ", then "abc", so it equals "abc".
            ApparatusLocation that = (ApparatusLocation)obj;

            // Return true if the fields match
            if (  !object.Equals(Location, that.Location)
               || !object.Equals(BayId, that.BayId)
               || !object.Equals(Notes.Replace("\n", "").Replace("\r", "").Trim(), that.Notes.Replace("\n", "").Replace("\r", "").Trim()) )
            {
                return false;
            }

            return true;
        }

        public static bool operator ==(ApparatusLocation loc1, ApparatusLocation loc2)
        {
            // object.Equals handles null operands first: two nulls are equal, one null is unequal,
            // and otherwise the Equals override decides.
            return object.Equals(loc1, loc2);
        }

        public static bool operator !=(ApparatusLocation loc1, ApparatusLocation loc2)
        {
            return !(loc1 == loc2);
        }

        public override int GetHashCode()
        {
            // Notes are normalized exactly as in Equals, so objects that compare equal also
            // produce the same hash.
            return Location.GetHashCode()
                 + BayId.GetHashCode()
                 + Notes.Replace("\n", "").Replace("\r", "").Trim().GetHashCode();
        }
        // END EQUALITY AND HASH CODE OVERRIDES ////////////////////////////////////


        // UTILITY METHODS /////////////////////////////////////////////////////////
        public void ParseXmlNode(XmlNode root)
        {
            if (root == null)
                throw new ArgumentNullException();

            // The cast assumes root is an element; a version attribute that is absent or different
            // from "1" falls to the Unknown version branch.
            string version = ((XmlElement)root).GetAttribute(_versionAttributeName);

            if (version == "1")
            {
                XmlNode node;

                node = root.SelectSingleNode(_locationNodeName);
                // Each child is optional: an absent element leaves the current value in place, and
                // text goes through the setter, so an over-long value throws after earlier fields
                // have already been changed.
                if (node != null)
                    Location = node.InnerText;

                node = root.SelectSingleNode(_bayIdNodeName);
                if (node != null)
                    BayId = node.InnerText;

                node = root.SelectSingleNode(_notesNodeName);
                if (node != null)
                    Notes = node.InnerText;
            }
            else
                throw new ArgumentOutOfRangeException("Unknown version");

        }

        public XmlNode ToXmlNode(XmlDocument document)
        {
            XmlNode node;
            // The nodes are created by the given document but not attached to it; the caller must
            // append the returned element.
            XmlNode root = document.CreateNode(XmlNodeType.Element, _apparatusLocationNodeName, null);
            ((XmlElement)root).SetAttribute(_versionAttributeName, _objectVersion);

            node = document.CreateElement(_locationNodeName);
            node.InnerText = Location;
            root.AppendChild(node);

            node = document.CreateElement(_bayIdNodeName);
            node.InnerText = BayId;
            root.AppendChild(node);

            node = document.CreateElement(_notesNodeName);
            node.InnerText = Notes;
            root.AppendChild(node);

            return root;
        }
        // END UTILITY METHODS /////////////////////////////////////////////////////


        public override string ToString()
        {
            // Only the location is returned, so two objects with different bay ids or notes print
            // the same.
            return Location;
        }
    }
}
