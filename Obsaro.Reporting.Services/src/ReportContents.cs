using System;
using Microsoft.Reporting.WinForms;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using Obsaro.Reporting.Services.Extensions;

namespace Obsaro.Reporting.Services
{
    public class ReportContents
    {
        /// <summary>
        /// Gets a collection of ReportParameters that represent the current state of the user's
        /// toggling of the checkboxes (through the GUI) and the end result the local report writer should (hence XML)
        /// construct from these contents list.
        /// </summary>
        /// <returns>Collection of ready to go parameters, derived from the include flags in the GUI.</returns>
        public IEnumerable<ReportParameter> AsReportParameters()
        {
            foreach (var item in m_oContents)
            {
                // Content with no parameter name, such as items created by the constructor without
                // a parameter name, is never sent to the report.
                if (String.IsNullOrEmpty(item.ParameterName)) continue;

                // The report template expects the inverse flag: "IncludeX" becomes "HideX" with
                // the negated inclusion, so included content is sent as "False".
                var oParm = ListReportParameterExtension.ConstructParameter(item.ParameterName.Replace("Include", "Hide"), (!IncludeContent(item)).ToString());
                yield return oParm;
            }
        }


        /// <summary>
        /// Adds the specified content into the class.
        /// </summary>
        /// <param name="oContent">The <see cref="ReportContent"/> instance to add.</param>
        public void Add(ReportContent oContent)
        {
            m_oContents.Add(oContent);
        }

        /// <summary>
        /// Fetches the content with the specified <paramref name="parameterName"/>.
        /// </summary>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <returns>The content associated with the specified parameter.</returns>
        [XmlIgnore]
        public ReportContent this[string parameterName]
        {
            get 
            { 
                // Returns the first match, so with duplicate parameter names only the first item
                // is found. If there is no match, it returns null.
                return m_oContents.Where
                (
                    item => item.ParameterName == parameterName
                ).FirstOrDefault(); 
            }
        }

        private bool IncludeContent(ReportContent oItem)
        {
            // An item counts only if its category's "Include<Category>" item is also included,
            // checked recursively up to "TopLevel". A category without such an item (null here)
            // holds nothing back.
            if (oItem == null) return true;
            if (oItem.Category != "TopLevel" && !IncludeContent(this["Include" + oItem.Category]))
                return false;

            return (oItem.IsIncluded);
        }

        private List<ReportContent> m_oContents = new List<ReportContent>();
    }

    public class ReportContent<T> : ReportContent where T : ReportContents
    {
        protected T Parent = null;

        public ReportContent() { }

        /// <summary>
        /// displayName sets DisplayName.
        /// </summary>
        public ReportContent(T parent, string parameterName, string displayName)
        {
            ParameterName = parameterName;
            DisplayName = displayName;

            Parent = parent;
            // Constructing an item registers it with the parent, so creating one without a parent
            // leaves it outside any contents list.
            Parent.Add(this);
            IsIncluded = true;
        }

        /// <summary>
        /// Without a parameter name, AsReportParameters skips this item.
        /// </summary>
        public ReportContent(T parent, string displayName)
        {
            DisplayName = displayName;
            Parent = parent;
            Parent.Add(this);
            IsIncluded = true;
        }

    }
}
