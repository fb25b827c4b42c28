/*
 * Holds a plot image for a report as PNG bytes, along with name, title, description and plot type
 * text. SetPlot converts an Image through ImageExtensions.ToByteArray, and Bytes can also be set
 * directly. The Id comes from a static counter per itemId.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using Obsaro.Dta.Reporting.Services.Extensions;


namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class PlotItem
    {
        private byte[] _bytes;

        /// <summary>
        /// Returns null both for a null image and when conversion throws. A failing image passed to
        /// SetPlot therefore clears any earlier bytes instead of raising.
        /// </summary>
        private byte[] GetPlotAsBytes(Image image)
        {
            byte[] bArr;
            try
            {
                bArr = image != null ? ImageExtensions.ToByteArray(image, ImageFormat.Png) : null;
            }
            catch (Exception)
            {
                return null;
            }
            return bArr;
        }

        protected PlotItem()
        {

        }

        public PlotItem(int itemId)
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
        public string Name { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }
        public string PlotType { get; set; }
        /// <summary>
        /// Returns the stored array itself, so changes a caller makes to it show up in the item.
        /// </summary>
        public byte[] Bytes
        {
            get
            {
                return _bytes;
            }
            set
            {
                _bytes = value;
            }
        }

        public void SetPlot(Image image)
        {
            this.Bytes = GetPlotAsBytes(image);
        }
    }
}
