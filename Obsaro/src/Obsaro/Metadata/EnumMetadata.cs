/*
 * Adds picklist lookup and storage by code string to Metadata, with an enum member's ToString name
 * serving as its code. Each operation has two overloads: one works on the inherited PickLists
 * dictionary by passing it to the other, which accepts any dictionary. EnsurePicklist by code adds
 * an empty picklist only when the code is missing. EnsurePicklist by picklist always stores the
 * new one, first merging in the old items when both are list type.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.Metadata
{
	/// <summary>
	/// Contains a generic collection of picklist and picklist items with a backing enum
	/// </summary>
	/// <typeparam name="TPickListCodeEnum"></typeparam>
	public class EnumMetadata<TPickListCodeEnum> : Metadata
	where TPickListCodeEnum : struct, IConvertible
	{
        public Picklist EnsurePicklist( string sCode )
        {
            return EnsurePicklist( this.PickLists, sCode );
        }

		public Picklist EnsurePicklist(Dictionary<string, Picklist> picklists, string sCode)
		{
			// An existing entry is returned untouched, so repeated calls with one code give the
			// same instance.
			if (!picklists.ContainsKey(sCode))
			{
				Picklist oPicklist = new Picklist() { Code = sCode };
				picklists[sCode] = oPicklist;
			}
			return picklists[sCode];
		}

        public Picklist EnsurePicklist( Picklist oNewPicklist )
        {
            return EnsurePicklist( this.PickLists, oNewPicklist );
        }

        public Picklist EnsurePicklist( Dictionary<string, Picklist> picklists, Picklist oNewPicklist )
        {
            string sCode = oNewPicklist.Code;
            Picklist oPicklist = picklists.ContainsKey(sCode) ? picklists[sCode] : null;
            if (oPicklist != null &&
                oPicklist.Type == EPicklistListType.List && oNewPicklist.Type == EPicklistListType.List)
            {
                // Old items go after the new picklist's own items, with no duplicate check here.
                oNewPicklist.Items.AddRange(oPicklist.Items);
            }

            // The entry is replaced even when the types differ, and then the old items are
            // dropped.
            picklists[sCode] = oNewPicklist;

            return oNewPicklist;
        }

        public Picklist GetPicklist(TPickListCodeEnum eCode)
        {
            return this.GetPicklist(this.PickLists, eCode);
        }

        public Picklist GetPicklist(Dictionary<string, Picklist> picklists, TPickListCodeEnum eCode)
        {
			// The enum name, not its numeric value, is the key, so a member named Status looks up
			// "Status"; a missing code throws KeyNotFoundException.
			return picklists[eCode.ToString()];
		}

        public Picklist GetPicklist(String sCode)
        {
            return this.GetPicklist(this.PickLists, sCode);
        }

		public Picklist GetPicklist(Dictionary<string, Picklist> picklists, String sCode)
		{
			return picklists[sCode];
		}

        public void PutPicklist(string sCode, Picklist oPicklist)
        {
            this.PutPicklist(this.PickLists, sCode, oPicklist);
        }

		public void PutPicklist(Dictionary<string, Picklist> picklists, string sCode, Picklist oPicklist)
		{
			picklists[sCode] = oPicklist;
		}
    }

}
