using System;
using System.Collections;

namespace BelreLio
{
  /// <summary>
  /// <para>A utility class to manage the localization of enums to data sources.</para>
  /// <para>Suppose an interface had an enum of these names and values:</para>
  /// <code>
  /// public enum ZeroBlockAlarmControl
  /// {
  ///   NoUse = 0,
  ///   Exciting = 1,
  ///   ExcitingDFB = 2,
  ///   ExcitingDFBSingle = 3,
  ///   Immediate = 4,
  ///   ExtComplement = 5,
  /// }</code>
  /// <para>then a call to MakeDataSource would require these strings in the
  /// ILocalizedStringProvider's string table:</para>
  /// <code>
  /// ZeroBlockAlarmControl_NoUse=Neutral block alarm control unused
  /// ZeroBlockAlarmControl_Exciting=Neutral block alarm control activating overcurrent element
  /// ZeroBlockAlarmControl_ExcitingDFB=Neutral block alarm control activating DFB element
  /// ZeroBlockAlarmControl_ExcitingDFBSingle=Neutral block alarm control activating single DFB element
  /// ZeroBlockAlarmControl_Immediate=Neutral block alarm control immediate
  /// ZeroBlockAlarmControl_ExtComplement=Neutral block alarm control using external complement
  /// </code>
  /// <para>Then a sample program can use these:</para>
  /// <code>
  /// EnumLocalizer oContext = new EnumLocalizer( this );
  /// m_oBlockControlDataSource = oContext.MakeDataSource(typeof(ZeroBlockAlarmControl), null);
  /// comboBlockControl.DisplayMember = "Display";
  /// comboBlockControl.ValueMember = "Value";
  /// comboBlockControl.DataSource = m_oBlockControlDataSource;
  /// </code>
  /// </summary>
  public class EnumLocalizer
  {
    /// <summary>
    /// The ILocalizedStringProvider providing the localized version of the enum strings.
    /// </summary>
    protected ILocalizedStringProvider m_oProvider;

    /// <summary>
    /// Create an EnumLocalizer instance using the specified ILocalizedStringProvider to
    /// provide the enum display strings.  Used in conjunction with MakeDataSource().
    /// </summary>
    /// <param name="oProvider"></param>
    public EnumLocalizer(ILocalizedStringProvider oProvider)
    {
      m_oProvider = oProvider;
    }

    /// <summary>
    /// <para>Generate an ArrayList to populate a ComboBox and Value with names
    /// and values of the specified Enum.</para>
    /// <para>When requesting the localized version of a value, first the
    /// key with the variant suffix is tried; if not found, then the key
    /// without the suffix is tried; and then, if necessary, the enum value
    /// name is used verbatim.</para>
    /// </summary>
    /// <param name="oEnum">The Type of the enum to make the datasource from.</param>
    /// <param name="sVariant">A variant suffix to use (e.g. the presentation form), optional.</param>
    /// <param name="cList">If not null, use values only in cList.</param>
    /// <returns></returns>
    public ArrayList MakeDataSource(Type oEnum, string sVariant, IEnumerable cList = null)
    {
      string sEnumName = oEnum.Name;
      ArrayList oList = new ArrayList();
      // For enum Color, value Red and variant "Short", the lookup tries "Color_Red_Short", then
      // "Color_Red", then "Red".
      string sSuffix = sVariant == null ? string.Empty : "_" + sVariant;
      if (cList == null)
      {
        // With no cList, all values defined in the enum are listed, ordered by their underlying
        // value.
        cList = Enum.GetValues(oEnum);
      }
      foreach (Object oValue in cList)
      {
        // The entries of cList must be values of oEnum. For a value with no name, GetName gives
        // null and the key ends in a bare underscore.
        string sKey = sEnumName + "_" + Enum.GetName(oEnum, oValue) + sSuffix;
        string sText = m_oProvider.GetString(sKey);
        // Only null means a missing string. An empty string from the provider is used as the
        // display text.
        if (sText == null && sVariant != null)
        {
          // Try fallback w/o suffix
          sKey = sEnumName + "_" + Enum.GetName(oEnum, oValue);
          sText = m_oProvider.GetString(sKey);
        }
        if (sText == null)
        {
          // Use internal enum name, not ideal but nicer than nothing.
          sText = oValue.ToString();
        }
        // The raw enum value is kept so a ComboBox ValueMember of "Value" returns the enum itself.
        DataSourceElement oElement = new DataSourceElement(oValue, sText);
        oList.Add(oElement);
      }
      return oList;
    }
    
    /// <summary>
    /// Remove the value from the datasource, if the datasource is an ArrayList.
    /// </summary>
    /// <param name="oDataSource">The datasource, from MakeDataSource.</param>
    /// <param name="oValue">The value to remove.</param>
    /// <returns></returns>
    public static bool Remove(object oDataSource, object oValue)
    {
      // Only ArrayList sources are handled. Anything else returns false without a change.
      IList oList = oDataSource as ArrayList;
      if (oList != null)
      {
        foreach (DataSourceElement oElement in oList)
        {
          // Equals compares boxed values, so oValue must have the same enum type. For example, int
          // 1 does not match a value of 1.
          if (oElement.Value.Equals(oValue))
          {
            oList.Remove(oElement);
            // Returning right after Remove stops the foreach from continuing over the changed
            // list. Only the first match is removed.
            return true;
          }
        }          
      }
      return false;
    }

    /// <summary>
    /// Get the number of elements in the specified DataSource, or -1 if the DataSource
    /// is not supported.
    /// </summary>
    /// <param name="oDataSource"></param>
    /// <returns></returns>
    protected int Count(object oDataSource)
    {
      // Unlike Remove, this accepts any IList.
      IList oList = oDataSource as IList;
      if (oList != null)
      {
        return oList.Count;
      }
      return -1;
    }

    /// <summary>
    /// For the specified enum value, returns the localized version of it
    /// as a string.
    /// </summary>
    /// <param name="oEnum"></param>
    /// <param name="oValue"></param>
    /// <returns></returns>
    public string EnumString(Type oEnum, object oValue)
    {
      return EnumString(oEnum, oValue, null);
    }

    /// <summary>
    /// For the specified enum value, returns the localized version of it
    /// as a string.  Uses the variant key if available.
    /// </summary>
    /// <param name="oEnum"></param>
    /// <param name="oValue"></param>
    /// <returns></returns>
    public string EnumString(Type oEnum, object oValue, string sVariant)
    {
      string sEnumName = oEnum.Name;
      string sSuffix = sVariant == null ? string.Empty : "_" + sVariant;
      // This uses the same key order as MakeDataSource: variant key, plain key, then the enum
      // name.
      string sKey = sEnumName + "_" + Enum.GetName(oEnum, oValue) + sSuffix;
      string sText = m_oProvider.GetString(sKey);
      if (sText == null && sVariant != null)
      {
        // Try fallback w/o suffix
        sKey = sEnumName + "_" + Enum.GetName(oEnum, oValue);
        sText = m_oProvider.GetString(sKey);
      }
      if (sText == null)
      {
        // Use internal enum name, not ideal but nicer than nothing.
        sText = oValue.ToString();
      }
      return sText;
    }
  }

  /// <summary>
  /// The data source element class used in the EnumLocalizer.
  /// </summary>
  public class DataSourceElement
  {
    /// <summary>
    /// Construct a new DataSourceElement.
    /// </summary>
    /// <param name="oValue">The underlying value.</param>
    /// <param name="sText">The localized text display version.</param>
    public DataSourceElement(Object oValue, string sText)
    {
      Value = oValue;
      Display = sText;
    }

    /// <summary>
    /// The underlying enum or other value.
    /// </summary>
    public Object Value { get; }

    /// <summary>
    /// The localized version of the value.
    /// </summary>
    public string Display { get; }
  }
}
