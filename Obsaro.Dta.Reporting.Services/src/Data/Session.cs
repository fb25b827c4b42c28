/*
 * Represents a session under an apparatus and gives each new session an id from a per-apparatus
 * counter that all instances share.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obsaro.Dta.Reporting.Services.Data
{
	public class Session
	{
		protected Session()
		{
		}

		public Session(Apparatus apparatus)
		{
			Parent = apparatus;
			ApparatusId = apparatus.Id;
			GenerateId(apparatus.Id);
		}

		void GenerateId(int apparatusId)
		{
			// The first session of apparatus 7 starts the counter at 7000 and gets 7001, while the
			// 1001st would reach 8001, which is the first id of apparatus 8.
			if (!_lastId.ContainsKey(apparatusId))
				_lastId.Add(apparatusId, apparatusId * 1000);

			_lastId[apparatusId]++;
			Id = _lastId[apparatusId];
		}

		#region Properties

		public int Id { get; set; }

		public int ApparatusId { get; set; }

		[XmlIgnore]
		internal Apparatus Parent { get; set; }

		public string Title { get; set; }

		#endregion

		private static Dictionary<int, int> _lastId = new Dictionary<int, int>();
	}
}
