using System;
using Obsaro.Reporting.Services.Builders;
using Microsoft.Reporting.WinForms;
using System.Linq;
using System.Xml.Serialization;
using Obsaro.Reporting.Services.Extensions;

namespace Obsaro.Reporting.Services
{
    public class ReportContent
    {
        
        public string DisplayName { get; set; }

        /// <summary>
        /// Gets or sets the name we will use to command the" Microsoft report" system to generate the report correctly.
        /// </summary>
        /// <value>The name of the parameter, which we will use in the report template.</value>
        public string ParameterName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this content is included.
        /// </summary>
        /// <value>
        /// Usually used from the checkbox value, when toggled by the user, determines whether or not to include the supporting
        /// report information as part of the end result.
        /// </value>         
        public bool IsIncluded { get; set; }


        /// <summary>
        /// Gets or sets the category.
        /// </summary>
        /// <value>
        /// <c>Report</c>,<c>Summary</c> and the like.
        /// </value>
        public string Category { get; set; }

        public override string ToString()
        {
            // This shows ParameterName rather than DisplayName, so the text matches the name used
            // in the report template.
            return String.Format("{0} [IsIncluded = {1}]", ParameterName, IsIncluded);
        }
    }
}
