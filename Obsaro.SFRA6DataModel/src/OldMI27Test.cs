namespace Obsaro.SFRA6DataModel
{
  using System;
  using System.Collections.Generic;
  using System.Xml.Serialization;

  /// <summary>
  /// OldMI27Test describes a MI27 overall test from a legacy saved test file.
  /// </summary>
  public class OldMI27Test
  {
    /// <summary>
    /// Gets or sets the ir volts.
    /// </summary>
    /// <value>
    /// The ir volts.
    /// </value>
    [XmlAttribute("ir_volts")]
    public string IRVolts
    {
      // Missing attributes leave double.MinValue, and the getter writes that back out as its text
      // form.
      get { return Convert.ToString(m_dIRVolts); }
      set { m_dIRVolts = obsaro_data.ConvertToDouble(value); }
    }

    /// <summary>
    /// Gets or sets the hp volts.
    /// </summary>
    /// <value>
    /// The hp volts.
    /// </value>
    [XmlAttribute("hp_volt")]
    public string HPVolt
    {
      // The XML name is hp_volt while the field is m_dHPVolts; renaming the attribute would stop
      // older files from loading this value.
      get 
      {
        return Convert.ToString(m_dHPVolts); 
      }
      set 
      { 
        m_dHPVolts = obsaro_data.ConvertToDouble(value); 
      }
    }

    /// <summary>
    /// Gets or sets the cr amps.
    /// </summary>
    /// <value>
    /// The cr amps.
    /// </value>
    [XmlAttribute("cr_amps")]
    public string CRAmps
    {
      get { return Convert.ToString(m_dCRAmps); }
      set { m_dCRAmps = obsaro_data.ConvertToDouble(value); }
    }

    /// <summary>
    /// Gets or sets the mi 27 open.
    /// </summary>
    /// <value>
    /// The mi 27 open.
    /// </value>
    [XmlElement("mi_27_open")]
    public List<OldMI27Open> MI27Open
    {
      // XmlElement on a list maps repeated mi_27_open elements directly under the test, with no
      // wrapper element; with none present the list stays empty, not null.
      get { return m_oMI27Open; }
      set { m_oMI27Open = value; }
    }
    /// <summary>
    /// Gets or sets the mi 27 closed.
    /// </summary>
    /// <value>
    /// The mi 27 closed.
    /// </value>
    [XmlElement("mi_27_closed")]
    public List<OldMI27Closed> MI27Closed
    {
      // This works the same way as MI27Open; open and closed entries are kept in separate lists,
      // so their order relative to each other is not kept.
      get { return m_oMI27Closed; }
      set { m_oMI27Closed = value; }
    }
    /// <summary>
    /// Gets or sets the note.
    /// </summary>
    /// <value>
    /// The note.
    /// </value>
    [XmlAttribute("note")]
    public string Note
    {
      get { return m_sNote; }
      set { m_sNote = value; }
    }
    /// <summary>
    /// The m_s note
    /// </summary>
    private string m_sNote = string.Empty;
    /// <summary>
    /// The m_o mi27 open
    /// </summary>
    private List<OldMI27Open> m_oMI27Open = new List<OldMI27Open>();
    /// <summary>
    /// The m_o mi27 closed
    /// </summary>
    private List<OldMI27Closed> m_oMI27Closed = new List<OldMI27Closed>();
    /// <summary>
    /// The m_d ir volts
    /// </summary>
    private double m_dIRVolts = double.MinValue;
    /// <summary>
    /// The m_d hp volts
    /// </summary>
    private double m_dHPVolts = double.MinValue;
    /// <summary>
    /// The m_d cr amps
    /// </summary>
    private double m_dCRAmps = double.MinValue;
  }
}
