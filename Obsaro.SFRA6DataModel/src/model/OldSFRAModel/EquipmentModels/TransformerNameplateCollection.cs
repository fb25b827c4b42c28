using System;
using System.Collections;
using System.Xml;
using System.Text;

namespace Obsaro.SFRA6DataModel.model.OldSFRAModel.EquipmentModels
{

	/// <summary>
	/// Summary description for TransformerNameplateCollection.
	/// </summary>
	public class TransformerNameplateCollection : CollectionBase
	{
		public TransformerNameplateCollection()
		{
		}

		#region Comparators
		/// <summary>
		/// Orders nameplates by SerialNumber using string.CompareTo, which is culture-sensitive; it
		/// throws if the left item's SerialNumber is null.
		/// </summary>
		private class AscendingSerialNumberSorter : IComparer 
		{
			public int Compare(object x, object y) 
			{
				string leftSerialNumber = ((TransformerNameplate)x).SerialNumber;
				IComparable rightSerialNumber = ((TransformerNameplate)y).SerialNumber;
				return leftSerialNumber.CompareTo(rightSerialNumber);
			}
		}
		public void Sort()
		{
			IComparer serialNumberSorter = new AscendingSerialNumberSorter();
			// Sorts InnerList directly, so CollectionBase's OnSet/OnInsert hooks are not raised
			// for the reordering.
			this.InnerList.Sort(serialNumberSorter);
		}
		#endregion


		/// <summary>
		/// Summary description for this indexer.
		/// </summary>
		public TransformerNameplate this[int index]
		{
			get 
			{
				return (TransformerNameplate)List[index];
			}
			set 
			{
				List[index] = value; 
			}
		}

		/// <summary>
		/// Summary description for Add.
		/// </summary>
	    public int Add(TransformerNameplate transformer)
		{
			return List.Add(transformer); 
		}

		/// <summary>
		/// Summary description for Insert.
		/// </summary>
		public void Insert(int index, TransformerNameplate transformer)
		{
			List.Insert(index, transformer); 
		}

		/// <summary>
		/// Summary description for Remove.
		/// </summary>
		public void Remove(TransformerNameplate transformer)
		{
			List.Remove(transformer); 
		}

		/// <summary>
		/// Summary description for Contains.
		/// </summary>
		public bool Contains(TransformerNameplate transformer)
		{
			return List.Contains(transformer); 
		}

		/// <summary>
		/// Saves the form data to the specified file.
		/// </summary>
		/// <param name="filename">Location and file name of where to save the form data.</param>
		public void Save(string filename)
		{
			if ((filename==null) || (filename.Length==0))
				throw new ArgumentException();
			System.Xml.XmlDocument doc = 
				new System.Xml.XmlDocument();
			XmlDeclaration xmldecl;
			// Declares UTF-8 in the XML header so the saved file states its encoding explicitly.
			xmldecl = doc.CreateXmlDeclaration("1.0", Encoding.UTF8.HeaderName, null);

			doc.AppendChild(xmldecl);
			XmlElement transformers= doc.CreateElement("transformerNameplates");
			doc.AppendChild(transformers);
			
			// Each nameplate writes its own child element under the single root; an empty
			// collection still produces a valid file with an empty root.
			for (int i =0; i<this.List.Count; i++)
			{
				transformers.AppendChild(((TransformerNameplate)this.List[i]).ToXmlNode(doc));
			}			
			doc.Save(filename);
		}

		/// <summary>
		/// Writes only the nameplates at the given indices, in the order given; a repeated index
		/// writes that nameplate twice.
		/// </summary>
		public void SaveTransformers(string filename, int[] ListIndicies)
		{
			if ((filename==null) || (filename.Length==0))
				throw new ArgumentException();
			// Any failure here, such as a bad index, a null ListIndicies or an I/O error, is
			// passed on to the caller.
			try
			{
				System.Xml.XmlDocument doc = 
					new System.Xml.XmlDocument();
				XmlDeclaration xmldecl;
				xmldecl = doc.CreateXmlDeclaration("1.0", Encoding.UTF8.HeaderName, null);

				doc.AppendChild(xmldecl);
				XmlElement nameplates= doc.CreateElement("transformerNameplates");
				doc.AppendChild(nameplates);
			
				for (int i =0; i<ListIndicies.Length; i++)
				{
					nameplates.AppendChild(((TransformerNameplate)this.List[ListIndicies[i]]).ToXmlNode(doc));
				}			
				doc.Save(filename);
			}
			catch
			{
				throw;
			}
		
		}

		public static TransformerNameplateCollection Load(string filename)
		{		
			if ((filename==null) || (filename.Length==0))
				throw new ArgumentException();

			TransformerNameplateCollection nameplates = new TransformerNameplateCollection();

			System.Xml.XmlDocument doc = 
				new System.Xml.XmlDocument();
			doc.Load(filename);
			
			TransformerNameplate nameplate;


			// Finds the root at any depth; if it is absent the returned collection is empty rather
			// than an error.
			XmlNode transformerNameplates = doc.SelectSingleNode("//" + "transformerNameplates");
			if (transformerNameplates!=null)
			{
				// Only direct children named transformerNameplate are read; other elements are
				// ignored.
				System.Xml.XmlNodeList nameplateList = transformerNameplates.SelectNodes("transformerNameplate");

				foreach (System.Xml.XmlNode node in nameplateList)
				{
					nameplate = new TransformerNameplate();
					nameplate.ParseXmlNode(node);
					nameplates.Add(nameplate);
				}
			}
			return nameplates;
		}
	}
}
