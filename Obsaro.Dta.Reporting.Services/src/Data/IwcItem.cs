/*
 * Builds report rows from IwcData, with Id taken from a static counter per itemId. Four values
 * from the data are joined into one labelled string each for current, watts and capacitance.
 * IcwItemComparer judges rows by the label and those three strings only, so rows built from equal
 * data match even though their Ids differ.
 */
using System;
using System.Collections.Generic;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.SFRA6DataModel;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class IwcItem
    {
        protected IwcItem()
        {

        }

        public IwcItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        public IwcItem(int itemId, IwcData data)
        {
            ItemId = itemId;
            GenerateId(itemId);
            Label = data.IwcCol;
            // Each string is a prefix, one L/R pair, a comma, then a second L/R pair, with every
            // value passed through Report, as in "mA: a/b, c/d".
            Current = "mA: " + data.MmtrL.Report() + "/" + data.MmtrR.Report() + ", " + data.MmulL.Report() + "/" + data.MmulR.Report();
            Wattage = "Watts: " + data.WmtrL.Report() + "/" + data.WmtrR.Report() + ", " + data.WmulL.Report() + "/" + data.WmulR.Report();
            CapPf = "Cap (pF): " + data.PmtrL.Report() + "/" + data.PmtrR.Report() + ", " + data.PmulL.Report() + "/" + data.PmulR.Report();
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
        public string Label { get; set; }
        public string Current { get; set; }
        public string Wattage { get; set; }
        public string CapPf { get; set; }

        public static readonly IcwItemComparer Comparer = new IcwItemComparer();
    }

    public class IcwItemComparer : IEqualityComparer<IwcItem>
    {

        public Boolean Equals(IwcItem x, IwcItem y)
        {
            // Throws NullReferenceException when a compared field of x is null, so Label and the
            // three strings must be set.
            return x.Label.Equals(y.Label) && x.Current.Equals(y.Current) && x.Wattage.Equals(y.Wattage) && x.CapPf.Equals(y.CapPf);
        }

        public int GetHashCode(IwcItem obj)
        {
            // Sums the four string hashes, so rows equal under Equals always get the same hash.
            return obj.Label.GetHashCode() + obj.Current.GetHashCode() + obj.Wattage.GetHashCode() + obj.CapPf.GetHashCode();
        }
    }
}
