/*
 * Adds a free-text note to RatedBase. An empty note equals the DefaultValue and is therefore left
 * out of the XML. BasicCopy copies the note only with results and then chains to
 * RatedBase.BasicCopy.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace Obsaro.SFRA6DataModel
{
    public abstract class RatedBaseWithNote : RatedBase
    {
        private string m_sNote = string.Empty;

        [XmlAttribute("note")]
        [DefaultValue("")]
        public string Note
        {
            get
            {
                return m_sNote;
            }

            set
            {
                m_sNote = value;
            }
        }

        protected void BasicCopy(RatedBaseWithNote oNewTest, DataModel oModel, bool bIncludeResults)
        {
            if (bIncludeResults)
            {
                oNewTest.m_sNote = this.m_sNote;
            }

            base.BasicCopy(oNewTest, oModel, bIncludeResults);
        }
    }
}
