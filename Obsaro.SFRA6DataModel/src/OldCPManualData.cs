namespace Obsaro.SFRA6DataModel
{
  using System;
  using System.Xml.Serialization;
  using System.Collections.Generic;

  /// <summary>
  ///  The CP old manual data.
  /// </summary>
  public class OldCPManualData : Convertible<ManualTest>
  {
    /// <summary>
    /// Gets or sets the dielectric break down data from the description data.
    /// </summary>
    /// <value>
    /// The dielectric break down.
    /// </value>
    [XmlElement("mi_diel_brkdwn")]
    public List<OldDielectricBreakdown> DielectricBreakdown
    {
      get { return m_cDielectricBD; }
      set { m_cDielectricBD = value; }
    }
    /// <summary>
    /// Gets or sets the megger1 description parameters.
    /// </summary>
    /// <value>
    /// The megger1 description data.
    /// </value>
    [XmlElement("mi_megger_1")]
    public List<OldMegger1> Megger1
    {
      get { return m_cMegger1; }
      set { m_cMegger1 = value; }
    }
    /// <summary>
    /// Gets or sets the megger2.
    /// </summary>
    /// <value>
    /// The megger2.
    /// </value>
    [XmlElement("mi_megger_2")]
    public List<OldMegger2> Megger2
    {
      get { return m_cMegger2; }
      set { m_cMegger2 = value; }
    }
    /// <summary>
    /// Converts the object data from legacy to new format.
    /// </summary>
    /// <returns>a manual test object.</returns>
    public override ManualTest ConvertObject()
    {
      // The connections must be built before the megger passes, because those passes only fill in
      // connections that already exist.
      ManualTest mtTestTest = new ManualTest();
      CablesAndTerminations cablesAndTerminations = new CablesAndTerminations();
      mtTestTest.ManualConnection = cablesAndTerminations.BuildManualDataConnections();

      // Megger1 and Megger2 both write InsulationResistanceT1; when both map to the same
      // connection, the Megger2 value wins because it runs second.
      ConvertMegger1(mtTestTest.ManualConnection);
      ConvertMegger2(mtTestTest.ManualConnection);

      return mtTestTest;
    }

    /// <summary>
    /// Converts the object for deriving path from exe folder.
    /// </summary>
    /// <param name="sExeFolder">The s EXE folder.</param>
    /// <returns></returns>
    public override ManualTest ConvertObject(string sExeFolder)
    {
      // This overload ignores the folder and returns an empty manual test.
      return new ManualTest();
    }

    /// <summary>
    /// Converts to new Inlulating Fluid Oil Quality data from the mi_dielectric_brkdwn old test data.
    /// </summary>
    /// <param name="oCPManualData"></param>
    /// <returns></returns>
    public static List<InsulatingFluidOilQuality> ConvertDielectricBreakdownToInsFluidOilQuality(OldCPManualData oCPManualData)
    {
      List<InsulatingFluidOilQuality> cInsFldOilQualities = new List<InsulatingFluidOilQuality>();

      // An empty list gives an empty result; a null oCPManualData or a null DielectricBreakdown
      // list throws.
      foreach (OldDielectricBreakdown oDielectricBreakdown in oCPManualData.DielectricBreakdown)
      {
        // create the new instance with data initialized from the legacy dielect breakdown instance.
        InsulatingFluidOilQuality cInsFldOilQuality = oDielectricBreakdown.ConvertObject();
        // Then add it to the list of insulating fluid oil quality instances.
        cInsFldOilQualities.Add(cInsFldOilQuality);
      }

      return cInsFldOilQualities;
    }

    /// <summary>
    /// Converts the Megger data for the new ManualMeter5kv test from legacy megger format.
    /// </summary>
    /// <param name="cNew"></param>
    private void ConvertMegger1(List<ManualConnection> cNew)
    {
      foreach (OldMegger1 mOldMegger1 in Megger1)
      {
        // Phases that map to Undefined are skipped without any error.
        EInsResConnection eInsResConnection = ConversionUtil.ConvertToEInsResConnection(mOldMegger1.Phase);
        if (eInsResConnection != EInsResConnection.Undefined)
        {
          // When no built connection matches, the measurement is dropped.
          ManualConnection mMC = FindConnection(cNew, eInsResConnection);
          if (mMC != null)
          {
            // Within one list, a later entry for the same connection overwrites an earlier one.
            mMC.Fields.InsulationResistanceT1 = obsaro_data.ConvertToDouble(mOldMegger1.Measure);
          }
        }
      }
    }

    /// <summary>
    /// Convenience method for finding the manual connection info for ConvertMegger1. 
    /// As a private method this finds the requested type connection info for the method. 
    /// </summary>
    /// <param name="cMC"></param>
    /// <param name="eIRConnection"></param>
    /// <returns></returns>
    private ManualConnection FindConnection(List<ManualConnection> cMC, EInsResConnection eIRConnection)
    {
      // Returns the first match, or null when there is none; callers must check for null.
      ManualConnection mMC = null;

      foreach (ManualConnection _mMC in cMC)
      {
        if (_mMC.Fields.Connection == eIRConnection)
        {
          mMC = _mMC;
          break;
        }
      }

      return mMC;
    }

    /// <summary>
    /// Converts the phase to phase megger data to the matching insulation resistance connections.
    /// </summary>
    /// <param name="cNew"></param>
    private void ConvertMegger2(List<ManualConnection> cNew)
    {
      foreach (OldMegger2 mOldMegger2 in Megger2)
      {
        

        // Numeric phases are normalized first, so "1" and "A" lead to the same connection.
        string sLeftPhaseConnection = ConvertPhase(mOldMegger2.PhaseL);
        string sRightPhaseConnection = ConvertPhase(mOldMegger2.PhaseR);

        // Equal phases such as A to A, or unknown phases, stay Undefined and are skipped.
        EInsResConnection eInsResConnection = EInsResConnection.Undefined;
        switch (sLeftPhaseConnection)
        {
          case "A":
            switch (sRightPhaseConnection)
            {
              case "B": eInsResConnection = EInsResConnection.PhaseAtoB; break;
              case "C": eInsResConnection = EInsResConnection.PhaseAtoC; break;
            }
            break;
          case "B":
            switch (sRightPhaseConnection)
            {
              case "A": eInsResConnection = EInsResConnection.PhaseBtoA; break;
              case "C": eInsResConnection = EInsResConnection.PhaseBtoC; break;
            }
            break;
          case "C":
            switch (sRightPhaseConnection)
            {
              case "A": eInsResConnection = EInsResConnection.PhaseCtoA; break;
              case "B": eInsResConnection = EInsResConnection.PhaseCtoB; break;
            }
            break;
        }

        if (eInsResConnection != EInsResConnection.Undefined)
        {
          ManualConnection mMC = FindConnection(cNew, eInsResConnection);
          if (mMC != null)
            mMC.Fields.InsulationResistanceT1 = obsaro_data.ConvertToDouble(mOldMegger2.Measure);
        }
      }
    }

    /// <summary>
    /// Converts to the phase A, B, C from legacy 1, 2, 3 or A, B, C format.
    /// </summary>
    /// <param name="sPhaseParam"></param>
    /// <returns></returns>
    private string ConvertPhase(string sPhaseParam)
    {
      string sOutPhase = string.Empty;
      // ToUpper throws on a null phase, so a missing attribute can only be handled if the legacy
      // class defaults it to a non-null value.
      switch (sPhaseParam.ToUpper())
      {
        case "A":
        case "1": sOutPhase = "A"; break;
        case "B":
        case "2": sOutPhase = "B"; break;
        case "C":
        case "3": sOutPhase = "C"; break;
      }

      return sOutPhase;
    }

    /// <summary>
    /// a handle to a list of dielectric breakdown points
    /// </summary>
    private List<OldDielectricBreakdown> m_cDielectricBD = new List<OldDielectricBreakdown>();
    /// <summary>
    /// a handle to a list of megger1 (LN1A) values
    /// </summary>
    private List<OldMegger1> m_cMegger1 = new List<OldMegger1>();
    /// <summary>
    /// a handle to a list of megger2 (LN2A) values
    /// </summary>
    private List<OldMegger2> m_cMegger2 = new List<OldMegger2>();
  }
}
