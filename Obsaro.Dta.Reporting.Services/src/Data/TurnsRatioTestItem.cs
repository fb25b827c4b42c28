/*
 * Holds one turns ratio row, all as text. It keeps the equipment details, winding and header
 * labels, six connection strings, and two taps with their NpVoltage values and labels, followed by
 * the ratio readings, the limits and two IR values. Nothing here compares the ratios with MinLim
 * or MaxLim; the caller supplies every value. The public constructor gives the row an Id from a
 * static counter per itemId shared by all instances.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class TurnsRatioTestItem
    {
        protected TurnsRatioTestItem()
        {

        }

        public TurnsRatioTestItem(int itemId)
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
        public string SerialNumber { get; set; }

        public string Manufacturer { get; set; }
        public string Accuracy { get; set; }
        public string PriWinding { get; set; }
        public string SecWinding { get; set; }

        public string PriWindingHeader { get; set; }
        public string SecWindingHeader { get; set; }
        /// <summary>
        /// Connections1 through Connections6 are separate properties rather than a list, so a row
        /// holds at most six connection strings.
        /// </summary>
        public string Connections1 { get; set; }
        public string Connections2 { get; set; }
        public string Connections3 { get; set; }
        public string Connections4 { get; set; }
        public string Connections5 { get; set; }
        public string Connections6 { get; set; }

        public string Tap1 { get; set; }
        public string Tap1NpVoltage { get; set; }
        public string Tap2 { get; set; }
        public string Tap2NpVoltage { get; set; }
        public string Np1Label { get; set; }
        public string Np2Label { get; set; }
        public string WindingId { get; set; }
        public string NpAmps1 { get; set; }
        public string NpAmps2 { get; set; }
        public string Tap { get; set; }
        public string CalculatedRatio { get; set; }
        public string Cal { get; set; }
        /// <summary>
        /// Three ratio readings sit beside CalculatedRatio, and none of them is derived from the
        /// others here.
        /// </summary>
        public string Ratio1 { get; set; }
        public string Ratio2 { get; set; }
        public string Ratio3 { get; set; }
        public string MinLim { get; set; }
        public string MaxLim { get; set; }
        public string IrAuto { get; set; }
        public string IrManual { get; set; }
    }
}
