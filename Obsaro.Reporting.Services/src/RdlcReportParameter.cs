/*
 * Holds one named report parameter with a list of string values and a visibility flag. The
 * constructors set the name, add either one value or a whole array to the list, and can also set
 * the visibility.
 */
using Microsoft.Reporting.WinForms;
using System.Windows.Forms;
using System;
using System.Xml.Serialization;

using Obsaro.Reporting.Services.Data;

namespace Obsaro.Reporting.Services
{
    public sealed class RdlcReportParameter
    {
        /// <summary>
        /// This list is created with the object and cannot be replaced, so the constructors add to
        /// it rather than assign it.
        /// </summary>
        public System.Collections.Specialized.StringCollection Values { get; } = new System.Collections.Specialized.StringCollection();
        

        //
        // Constructors
        //

        public RdlcReportParameter() { }

        public RdlcReportParameter(string name)
        {
            Name = name;        
        }

        public RdlcReportParameter(string name, string value)
        {
            Name = name;
            // A null value is still added, as a null entry.
            Values.Add(value);
        }

        public RdlcReportParameter(string name, String[] values)
        {
            Name = name;
            Values.AddRange(values);
        }


        // With visibility
        public RdlcReportParameter(string name, string value, bool visible)
        {
            Name = name;
            Values.Add(value);
            Visible = visible;
        }

        public RdlcReportParameter(string name, String[] values, bool visible)
        {
            Name = name;
            Values.AddRange(values);
            Visible = visible;
        }

        //
        // Object properties.
        //

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name of the parameter.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        /// This stays false unless one of the two constructors that take a visibility argument sets
        /// it.
        /// </summary>
        public bool Visible { get; set; }
    }
}
