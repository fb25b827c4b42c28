/*
 * Loads a recommendation table from an XML file into a Recommendations tree. Load parses the whole
 * file on each call and visits every element named "recommendations" at any depth. Under each one
 * it descends through apparatus elements, then organization elements, then reason elements, and
 * finally the attributes of each reason element, where the attribute name is the test and the
 * value is the recommendation. RecommendationMap turns each name into an enum. A name that maps to
 * Unknown or Undefined is skipped together with everything beneath it.
 */
using Obsaro.IO;
using System.Collections;
using System.Xml;

namespace Obsaro.SFRA6DataModel.model
{
    public class RecommendationXmlReader
    {
        /// <summary>
        /// GetElementsByTagName matches this name case-sensitively at any depth, so nested or
        /// repeated "recommendations" elements are all walked into the same result.
        /// </summary>
        const string DOCUMENTNODE = @"recommendations";

        /// <summary>
        /// Path given to the constructor; it is not checked until Load opens it.
        /// </summary>
        private string m_sXmlPath = string.Empty;

        public RecommendationXmlReader(string sFile)
        {
            this.m_sXmlPath = sFile;
        }


        /// <summary>
        /// Builds a new tree on every call. XmlDocument.Load throws on a missing file or malformed
        /// XML, and nothing here catches it. Example: &lt;A&gt;&lt;O&gt;&lt;R
        /// t="v"/&gt;&lt;/O&gt;&lt;/A&gt; under the root yields
        /// r[A].Standards[O].Reasons[R].Tests[t] holding v, once A, O, R and t all map to defined
        /// enums.
        /// </summary>
        public Recommendations Load()
        {
            Recommendations r = new Recommendations();

            RecommendationMap map = new RecommendationMap();

            XmlDocument doc = new XmlDocument();
            doc.Load(m_sXmlPath);

            IEnumerator nodeEnum = doc.GetElementsByTagName(DOCUMENTNODE).GetEnumerator();
            while (nodeEnum.MoveNext())
            {
                XmlNode oApparatusNode = (XmlNode)nodeEnum.Current;
                // ChildNodes also returns text and comment nodes, whose names (such as "#text") go
                // through the map like element names.
                IEnumerator apparatusEnum = oApparatusNode.ChildNodes.GetEnumerator();
                while (apparatusEnum.MoveNext())
                {
                    XmlNode apparatusNode = (XmlNode)apparatusEnum.Current;
                    string sForApparatus = apparatusNode.Name;            // Current nodename for the apparatus
                    EApparatus eApparatus = map.FindApparatus(sForApparatus);
                    if (eApparatus != EApparatus.Unknown)
                    {
                        // AddApparatus uses Dictionary.Add, so two apparatus elements mapping to
                        // the same enum throw ArgumentException, even when they sit under
                        // different "recommendations" elements.
                        ApparatusRecommendation oApparatus = r.AddApparatus(eApparatus);

                        IEnumerator organizationEnum = apparatusNode.ChildNodes.GetEnumerator();    // Enumerate the STANDARDS
                        while (organizationEnum.MoveNext())
                        {
                            XmlNode orgNode = (XmlNode)organizationEnum.Current;
                            string sStandardOrg = orgNode.Name;
                            ERecommendationOrg eOrg = map.FindOrganization(sStandardOrg);
                            if (eOrg != ERecommendationOrg.Undefined)
                            {
                                Organization oOrg = oApparatus.AddOrganization(eOrg);

                                IEnumerator standardReasonEnum = orgNode.ChildNodes.GetEnumerator();
                                while (standardReasonEnum.MoveNext())
                                {
                                    XmlNode reasonNode = (XmlNode)standardReasonEnum.Current;
                                    string sStandardReason = reasonNode.Name;
                                    ETestSessionReason eReason = map.FindReason(sStandardReason);
                                    if (eReason != ETestSessionReason.Undefined)
                                    {
                                        TestSessionReason oReason = oOrg.AddReason(eReason);

                                        IEnumerator attributesEnum = reasonNode.Attributes.GetEnumerator();
                                        while (attributesEnum.MoveNext())
                                        {
                                            XmlAttribute oAttribute = (XmlAttribute)attributesEnum.Current;
                                            string sName = oAttribute.Name;
                                            string sValue = oAttribute.Value;

                                            // The test is looked up together with the apparatus,
                                            // so the same attribute name can resolve to different
                                            // tests, or to none, depending on the enclosing
                                            // apparatus.
                                            ETestNames eTest = map.FindTestName(eApparatus, sName);
                                            if (eTest != ETestNames.Undefined)
                                            {
                                                // The value is not filtered, so whatever
                                                // FindRecommendation returns is stored, including
                                                // Undefined. Two attributes mapping to one test
                                                // throw in AddTest.
                                                ERecommendation eRecommendation = map.FindRecommendation(sValue);

                                                oReason.AddTest(eTest, eRecommendation);
                                            }
                                        }   // Enumerate Tests
                                    }
                                }   // Enumerate Reasons
                            }
                        }   // Enumerate Standards
                    }
                }   // Enumerate Apparatus
            }   // Enumerate Documents



            return r;
        }
    }
}
