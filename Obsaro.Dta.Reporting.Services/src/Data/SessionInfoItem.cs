/*
 * Holds up to three pairs of label and column text for one item, and numbers each new entry from a
 * per-item-id counter that all instances share.
 */
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
	public class SessionInfoItem
	{
		protected SessionInfoItem()
		{
		}

		public SessionInfoItem(int itemId)
		{
			ItemId = itemId;
			GenerateId(itemId);
		}

		public SessionInfoItem(int itemId, string label1, string column1, string label2, string column2, string label3, string column3)
		{
			ItemId = itemId;
			GenerateId(itemId);
			Label1 = label1;
			Column1 = column1;
			Label2 = label2;
			Column2 = column2;
			Label3 = label3;
			Column3 = column3;
		}

		void GenerateId(int itemId)
		{
			// For item 3 the counter starts at 300, so entries get 301, 302 and so on; the
			// protected constructor skips this step and leaves Id at 0.
			if (!_lastId.ContainsKey(itemId))
				_lastId.Add(itemId, itemId * 100);

			_lastId[itemId]++;
			Id = _lastId[itemId];
		}

		#region Properties

		public int Id { get; set; }

		public int ItemId { get; set; }

		public string Label1 { get; set; }

		public string Column1 { get; set; }

		public string Label2 { get; set; }

		public string Column2 { get; set; }

		public string Label3 { get; set; }

		public string Column3 { get; set; }

		#endregion

		private static Dictionary<int, int> _lastId = new Dictionary<int, int>();
	}
}
