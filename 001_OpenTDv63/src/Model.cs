using OpenTDv63.FloCAD;
using OpenTDv63.RadCAD;
using OpenTDv63.RadCAD.FdSolid;
using OpenTDv63.RadCAD.FEM;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Assembly = OpenTDv63.RadCAD.Assembly;
using Path = OpenTDv63.FloCAD.Path;
using OpenTDv63.PostProcessing;

namespace OpenTDv63
{

    /// <summary>
    /// This class represents a Thermal Desktop model. It can be populated from a <see cref="ThermalDesktop"/> instance.
    /// </summary>
    [DataContract]
    public class Model
    {

        /// <summary>
        /// Construct an empty Model.
        /// </summary>
        public Model()
        {
            // After either constructor, every collection and container member is a non-null empty
            // instance.
            Initialize();
        }

        /// <summary>
        /// Construct by completely querying a <see cref="ThermalDesktop"/> instance.
        /// </summary>
        /// <param name="tdInstance">An existing (and connected) instance of a <see cref="ThermalDesktop"/>.</param>
        public Model(ThermalDesktop tdInstance)
        {
            // The instance is kept even when it is not connected, so UpdateFromTD() can be called
            // later once a connection exists. TD carries no DataMember attribute, so it is never
            // serialized and is null on a deserialized model.
            TD = tdInstance;
            // The null test has to come first; the && stops IsConnected from being called on a
            // null instance.
            if (TD != null && TD.IsConnected())
            {
                // UpdateFromTD runs Initialize itself, so no separate call is needed on this path.
                // External references are not searched here.
                UpdateFromTD(false);
            }
            else
            {
                Initialize();
            }
        }

        /// <summary>
        /// Set all members to new empty instances.
        /// </summary>
        private void Initialize()
        {
            // DataContractSerializer does not run constructors. Members missing from serialized
            // data therefore stay null on a deserialized model rather than getting these empty
            // defaults.
            CaseSets = new List<CaseSet>();
            Conductors = new List<Conductor>();
            Contactors = new List<Contactor>();
            HeatLoads = new List<HeatLoad>();
            Heaters = new List<Heater>();
            LogicObjects = new LogicObjects();
            MaterialStacks = new List<MaterialStack>();
            Nodes = new List<Node>();
            Notes = new Notes();
            PressureLoads = new List<PressureLoad>();
            Symbols = new List<Symbol>();
            Tecs = new List<Tec>();
            Texts = new List<Text>();
            ThermoPropAliases = new List<Tuple<string, string>>();
            ThermoPropss = new List<ThermoProps>();
            Datasets = new List<Dataset>();

            // FloCAD stuff
            Cappmps = new List<Cappmp>();
            Compartments = new List<Compartment>();
            FkLocators = new List<FkLocator>();
            FTies = new List<FTie>();
            IFaces = new List<IFace>();
            Lumps = new List<Lump>();
            Paths = new List<Path>();
            Pipes = new List<Pipe>();
            PipeStdSignatures = new List<PipeStdSignatureData>();
            Ports = new List<Port>();
            Tees = new List<Tee>();
            Ties = new List<Tie>();

            // RadCAD stuff
            Assemblies = new List<Assembly>();
            Cones = new List<Cone>();
            Cylinders = new List<Cylinder>();
            Disks = new List<Disk>();
            Ellipses = new List<Ellipse>();
            Ellipsoids = new List<Ellipsoid>();
            EllipticCones = new List<EllipticCone>();
            EllipticCylinders = new List<EllipticCylinder>();
            FEMeshImporters = new List<FEMeshImporter>();
            MeshFDs = new List<MeshFD>();
            OffsetParaboloids = new List<OffsetParaboloid>();
            Ogives = new List<Ogive>();
            OpticalPropss = new List<OpticalProps>();
            Orbits = new List<Orbit>();
            ParabolicTroughs = new List<ParabolicTrough>();
            Paraboloids = new List<Paraboloid>();
            Rectangles = new List<Rectangle>();
            ScarfedCones = new List<ScarfedCone>();
            Spheres = new List<Sphere>();
            Toruses = new List<Torus>();
            Trackers = new List<Tracker>();

            // RadCAD FdSolids
            SolidBricks = new List<SolidBrick>();
            SolidCones = new List<SolidCone>();
            SolidCylinders = new List<SolidCylinder>();
            SolidEllipsoids = new List<SolidEllipsoid>();
            SolidSpheres = new List<SolidSphere>();

            // RadCAD FEM
            LinearTris = new List<LinearTri>();
            LinearQuads = new List<LinearQuad>();
            LinearTets = new List<LinearTet>();
            LinearPyramids = new List<LinearPyramid>();
            LinearWedges = new List<LinearWedge>();
            LinearBricks = new List<LinearBrick>();
            QuadraticTris = new List<QuadraticTri>();
            QuadraticQuads = new List<QuadraticQuad>();
            QuadraticTets = new List<QuadraticTet>();
            QuadraticPyramids = new List<QuadraticPyramid>();
            QuadraticWedges = new List<QuadraticWedge>();
            QuadraticBricks = new List<QuadraticBrick>();

            Domains = new Domains();
            FluidSubmodels = new List<FluidSubmodel>();
            Layers = new List<Layer>();
            RadiationAnalysisGroups = new List<Tuple<string, string>>();
            Submodels = new List<Submodel>();
            DwgUnits = new UnitsData();
            AcEllipses = new List<AcEllipse>();
            Arcs = new List<Arc>();
            Circles = new List<Circle>();
            Helices = new List<Helix>();
            Lines = new List<Line>();
            Polylines = new List<Polyline>();
            Polyline3ds = new List<Polyline3d>();
            Splines = new List<Spline>();
        }

        /// <summary>
        /// Update from a <see cref="ThermalDesktop"/> instance.
        /// </summary>
        /// <param name="tdInstance"></param>
        /// <param name="searchXREFS"></param>
        public void UpdateFromTD(ThermalDesktop tdInstance, bool searchXREFS = false)
        {
            // The given instance replaces the current one before the update runs. Passing null
            // clears the model and then throws.
            TD = tdInstance;
            UpdateFromTD(searchXREFS);
        }

        /// <summary>
        /// Update from the current instance of a <see cref="ThermalDesktop"/> instance.
        /// </summary>
        /// <param name="searchXREFS"></param>
        public void UpdateFromTD(bool searchXREFS = false)
        {
            // Clearing comes first so that repeated updates never pile objects onto earlier
            // results. It also means a failed check below leaves the model empty rather than
            // holding stale data.
            Initialize();

            // A null or disconnected instance is an error here. The constructor instead falls back
            // to an empty model.
            if (TD == null) throw new OpenTDException("Can't update model from TD. TD is null.");
            if (!TD.IsConnected()) throw new OpenTDException("Can't update model from TD. TD is not connected to a TD instance.");

            // Only the third argument comes from the caller; the others are fixed for every
            // update.
            var dbIt = TD.CreateDbIterator(true, true, searchXREFS, false, false);
            while (!dbIt.Done())
            {
                var dbo = dbIt.DbObject();
                // Each object goes into at most one list: the first one whose type test passes. If
                // one of these types derives from another, the derived objects land in whichever
                // list is tested first, so moving a branch can move objects between lists (Tee, a
                // Port, is tested before Port). Objects that match no test are skipped and appear
                // nowhere in the model.
                if (dbo is AcEllipse) AcEllipses.Add((AcEllipse)dbo);
                else if (dbo is Arc) Arcs.Add((Arc)dbo);
                else if (dbo is Assembly) Assemblies.Add((Assembly)dbo);
                else if (dbo is Cappmp) Cappmps.Add((Cappmp)dbo);
                else if (dbo is Circle) Circles.Add((Circle)dbo);
                else if (dbo is Compartment) Compartments.Add((Compartment)dbo);
                else if (dbo is Conductor) Conductors.Add((Conductor)dbo);
                else if (dbo is Contactor) Contactors.Add((Contactor)dbo);
                else if (dbo is Cone) Cones.Add((Cone)dbo);
                else if (dbo is Cylinder) Cylinders.Add((Cylinder)dbo);
                else if (dbo is Disk) Disks.Add((Disk)dbo);
                else if (dbo is Ellipse) Ellipses.Add((Ellipse)dbo);
                else if (dbo is Ellipsoid) Ellipsoids.Add((Ellipsoid)dbo);
                else if (dbo is EllipticCone) EllipticCones.Add((EllipticCone)dbo);
                else if (dbo is EllipticCylinder) EllipticCylinders.Add((EllipticCylinder)dbo);
                else if (dbo is FEMeshImporter) FEMeshImporters.Add((FEMeshImporter)dbo);
                else if (dbo is FkLocator) FkLocators.Add((FkLocator)dbo);
                else if (dbo is FTie) FTies.Add((FTie)dbo);
                else if (dbo is Heater) Heaters.Add((Heater)dbo);
                else if (dbo is HeatLoad) HeatLoads.Add((HeatLoad)dbo);
                else if (dbo is Helix) Helices.Add((Helix)dbo);
                else if (dbo is IFace) IFaces.Add((IFace)dbo);
                else if (dbo is Line) Lines.Add((Line)dbo);
                else if (dbo is LinearTri) LinearTris.Add((LinearTri)dbo);
                else if (dbo is LinearQuad) LinearQuads.Add((LinearQuad)dbo);
                else if (dbo is LinearTet) LinearTets.Add((LinearTet)dbo);
                else if (dbo is LinearPyramid) LinearPyramids.Add((LinearPyramid)dbo);
                else if (dbo is LinearWedge) LinearWedges.Add((LinearWedge)dbo);
                else if (dbo is LinearBrick) LinearBricks.Add((LinearBrick)dbo);
                else if (dbo is Lump) Lumps.Add((Lump)dbo);
                else if (dbo is MeshFD) MeshFDs.Add((MeshFD)dbo);
                else if (dbo is Node) Nodes.Add((Node)dbo);
                else if (dbo is OffsetParaboloid) OffsetParaboloids.Add((OffsetParaboloid)dbo);
                else if (dbo is Ogive) Ogives.Add((Ogive)dbo);
                else if (dbo is Path) Paths.Add((Path)dbo);
                else if (dbo is ParabolicTrough) ParabolicTroughs.Add((ParabolicTrough)dbo);
                else if (dbo is Paraboloid) Paraboloids.Add((Paraboloid)dbo);
                else if (dbo is Pipe) Pipes.Add((Pipe)dbo);
                else if (dbo is Polyline) Polylines.Add((Polyline)dbo);
                else if (dbo is Polyline3d) Polyline3ds.Add((Polyline3d)dbo);
                else if (dbo is Tee) Tees.Add((Tee)dbo);
                else if (dbo is Port) Ports.Add((Port)dbo);
                else if (dbo is PressureLoad) PressureLoads.Add((PressureLoad)dbo);
                else if (dbo is QuadraticTri) QuadraticTris.Add((QuadraticTri)dbo);
                else if (dbo is QuadraticQuad) QuadraticQuads.Add((QuadraticQuad)dbo);
                else if (dbo is QuadraticTet) QuadraticTets.Add((QuadraticTet)dbo);
                else if (dbo is QuadraticPyramid) QuadraticPyramids.Add((QuadraticPyramid)dbo);
                else if (dbo is QuadraticWedge) QuadraticWedges.Add((QuadraticWedge)dbo);
                else if (dbo is QuadraticBrick) QuadraticBricks.Add((QuadraticBrick)dbo);
                else if (dbo is Rectangle) Rectangles.Add((Rectangle)dbo);
                else if (dbo is ScarfedCone) ScarfedCones.Add((ScarfedCone)dbo);
                else if (dbo is Sphere) Spheres.Add((Sphere)dbo);
                else if (dbo is Tec) Tecs.Add((Tec)dbo);
                else if (dbo is Tie) Ties.Add((Tie)dbo);
                else if (dbo is Text) Texts.Add((Text)dbo);
                else if (dbo is Torus) Toruses.Add((Torus)dbo);
                else if (dbo is Tracker) Trackers.Add((Tracker)dbo);
                else if (dbo is SolidBrick) SolidBricks.Add((SolidBrick)dbo);
                else if (dbo is SolidCone) SolidCones.Add((SolidCone)dbo);
                else if (dbo is SolidCylinder) SolidCylinders.Add((SolidCylinder)dbo);
                else if (dbo is SolidEllipsoid) SolidEllipsoids.Add((SolidEllipsoid)dbo);
                else if (dbo is SolidSphere) SolidSpheres.Add((SolidSphere)dbo);
                else if (dbo is Spline) Splines.Add((Spline)dbo);
                // Every pass must reach this step, matched or not. A continue or early exit placed
                // above it would loop forever on the same object.
                dbIt.Step();
            }

            // Collections that are not drawing entities are fetched by direct queries after the
            // walk. Each assignment replaces the empty instance set by Initialize. Only some of
            // these calls take searchXREFS, so the others ignore that setting.
            CaseSets = TD.GetCaseSets();
            // Built straight from the session rather than returned by a query, like Domains below.
            LogicObjects = new LogicObjects(TD, searchXREFS);
            MaterialStacks = TD.GetMaterialStacks(searchXREFS);
            Notes = TD.GetNotes();
            Symbols = TD.GetSymbols();
            ThermoPropAliases = TD.ThermoPropAliasManager.GetAliases();
            ThermoPropss = TD.GetThermoPropss(searchXREFS);
            Datasets = TD.DatasetManager.GetDatasets();

            // FloCAD stuff
            PipeStdSignatures = TD.GetPipeStdSignatures();

            // RAdCAD stuff
            OpticalPropss = TD.GetOpticalPropss(searchXREFS);
            Orbits = TD.GetOrbits();
            // Rebuilt from the session on each update, replacing the empty Domains set by
            // Initialize.
            Domains = new Domains(TD);

            Layers = TD.GetLayers(searchXREFS);
            RadiationAnalysisGroups = TD.RadiationAnalysisGroupManager.GetRadiationGroups();
            Submodels = TD.GetSubmodels(searchXREFS);
            FluidSubmodels = TD.GetFluidSubmodels(searchXREFS);
            DwgUnits = TD.GetDwgUnits();
        }


        #region Properties
        /// <summary>
        /// Case Sets.
        /// </summary>
        [DataMember]
        public List<CaseSet> CaseSets { get; set; }

        /// <summary>
        /// Conductors.
        /// </summary>
        [DataMember]
        public List<Conductor> Conductors { get; set; }

        /// <summary>
        /// Contactors.
        /// </summary>
        [DataMember]
        public List<Contactor> Contactors { get; set; }

        /// <summary>
        /// Heat loads.
        /// </summary>
        [DataMember]
        public List<HeatLoad> HeatLoads { get; set; }

        /// <summary>
        /// Heaters.
        /// </summary>
        [DataMember]
        public List<Heater> Heaters { get; set; }

        /// <summary>
        /// Logic objects.
        /// </summary>
        [DataMember]
        public LogicObjects LogicObjects { get; set; }

        /// <summary>
        /// Material stacks.
        /// </summary>
        [DataMember]
        public List<MaterialStack> MaterialStacks { get; set; }

        /// <summary>
        /// Nodes.
        /// </summary>
        [DataMember]
        public List<Node> Nodes { get; set; }

        /// <summary>
        /// Notes.
        /// </summary>
        [DataMember]
        public Notes Notes { get; set; }

        /// <summary>
        /// Pressure loads.
        /// </summary>
        [DataMember]
        public List<PressureLoad> PressureLoads { get; set; }

        /// <summary>
        /// Symbols.
        /// </summary>
        [DataMember]
        public List<Symbol> Symbols { get; set; }

        /// <summary>
        /// Surface TECs.
        /// </summary>
        [DataMember]
        public List<Tec> Tecs { get; set; }

        /// <summary>
        /// Single-line texts.
        /// </summary>
        [DataMember]
        public List<Text> Texts { get; set; }

        /// <summary>
        /// Thermophysical property aliases, each held as a pair of strings.
        /// </summary>
        [DataMember]
        public List<Tuple<string, string>> ThermoPropAliases { get; set; }

        /// <summary>
        /// Thermo-physical properties.
        /// </summary>
        [DataMember]
        public List<ThermoProps> ThermoPropss { get; set; }

        /// <summary>
        /// Datasets used for post-processing.
        /// </summary>
        [DataMember]
        public List<Dataset> Datasets { get; set; }


        // FloCAD stuff
        /// <summary>
        /// Capillary pumps.
        /// </summary>
        [DataMember]
        public List<Cappmp> Cappmps { get; set; }

        /// <summary>
        /// Compartments.
        /// </summary>
        [DataMember]
        public List<Compartment> Compartments { get; set; }

        /// <summary>
        /// Locators.
        /// </summary>
        [DataMember]
        public List<FkLocator> FkLocators { get; set; }

        /// <summary>
        /// Fluid submodels.
        /// </summary>
        [DataMember]
        public List<FluidSubmodel> FluidSubmodels { get; set; }

        /// <summary>
        /// FTIEs.
        /// </summary>
        [DataMember]
        public List<FTie> FTies { get; set; }

        /// <summary>
        /// Interfaces.
        /// </summary>
        [DataMember]
        public List<IFace> IFaces { get; set; }

        /// <summary>
        /// Lumps.
        /// </summary>
        [DataMember]
        public List<Lump> Lumps { get; set; }

        /// <summary>
        /// Paths.
        /// </summary>
        [DataMember]
        public List<Path> Paths { get; set; }

        /// <summary>
        /// Pipes.
        /// </summary>
        [DataMember]
        public List<Pipe> Pipes { get; set; }

        /// <summary>
        /// Pipe standard signatures.
        /// </summary>
        [DataMember]
        public List<PipeStdSignatureData> PipeStdSignatures { get; set; }

        /// <summary>
        /// Ports.
        /// </summary>
        [DataMember]
        public List<Port> Ports { get; set; }

        /// <summary>
        /// Tees.
        /// </summary>
        [DataMember]
        public List<Tee> Tees { get; set; }

        /// <summary>
        /// Ties.
        /// </summary>
        [DataMember]
        public List<Tie> Ties { get; set; }


        // RadCAD stuff
        /// <summary>
        /// RadCAD assemblies.
        /// </summary>
        [DataMember]
        public List<Assembly> Assemblies { get; set; }

        /// <summary>
        /// RadCAD cones.
        /// </summary>
        [DataMember]
        public List<Cone> Cones { get; set; }

        /// <summary>
        /// RadCAD cylinders.
        /// </summary>
        [DataMember]
        public List<Cylinder> Cylinders { get; set; }

        /// <summary>
        /// RadCAD disks.
        /// </summary>
        [DataMember]
        public List<Disk> Disks { get; set; }

        /// <summary>
        /// RadCAD ellipses.
        /// </summary>
        [DataMember]
        public List<Ellipse> Ellipses { get; set; }

        /// <summary>
        /// RadCAD ellipsoids.
        /// </summary>
        [DataMember]
        public List<Ellipsoid> Ellipsoids { get; set; }

        /// <summary>
        /// RadCAD elliptic cones.
        /// </summary>
        [DataMember]
        public List<EllipticCone> EllipticCones { get; set; }

        /// <summary>
        /// RadCAD elliptic cylinders.
        /// </summary>
        [DataMember]
        public List<EllipticCylinder> EllipticCylinders { get; set; }

        /// <summary>
        /// RadCAD FEM importers.
        /// </summary>
        [DataMember]
        public List<FEMeshImporter> FEMeshImporters { get; set; }

        /// <summary>
        /// RadCAD mesh FDs.
        /// </summary>
        [DataMember]
        public List<MeshFD> MeshFDs { get; set; }

        /// <summary>
        /// RadCAD offset paraboloids.
        /// </summary>
        [DataMember]
        public List<OffsetParaboloid> OffsetParaboloids { get; set; }

        /// <summary>
        /// RadCAD ogives.
        /// </summary>
        [DataMember]
        public List<Ogive> Ogives { get; set; }

        /// <summary>
        /// RadCAD optical properties.
        /// </summary>
        [DataMember]
        public List<OpticalProps> OpticalPropss { get; set; }

        /// <summary>
        /// RadCAD orbits.
        /// </summary>
        [DataMember]
        public List<Orbit> Orbits { get; set; }

        /// <summary>
        /// RadCAD parabolic troughs.
        /// </summary>
        [DataMember]
        public List<ParabolicTrough> ParabolicTroughs { get; set; }

        /// <summary>
        /// RadCAD paraboloids.
        /// </summary>
        [DataMember]
        public List<Paraboloid> Paraboloids { get; set; }

        /// <summary>
        /// RadCAD rectangles.
        /// </summary>
        [DataMember]
        public List<Rectangle> Rectangles { get; set; }

        /// <summary>
        /// RadCAD scarfed cones.
        /// </summary>
        [DataMember]
        public List<ScarfedCone> ScarfedCones { get; set; }

        /// <summary>
        /// RadCAD spheres.
        /// </summary>
        [DataMember]
        public List<Sphere> Spheres { get; set; }

        /// <summary>
        /// RadCAD toruses.
        /// </summary>
        [DataMember]
        public List<Torus> Toruses { get; set; }

        /// <summary>
        /// RadCAD trackers.
        /// </summary>
        [DataMember]
        public List<Tracker> Trackers { get; set; }

        /// <summary>
        /// Radcad FD Solid bricks.
        /// </summary>
        [DataMember]
        public List<SolidBrick> SolidBricks { get; set; }

        /// <summary>
        /// Radcad FD Solid cones.
        /// </summary>
        [DataMember]
        public List<SolidCone> SolidCones { get; set; }

        /// <summary>
        /// Radcad FD Solid cylinders.
        /// </summary>
        [DataMember]
        public List<SolidCylinder> SolidCylinders { get; set; }

        /// <summary>
        /// Radcad FD Solid ellipsoids.
        /// </summary>
        [DataMember]
        public List<SolidEllipsoid> SolidEllipsoids { get; set; }

        /// <summary>
        /// Radcad FD Solid spheres.
        /// </summary>
        [DataMember]
        public List<SolidSphere> SolidSpheres { get; set; }

        /// <summary>
        /// Radcad FEM linear triangles.
        /// </summary>
        [DataMember]
        public List<LinearTri> LinearTris { get; set; }

        /// <summary>
        /// Radcad FEM linear quads.
        /// </summary>
        [DataMember]
        public List<LinearQuad> LinearQuads { get; set; }

        /// <summary>
        /// Radcad FEM linear tets.
        /// </summary>
        [DataMember]
        public List<LinearTet> LinearTets { get; set; }

        /// <summary>
        /// Radcad FEM linear pyramids.
        /// </summary>
        [DataMember]
        public List<LinearPyramid> LinearPyramids { get; set; }

        /// <summary>
        /// Radcad FEM linear wedges.
        /// </summary>
        [DataMember]
        public List<LinearWedge> LinearWedges { get; set; }

        /// <summary>
        /// Radcad FEM linear bricks.
        /// </summary>
        [DataMember]
        public List<LinearBrick> LinearBricks { get; set; }

        /// <summary>
        /// Radcad FEM quadratic triangles.
        /// </summary>
        [DataMember]
        public List<QuadraticTri> QuadraticTris { get; set; }

        /// <summary>
        /// Radcad FEM quadratic quads.
        /// </summary>
        [DataMember]
        public List<QuadraticQuad> QuadraticQuads { get; set; }

        /// <summary>
        /// Radcad FEM quadratic tets.
        /// </summary>
        [DataMember]
        public List<QuadraticTet> QuadraticTets { get; set; }

        /// <summary>
        /// Radcad FEM quadratic pyramids.
        /// </summary>
        [DataMember]
        public List<QuadraticPyramid> QuadraticPyramids { get; set; }

        /// <summary>
        /// Radcad FEM quadratic wedges.
        /// </summary>
        [DataMember]
        public List<QuadraticWedge> QuadraticWedges { get; set; }

        /// <summary>
        /// Radcad FEM quadratic bricks.
        /// </summary>
        [DataMember]
        public List<QuadraticBrick> QuadraticBricks { get; set; }


        /// <summary>
        /// Domains.
        /// </summary>
        [DataMember]
        public Domains Domains { get; set; }

        /// <summary>
        /// Layers.
        /// </summary>
        [DataMember]
        public List<Layer> Layers { get; set; }

        /// <summary>
        /// Radiation analysis groups, each held as a pair of strings.
        /// </summary>
        [DataMember]
        public List<Tuple<string, string>> RadiationAnalysisGroups { get; set; }

        /// <summary>
        /// Submodels.
        /// </summary>
        [DataMember]
        public List<Submodel> Submodels { get; set; }

        /// <summary>
        /// AutoCAD drawing units.
        /// </summary>
        [DataMember]
        public UnitsData DwgUnits { get; set; }

        /// <summary>
        /// AutoCAD ellipses.
        /// </summary>
        [DataMember]
        public List<AcEllipse> AcEllipses { get; set; }

        /// <summary>
        /// AutoCAD arcs.
        /// </summary>
        [DataMember]
        public List<Arc> Arcs { get; set; }

        /// <summary>
        /// AutoCAD circles.
        /// </summary>
        [DataMember]
        public List<Circle> Circles { get; set; }

        /// <summary>
        /// AutoCAD helices.
        /// </summary>
        [DataMember]
        public List<Helix> Helices { get; set; }

        /// <summary>
        /// AutoCAD lines.
        /// </summary>
        [DataMember]
        public List<Line> Lines { get; set; }

        /// <summary>
        /// AutoCAD polylines.
        /// </summary>
        [DataMember]
        public List<Polyline> Polylines { get; set; }

        /// <summary>
        /// AutoCAD polyline3ds.
        /// </summary>
        [DataMember]
        public List<Polyline3d> Polyline3ds { get; set; }

        /// <summary>
        /// AutoCAD splines.
        /// </summary>
        [DataMember]
        public List<Spline> Splines { get; set; }


        /// <summary>
        /// The instance of <see cref="ThermalDesktop"/> to which the instance is connected.
        /// </summary>
        public ThermalDesktop TD { get; set; }
        #endregion

    }
}
