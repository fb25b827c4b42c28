/*
 * Models a capacitor bank and builds its test grid from counts of sections, groups and units per
 * phase. BuildAllOverallTests empties four lists and refills them with one test per unit, group
 * and section roll-up tests marked with ALL, one neutral test per group, and matching analysis
 * ratings. Phases come from BuildDesignations, which gives phase A alone or every phase
 * designation. Copy returns a new bank carrying copies of those lists plus the attenuation and
 * balancing currents, and the constructor loads circuit tables for three high-voltage modes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Obsaro.DtaCommon;
using Obsaro.IO;

namespace Obsaro.SFRA6DataModel
{
  public class CapacitorBank : Apparatus, ICopyApparatus<CapacitorBank>
  {
    /// <summary>
    /// Both markers hold int.MinValue, outside the 1-based indices the builders loop over, and are
    /// placed in a test's section, group or unit slot to mean the whole level or the neutral.
    /// Because the values are equal, a neutral test and a whole-group test with the same section
    /// and group differ only by the list that holds them.
    /// </summary>
    public static int ALL = int.MinValue;
    public static int NEUTRAL = int.MinValue;

    /// <summary>
    /// Starts as Undefined until it is set or read from the current-attenuation attribute.
    /// </summary>
    [XmlAttribute("current-attenuation")]
    public ECurrentAttenuation CurrentAttenuation
    {
      get { return m_eCurrentAttenuation; }
      set { m_eCurrentAttenuation = value; }
    } ECurrentAttenuation m_eCurrentAttenuation = ECurrentAttenuation.Undefined;

    [XmlArray("overall-test-set")]
    [XmlArrayItem("overall-test")]
    public List<CapacitorBankOverallTest> OverallTest
    {
      get { return m_cOverallTest; }
      set { m_cOverallTest = value; }
    } private List<CapacitorBankOverallTest> m_cOverallTest = new List<CapacitorBankOverallTest>();

    /// <summary>
    /// Holds roll-up tests whose unit slot is ALL. At section level the group slot is also ALL, and
    /// at bank level the section slot is too. BuildOverallTestGroups fills this list.
    /// </summary>
    [XmlArray("overall-testgroup-set")]
    [XmlArrayItem("overall-testgroup")]
    public List<CapacitorBankOverallTest> OverallTestGroup
    {
      get { return m_cOverallTestGroup; }
      set { m_cOverallTestGroup = value; }
    }
    private List<CapacitorBankOverallTest> m_cOverallTestGroup = new List<CapacitorBankOverallTest>();

    /// <summary>
    /// Holds per-group neutral tests with NEUTRAL in the unit slot. BuildNeutralGroups fills this
    /// list.
    /// </summary>
    [XmlArray("overall-neutralgroup-set")]
    [XmlArrayItem("neutral-testgroup")]
    public List<CapacitorBankOverallTest> NeutralTestGroup
    {
      get { return m_cNeutralTestGroup; }
      set { m_cNeutralTestGroup = value; }
    }
    private List<CapacitorBankOverallTest> m_cNeutralTestGroup = new List<CapacitorBankOverallTest>();

    [XmlArray("overall-group-analysis-rating-set")]
    [XmlArrayItem("group-analysis-rating")]
    public List<CapacitorBankGroupAnalysisRating> GroupAnalysisRating
    {
      get { return m_cGroupAnalysisRatings; }
      set { m_cGroupAnalysisRatings = value; }
    }
    private List<CapacitorBankGroupAnalysisRating> m_cGroupAnalysisRatings =
      new List<CapacitorBankGroupAnalysisRating>();

    // Element that stores the Balancing Currents
    [XmlElement("balancing-currents")]
    public CapacitorBankBalancingCurrents BalancingCurrents
    {
      get { return m_oCapBankBalancingCurrents; }
      set { m_oCapBankBalancingCurrents = value; }
    }
    private CapacitorBankBalancingCurrents m_oCapBankBalancingCurrents = new CapacitorBankBalancingCurrents();

    public CapacitorBank()
    {
      InitCircuits();
    }

    /// <summary>
    /// The four test and rating lists, the current attenuation and the balancing currents are passed
    /// to the new instance. The constructor sets up the circuits again.
    /// </summary>
    public CapacitorBank Copy(DataModel oModel, bool bIncludeResults)
    {
      // The object initializer runs after the constructor, so the lists it assigns replace the
      // empty ones created by the field initializers.
      return new CapacitorBank
      {
        OverallTest = DataModel.CopyApparatusList(OverallTest, oModel, bIncludeResults),
        OverallTestGroup = DataModel.CopyApparatusList(OverallTestGroup, oModel, bIncludeResults),
        NeutralTestGroup = DataModel.CopyApparatusList(NeutralTestGroup, oModel, bIncludeResults),
        GroupAnalysisRating = DataModel.CopyApparatusList(GroupAnalysisRating, oModel, bIncludeResults),
        CurrentAttenuation = CurrentAttenuation,
        BalancingCurrents = BalancingCurrents.Copy(oModel, bIncludeResults)
      };
    }

    public void BuildAllOverallTests(int iSections, int iGroups, int iUnits,
      ENumPhases ePhases, double dMaxTestkV)
    {
      // Clearing first keeps a rebuild from appending a second grid after the first.
      OverallTest.Clear();
      OverallTestGroup.Clear();
      NeutralTestGroup.Clear();
      GroupAnalysisRating.Clear();

      BuildOverallTest(iSections, iGroups, iUnits, ePhases, dMaxTestkV);
      BuildOverallTestGroups(iSections, iGroups, ePhases, dMaxTestkV);
      BuildNeutralGroups(iSections, iGroups, ePhases, dMaxTestkV);
      BuildGroupAnalysisRatings(iSections, iGroups, ePhases);
    }

    public void BuildOverallTest(int iSections, int iGroups, int iUnits,
      ENumPhases ePhases, double dMaxTestkV)
    {
      // Zero or int.MinValue in any count skips the per-unit tests. The other builders do not make
      // this check, so with zero units, for example, they still add their group and section
      // entries.
      if (iSections == int.MinValue || iGroups == int.MinValue || (iUnits == int.MinValue) ||
      iSections == 0 || iGroups == 0 || (iUnits == 0))
      {
        return;
      }

      EPhaseDesignations[] aDesignations = BuildDesignations(ePhases);
      foreach (EPhaseDesignations eDesignation in aDesignations)
      {
        // For three phases BuildDesignations can return Undefined, so each builder skips that
        // value.
        if (!eDesignation.Equals(EPhaseDesignations.Undefined))
        {
          for (int iSection = 1; iSection <= iSections; iSection++)
          {
            for (int iGroup = 1; iGroup <= iGroups; iGroup++)
            {
              // With one phase, 2 sections, 3 groups and 4 units this gives 1 × 2 × 3 × 4 = 24
              // tests, each at the same requested kV.
              for (int iUnit = 1; iUnit <= iUnits; iUnit++)
              {
                CapacitorBankOverallTest oCapBankOverallTest =
                  new CapacitorBankOverallTest(eDesignation, iSection, iGroup, iUnit);
                oCapBankOverallTest.RequestedTestkV = dMaxTestkV;
                OverallTest.Add(oCapBankOverallTest);
              }
            }
          }
        }
      }
    }

    public void BuildOverallTestGroups(int iSections, int iGroups,
      ENumPhases ePhases, double dMaxTestkV)
    {
      EPhaseDesignations[] aDesignations = BuildDesignations(ePhases);

      CapacitorBankOverallTest oCapBankOverallTest = null;
      // For each phase the order is each group of a section, then that section's total, and after
      // all sections the whole-bank entry. With 2 sections and 3 groups one phase yields 2 × (3 +
      // 1) + 1 = 9 tests; with zero sections only the bank entry is added.
      foreach (EPhaseDesignations eDesignation in aDesignations)
      {
        if (!eDesignation.Equals(EPhaseDesignations.Undefined))
        {
          for (int iSection = 1; iSection <= iSections; iSection++)
          {
            for (int iGroup = 1; iGroup <= iGroups; iGroup++)
            {
              oCapBankOverallTest = new CapacitorBankOverallTest(eDesignation,
                iSection, iGroup, ALL);
              oCapBankOverallTest.RequestedTestkV = dMaxTestkV;
              OverallTestGroup.Add(oCapBankOverallTest);
            }
            oCapBankOverallTest = new CapacitorBankOverallTest(eDesignation,
                            iSection, ALL, ALL);
            oCapBankOverallTest.RequestedTestkV = dMaxTestkV;
            OverallTestGroup.Add(oCapBankOverallTest);
          }
          oCapBankOverallTest = new CapacitorBankOverallTest(eDesignation,
                        ALL, ALL, ALL);
          oCapBankOverallTest.RequestedTestkV = dMaxTestkV;
          OverallTestGroup.Add(oCapBankOverallTest);
        }
      }
    }

    public void BuildNeutralGroups(int iSections, int iGroups,
      ENumPhases ePhases, double dMaxTestkV)
    {
      EPhaseDesignations[] aDesignations = BuildDesignations(ePhases);
      foreach (EPhaseDesignations eDesignation in aDesignations)
      {
        if (!eDesignation.Equals(EPhaseDesignations.Undefined))
        {
          for (int iSection = 1; iSection <= iSections; iSection++)
          {
            for (int iGroup = 1; iGroup <= iGroups; iGroup++)
            {
              // With 2 sections and 3 groups this gives 6 neutral tests per phase.
              CapacitorBankOverallTest oCapBankOverallTest = new
                CapacitorBankOverallTest(eDesignation,
              iSection, iGroup, NEUTRAL);
              oCapBankOverallTest.RequestedTestkV = dMaxTestkV;
              NeutralTestGroup.Add(oCapBankOverallTest);
            }
          }
        }
      }
    }

    public void BuildGroupAnalysisRatings(int iSections, int iGroups,
      ENumPhases ePhases)
    {
      EPhaseDesignations[] aDesignations = BuildDesignations(ePhases);

      CapacitorBankGroupAnalysisRating oCapBankGroupAnalysisRating = null;

      // Uses the same nesting as BuildOverallTestGroups, but a rating takes no phase. With three
      // phases, each section and group set therefore repeats once per phase, for example 9 ratings
      // per phase for 2 sections and 3 groups.
      foreach (EPhaseDesignations eDesignation in aDesignations)
      {
        if (!eDesignation.Equals(EPhaseDesignations.Undefined))
        {
          for (int iSection = 1; iSection <= iSections; iSection++)
          {
            for (int iGroup = 1; iGroup <= iGroups; iGroup++)
            {
              oCapBankGroupAnalysisRating =
                new CapacitorBankGroupAnalysisRating(iSection, iGroup, ALL);
              GroupAnalysisRating.Add(oCapBankGroupAnalysisRating);
            }
            oCapBankGroupAnalysisRating =
            new CapacitorBankGroupAnalysisRating(iSection, ALL, ALL);
            GroupAnalysisRating.Add(oCapBankGroupAnalysisRating);
          }
          oCapBankGroupAnalysisRating =
          new CapacitorBankGroupAnalysisRating(ALL, ALL, ALL);
          GroupAnalysisRating.Add(oCapBankGroupAnalysisRating);
        }
      }
    }

    /// <summary>
    /// Returns the array of designations
    /// </summary>
    /// <param name="ePhases">Enum phase type</param>
    /// <returns>EPhaseDesignations array</returns>
    private EPhaseDesignations[] BuildDesignations(ENumPhases ePhases)
    {
      // Starts as phase A alone. Only ENumPhases.Three switches to every value of
      // EPhaseDesignations, Undefined included, which the callers then filter out.
      EPhaseDesignations[] aDesignations = new EPhaseDesignations[1];
      aDesignations[0] = EPhaseDesignations.PhaseA;
      if (ePhases.Equals(ENumPhases.Three))
      {
        aDesignations = (EPhaseDesignations[])Enum.GetValues(typeof(EPhaseDesignations));
      }

      return aDesignations;
    }

    private void InitCircuits()
    {
      // Capacitor circuits use the same overall test key as the cable apparatus and vary only by
      // high-voltage mode.
      m_eM4100OverallTestRowCircuits =
      CircuitFactory.GetCircuits(EApparatus.CAPACITOR, ETest.CATOverallTest,
        EHVMode.Channels4_AutoFrequency1_100);

      m_eM7SingleOverallTestRowCircuits =
        CircuitFactory.GetCircuits(EApparatus.CAPACITOR, ETest.CATOverallTest,
          EHVMode.Channels4_AutoFrequency1_1000);

            m_eM7DualOverallTestRowCircuits =
                CircuitFactory.GetCircuits(EApparatus.CAPACITOR, ETest.CATOverallTest,
                  EHVMode.M5400);
        }

    }
}
