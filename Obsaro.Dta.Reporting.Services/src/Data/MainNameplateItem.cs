/*
 * Holds one nameplate row of two label/value pairs as text for an itemId. Both public constructors
 * number it from a static per-itemId counter.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class MainNameplateItem
    {
        protected MainNameplateItem() { }
        public MainNameplateItem(int itemId)
        {
            this.ItemId = itemId;
            this.GenerateId(itemId);
        }
        /// <summary>
        /// Numbers the row before storing the labels, so it uses one Id just as the one-argument
        /// constructor does. Null label or column text is stored as given.
        /// </summary>
        public MainNameplateItem(int itemId, string label1, string column1, string label2, string column2)
        {
            this.ItemId = itemId;
            this.GenerateId(itemId);
            this.Label1 = label1;
            this.Column1 = column1;
            this.Label2 = label2;
            this.Column2 = column2;
        }
        private void GenerateId(int itemId)
        {
            //generate id
            if (!_lastId.ContainsKey(itemId))
            {
                _lastId.Add(itemId, itemId * 100);
            }
            _lastId[itemId] = _lastId[itemId] + 1;
            this.Id = _lastId[itemId];
        }

        public int Id { get; set; }
        public int ItemId { get; set; }
        public string Label1 { get; set; }
        public string Column1 { get; set; }
        public string Label2 { get; set; }
        public string Column2 { get; set; }
        private static Dictionary<int, int> _lastId = new Dictionary<int, int>();
    }
}
