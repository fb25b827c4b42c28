/*
 * Holds a labelled note for a report, with Id taken from a static counter per itemId. The
 * three-argument constructor does not store the note as passed in; it stores the value that
 * RtfConverter.GetTextFromRTF returns for it.
 */
using System;
using System.Collections.Generic;

namespace Obsaro.Dta.Reporting.Services.Data
{
    [Serializable]
    public class NoteItem
    {
        protected NoteItem()
        {

        }

        public NoteItem(int itemId)
        {
            ItemId = itemId;
            GenerateId(itemId);
        }

        public NoteItem(int itemId, string label, string note)
        {
            ItemId = itemId;
            GenerateId(itemId);
            Label = label;
            Note = Obsaro.Reporting.Services.Converters.RtfConverter.GetTextFromRTF(note);
        }

        private static Dictionary<int, int> _lastId = new Dictionary<int, int>();

        private void GenerateId(int itemId)
        {
            if (!_lastId.ContainsKey(itemId))
            {
                _lastId.Add(itemId, itemId*100);
            }
            _lastId[itemId] = _lastId[itemId] + 1;
            this.Id = _lastId[itemId];
        }

        public int Id { get; set; }
        public int ItemId { get; set; }
        public string Label { get; set; }
        /// <summary>
        /// Setting Note directly skips the RTF conversion done in the constructor.
        /// </summary>
        public string Note { get; set; }
    }
}
