/*
 * Holds one HiPotential test row together with a HideAC flag. The row keeps the specimen, the test
 * details, pass or fail text, AC and DC values, readings and equipment details. The public
 * constructor assigns Id from a static counter per itemId shared by all instances.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class HiPotentialTestItem
    {
        /// <summary>
        /// Backing field for HideAC. It is false by default, including after the protected
        /// constructor.
        /// </summary>
        bool m_bHideAC = false;

        protected HiPotentialTestItem()
        {

        }

        public HiPotentialTestItem(int itemId)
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
        public string Specimen { get; set; }

        public string TestType { get; set; }
        public string TestInformation { get; set; }
        /// <summary>
        /// PassFail is free text, not a bool; nothing here derives it from the readings.
        /// </summary>
        public string PassFail { get; set; }
        public string AC { get; set; }
        public string DC { get; set; }
        public string Resistence { get; set; }
        public string IrManual { get; set; }
        public string Energize { get; set; }
        public string Ground { get; set; }
        public string Minutes { get; set; }
        public string Current { get; set; }
        public string Voltage { get; set; }
        public string Manufacturer { get; set; }
        public string SerialNumber { get; set; }

        /// <summary>
        /// Plain wrapper over m_bHideAC with no side effects; setting it does not clear AC.
        /// </summary>
        public bool HideAC
        {
            get
            {
                return m_bHideAC;
            }

            set
            {
                m_bHideAC = value;
            }
        }
    }
}
