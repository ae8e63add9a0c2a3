/*
 * Holds four RadCAD conic surfaces (scarfed cone, scarfed cylinder, sphere and torus). Each one is
 * a data class with a subclass that moves that data to and from a Thermal Desktop proxy. Each data
 * class stores its geometry as dimensioned values, and each value has its own ExpressionData
 * companion. Defaults are assigned in SI. CreateIn validates the data, asks td for an empty
 * entity, keeps its Handle, binds the proxy and then calls Update. Update and UpdateFromTD copy
 * whole objects across with ObjectMapper, so Handle and TdProxy must be set before either is used.
 */
namespace OpenTDv63.RadCAD
{
  using System.Runtime.Serialization;
  using OpenTDv63.Dimension;
  using OpenTDv63.Utility;
  [DataContractAttribute]
  public class ScarfedCone : RcScarfedConeData
  {
    /// <summary>
    /// CheckData runs before anything is sent. The object returned by SetRcScarfedCone is then
    /// copied back onto this, so local properties end up matching whatever the proxy returns.
    /// </summary>
    public override void Update()
    {
      this.CheckData();
      ObjectMapper.CopyProperties(this.TdProxy.SetRcScarfedCone(this), this);
    }
    public override void UpdateFromTD()
    {
      // Looks the entity up by Handle, which must already come from CreateIn or an earlier copy.
      // Every returned property overwrites the local value.
      ObjectMapper.CopyProperties(this.TdProxy.GetRcScarfedCone(this.Handle, false), this);
    }
    public override void CreateIn(ThermalDesktop td)
    {
      // Validating first means bad data throws before an entity exists in td.
      this.CheckData();
      var result = td.CreateScarfedCone();
      // The new entity carries no geometry yet; only its Handle is kept, and the Update call below
      // fills in the real values.
      this.Handle = result.Handle;
      // Update calls through TdProxy, so the proxy has to be bound before that call.
      this.setTdProxy(td.TdProxy);
      this.Update();
    }
  }
  /// <summary>
  /// KnownType lets the DataContract serializer accept a ScarfedCone wherever an RcScarfedConeData
  /// is declared.
  /// </summary>
  [DataContractAttribute]
  [KnownTypeAttribute(typeof(OpenTDv63.RadCAD.ScarfedCone))]
  public class RcScarfedConeData : RcConicData, ITdDerived
  {
    /// <summary>
    /// These are explicit ITdDerived implementations, so they can only be reached through an
    /// ITdDerived reference.
    /// </summary>
    double ITdDerived.TdVersion
    {
      get
      {
        return -1.0;
      }
    }
    string ITdDerived.TdSourcePathname
    {
      get
      {
        return @"src\Conics\RcScarfedCone.cpp";
      }
    }
    [DataMemberAttribute]
    public Dimensional<ModelLength> Height
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public Dimensional<ModelLength> BaseRadius
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public Dimensional<ModelLength> TopRadius
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public Dimensional<Angle> StartAngle
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public Dimensional<Angle> EndAngle
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public Dimensional<Angle> ScarfAngle
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public ExpressionData HeightExp
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public ExpressionData BaseRadiusExp
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public ExpressionData TopRadiusExp
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public ExpressionData StartAngleExp
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public ExpressionData EndAngleExp
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public ExpressionData ScarfAngleExp
    {
      get;
      set;
    }
    /// <summary>
    /// Switching to SI makes the literals below mean SI values, whatever working units the caller
    /// has set; the assignments must stay between the save and restore calls. With these defaults
    /// the cone has height 1, base radius 0 (a point at the base), top radius 1, a full 0 to 360
    /// sweep and no scarf.
    /// </summary>
    public RcScarfedConeData()
    {
      Units.SaveWorkingUnitsAndSetToSI();
      this.Height = 1.0;
      this.BaseRadius = 0.0;
      this.TopRadius = 1.0;
      this.StartAngle = 0.0;
      this.EndAngle = 360.0;
      this.ScarfAngle = 0.0;
      Units.RestoreWorkingUnits();
      // ExpressionData holds no units, so it is created after the units are restored. Each
      // companion starts non-null and empty.
      this.HeightExp = new ExpressionData();
      this.BaseRadiusExp = new ExpressionData();
      this.TopRadiusExp = new ExpressionData();
      this.StartAngleExp = new ExpressionData();
      this.EndAngleExp = new ExpressionData();
      this.ScarfAngleExp = new ExpressionData();
    }
  }
  [DataContractAttribute]
  public class ScarfedCylinder : RcScarfedCylinderData
  {
    /// <summary>
    /// Same flow as the cone, through the scarfed-cylinder proxy calls: validate, send this, then
    /// copy the result back.
    /// </summary>
    public override void Update()
    {
      this.CheckData();
      ObjectMapper.CopyProperties(this.TdProxy.SetRcScarfedCylinder(this), this);
    }
    public override void UpdateFromTD()
    {
      // Needs a valid Handle; the returned object replaces every local property.
      ObjectMapper.CopyProperties(this.TdProxy.GetRcScarfedCylinder(this.Handle, false), this);
    }
    public override void CreateIn(ThermalDesktop td)
    {
      // Validation, then creation, then Handle, then proxy, then Update; this order lets Update
      // reach the new entity.
      this.CheckData();
      var result = td.CreateScarfedCylinder();
      this.Handle = result.Handle;
      this.setTdProxy(td.TdProxy);
      this.Update();
    }
  }
  /// <summary>
  /// Registers ScarfedCylinder so a serialized derived instance can stand in for this declared
  /// type.
  /// </summary>
  [DataContractAttribute]
  [KnownTypeAttribute(typeof(OpenTDv63.RadCAD.ScarfedCylinder))]
  public class RcScarfedCylinderData : RcConicData, ITdDerived
  {
    double ITdDerived.TdVersion
    {
      get
      {
        return -1.0;
      }
    }
    string ITdDerived.TdSourcePathname
    {
      get
      {
        return @"src\Conics\RcScarfedCylinder.cpp";
      }
    }
    [DataMemberAttribute]
    public Dimensional<ModelLength> Height
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public Dimensional<ModelLength> Radius
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public Dimensional<Angle> StartAngle
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public Dimensional<Angle> EndAngle
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public Dimensional<Angle> ScarfAngle
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public ExpressionData HeightExp
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public ExpressionData RadiusExp
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public ExpressionData StartAngleExp
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public ExpressionData EndAngleExp
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public ExpressionData ScarfAngleExp
    {
      get;
      set;
    }
    public RcScarfedCylinderData()
    {
      // Literals are read in SI; the defaults are height 1, radius 1, a full 0 to 360 sweep and
      // scarf angle 0.
      Units.SaveWorkingUnitsAndSetToSI();
      this.Height = 1.0;
      this.Radius = 1.0;
      this.StartAngle = 0.0;
      this.EndAngle = 360.0;
      this.ScarfAngle = 0.0;
      Units.RestoreWorkingUnits();
      // One non-null expression holder per dimensioned field.
      this.HeightExp = new ExpressionData();
      this.RadiusExp = new ExpressionData();
      this.StartAngleExp = new ExpressionData();
      this.EndAngleExp = new ExpressionData();
      this.ScarfAngleExp = new ExpressionData();
    }
  }
  [DataContractAttribute]
  public class Sphere : RcSphereData
  {
    public override void Update()
    {
      // Validates, pushes this through SetRcSphere, then takes back the proxy's version of every
      // property.
      this.CheckData();
      ObjectMapper.CopyProperties(this.TdProxy.SetRcSphere(this), this);
    }
    public override void UpdateFromTD()
    {
      // Refreshes from td by Handle, so CreateIn or a prior copy must have set it.
      ObjectMapper.CopyProperties(this.TdProxy.GetRcSphere(this.Handle, false), this);
    }
    public override void CreateIn(ThermalDesktop td)
    {
      // CheckData runs before the entity is created, so invalid input leaves nothing behind in td.
      this.CheckData();
      var result = td.CreateSphere();
      this.Handle = result.Handle;
      this.setTdProxy(td.TdProxy);
      this.Update();
    }
  }
  /// <summary>
  /// KnownType on Sphere keeps serialization of derived instances working through this base type.
  /// </summary>
  [DataContractAttribute]
  [KnownTypeAttribute(typeof(OpenTDv63.RadCAD.Sphere))]
  public class RcSphereData : RcConicData, ITdDerived
  {
    double ITdDerived.TdVersion
    {
      get
      {
        return -1.0;
      }
    }
    string ITdDerived.TdSourcePathname
    {
      get
      {
        return @"src\Conics\RcSphere.cpp";
      }
    }
    [DataMemberAttribute]
    public Dimensional<ModelLength> Radius
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public Dimensional<ModelLength> MinHeight
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public Dimensional<ModelLength> MaxHeight
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public Dimensional<Angle> StartAngle
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public Dimensional<Angle> EndAngle
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public ExpressionData RadiusExp
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public ExpressionData MinHeightExp
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public ExpressionData MaxHeightExp
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public ExpressionData StartAngleExp
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public ExpressionData EndAngleExp
    {
      get;
      set;
    }
    public RcSphereData()
    {
      // In SI the default height band runs from -1 to 1, which matches the default radius of 1.
      // The sphere therefore spans pole to pole over a full 0 to 360 sweep.
      Units.SaveWorkingUnitsAndSetToSI();
      this.Radius = 1.0;
      this.MinHeight = -1.0;
      this.MaxHeight = 1.0;
      this.StartAngle = 0.0;
      this.EndAngle = 360.0;
      Units.RestoreWorkingUnits();
      // The expression holders are unitless and created after the restore; one is made per
      // dimensioned property.
      this.RadiusExp = new ExpressionData();
      this.MinHeightExp = new ExpressionData();
      this.MaxHeightExp = new ExpressionData();
      this.StartAngleExp = new ExpressionData();
      this.EndAngleExp = new ExpressionData();
    }
  }
  [DataContractAttribute]
  public class Torus : RcTorusData
  {
    public override void Update()
    {
      // Validates, sends this via SetRcTorus and copies the returned properties onto this.
      this.CheckData();
      ObjectMapper.CopyProperties(this.TdProxy.SetRcTorus(this), this);
    }
    public override void UpdateFromTD()
    {
      // Uses Handle to fetch the td copy and overwrite the local values.
      ObjectMapper.CopyProperties(this.TdProxy.GetRcTorus(this.Handle, false), this);
    }
    public override void CreateIn(ThermalDesktop td)
    {
      // Create, keep the Handle, bind the proxy, then Update; Update needs both of these set.
      this.CheckData();
      var result = td.CreateTorus();
      this.Handle = result.Handle;
      this.setTdProxy(td.TdProxy);
      this.Update();
    }
  }
  /// <summary>
  /// Lets the serializer resolve Torus where RcTorusData is declared.
  /// </summary>
  [DataContractAttribute]
  [KnownTypeAttribute(typeof(OpenTDv63.RadCAD.Torus))]
  public class RcTorusData : RcConicData, ITdDerived
  {
    double ITdDerived.TdVersion
    {
      get
      {
        return -1.0;
      }
    }
    string ITdDerived.TdSourcePathname
    {
      get
      {
        return @"src\Conics\RcTorus.cpp";
      }
    }
    [DataMemberAttribute]
    public Dimensional<ModelLength> SmallRadius
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public Dimensional<ModelLength> LargeRadius
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public Dimensional<Angle> StartAngleLargeRadius
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public Dimensional<Angle> EndAngleLargeRadius
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public Dimensional<Angle> StartAngleSmallRadius
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public Dimensional<Angle> EndAngleSmallRadius
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public ExpressionData LargeRadiusExp
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public ExpressionData SmallRadiusExp
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public ExpressionData StartAngleLargeRadiusExp
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public ExpressionData EndAngleLargeRadiusExp
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public ExpressionData StartAngleSmallRadiusExp
    {
      get;
      set;
    }
    [DataMemberAttribute]
    public ExpressionData EndAngleSmallRadiusExp
    {
      get;
      set;
    }
    public RcTorusData()
    {
      // In SI the defaults are a tube radius of 0.25 around a ring of radius 1, with both sweeps
      // running a full 0 to 360.
      Units.SaveWorkingUnitsAndSetToSI();
      this.SmallRadius = 0.25;
      this.LargeRadius = 1.0;
      this.StartAngleLargeRadius = 0.0;
      this.EndAngleLargeRadius = 360.0;
      this.StartAngleSmallRadius = 0.0;
      this.EndAngleSmallRadius = 360.0;
      Units.RestoreWorkingUnits();
      // Each of the six dimensioned values gets its own empty, non-null ExpressionData.
      this.SmallRadiusExp = new ExpressionData();
      this.LargeRadiusExp = new ExpressionData();
      this.StartAngleLargeRadiusExp = new ExpressionData();
      this.EndAngleLargeRadiusExp = new ExpressionData();
      this.StartAngleSmallRadiusExp = new ExpressionData();
      this.EndAngleSmallRadiusExp = new ExpressionData();
    }
  }
}
