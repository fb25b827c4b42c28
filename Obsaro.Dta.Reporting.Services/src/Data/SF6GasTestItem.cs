/*
 * Holds one SF6 gas reading per row as text: phase, pressure, moisture and dew point. The Id is
 * drawn from a static counter per itemId seeded at itemId * 100.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class SF6GasTestItem
    {
        protected SF6GasTestItem()
        {

        }

        public SF6GasTestItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        private static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        private void GenerateId(int itemId)
        {
            if (!_lastId.ContainsKey(itemId))
            {
                _lastId.Add(itemId, itemId * 100);
            }
            _lastId[itemId] = _lastId[itemId] + 1;
            // The counter advances before it is read, so no row gets the bare seed value.
            this.Id = _lastId[itemId];
        }

        public int Id { get; set; }
        public int ItemId { get; set; }

        public string Phase { get; set; }
        public string Pressure { get; set; }
        public string Moisture { get; set; }
        public string DewPoint { get; set; }
    }
}
