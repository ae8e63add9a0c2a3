/*
 * Plain data types for a finite-element mesh, a Face vertex-index list, and FEMeshImporter, which
 * works on a mesh importer object through an ITdCommander proxy. The id, edge and face domains
 * keep their entries in SortedDictionary, so their Values come out in ascending key order. Each
 * importer call passes its status to ThermalDesktop.CheckStatus. The constructors and UpdateFromTD
 * copy a fetched MeshDisplayer onto this instance, and Update sends this instance back.
 */
using OpenTDv63.Internal.Communication;
using System.Collections.Generic;
using System.Runtime.Serialization;
using OpenTDv63.Dimension;

namespace OpenTDv63.RadCAD
{
  namespace FEModel
  {
    public class CoordinateSystem {
      public Point3d origin;
      public Vector3d dirX;
      public Vector3d dirY;
      public Vector3d dirZ;

      public CoordinateSystem(){
        origin = new Point3d();
        dirX = new Vector3d();
        dirY = new Vector3d();
        dirZ = new Vector3d();
      }
    }

    public class Quaternion {
      public double s;
      public Vector3d v;
      public Quaternion(){
        v = new Vector3d();
      }
    }

    public class Node {
      public int id;
      public int idOverride;
      public Dimensional<ModelLength> x;
      public Dimensional<ModelLength> y;
      public Dimensional<ModelLength> z;
      public double Nx;
      public double Ny;
      public double Nz;
      public string submodel;

      /// <summary>
      /// id and the x, y, z coordinates keep their defaults; callers must fill them.
      /// </summary>
      public Node(){
        idOverride = 0;
        submodel = "";
        Nx = 0;
        Ny = 0;
        Nz = 0;
      }
    }

    public class Element
    {
      public int id;
      public int order;
      public int numNodes;
      public List<int> nodeIds;
      public List<int> midSideNodeIds;
      public string material;
      public string orienter;
      public double Cx;
      public double Cy;
      public double Cz;
      public double Xx;
      public double Xy;
      public double Xz;
      public double Yx;
      public double Yy;
      public double Yz;
      public double Zx;
      public double Zy;
      public double Zz;
      public string submodel;
      public string layer;

      /// <summary>
      /// numNodes starts at 0 and nothing here keeps it equal to nodeIds.Count, so callers must set
      /// both together.
      /// </summary>
      public Element(){
        order = 1;
        nodeIds = new List<int> { };
        midSideNodeIds = new List<int> { };
        material = "DEFAULT";
        orienter = "";
        Cx = 0.0;
        Cy = 0.0;
        Cz = 0.0;
        Xx = 0.0;
        Xy = 0.0;
        Xz = 0.0;
        Yx = 0.0;
        Yy = 0.0;
        Yz = 0.0;
        Zx = 0.0;
        Zy = 0.0;
        Zz = 0.0;
        submodel = "";
        layer = "";
      }
    }

    public class SurfaceElement : Element {
      public Dimensional<ModelLength> thickness;
      public string optic_a;
      public string optic_b;
      public bool onSolid;
      public int surfaceIndex;
      public string MLI_material_a;
      public string MLI_material_b;
      public Dimensional<ModelLength> MLI_thickness_a;
      public Dimensional<ModelLength> MLI_thickness_b;
      public string material_stack_a;
      public string material_stack_b;
      public List<Vector3d> surfaceOrienters;

      public SurfaceElement(){
        // Assigning a double here relies on an implicit conversion to Dimensional<ModelLength>;
        // the same holds for both MLI thicknesses.
        thickness = 0.0;
        optic_a = "DEFAULT";
        optic_b = "DEFAULT";
        MLI_material_a = "";
        MLI_material_b = "";
        MLI_thickness_a = 0.0;
        MLI_thickness_b = 0.0;
        material_stack_a = "";
        material_stack_b = "";
        onSolid = true;
        surfaceIndex = -1;
        surfaceOrienters = new List<Vector3d> { };
      }
    }

    public class SolidElement : Element {
      public List<Quaternion> solidOrienters;

      public SolidElement(){
        solidOrienters = new List<Quaternion> { };
      }
    }

    [DataContract]
    public class IdDomain {
      [DataMember]
      public SortedDictionary<int, int> ids;
      public IdDomain(){
        ids = new SortedDictionary<int, int> { };
      }
      /// <summary>
      /// Key and value are the same id, so adding an id twice leaves one entry.
      /// </summary>
      public void Add(int id){
        ids[id] = id;
      }
      /// <summary>
      /// Deleting an id that is absent does nothing.
      /// </summary>
      public void Delete(int id){
        if (ids.ContainsKey(id)) {
          ids.Remove(id);
        }
      }
      /// <summary>
      /// This only acts when destinationId is present. For example, with ids {3, 7}, Replace(5, 7)
      /// gives {3, 5}, while Replace(5, 9) leaves {3, 7}. If both ids are equal, the entry is
      /// removed and re-added, so nothing changes.
      /// </summary>
      public void Replace(int sourceId, int destinationId){
        if (ids.ContainsKey(destinationId)) {
          ids.Remove(destinationId);
          ids[sourceId] = sourceId;
        }
      }
      /// <summary>
      /// Returns the dictionary's live value view in ascending id order, so later Add or Delete
      /// calls show through it.
      /// </summary>
      public System.Collections.Generic.ICollection<int> Ids
      {
        get { return ids.Values; }
      }
    }

    public class EdgeSpec {
      public int id;
      public int edge;
      public EdgeSpec(){}
    }

    [DataContract]
    public class EdgeDomain {
      [DataMember]
      public SortedDictionary<int, EdgeSpec> edgeSpecs;
      public EdgeDomain(){
        edgeSpecs = new SortedDictionary<int, EdgeSpec> { };
      }
      /// <summary>
      /// The entry is keyed by edgeSpec.id, so a later spec with the same id replaces the earlier
      /// one. A null spec throws when its id is read.
      /// </summary>
      public void Add(EdgeSpec edgeSpec){
        edgeSpecs[edgeSpec.id] = edgeSpec;
      }
      public System.Collections.Generic.ICollection<EdgeSpec> EdgeSpecs
      {
        get { return edgeSpecs.Values; }
      }
    }

    public class FaceSpec {
      public int id;
      public int sides;
      public FaceSpec(){}
    }

    [DataContract]
    public class FaceDomain {
      [DataMember]
      public SortedDictionary<int, FaceSpec> faceSpecs;
      public FaceDomain(){
        faceSpecs = new SortedDictionary<int, FaceSpec> { };
      }
      /// <summary>
      /// The entry is keyed by faceSpec.id, so a second spec with an existing id overwrites the
      /// first.
      /// </summary>
      public void Add(FaceSpec faceSpec){
        faceSpecs[faceSpec.id] = faceSpec;
      }
      public System.Collections.Generic.ICollection<FaceSpec> FaceSpecs
      {
        get { return faceSpecs.Values; }
      }
    }

    /// <summary>
    /// Nodes and solid elements are tracked as bare ids, while surface element edges and faces are
    /// tracked as specs keyed by id.
    /// </summary>
    public class Domain {
      public IdDomain Nodes;
      public EdgeDomain SurfaceElementEdges;
      public FaceDomain SurfaceElementFaces;
      public IdDomain SolidElements;
      public Domain(){
        Nodes = new IdDomain();
        SurfaceElementEdges = new EdgeDomain();
        SurfaceElementFaces = new FaceDomain();
        SolidElements = new IdDomain();
      }
    }

    public class LayerData {
      public string name;
      public int red;
      public int green;
      public int blue;
      public int alpha;

      public LayerData() {
        // The colour channels are not set, so they start at 0.
        name = "0";
      }
    }
  }

  [DataContract]
  public class Face
  {
    [DataMember]
    public List<int> VertexIndices { get; set; }
    public Face()
    {
      VertexIndices = new List<int>();
    }
  }

  [DataContract]
  public class FEMeshImporter : MeshDisplayer
  {
    /// <summary>
    /// Sets no proxy and fetches nothing from the importer.
    /// </summary>
    internal FEMeshImporter()
    {
    }

    /// <summary>
    /// The proxy is stored before the create call, because the other methods read TdProxy rather
    /// than a parameter. After the status check, the created importer's properties are copied onto
    /// this instance.
    /// </summary>
    public FEMeshImporter(ITdCommander TdProxy, string name, bool useCurrentUCS)
    {
      setTdProxy(TdProxy);
      MeshDisplayer meshDisplayer;
      ThermalDesktop.CheckStatus(TdProxy.FEMeshImporterCreate(name, useCurrentUCS, out meshDisplayer));
      Utility.ObjectMapper.CopyProperties(meshDisplayer, this);
    }

    /// <summary>
    /// Attaches to an existing importer by handle and copies its current properties here.
    /// </summary>
    public FEMeshImporter(ITdCommander TdProxy, string handle)
    {
      setTdProxy(TdProxy);
      MeshDisplayer meshDisplayer;
      ThermalDesktop.CheckStatus(TdProxy.FEMeshImporterGet(handle, false, out meshDisplayer));
      Utility.ObjectMapper.CopyProperties(meshDisplayer, this);
    }

    /// <summary>
    /// The default of -999 picks the working model-length units. Any other value is cast straight
    /// to UnitsData.ModelLength without a range check.
    /// </summary>
    public void ReadNastranFile(string filename,
                                int inputModelLengthUnits = -999,
                                bool loadProps = true,
                                bool loadBoundaryConditions = true)
    {
      UnitsData.ModelLength unitEnum;
      if (inputModelLengthUnits == -999)
      { unitEnum = Units.WorkingUnits.modelLength; }
      else
      { unitEnum = (UnitsData.ModelLength)inputModelLengthUnits; }

      ThermalDesktop.CheckStatus(TdProxy.FEMeshImporterReadNastran(Handle,
                                 filename,
                                 unitEnum,
                                 loadProps,
                                 loadBoundaryConditions)
                                );
    }

    /// <summary>
    /// mesh.Check() runs before anything is sent. The mesh is passed with the working model-length
    /// units, so its lengths are read in those units.
    /// </summary>
    public void SetMesh(FEModel.FEMesh mesh)
    {
      mesh.Check();
      ThermalDesktop.CheckStatus(TdProxy.FEMeshImporterSetMesh(Handle, mesh, Units.WorkingUnits.modelLength));
    }

    /// <summary>
    /// Pushes every property of this instance to the importer.
    /// </summary>
    override public void Update()
    {
      ThermalDesktop.CheckStatus(TdProxy.FEMeshImporterSet(this));
    }

    /// <summary>
    /// Re-reads the importer by Handle and overwrites the local properties, which discards any
    /// changes not yet sent with Update.
    /// </summary>
    override public void UpdateFromTD()
    {
      MeshDisplayer result;
      ThermalDesktop.CheckStatus(TdProxy.FEMeshImporterGet(Handle, false, out result));
      Utility.ObjectMapper.CopyProperties(result, this);
    }
  }
}
