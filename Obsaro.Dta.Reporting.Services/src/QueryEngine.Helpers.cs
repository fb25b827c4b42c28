/*
 * Helpers that assemble report data for the query engine: they resolve a report source to a DTA
 * model and session, register report items, turn rich-text notes into page-image plot items, and
 * gather expert-system messages from rated tests into one text block per item. AddItem is the one
 * place where an item enters both the ordered item list and the id-keyed dictionary. AppendNotes
 * calls it before storing its plots under the new item's id. AppendExpertSystemMessages reads the
 * m_bIncludeExpertMessages and m_bIncludeAllExpertMessages flags and is the only helper here
 * declared as an instance method.
 */
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;
using Obsaro.Reporting.Services;
using Obsaro.SFRA6DataModel;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Obsaro.Dta.Reporting.Services
{
    internal partial class QueryEngine
    {
        public QueryEngine()
        {
        }

        /// <summary>
        /// Report text for the Unrated rating, computed once when the class is first initialised
        /// rather than on each use.
        /// </summary>
        private static readonly string cUnrated = ETestRatings.Unrated.Report();

        /// <summary>
        /// Report text for the Undefined insulation value, computed once like cUnrated.
        /// </summary>
        private static readonly string cUndefined = EInsulation.Undefined.Report();

        /// <summary>
        /// Signature for a callback that returns display text for an integer index.
        /// </summary>
        internal delegate String GetDescription(Int32 index);        

        /// <summary>
        /// Pairs an untyped test object with two integer ids, Id and TestPlanId.
        /// </summary>
        private class IdentifiedTest
        {
			public Int32 Id { get; set; }

            public Int32 TestPlanId { get; set; }

			public Object Test { get; set; }
        }

        private static void AppendNotes(ReportData data, Obsaro.SFRA6DataModel.DataModel dtaModel, Obsaro.SFRA6DataModel.DtaSession dtaSession, Session parent, string rtf, string header)
        {
            System.Drawing.Image[] imageFromNotes;
            // GetPages renders the rich-text notes into page images. A null or empty result, or
            // any exception from rendering, returns before an item is created, so a report never
            // gets a notes item without pages.
            try
            {
                imageFromNotes = dtaModel.GetPages(rtf);
                if (imageFromNotes == null || imageFromNotes.Length == 0) return;
            }
            catch (Exception)
            {
                return;
            }

            Item notes = new Item(parent);
            notes.Header = header;
            notes.ItemType = "NotesPlot";

            // The item is registered before its plots are built, because the plot list is stored
            // under notes.Id and each PlotItem is constructed with that id.
            AddItem(data, notes);

            var items = new List<PlotItem>();
            // One PlotItem is made per rendered page, in page order; three pages give three plots
            // under the same key.
            foreach (var imageFromNote in imageFromNotes)
            {
                var p = new PlotItem(notes.Id);
                p.SetPlot(imageFromNote);
                items.Add(p);
            }

            data.PlotItemsDictionary.Add(notes.Id, items);
        }

        private static void LoadModelAndSession(ReportSource source, out DataModel model, out DtaSession session)
        {
            // Both outputs are cleared first so every path leaves them assigned. A file that does
            // not exist returns with both still null and no exception.
            model = null;
            session = null;

            // An in-memory source already carries the model and the chosen session, so no file is
            // read.
            var source1 = source as ReportObjectSource<DataModel, DtaSession>;

            if (source1 != null)
            {
                model = source1.Source;
                session = source1.Reference;
                return;
            }

            // Otherwise the source is treated as an indexed file: the file is deserialized and
            // Index picks one session. With two sessions, index 1 selects the second and index 2
            // throws ArgumentOutOfRangeException.
            var source2 = source as ReportIndexedFileSource;
            if (new FileInfo(source2.Filename).Exists)
            {
                model = DataModel.Deserialize(source2.Filename);
                // A file that deserializes to null raises ArgumentException instead of returning a
                // null model.
                if (model == null) throw new ArgumentException("File is not a valid DTA model.");
                if (source2.Index < model.DtaSession.Count())
                {
                    session = model.DtaSession[source2.Index];
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Invalid session index in source criteria.");
                }
            }
        }

        private static void AddItem(ReportData data, Item item)
        {
            // Keeps the ordered list and the id-keyed dictionary in step, so an item can be found
            // both by position and by id.
            data.Items.Add(item);
            data.ItemsDictionary.Add(item.Id, item);
        }

        private void AppendExpertSystemMessages<T>(List<T> oTestList, Item item, ReportData data)
        {
            // Nothing is gathered unless expert messages are enabled.
            if (!m_bIncludeExpertMessages) return;
            // Any exception while collecting is swallowed. Because the dictionary entry is added
            // last, a failure leaves no partial message entry.
            try
            {
                // These are the ratings whose messages are reported: every ETestRatings value
                // except KT_SELECTWIPINGLOW, and except Good unless all messages are requested.
                List<ETestRatings> enums = Enum.GetValues(typeof(ETestRatings)).Cast<ETestRatings>().ToList();
                enums.Remove(ETestRatings.KT_SELECTWIPINGLOW);
                if (!m_bIncludeAllExpertMessages) enums.Remove(ETestRatings.Good);

                String strMessages = String.Empty;
                // This running test number is printed before each block of messages. It advances
                // once per recognised test, even a test that contributes no message; unrecognised
                // types do not advance it.
                int iCount = 1;

                foreach (T oTest in oTestList)
                {
                    object test = oTest;
                    RatedBase oRatedBase = null;

                    // Tests that are not RatedBase themselves expose a rated sub-object, and this
                    // chain picks it. Any other type is skipped.
                    if (test is RatedBase)
                    {
                        oRatedBase = (RatedBase)test;
                    }
                    else if (test is ObsaroRatioTest)
                    {
                        oRatedBase = (test as ObsaroRatioTest).RatioFields;
                    }
                    else if (test is TurnsRatioTest)
                    {
                        oRatedBase = (test as TurnsRatioTest).RatioFields;
                    }
                    else if (test is LV_TTRatioTest)
                    {
                        oRatedBase = (test as LV_TTRatioTest).LV_TTRatioFields;
                    }
                    else if (test is LRSinglePhase)
                    {
                        oRatedBase = (test as LRSinglePhase).LRTestA;
                    }
                    else if (test is LR3PhaseEquiv)
                    {
                        // Three-phase tests report up to three phase messages under one number.
                        // The flag makes only the first printed message carry the number, e.g. "2
                        // (Unrated) - a\n(Unrated) - c\n" when phases A and C have messages.
                        bool bMessageAdded = true;
                        LR3PhaseEquiv lrEquiv = test as LR3PhaseEquiv;
                        for (int i = 1; i <= 3; i++)
                        {
                            if (i == 1)
                            {
                                oRatedBase = lrEquiv.LREqTestA;
                            }
                            else if (i == 2)
                            {
                                oRatedBase = lrEquiv.LREqTestB;
                            }
                            else if (i == 3)
                            {
                                oRatedBase = lrEquiv.LREqTestC;
                            }

                            if (oRatedBase.ExpertSystemMessage != null && !(string.IsNullOrEmpty(oRatedBase.ExpertSystemMessage.Trim())))
                            {
                                if (enums.IndexOf(oRatedBase.ExpertSystemRating) >= 0)
                                {
                                    if (bMessageAdded)
                                    {
                                        strMessages += string.Format("{0} ", iCount);
                                        bMessageAdded = false;
                                    }
                                    strMessages += string.Format("({0}) - {1}\n", oRatedBase.ExpertSystemRating.ToString(), oRatedBase.ExpertSystemMessage);
                                }
                            }
                        }
                        iCount++;
                        // Cleared so the single-test block below does not report phase C a second
                        // time or advance the number again.
                        oRatedBase = null;
                    }
                    else if (test is LRPerPhase)
                    {
                        // Same three-phase handling as the branch above, applied to per-phase
                        // tests.
                        bool bMessageAdded = true;
                        LRPerPhase lrPerPhase = test as LRPerPhase;
                        for (int i = 1; i <= 3; i++)
                        {
                            if (i == 1)
                            {
                                oRatedBase = lrPerPhase.LRTestA;
                            }
                            else if (i == 2)
                            {
                                oRatedBase = lrPerPhase.LRTestB;
                            }
                            else if (i == 3)
                            {
                                oRatedBase = lrPerPhase.LRTestC;
                            }

                            if (oRatedBase.ExpertSystemMessage != null && !(string.IsNullOrEmpty(oRatedBase.ExpertSystemMessage.Trim())))
                            {
                                if (enums.IndexOf(oRatedBase.ExpertSystemRating) >= 0)
                                {
                                    if (bMessageAdded)
                                    {
                                        strMessages += string.Format("{0} ", iCount);
                                        bMessageAdded = false;
                                    }
                                    strMessages += string.Format("({0}) - {1}\n", oRatedBase.ExpertSystemRating.ToString(), oRatedBase.ExpertSystemMessage);
                                }
                            }
                        }
                        iCount++;
                        // Cleared for the same reason as in the previous branch.
                        oRatedBase = null;
                    }

                    // A single rated test prints number, rating and message on one line, e.g. "1
                    // (Unrated) - text\n". Blank or whitespace-only messages and filtered ratings
                    // print nothing but still use up a number.
                    if (oRatedBase != null)
                    {
                        if ((oRatedBase.ExpertSystemMessage != null) && (!string.IsNullOrEmpty(oRatedBase.ExpertSystemMessage.Trim())))
                        {
                            if (enums.IndexOf(oRatedBase.ExpertSystemRating) >= 0)
                                strMessages += string.Format("{0} ({1}) - {2}\n", iCount, oRatedBase.ExpertSystemRating.ToString(), oRatedBase.ExpertSystemMessage);
                        }
                        iCount++;
                    }
                }

                // All messages go into one ExpertSystemItem stored under the item's id. When there
                // are no messages, no entry is added.
                if (strMessages != string.Empty)
                {
                    ExpertSystemItem oItem = new ExpertSystemItem(item.Id, SR.DtaReport_ExpertSystemMessage, strMessages);
                    List<ExpertSystemItem> oList = new List<ExpertSystemItem>();
                    oList.Add(oItem);
                    data.ExpertSystemItemsDictionary.Add(item.Id, oList);
                }

            }
            catch { }

        }
    }
}
