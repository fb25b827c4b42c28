/*
 * Keeps an ordered list of instrument points and stores them as XML text: each point's Data
 * string, joined with ";\n". The text setter rebuilds the list and picks the point type from the
 * collection's runtime type, so the M5500 subclass reads seven-field points and every other
 * collection reads three-field points. A second text form, one "frequency,magnitude,phase" line
 * per point, is written sorted by frequency and read back as base points. Copy goes through the
 * text, so copies hold newly parsed point objects.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;


namespace Obsaro.SFRA6DataModel
{
    [Serializable]
    [XmlRoot(ElementName = "instrument-results", Namespace = "Obsaro.Dta76DataModel")]
    public class InstrumentResultCollection
    {
        [XmlIgnore()]
        public List<InstrumentResult> InstrumentResults { get; set; } = new List<InstrumentResult>();

        [XmlText()]
        public virtual string RawInstrumentResults
        {
            get
            {
                // The setter splits on ';' and trims each piece, which removes the '\n' added
                // here.
                return string.Join(";\n", from i in InstrumentResults select i.ToString());
            }

            set
            {
                // The list is replaced before the empty check, so empty or whitespace text clears
                // the old points.
                InstrumentResults = new List<InstrumentResult>();
                if (string.IsNullOrWhiteSpace(value))
                    return;

                foreach (string s in from x in value.Split(';') select x.Trim())
                {
                    InstrumentResult r = null;
                    // The runtime type of this collection decides the parser. Entries that fail to
                    // parse, such as the empty piece after a trailing ';', are dropped silently.
                    switch (this)
                    {
                        case InstrumentResultCollectionM5500 res:
                            r = InstrumentResultM5500.Parse(s);
                            break;
                        default:
                            r = InstrumentResult.Parse(s);
                            break;
                    }
                    if (r != null)
                        InstrumentResults.Add(r);

                }
            }

        }

        public string GetSFRAPointCollection()
        {
           // Points are sorted ascending by frequency and always written as three six-decimal
           // fields, even for M5500 points, which supply their derived Magnitude and Phase.
           return string.Join("\n", (from x in InstrumentResults orderby x.Frequency select string.Format(CultureInfo.InvariantCulture, "{0:F6},{1:F6},{2:F6}", x.Frequency, x.Magnitude, x.Phase)));
        }


        /// <summary>
        /// Each line is read as a three-field base point, so the result is always a base collection
        /// whose points all have Index 0.
        /// </summary>
        public static InstrumentResultCollection FromSFRAPointCollection(string points)
        {
            InstrumentResultCollection rc = new InstrumentResultCollection();

            if (string.IsNullOrWhiteSpace(points))
                return rc;

            foreach (string s in from x in points.Split('\n') select x.Trim())
            {
                InstrumentResult r = InstrumentResult.Parse(s);
                if (r != null)
                {
                    rc.InstrumentResults.Add(r);
                }
            }
            return rc;
        }

        /// <summary>
        /// The list is reversed only when the first frequency is above the last, so 1000, 100, 10
        /// becomes 10, 100, 1000. An empty list or a single point is left as it is.
        /// </summary>
        public void Normalize()
        {
            if (InstrumentResults.Any() && InstrumentResults.First().Frequency > InstrumentResults.Last().Frequency)
                InstrumentResults.Reverse();
        }

        /// <summary>
        /// Values pass through six-decimal text, so the copy holds rounded values and every Index
        /// is 0.
        /// </summary>
        public virtual InstrumentResultCollection Copy()
        {
            return new InstrumentResultCollection()
            {
                RawInstrumentResults = RawInstrumentResults
            };
        }
    }

    [Serializable]
    [XmlRoot(ElementName = "instrument-results-m5500", Namespace = "Obsaro.Dta76DataModel")]
    public class InstrumentResultCollectionM5500 : InstrumentResultCollection
    {
        /// <summary>
        /// Creating the subclass makes the text setter parse the seven-field M5500 form, at the
        /// three- and nine-decimal precision of that form.
        /// </summary>
        public override InstrumentResultCollection Copy()
        {
            return new InstrumentResultCollectionM5500()
            {
                RawInstrumentResults = RawInstrumentResults
            };
        }
    }
}
