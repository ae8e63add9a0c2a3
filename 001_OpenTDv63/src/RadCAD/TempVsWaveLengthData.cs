/*
 * Holds a serializable table of values against lists of temperatures and wavelengths. It starts
 * with offOrOn at zero and all three lists empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using OpenTDv63;
using OpenTDv63.Internal;

namespace OpenTDv63.RadCAD
{
  [DataContract]
  public class TempVsWaveLengthData : ITdDerived
  {
    [DataMember]
    public int offOrOn { get; set; }

    [DataMember]
    public Dimension.DimensionalList<Dimension.Temp> temperatures { get; set; }

    [DataMember]
    public Dimension.DimensionalList<Dimension.ModelLength> waveLengths { get; set; }

    [DataMember]
    public List<double> data { get; set; }

    public TempVsWaveLengthData()
    {
      offOrOn = 0;
      temperatures = new Dimension.DimensionalList<Dimension.Temp>();
      waveLengths = new Dimension.DimensionalList<Dimension.ModelLength>();
      data = new List<double>();
    }

    /// <summary>
    /// These explicit ITdDerived members return fixed values: version -1, a fixed source path and a
    /// null class name.
    /// </summary>
    double ITdDerived.TdVersion
    {
      get { return -1; }
    }

    string ITdDerived.TdSourcePathname
    {
      get { return "src\\Solver\\OpticalPropsAttributes.h"; }
    }

    string ITdDerived.TdClassName
    {
      get { return null; }
    }
  }
}
