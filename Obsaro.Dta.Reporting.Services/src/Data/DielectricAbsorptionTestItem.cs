/*
 * Holds one dielectric absorption row as text: connection labels, voltage, time, current, the Meg
 * reading with its corrected value and correction factor, PI and IrManual. A static counter per
 * itemId supplies the Id when the public constructor runs.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class DielectricAbsorptionTestItem
    {
        protected DielectricAbsorptionTestItem()
        {

        }

        public DielectricAbsorptionTestItem(int itemId)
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
            this.Id = _lastId[itemId];
        }

        public int Id { get; set; }
        public int ItemId { get; set; }

        public string Number { get; set; }
        public string Energize { get; set; }
        public string Ground { get; set; }
        public string Guard { get; set; }
        public string Voltage { get; set; }
        public string Time { get; set; }
        public string Current { get; set; }
        public string Meg { get; set; }
        /// <summary>
        /// Meg20C is stored beside Meg and CorrectionFactor but is not computed from them.
        /// </summary>
        public string Meg20C { get; set; }
        public string CorrectionFactor { get; set; }
        public string PI { get; set; }
        public string IrManual { get; set; }

        /// <summary>
        /// These label fields are kept separate from the Energize and Ground values they sit next
        /// to.
        /// </summary>
        public string EnergizeLabel { get; set; }
        public string GroundLabel { get; set; }
        public string USTLabel { get; set; }
    }
}
