/*
 * Defines the XML-serializable metadata for picklists, their items and equipment manufacturers. A
 * Picklist stores its items in a private list. The Items getter hands out that stored list only
 * for List and ExclusiveList types, or while it is empty; for other types with stored items it
 * returns a new empty list that is not kept. Names, Clone, IsEqual and the code lookups all read
 * items through that getter. ManufacturerData filters manufacturers by apparatus type, and each
 * Manufacturer writes its apparatus set to XML as one comma-joined string.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using Obsaro.Util;
using System.Xml.Serialization;

namespace Obsaro.Metadata
{
	public class Picklist : ICloneable, IKeyHolder<string>
	{
		/// <summary>
		/// Setting List here matches the DefaultValue on Type, so a picklist read from XML without
		/// a type attribute also ends up as List.
		/// </summary>
		public Picklist()
		{
			this.Type = EPicklistListType.List;
		}

		#region Properties

		[XmlAttribute("code")]
		public string Code { get; set; }

		[XmlAttribute("name")]
		public string Name { get; set; }

		[XmlAttribute("container")]
		public string Container { get; set; }

		[XmlAttribute("container-index")]
        public int ContainerIndex { get; set; }

		[XmlAttribute("column")]
        public int Column { get; set; }

		[XmlAttribute("row")]
        public int Row { get; set; }

		[XmlAttribute("grid-column")]
        public int GridColumn { get; set; }

		[XmlAttribute("custom-picklist")]
		[DefaultValue(false)]
		public bool IsCustom { get; set; }

		[XmlAttribute("type")]
		[DefaultValue(EPicklistListType.List)]
		public EPicklistListType Type { get; set; }

		[XmlAttribute("source-field")]
		public string SourceField { get; set; }

		[XmlAttribute("locked")]
		[DefaultValue(false)]
		public bool IsLocked { get; set; }

		[XmlAttribute("readonly")]
		[DefaultValue(false)]
		public bool ReadOnly { get; set; }

		[XmlAttribute("edit-option")]
		[DefaultValue(DropDownEdit.FreeText)]
		public DropDownEdit EditOption { get; set; }

		[XmlAttribute("required")]
		public bool Required { get; set; }

		[XmlAttribute("aplies-to-apparatus")]
        public EPicklistApparatus Apparatus { get; set; }

		[XmlIgnore]
        public string DisplayPicklistLabel { get; set; }

		/// <summary>
		/// Backing store for Items; Clone replaces it directly so the copy never shares the list.
		/// </summary>
		private List<PicklistItem> m_cList = new List<PicklistItem>();

		[XmlArray("items")]
		[XmlArrayItem("item")]
		public List<PicklistItem> Items
		{
			// Example: a picklist of another type holding three items yields an empty list here,
			// while List or ExclusiveList yields all three.
			get
			{
				if (this.Type == EPicklistListType.ExclusiveList || this.Type == EPicklistListType.List)
				{
					return m_cList;
				}
				if (m_cList.Count == 0)
				{
					return m_cList;
				}
				return new List<PicklistItem>();
			}
			set { m_cList = value; }


		}

		[XmlIgnore]
		public StringCollection Names
		{
			// Builds a fresh collection on each call from Items, so it follows the same type rule
			// and edits to it do not reach the items.
			get
			{
				StringCollection namesCollection = new StringCollection();
				foreach (PicklistItem item in this.Items)
				{
					namesCollection.Add(item.Name);
				}
				return namesCollection;
			}
		}

		#endregion

		#region Methods

		public object Clone()
		{
			// MemberwiseClone copies every scalar setting at once; only the item list needs
			// separate handling.
			Picklist oPicklist = (Picklist)this.MemberwiseClone();
			oPicklist.m_cList = new List<PicklistItem>();
			foreach (PicklistItem oItem in m_cList)
			{
				// Skips items whose name is already in the copy, so items named A, B, A are cloned
				// as A, B.
				if (oPicklist.Items.Count(c => c.Name == oItem.Name) == 0)
				{
					oPicklist.Items.Add((PicklistItem)oItem.Clone());
				}
			}
			return oPicklist;
		}

		public bool IsEqual(Picklist oOther)
		{
			// Item comparison is positional, so two picklists with the same items in a different
			// order are unequal. A null argument throws.
			if (oOther.Items.Count != this.Items.Count || oOther.Code != this.Code ||
				oOther.Name != this.Name)
			{
				return false;
			}
			for (int i = 0; i < oOther.Items.Count; i++)
			{
				if (!oOther.Items[i].IsEqual(this.Items[i]))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Picklists are keyed by Code, so two picklists with the same code clash wherever keys
		/// must be unique.
		/// </summary>
		public string Key
		{
			get
			{
				return this.Code;
			}
		}

		public bool HasItemCode(string sCode)
		{
			foreach (PicklistItem item in Items)
			{
				// The match ignores case, so "abc" finds an item coded "ABC". An item with a null
				// code never matches, but a null sCode throws.
				if (sCode.Equals(item.Code, StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the first item whose code matches, ignoring case, or null when none does.
		/// </summary>
		public PicklistItem GetItemFromCode(string sCode)
		{
			foreach (PicklistItem item in Items)
			{
				if (sCode.Equals(item.Code, StringComparison.OrdinalIgnoreCase))
				{
					return item;
				}
			}
			return null;
		}

		#endregion
	}

	public class PicklistItem : ICloneable
	{
		public PicklistItem()
		{
		}

		/// <summary>
		/// Uses the one string as both code and name.
		/// </summary>
		public PicklistItem(string sName, bool bLocallyAdded)
		{
			this.Name = this.Code = sName;
			this.LocallyAdded = bLocallyAdded;
		}

		#region Properties

        [XmlAttribute("code")]
		public string Code { get; set; }

        [XmlAttribute("name")]
		public string Name { get; set; }

		[XmlAttribute("source-value")]
		public string SourceValue { get; set; }

		[XmlAttribute("locally-added")]
		[DefaultValue(false)]
		public bool LocallyAdded { get; set; }


		[XmlAttribute("permanent")]
		[DefaultValue(false)]
		public bool Permanent { get; set; }

		#endregion

		#region Methods

		public object Clone()
		{
			PicklistItem oItem = new PicklistItem();
			oItem.Code = this.Code;
			oItem.Name = this.Name;
			oItem.LocallyAdded = this.LocallyAdded;
			oItem.SourceValue = this.SourceValue;
			return oItem;
		}

		public bool IsEqual(PicklistItem oOther)
		{
			// Only Name, Code and LocallyAdded decide equality; SourceValue and Permanent are
			// ignored.
			if (this.Name != oOther.Name || this.Code != oOther.Code ||
				this.LocallyAdded != oOther.LocallyAdded)
			{
				return false;
			}
			return true;
		}

		#endregion
	}

    [XmlRoot("manufacturer-data")]
	public class ManufacturerData
	{
        /// <summary>
        /// One shared serializer instance for reading and writing the manufacturer-data document.
        /// </summary>
        public static XMLModelSerializer<ManufacturerData> Serializer = new XMLModelSerializer<ManufacturerData>();

		public ManufacturerData()
		{
			this.Manufacturers = new List<Manufacturer>();
		}

        [XmlArray("manufacturers")]
        [XmlArrayItem("manufacturer")]
        public List<Manufacturer> Manufacturers { get; set; }

        /// <summary>
        /// Returns a new list in the stored order, containing only manufacturers whose set includes
        /// the given type; an empty result means none matched.
        /// </summary>
        public List<Manufacturer> GetManufacturers(Obsaro.IO.EApparatus eApparatusType)
        {
            List<Manufacturer> retValue = new List<Manufacturer>();
            foreach (Manufacturer mf in Manufacturers)
            {
                if (mf.SupportedApparatusTypes.Contains(eApparatusType))
                {
                    retValue.Add(mf);
                }
            }
            return retValue;
        }
    }

	public class Manufacturer
	{
		public Manufacturer()
		{
            // The set must exist before XML sets ApparatusTypes, because the setter adds to it.
            SupportedApparatusTypes = new HashSet<IO.EApparatus>();
        }

        [XmlAttribute("code")]
        public string MfrCode { get; set; }

        [XmlAttribute("name")]
        public string FullName { get; set; }

        [XmlElement("apparatus-types")]
        public string ApparatusTypes
        {
            // Joins the set's names with commas and no spaces, in the set's enumeration order; an
            // empty set gives an empty string.
            get
            {
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                bool isFirst = true;
                foreach (Obsaro.IO.EApparatus eApparatusType in SupportedApparatusTypes)
                {
                    if (isFirst)
                        isFirst = false;
                    else
                        builder.Append(",");
                    builder.Append(eApparatusType.ToString());
                }
                return builder.ToString();
            }
            set
            {
                // Adds to the existing set without clearing it. A null value throws, and so does
                // any name Enum.Parse rejects. An empty string adds nothing.
                foreach (string str in value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    this.SupportedApparatusTypes.Add((Obsaro.IO.EApparatus)Enum.Parse(typeof(Obsaro.IO.EApparatus), str));
                }
            }
        }

        [XmlIgnore]
        public HashSet<IO.EApparatus> SupportedApparatusTypes { get; set; }
    }
}
