/*
 * Holds one contact resistance result row, with equipment details, test information and readings
 * stored as text, plus a generated Id. Ids come from a static counter per itemId shared by every
 * instance of this class.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class ContactResistenceItem
    {
        /// <summary>
        /// Protected, so only derived types can build a row without drawing an Id; such rows keep
        /// Id 0.
        /// </summary>
        protected ContactResistenceItem()
        {

        }

        public ContactResistenceItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        private static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        private void GenerateId(int itemId)
        {
            if (!_lastId.ContainsKey(itemId))
            {
                // Only the first row for an itemId adds the key, so Add never meets a duplicate.
                _lastId.Add(itemId, itemId * 100);
            }
            _lastId[itemId] = _lastId[itemId] + 1;
            this.Id = _lastId[itemId];
        }


        public int Id { get; set; }
        public int ItemId { get; set; }

        public string Manufacturer { get; set; }
        public string SerialNumber { get; set; }
        public string TestType { get; set; }
        public string Specimen { get; set; }

        public string TestInformation { get; set; }
        public string Voltage { get; set; }
        public string Connections { get; set; }
        public string ResistenceT1 { get; set; }
        public string ResistenceT2 { get; set; }
        public string PI { get; set; }
        public string Resistence { get; set; }
        public string IrManual { get; set; }
    }
}
