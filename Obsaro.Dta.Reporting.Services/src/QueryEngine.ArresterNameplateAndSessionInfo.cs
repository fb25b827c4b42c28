/*
 * Builds the arrester nameplate section and the session info section of a report for one session.
 * Arrester rows are gathered first, and the section is added only when at least one row exists.
 */
using System;
using System.Linq;
using Obsaro.Dta.Reporting.Services.Data;
using Obsaro.Dta.Reporting.Services.Extensions;
using Obsaro.SFRA6DataModel;
using Obsaro.Dta.Reporting.Services.LocalizedStrings;

namespace Obsaro.Dta.Reporting.Services
{
    internal partial class QueryEngine
    {		

		
		static void AppendItemArresterNameplate(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
		{
			var arresters = dtaSession.Apparatus.Arresters;
			if (arresters != null)
			{
				Item item = new Item(parent);
				item.ItemType = "ArresterNameplate";
				item.Header = SR.DtaReport_ArresterNameplate;


				// Each arrester is paired with its nameplate from the model. Arresters without a
				// nameplate are dropped, and the rest become rows keyed by the new item's Id.
				var arresterList = arresters.Select(arrester => new
				{
					arrester,
					nameplate = dtaModel.GetNameplateArrester(arrester.Id)
				}).
				Where(a => a.nameplate != null).
				Select(a => new ArresterNameplateItem(item.Id,
					 a.arrester.Location,
					 a.nameplate.SerialNumber,
					 a.nameplate.Mfr,
					 a.nameplate.OverallCatalog,
					 a.nameplate.UnitCatalog,
					 a.nameplate.Type,
					 a.nameplate.RatedkV.Report(),
                     a.arrester.StackOrder.ToString())).ToList();

				// With no rows, the item is neither added nor given rows, so three arresters that
				// all lack nameplates add nothing.
				if (arresterList.Count() > 0)
                {
					AddItem(data, item);
					data.ArresterNameplateItemsDictionary.Add(item.Id, arresterList);

				}
					
			}
		}

		static void AppendItemSessionInfo(ReportData data, DataModel dtaModel, DtaSession dtaSession, Session parent)
		{
			// Session info is built entirely by QueryBase from the same four arguments.
			QueryBase queryBase = new QueryBase(data, dtaModel, dtaSession, parent);

			queryBase.QuerySessionInfo();
		}	
	}
}
