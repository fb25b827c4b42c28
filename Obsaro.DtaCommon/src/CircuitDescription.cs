/*
 * Maps each cable to a state and converts the whole mapping to and from ECircuitDescription enum
 * names made of "STATE_CABLE" pairs joined by "__". Both constructors fill every ECables10 value
 * with IG through Init, and the enum constructor then parses its pairs into Set.
 * ToECircuitDescription rebuilds such a name from the dictionary, and the array methods flatten it
 * in enum order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Obsaro.DtaCommon
{
  public class CircuitDescription
  {
    public Dictionary<ECables10, ECableStates> CableStateDictionary;

    public CircuitDescription()
    {
      CableStateDictionary = new Dictionary<ECables10, ECableStates>();
      // Init must run on an empty dictionary, since Add throws when a key already exists.
      Init();
    }

    public CircuitDescription(ECircuitDescription cCircDesc)
    {
      CableStateDictionary = new Dictionary<ECables10, ECableStates>();
      Init();
      // Values ordered before HV1_MDV, and Undefined, carry no pairs, so every cable stays IG.
      if ((cCircDesc < ECircuitDescription.HV1_MDV) ||
          (cCircDesc == ECircuitDescription.Undefined))
      {
        // nothing else to init
        return;
      }

      // For example, a name of the form "EV_HV1__EG_MG" splits into "EV_HV1" and "EG_MG", which
      // gives Set(HV1, EV) and then Set(MG, EG).
      string[] singleValPairs = Regex.Split(cCircDesc.ToString(), "__");
      foreach (string singleVal in singleValPairs)
      {
        string[] asStateAndCable = singleVal.Split(new char[] { '_' });
        string st_state = asStateAndCable[0];
        string st_cable = asStateAndCable[1];
        Set((ECables10)Enum.Parse(typeof(ECables10), st_cable, true), (ECableStates)Enum.Parse(typeof(ECableStates), st_state, true));
      }
    }

    public void Init()
    {
      CableStateDictionary.Add(ECables10.HV1, ECableStates.IG);
      CableStateDictionary.Add(ECables10.HV2, ECableStates.IG);
      CableStateDictionary.Add(ECables10.LV1, ECableStates.IG);
      CableStateDictionary.Add(ECables10.LV2, ECableStates.IG);
      CableStateDictionary.Add(ECables10.LV3, ECableStates.IG);
      CableStateDictionary.Add(ECables10.LVN, ECableStates.IG);
      CableStateDictionary.Add(ECables10.M1, ECableStates.IG);
      CableStateDictionary.Add(ECables10.M2, ECableStates.IG);
      CableStateDictionary.Add(ECables10.M3, ECableStates.IG);
      CableStateDictionary.Add(ECables10.MG, ECableStates.IG);
      // The M7 lead names and the numbered cable slots start ignored as well.
      foreach (ECables10 eCable in Enum.GetValues(typeof(ECables10)))
      {
        if (!CableStateDictionary.ContainsKey(eCable)) { CableStateDictionary.Add(eCable, ECableStates.IG); }
      }
    }

    private void Set(ECables10 cable, ECableStates state)
    {
      // EG and MDV given to the same cable in either order merge into MDVG, and any other state
      // replaces the old one.
      if ((CableStateDictionary[cable] == ECableStates.EG && state == ECableStates.MDV) ||
          (CableStateDictionary[cable] == ECableStates.MDV && state == ECableStates.EG))
      {
        this.CableStateDictionary[cable] = ECableStates.MDVG;
      }
      else
      {
        this.CableStateDictionary[cable] = state;
      }
    }

    public ECableStates Get(ECables10 cable)
    {
      return (CableStateDictionary[cable]);
    }

    public int[] ToIntArray()
    {
      List<int> cValues = new List<int>();
      // Enum.GetValues returns values sorted by their numbers, so index i matches the same cable
      // in both ToIntArray and ToStringArray.
      foreach (ECables10 val in Enum.GetValues(typeof(ECables10)))
      {
        cValues.Add((int)Get(val));
      }

      return (cValues.ToArray());
    }

    public string[] ToStringArray()
    {
      List<string> cNames = new List<string>();
      foreach (ECables10 val in Enum.GetValues(typeof(ECables10)))
      {
        cNames.Add(Get(val).ToString());
      }

      return (cNames.ToArray());
    }

    public bool CheckSanity()
    {
      return (true);
    }

    public ECircuitDescription ToECircuitDescription()
    {
      string st_external = string.Empty;
      string st_supporting = string.Empty;
      string st_fault = string.Empty;
      string st_grounds = string.Empty;

      ECircuitDescription eDescription;

      // States are grouped as external, supporting, fault and grounds, and the name is assembled
      // in that group order, with IG cables left out.
      foreach (var kvp in CableStateDictionary)
      {
        switch (kvp.Value)
        {
          case ECableStates.EV:
          case ECableStates.EDV:
          case ECableStates.EC:
          case ECableStates.EDC:
            // External pairs get "__" only between them, while every other group prefixes each
            // pair, for example HV1=EV and MG=EG gives "EV_HV1__EG_MG".
            if (st_external.Length > 0)
              st_external += "__";
            st_external += string.Format("{0}_{1}", kvp.Value.ToString(), kvp.Key.ToString());
            break;
          case ECableStates.EG:
            st_grounds += string.Format("__{0}_{1}", kvp.Value.ToString(), kvp.Key.ToString());
            break;
          case ECableStates.FLT:
            st_fault += string.Format("__{0}_{1}", kvp.Value.ToString(), kvp.Key.ToString());
            break;
          case ECableStates.IG:
            break;
          default:
            st_supporting += string.Format("__{0}_{1}", kvp.Value.ToString(), kvp.Key.ToString());
            break;
        }
      }

      // The parse ignores case, and when the assembled text names no member the result falls back
      // to Undefined.
      if (!Enum.TryParse(st_external + st_supporting + st_fault + st_grounds, true, out eDescription))
      {
        eDescription = ECircuitDescription.Undefined;
      }
      return (eDescription);
    }
  }
}
