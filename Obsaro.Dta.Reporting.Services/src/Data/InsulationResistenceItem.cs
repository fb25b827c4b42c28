/*
 * Holds one insulation-resistance row as text: the manufacturer, serial number, connections, test
 * voltage, ResistenceT1 and ResistenceT2 readings with PI, test type, specimen, resistance, a
 * manual rating, and core-to-ground volts and ohms. The public constructor records the itemId and
 * numbers the row from this class's static counter.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class InsulationResistenceItem
    {
        protected InsulationResistenceItem() { }
        public InsulationResistenceItem(int itemId)
        {
            this.ItemId = itemId;
            this.GenerateId(itemId);
        }
        private void GenerateId(int itemId)
        {
            //generate id
            if (!_lastId.ContainsKey(itemId))
            {
                // The seed is added only once per itemId; later instances for the same itemId go
                // straight to the increment.
                _lastId.Add(itemId, itemId * 100);
            }
            _lastId[itemId] = _lastId[itemId] + 1;
            this.Id = _lastId[itemId];
        }

        public int Id { get; set; }
        public int ItemId { get; set; }
        public string Manufacturer { get; set; }
        public string SerialNumber { get; set; }
        public string HeaderVoltage { get; set; }
        public string Connections { get; set; }
        public string Voltage { get; set; }
        public string ResistenceT1 { get; set; }
        public string ResistenceT2 { get; set; }
        public string PI { get; set; }
        public string TestType { get; set; }
        public string Specimen { get; set; }
        public string Resistence { get; set; }
        public string IrManual { get; set; }
        public string CoreGndTestVolts { get; set; }
        public string CoreGndTestOhms { get; set; }

        private static Dictionary<int, int> _lastId = new Dictionary<int, int>();
    }
}
