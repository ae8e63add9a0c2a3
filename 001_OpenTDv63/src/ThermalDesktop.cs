using OpenTDv63.AddIn;
using OpenTDv63.FloCAD;
using OpenTDv63.Internal.Communication;
using OpenTDv63.Internal.Control;
using OpenTDv63.Logging;
using OpenTDv63.PostProcessing;
using OpenTDv63.RadCAD;
using OpenTDv63.RadCAD.FdSolid;
using OpenTDv63.RadCAD.FEM;
using OpenTDv63.UserPreferences;
using OpenTDv63.Utility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace OpenTDv63
{
    /// <summary>
    /// Class for performing NetworkBasedAnalysis in Thermal Desktop
    /// </summary>
    public class ThermalDesktop : ITdConsole
    {
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates a <see cref="Measure" />.
        /// </summary>
        /// <returns></returns>
        public Measure CreateMeasure()
        {
            var child = TdProxy.CreateMeasure();
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="Measure" /> object for the Measure with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public Measure GetMeasure(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetMeasure(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="Measure" />'s in the current 3D view.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<Measure> GetMeasures(bool searchXREFS = false)
        {
            var children = TdProxy.GetMeasures(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }

        /// <summary>
        /// Get the <see cref="MeasureMappingTolerances" /> of the document.
        /// </summary>
        /// <returns></returns>
        public MeasureMappingTolerances GetMeasureMappingTolerances()
        {
            var child = TdProxy.GetMeasureMappingTolerances();
            child.setTdProxy(TdProxy);

            return child;
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)

        /// <summary>
        /// Create a 3D polyline with the given set of <see cref="Point3d" />.
        /// </summary>
        /// <param name="vertices"></param>
        /// <param name="closed"></param>
        /// <returns></returns>
        public Polyline3d CreatePolyline3d(IEnumerable<Point3d> vertices, bool closed = false)
        {
            try
            {
                var children = TdProxy.CreatePolyline3d(vertices.ToList(), closed);
                children.setTdProxy(TdProxy);

                return children;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }

        /// <summary>
        /// Get <see cref="Polyline3d" /> object for the Polyline3d with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public Polyline3d GetPolyline3d(string handle, bool searchXREFS = false)
        {
            try
            {
                var child = TdProxy.GetPolyline3d(handle, searchXREFS);
                child.setTdProxy(TdProxy);

                return child;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }

        /// <summary>
        /// Get a list of all <see cref="Polyline3d" />'s in the current 3D view.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<Polyline3d> GetPolyline3ds(bool searchXREFS = false)
        {
            try
            {
                var children = TdProxy.GetPolyline3ds(searchXREFS);
                foreach (var child in children)
                {
                    child.setTdProxy(TdProxy);
                }
                return children;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Create an arc in the current 2D view.
        /// </summary>
        /// <returns></returns>
        public Arc CreateArc()
        {
            try
            {
                var child = TdProxy.CreateArc();
                child.setTdProxy(TdProxy);

                return child;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }

        /// <summary>
        /// Get <see cref="Arc" /> object for the Arc with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public Arc GetArc(string handle, bool searchXREFS = false)
        {
            try
            {
                var child = TdProxy.GetArc(handle, searchXREFS);
                child.setTdProxy(TdProxy);

                return child;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }

        /// <summary>
        /// Get a list of all <see cref="Arc" />'s in the current 2D view.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<Arc> GetArcs(bool searchXREFS = false)
        {
            try
            {
                var children = TdProxy.GetArcs(searchXREFS);
                foreach (var child in children)
                {
                    child.setTdProxy(TdProxy);
                }

                return children;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates an ellipse.
        /// </summary>
        /// <returns></returns>
        public AcEllipse CreateAcEllipse()
        {
            try
            {
                var child = TdProxy.CreateAcEllipse();
                child.setTdProxy(TdProxy);

                return child;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }

        /// <summary>
        /// Get <see cref="AcEllipse" /> object for the Ellipse with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public AcEllipse GetAcEllipse(string handle, bool searchXREFS = false)
        {
            try
            {
                var child = TdProxy.GetAcEllipse(handle, searchXREFS);
                child.setTdProxy(TdProxy);

                return child;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }

        /// <summary>
        /// Get a list of all <see cref="AcEllipse" />'s in the current 2D view.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<AcEllipse> GetAcEllipses(bool searchXREFS = false)
        {
            try
            {
                var children = TdProxy.GetAcEllipses(searchXREFS);
                foreach (var child in children)
                {
                    child.setTdProxy(TdProxy);
                }

                return children;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates a <see cref="ArrayInterpolation" /> RadCAD Logic Object
        /// </summary>
        /// <param name="xValues"></param>
        /// <param name="yValues"></param>
        /// <param name="outputSymbol"></param>
        /// <returns></returns>
        public ArrayInterpolation CreateArrayInterpolation(IEnumerable<double> xValues, IEnumerable<double> yValues, string outputSymbol)
        {
            // Count enumerates each input, so a lazy sequence runs here and again at ToList. An
            // empty x or y list, or an empty symbol, is rejected before any remote call.
            if (xValues.Count() == 0)
            {
                throw new OpenTDException("xValues cannot be empty");
            }
            if (yValues.Count() == 0)
            {
                throw new OpenTDException("yValues cannot be empty");
            }
            if (outputSymbol.Length == 0)
            {
                throw new OpenTDException("outputSymbol cannot be of 0 length");
            }

            var child = new RcArrayInterpolationData();
            CheckStatus(TdProxy.CreateRcArrayInterpolation(out child, xValues.ToList(), yValues.ToList(), outputSymbol));
            return MakeChild(child);
        }

        /// <summary>
        /// The X and Y unit types are set before the generic copy.
        /// </summary>
        private ArrayInterpolation MakeChild(RcArrayInterpolationData x)
        {
            var xx = new ArrayInterpolation();
            xx.XUnitsType = x.XUnitsType;
            xx.YUnitsType = x.YUnitsType;
            return MakeChild(x, xx);
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)

        /// <summary>
        /// Creates a circle
        /// </summary>
        /// <returns></returns>
        public Circle CreateCircle()
        {
            try
            {
                var child = TdProxy.CreateCircle();
                child.setTdProxy(TdProxy);

                return child;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }

        /// <summary>
        /// Get <see cref="Circle" /> object for the Circle with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public Circle GetCircle(string handle, bool searchXREFS = false)
        {
            try
            {
                var child = TdProxy.GetCircle(handle, searchXREFS);
                child.setTdProxy(TdProxy);

                return child;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }

        /// <summary>
        /// Get a list of all <see cref="Circle" />'s in the current 2D view.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<Circle> GetCircles(bool searchXREFS = false)
        {
            try
            {
                var children = TdProxy.GetCircles(searchXREFS);
                foreach (var child in children)
                {
                    child.setTdProxy(TdProxy);
                }

                return children;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }
        #endregion


        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        public Contactor CreateContactor(IEnumerable<Connection> from, IEnumerable<Connection> to)
        {
            //validation performed by called method
            var x = TdProxy.CreateRcConn(from.ToList(), to.ToList());
            return MakeChild(x);
        }

        public Contactor CreateContactor(Connection from, IEnumerable<Connection> to)
        {
            //validation performed by called method
            var x = TdProxy.CreateRcConn(new List<Connection> { from }, to.ToList());
            return MakeChild(x);
        }

        public Contactor CreateContactor(IEnumerable<Connection> from, Connection to)
        {
            //validation performed by called method
            var x = TdProxy.CreateRcConn(from.ToList(), new List<Connection> { to } );
            return MakeChild(x);
        }

        public Contactor CreateContactor(Connection from, Connection to)
        {
            //validation performed by called method
            var x = TdProxy.CreateRcConn(new List<Connection> { from }, new List<Connection> { to });
            return MakeChild(x);
        }

        public Contactor GetContactor(string handle, bool searchXREFS = false)
        {
            //validation performed by called method
            var x = TdProxy.GetRcConn(handle, searchXREFS);
            return MakeChild(x);
        }
        
        public List<Contactor> GetContactors(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcConns(searchXREFS);

            var outputList = new List<Contactor>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        /// <summary>
        /// The contact conductance and TEC value are set by hand after the generic copy. The order
        /// is kept so that these values win over anything the mapping copied.
        /// </summary>
        private Contactor MakeChild(RcConnData x)
        {
            var xx = new Contactor();

            MakeChild(x, xx);

            xx.ContactCond = x.ContactCond;
            xx.TecValue = x.TecValue;

            return xx;
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        public FloCAD.Compartment CreateCompartment(List<List<Connection>> volumes, List<List<Connection>> surfaces = null)
        {
            // If no surfaces are given, one empty surface list is built for each volume, so both
            // lists have the same length when passed to TD.
            if (surfaces == null)
            {
                surfaces = new List<List<Connection>>();
                foreach (var volume in volumes)
                {
                    surfaces.Add(new List<Connection>());
                }
            }

            var child = TdProxy.CreateCompartment(volumes, surfaces);
            child.setTdProxy(TdProxy);

            return child;
        }

        public FloCAD.Compartment GetCompartment(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetCompartment(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }

        public List<FloCAD.Compartment> GetCompartments(bool searchXREFS = false)
        {
            var children = TdProxy.GetCompartments(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }

        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        public FloCAD.FkLocator CreateFkLocator(string attachedHandle, Point3d origin)
        {
            var child = TdProxy.CreateFkLocator(attachedHandle, origin);
            child.setTdProxy(TdProxy);

            return child;
        }

        public FloCAD.FkLocator GetFkLocator(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetFkLocator(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }

        public List<FloCAD.FkLocator> GetFkLocators(bool searchXREFS = false)
        {
            var children = TdProxy.GetFkLocators(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        public FloCAD.Tee CreateTee(IEnumerable<string> mainBranchHandles, string sideBranchHandle)
        {
            // A tee made with a side branch gets the origin (0,0,0).
            var child = TdProxy.CreateTee(mainBranchHandles.ToList(), sideBranchHandle, new Point3d(0, 0, 0));
            child.setTdProxy(TdProxy);

            return child;
        }

        public FloCAD.Tee CreateTee(IEnumerable<string> mainBranchHandles, Point3d origin)
        {
            // A tee made from an origin has no side branch and passes an empty handle instead.
            var child = TdProxy.CreateTee(mainBranchHandles.ToList(), string.Empty, origin);
            child.setTdProxy(TdProxy);

            return child;
        }

        public FloCAD.Tee GetTee(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetTee(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }

        public List<FloCAD.Tee> GetTees(bool searchXREFS = false)
        {
            var children = TdProxy.GetTees(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        public UDFACollection CreateUDFACollection()
        {
            var child = new RcLogicUDFACollectionData();
            CheckStatus(TdProxy.CreateRcLogicUDFACollection(out child));
            return MakeChild(child);
        }
        private UDFACollection MakeChild(RcLogicUDFACollectionData x)
        {
            var xx = new UDFACollection();
            return MakeChild(x, xx);
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        public Helix CreateHelix()
        {
            try
            {
                var child = TdProxy.CreateHelix();
                child.setTdProxy(TdProxy);

                return child;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }

        /// <summary>
        /// Get <see cref="Helix" /> object for the Helix with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>

        public Helix GetHelix(string handle, bool searchXREFS = false)
        {
            try
            {
                var child = TdProxy.GetHelix(handle, searchXREFS);
                child.setTdProxy(TdProxy);

                return child;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }
        /// <summary>
        /// Get a list of all <see cref="Helix" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<Helix> GetHelices(bool searchXREFS = false)
        {
            try
            {
                var children = TdProxy.GetHelixs(searchXREFS);
                foreach (var child in children)
                {
                    child.setTdProxy(TdProxy);
                }

                return children;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Get the <see cref="Model" /> object corresponding to ThermalDesktop object.
        /// </summary>
        /// <returns></returns>
        public Model GetModel()
        {
            return new Model(this);
        } 
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        public PID CreatePID()
        {
            var child = new RcPIDData();
            CheckStatus(TdProxy.CreateRcPID(out child));
            return MakeChild(child);
        }

        private PID MakeChild(RcPIDData x)
        {
            var xx = new PID();
            xx.DataUnits = x.DataUnits;
            xx.XUnits = x.XUnits;
            xx.YUnits = x.YUnits;
            return MakeChild(x, xx);
        }



        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        public Polyline CreatePolyline()
        {
            try
            {
                var child = TdProxy.CreatePolyline();
                child.setTdProxy(TdProxy);

                return child;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }

        /// <summary>
        /// Get <see cref="Polyline" /> object for the Polyline with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public Polyline GetPolyline(string handle, bool searchXREFS = false)
        {
            try
            {
                var child = TdProxy.GetPolyline(handle, searchXREFS);
                child.setTdProxy(TdProxy);

                return child;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }

        /// <summary>
        /// Get a list of all <see cref="Polyline" />'s in the current 2D view.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<Polyline> GetPolylines(bool searchXREFS = false)
        {
            try
            {
                var children = TdProxy.GetPolylines(searchXREFS);
                foreach (var child in children)
                {
                    child.setTdProxy(TdProxy);
                }

                return children;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Create a pressure dependent load
        /// </summary>
        /// <param name="appliedTo"></param>
        /// <returns></returns>
        public PressureLoad CreatePressureLoad(IEnumerable<Connection> appliedTo)
        {
            var child = TdProxy.CreatePressureLoad(appliedTo.ToList());
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="PressureLoad" /> object for the PressureLoad with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public PressureLoad GetPressureLoad(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetPressureLoad(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="PressureLoad" />'s.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<PressureLoad> GetPressureLoads(bool searchXREFS = false)
        {
            var children = TdProxy.GetPressureLoads(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates an elliptic cylinder radiation node.
        /// </summary>
        /// <returns></returns>
        public EllipticCylinder CreateEllipticCylinder()
        {
            try
            {
                var child = TdProxy.CreateEllipticCylinder();
                child.setTdProxy(TdProxy);

                return child;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }

        /// <summary>
        /// Get <see cref="EllipticCylinder" /> object for the elliptic cylinder with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public EllipticCylinder GetEllipticCylinder(string handle, bool searchXREFS = false)
        {
            try
            {
                var child = TdProxy.GetEllipticCylinder(handle, searchXREFS);
                child.setTdProxy(TdProxy);

                return child;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }

        /// <summary>
        /// Get a list of all <see cref="EllipticCylinder" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<EllipticCylinder> GetEllipticCylinders(bool searchXREFS = false)
        {
            try
            {
                var children = TdProxy.GetEllipticCylinders(searchXREFS);
                foreach (var child in children)
                {
                    child.setTdProxy(TdProxy);
                }

                return children;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)

        /// <summary>
        /// Creates a solid brick
        /// </summary>
        /// <returns></returns>
        public SolidBrick CreateSolidBrick()
        {
            var child = TdProxy.CreateSolidBrick();
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="SolidBrick" /> object for the Solid Brick with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public SolidBrick GetSolidBrick(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetSolidBrick(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="SolidBrick" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<SolidBrick> GetSolidBricks(bool searchXREFS = false)
        {
            var children = TdProxy.GetSolidBricks(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates a solid cone
        /// </summary>
        /// <returns></returns>
        public SolidCone CreateSolidCone()
        {
            var child = TdProxy.CreateSolidCone();
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="SolidCone" /> object for the Solid Cone with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public SolidCone GetSolidCone(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetSolidCone(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="SolidCone" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<SolidCone> GetSolidCones(bool searchXREFS = false)
        {
            var children = TdProxy.GetSolidCones(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)

        /// <summary>
        /// Creates a solid cylinder
        /// </summary>
        /// <returns></returns>
        public SolidCylinder CreateSolidCylinder()
        {
            var child = TdProxy.CreateSolidCylinder();
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="SolidCylinder" /> object for the Solid Cylinder with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public SolidCylinder GetSolidCylinder(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetSolidCylinder(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="SolidCylinder" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<SolidCylinder> GetSolidCylinders(bool searchXREFS = false)
        {
            var children = TdProxy.GetSolidCylinders(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)

        /// <summary>
        /// Creates a solid ellipsoid
        /// </summary>
        /// <returns></returns>
        public SolidEllipsoid CreateSolidEllipsoid()
        {
            var child = TdProxy.CreateSolidEllipsoid();
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="SolidEllipsoid" /> object for the Solid Ellipsoid with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public SolidEllipsoid GetSolidEllipsoid(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetSolidEllipsoid(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="SolidEllipsoid" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<SolidEllipsoid> GetSolidEllipsoids(bool searchXREFS = false)
        {
            var children = TdProxy.GetSolidEllipsoids(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates a solid sphere
        /// </summary>
        /// <returns></returns>
        public SolidSphere CreateSolidSphere()
        {
            var child = TdProxy.CreateSolidSphere();
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="SolidSphere" /> object for the Solid Sphere with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public SolidSphere GetSolidSphere(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetSolidSphere(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="SolidSphere" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<SolidSphere> GetSolidSpheres(bool searchXREFS = false)
        {
            var children = TdProxy.GetSolidSpheres(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        public LinearBrick CreateLinearBrick(IEnumerable<string> nodeHandles)
        {
            var child = TdProxy.CreateLinearBrick(nodeHandles.ToList());
            child.setTdProxy(TdProxy);

            return child;
        }
        public LinearBrick GetLinearBrick(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetLinearBrick(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }
        public List <LinearBrick> GetLinearBricks(bool searchXREFS = false)
        {
            var children = TdProxy.GetLinearBricks(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }
        public LinearPyramid CreateLinearPyramid(IEnumerable<string> nodeHandles)
        {
            var child = TdProxy.CreateLinearPyramid(nodeHandles.ToList());
            child.setTdProxy(TdProxy);

            return child;
        }
        public LinearPyramid GetLinearPyramid(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetLinearPyramid(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }
        public List<LinearPyramid> GetLinearPyramids(bool searchXREFS = false)
        {
            var children = TdProxy.GetLinearPyramids(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }
        public LinearQuad CreateLinearQuad(IEnumerable<string> nodeHandles)
        {
            var child = TdProxy.CreateLinearQuad(nodeHandles.ToList());
            child.setTdProxy(TdProxy);

            return child;
        }
        public LinearQuad GetLinearQuad(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetLinearQuad(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }
        public List<LinearQuad> GetLinearQuads(bool searchXREFS = false)
        {
            var children = TdProxy.GetLinearQuads(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }
        public LinearTet CreateLinearTet(IEnumerable<string> nodeHandles)
        {
            var child = TdProxy.CreateLinearTet(nodeHandles.ToList());
            child.setTdProxy(TdProxy);

            return child;
        }
        public LinearTet GetLinearTet(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetLinearTet(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }
        public List<LinearTet> GetLinearTets(bool searchXREFS = false)
        {
            var children = TdProxy.GetLinearTets(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }
        public LinearTri CreateLinearTri(IEnumerable<string> nodeHandles)
        {
            var child = TdProxy.CreateLinearTri(nodeHandles.ToList());
            child.setTdProxy(TdProxy);

            return child;
        }
        public LinearTri GetLinearTri(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetLinearTri(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }
        public List<LinearTri> GetLinearTris(bool searchXREFS = false)
        {
            var children = TdProxy.GetLinearTris(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }
        public LinearWedge CreateLinearWedge(IEnumerable<string> nodeHandles)
        {
            var child = TdProxy.CreateLinearWedge(nodeHandles.ToList());
            child.setTdProxy(TdProxy);

            return child;
        }
        public LinearWedge GetLinearWedge(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetLinearWedge(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }
        public List<LinearWedge> GetLinearWedges(bool searchXREFS = false)
        {
            var children = TdProxy.GetLinearWedges(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }
        public QuadraticBrick CreateQuadraticBrick(IEnumerable<string> nodeHandles)
        {
            var child = TdProxy.CreateQuadraticBrick(nodeHandles.ToList());
            child.setTdProxy(TdProxy);

            return child;
        }
        public QuadraticBrick GetQuadraticBrick(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetQuadraticBrick(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }
        public List<QuadraticBrick> GetQuadraticBricks(bool searchXREFS = false)
        {
            var children = TdProxy.GetQuadraticBricks(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }
        public QuadraticPyramid CreateQuadraticPyramid(IEnumerable<string> nodeHandles)
        {
            var child = TdProxy.CreateQuadraticPyramid(nodeHandles.ToList());
            child.setTdProxy(TdProxy);

            return child;
        }
        public QuadraticPyramid GetQuadraticPyramid(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetQuadraticPyramid(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }
        public List<QuadraticPyramid> GetQuadraticPyramids(bool searchXREFS = false)
        {
            var children = TdProxy.GetQuadraticPyramids(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }
        public QuadraticQuad CreateQuadraticQuad(IEnumerable<string> nodeHandles)
        {
            var child = TdProxy.CreateQuadraticQuad(nodeHandles.ToList());
            child.setTdProxy(TdProxy);

            return child;
        }
        public QuadraticQuad GetQuadraticQuad(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetQuadraticQuad(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }
        public List<QuadraticQuad> GetQuadraticQuads(bool searchXREFS = false)
        {
            var children = TdProxy.GetQuadraticQuads(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }
        public QuadraticTet CreateQuadraticTet(IEnumerable<string> nodeHandles)
        {
            var child = TdProxy.CreateQuadraticTet(nodeHandles.ToList());
            child.setTdProxy(TdProxy);

            return child;
        }
        public QuadraticTet GetQuadraticTet(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetQuadraticTet(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }
        public List<QuadraticTet> GetQuadraticTets(bool searchXREFS = false)
        {
            var children = TdProxy.GetQuadraticTets(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }
        public QuadraticTri CreateQuadraticTri(IEnumerable<string> nodeHandles)
        {
            var child = TdProxy.CreateQuadraticTri(nodeHandles.ToList());
            child.setTdProxy(TdProxy);

            return child;
        }
        public QuadraticTri GetQuadraticTri(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetQuadraticTri(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }
        public List<QuadraticTri> GetQuadraticTris(bool searchXREFS = false)
        {
            var children = TdProxy.GetQuadraticTris(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }
        public QuadraticWedge CreateQuadraticWedge(IEnumerable<string> nodeHandles)
        {
            var child = TdProxy.CreateQuadraticWedge(nodeHandles.ToList());
            child.setTdProxy(TdProxy);

            return child;
        }
        public QuadraticWedge GetQuadraticWedge(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetQuadraticWedge(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }
        public List<QuadraticWedge> GetQuadraticWedges(bool searchXREFS = false)
        {
            var children = TdProxy.GetQuadraticWedges(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }

        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Create an orbit with the given name.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Orbit CreateOrbit(string name)
        {
            Orbit child;
            CheckStatus(TdProxy.CreateOrbit(out child, name));
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Delete the orbit object with the given name.
        /// </summary>
        /// <param name="name"></param>
        public void DeleteOrbit(string name)
        {
            CheckStatus(TdProxy.DeleteOrbit(name));
        }

        /// <summary>
        /// Get the orbit object with the given name.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Orbit GetOrbit(string name)
        {
            try
            {
                // Single throws on no match or on a duplicate name, and both become the same
                // not-found message.
                return GetOrbits().Single(o => o.Name == name);
            }
            catch
            {
                throw new OpenTDException(string.Format("Could not get an orbit named '{0}'.", name));
            }
        }

        /// <summary>
        /// Get a list of all <see cref="Orbit" /> objects in the document.
        /// </summary>
        /// <returns></returns>
        public List<Orbit> GetOrbits()
        {
            var children = new List<Orbit>();
            CheckStatus(TdProxy.GetOrbits(out children, false));
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }

            return children;
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Create a RadCAD Polygon with the given set of vertices.
        /// </summary>
        /// <param name="vertices"></param>
        /// <returns></returns>
        public Polygon CreatePolygon(IEnumerable<Point3d> vertices)
        {
            try
            {
                var children = TdProxy.CreatePolygon(vertices.ToList());
                children.setTdProxy(TdProxy);

                return children;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }

        /// <summary>
        /// Get <see cref="Polygon" /> object for the Polygon with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public Polygon GetPolygon(string handle)
        {
            try
            {
                var child = TdProxy.GetPolygon(handle);
                child.setTdProxy(TdProxy);

                return child;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }

        /// <summary>
        /// Get a list of all <see cref="Polygon" />'s in the current 3D view.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<Polygon> GetPolygons(bool searchXREFS = false)
        {
            try
            {
                var children = TdProxy.GetPolygons(searchXREFS);
                foreach (var child in children)
                {
                    child.setTdProxy(TdProxy);
                }
                return children;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Create a <see cref="Tracker" />.
        /// </summary>
        /// <param name="origin"></param>
        /// <returns></returns>
        public RadCAD.Tracker CreateTracker(Point3d origin)
        {
            var x = TdProxy.CreateTracker(origin);

            var child = new RadCAD.Tracker();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="Tracker" /> for the tracker with the given handle.
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public RadCAD.Tracker GetTracker(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetTracker(handle, searchXREFS);

            var child = new RadCAD.Tracker();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="Tracker" />'s in the document.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<RadCAD.Tracker> GetTrackers(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetTrackers(searchXREFS);

            var outputList = new List<RadCAD.Tracker>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private RadCAD.Tracker MakeChild(RcTrackerData x)
        {
            var xx = new RadCAD.Tracker();

            return MakeChild(x, xx);
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates a <see cref="Spline" />.
        /// </summary>
        /// <returns></returns>
        public Spline CreateSpline()
        {
            try
            {
                var child = TdProxy.CreateSpline();
                child.setTdProxy(TdProxy);

                return child;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }

        /// <summary>
        /// Get <see cref="Spline" /> object for the Spline with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public Spline GetSpline(string handle, bool searchXREFS = false)
        {
            try
            {
                var child = TdProxy.GetSpline(handle, searchXREFS);
                child.setTdProxy(TdProxy);

                return child;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }

        /// <summary>
        /// Get a list of all <see cref="Spline" />'s in the current 3D view.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<Spline> GetSplines(bool searchXREFS = false)
        {
            try
            {
                var children = TdProxy.GetSplines(searchXREFS);
                foreach (var child in children)
                {
                    child.setTdProxy(TdProxy);
                }

                return children;
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        public Tec CreateTec(IEnumerable<Connection> from, IEnumerable<Connection> to)
        {
            //validation performed by called method
            var x = TdProxy.CreateRcTec(from.ToList(), to.ToList());
            return MakeChildTec(x);
        }

        public Tec CreateTec(Connection from, IEnumerable<Connection> to)
        {
            //validation performed by called method
            var x = TdProxy.CreateRcTec(new List<Connection> { from }, to.ToList());
            return MakeChildTec(x);
        }

        public Tec CreateTec(IEnumerable<Connection> from, Connection to)
        {
            //validation performed by called method
            var x = TdProxy.CreateRcTec(from.ToList(), new List<Connection> { to });
            return MakeChildTec(x);
        }

        public Tec CreateTec(Connection from, Connection to)
        {
            //validation performed by called method
            var x = TdProxy.CreateRcTec(new List<Connection> { from }, new List<Connection> { to });
            return MakeChildTec(x);
        }

        public Tec GetTec(string handle, bool searchXREFS = false)
        {
            //validation performed by called method
            var x = TdProxy.GetRcTec(handle, searchXREFS);
            return MakeChildTec(x);
        }

        public List<Tec> GetTecs(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcTecs(searchXREFS);

            var outputList = new List<Tec>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChildTec(x));
            }

            return outputList;
        }

        /// <summary>
        /// Tecs are read back as connection data with the same shape as contactors and are mapped
        /// to the Tec type.
        /// </summary>
        private Tec MakeChildTec(RcConnData x)
        {
            var xx = new Tec();

            return MakeChild(x, xx);
        }
        #endregion

        #region Constructors and Properties
        private static readonly Logger log = LoggerFactory.GetLogger(typeof(ThermalDesktop).ToString());


        /// <summary>
        /// The managers and helpers are created before any connection, and they are given the proxy
        /// only when TdProxy is set.
        /// </summary>
        public ThermalDesktop(string dwgPathname)
        {
            ConnectConfig = new TdConnectConfig();
            ConnectConfig.DwgPathname = dwgPathname;

            autocadConfig = new AutocadConfig();

            UserPreferences = new UserPreferences.UserPreferences(this);
            DatasetManager = new DatasetManager(this);
            RadiationAnalysisGroupManager = new RadiationAnalysisGroupManager();
            ThermoPropAliasManager = new ThermoPropAliasManager();
            OpticalPropAliasManager = new OpticalPropAliasManager();
            CaseSetManager = new CaseSetManager(this);
            
            comEmulator = new LegacyComEmulator();

            ProgressBar = new AddIn.ProgressBar(this);
            UserBreak = new UserBreak(this);

            UCS = new UCS(this);
        }

        /// <summary>
        /// The base constructor runs first and builds all managers, so setting TdProxy afterwards
        /// passes the commander on to them.
        /// </summary>
        public ThermalDesktop(ITdCommander commander)
            : this(string.Empty)
        {
            TdProxy = commander;
            ConnectConfig.Type = TdConnectConfig.Types.INPROCESS;
        }

        public ThermalDesktop() : this(string.Empty) { }

        /// <summary>
        /// Configuration used when connecting to the ThermalDesktop instance.
        /// </summary>
        public TdConnectConfig ConnectConfig { get; set; }

        /// <summary>
        /// Proxy for calling TD routines.
        /// </summary>
        internal ITdCommander TdProxy
        {
            get
            {
                return _TdProxy;
            }
            // Setting the proxy also passes it to the managers that keep their own copy, so they
            // never call a stale or null channel after a reconnect.
            private set
            {
                _TdProxy = value;
                // These null checks are needed because the base constructor has not created the
                // managers yet if the proxy is set during construction.
                if (RadiationAnalysisGroupManager != null) RadiationAnalysisGroupManager.TdProxy = value;
                if (ThermoPropAliasManager != null) ThermoPropAliasManager.TdProxy = value;
                if (OpticalPropAliasManager != null) OpticalPropAliasManager.TdProxy = value;
                if (comEmulator != null) comEmulator.setTdProxy(value);
            }
        }
        private ITdCommander _TdProxy;

        /// <summary>
        /// Configuration of the Autocad instance in which Thermal Desktop is running.
        /// </summary>
        private AutocadConfig autocadConfig { get; set; }

        LegacyComEmulator comEmulator;

        /// <summary>
        /// Gets access to the User Preferences of the ThermalDesktop instance.
        /// </summary>
        public UserPreferences.UserPreferences UserPreferences { get; private set; }

        /// <summary>
        /// Gets access to the Case Sets of the ThermalDesktop instance.
        /// </summary>
        public CaseSetManager CaseSetManager { get; private set; }


        /// <summary>
        /// Gets access to the <see cref="DatasetManager" /> for the ThermalDesktop instance.
        /// </summary>
        public DatasetManager DatasetManager { get; private set; }


        /// <summary>
        /// Gets access to the <see cref="RadiationAnalysisGroupManager" /> for the ThermalDesktop instance
        /// </summary>
        public RadiationAnalysisGroupManager RadiationAnalysisGroupManager { get; private set; }


        public ThermoPropAliasManager ThermoPropAliasManager { get; private set; }
        public OpticalPropAliasManager OpticalPropAliasManager { get; private set; }
        
        public AddIn.ProgressBar ProgressBar { get; private set; }

        public UCS UCS { get; private set; }

        private IUserBreak UserBreak
        {
            get;
            set;
        } 
        #endregion

        /// <summary>
        /// Update all data from ThermalDesktop. This could alternativley be done by reconnecting.
        /// </summary>
        public void UpdateFromTD()
        {
            UserPreferences.UpdateFromTD();
            CaseSetManager.UpdateFromTD();
            UCS.UpdateFromTD();
        }

        /// <summary>
        /// Creates an instance of TdCommander proxy class and executes a connection request, to either attach to a 
        /// currently running instance of ThermalDesktop, attach to an instance already running the TdCommander service,
        /// or start and attach to a new instance.
        /// </summary>
        public void Connect()
        {
            log.LogInfo("Connect() starting");

            ConnectConfig.Validate();

            // IsConnected swallows every error and returns false, so an unset or broken proxy
            // counts as not connected and the connection goes ahead. An INPROCESS commander is live
            // from its constructor, so that type goes on to its own check below.
            if (ConnectConfig.Type != TdConnectConfig.Types.INPROCESS && IsConnected())
            {
                throw new OpenTDException("Already connected to an instance of TD");
            }

            autocadConfig.DwgPathname = ConnectConfig.DwgPathname;
            autocadConfig.ExePathForStart = ConnectConfig.AcadExePathname;           
            autocadConfig.StartDirectory = ConnectConfig.StartDirectory;
            autocadConfig.Visible = ConnectConfig.AcadVisible;
            autocadConfig.ShowSplashScreen = ConnectConfig.ShowAcadSplashScreen;            
            autocadConfig.AdditionalCommandline = ConnectConfig.AdditionalAcadCommandline;

            switch (ConnectConfig.Type)
            {
                case TdConnectConfig.Types.ATTACH_TO_TD:
                    log.LogInfo("Forcing ATTACH_TO_TD");
                    AttachToTd();
                    break;
                // In AUTO mode any failure to attach, whatever its cause, falls back to starting a
                // new TD instance.
                case TdConnectConfig.Types.AUTO:
                    // Would be good to understand what the issue is when attach to TD is not possible.
                    // Just doing a "Exception" catch all seems like bad coding, but I don't know what else to 
                    // do at this point.
                    try
                    {
                        AttachToTd();
                    }
                    catch
                    {
                        StartNewTd();
                    }
                    break;
                case TdConnectConfig.Types.START_NEW_TD:
                    log.LogInfo("Forcing START_NEW_TD");
                    StartNewTd();
                    break;
                // For an in-process connection the proxy comes from the ITdCommander constructor,
                // so there is nothing to connect, only a check that it was supplied.
                case TdConnectConfig.Types.INPROCESS:
                    if (TdProxy == null)
                    {
                        throw new OpenTDException("For INPROCESS connection, TdProxy cannot be null.");
                    }
                    break;
            }
            // UpdateFromTD runs after every connection type so that preferences, case sets and UCS
            // match the connected document before the object is used.
            UpdateFromTD();
        }

        public void Connect(TdConnectConfig connectConfig)
        {
            ConnectConfig = connectConfig;
            Connect();
        }

        public void Connect(string dwgPathname)
        {
            ConnectConfig.DwgPathname = dwgPathname;
            Connect();
        }

        /// <summary>
        /// Creates a task which cinnects to the OpenT service
        /// </summary>
        /// <returns></returns>
        public Task ConnectAsync()
        {
            // The connection runs on a thread-pool task, so failures appear only when the returned
            // Task is awaited or its result is read.
            return Task.Factory.StartNew(() => this.Connect());
        }        

        /// <summary>
        /// This method can be used if an IDE for a dotnet language is not available, to execute some dotnet code.
        /// A temporary class will be placed in a file to be executed.  This class will have a method that will be 
        /// dynamically linked to that executed by this method.
        /// </summary>
        public void _Scratchpad()
        {
            TdProxy._Scratchpad();
        }

        #region Private Methods
        private void AttachToTd()
        {
            try
            {
                ConnectService(ConnectConfig.PipeEndpointNameAttachToTD);
            }
            catch (Exception e)
            {
                // The last argument marks the failure as one that can be retried, so AUTO mode can
                // fall back to starting a new instance.
                LoggerFactory.LogAndThrowException(string.Format("AttachToTd(): Could not connect to OpenTDv63 server at endpoint name '{0}'", ConnectConfig.PipeEndpointNameAttachToTD), 
                    log, e, true);  //will retry with launcher                
            }
        }

        internal void ConnectService(string name)
        {
            // An empty endpoint name would give a pipe address with no name, so it is rejected
            // before a channel is built.
            if (string.IsNullOrWhiteSpace(name))
            {
                throw new Exception("Endpoint name was null or empty.");
            }

            string address = TdConnectConfig.PipeBaseAddress + name;

            try
            {
                // The send timeout is 24 days and the receive limit is Int32.MaxValue, so long TD
                // operations and large replies such as captured bitmaps or big entity lists are
                // not cut off by the binding's default limits.
                var factory = new ChannelFactory<ITdCommander>(
                    new NetNamedPipeBinding(NetNamedPipeSecurityMode.Transport)
                    {
                        SendTimeout = new TimeSpan(24, 0, 0, 0),
                        MaxReceivedMessageSize = Int32.MaxValue
                    },
                    new EndpointAddress(address));
                TdProxy = factory.CreateChannel();
            }
            catch (Exception e)
            {
                LoggerFactory.LogAndThrowException(string.Format("There was a problem creating the OpenTDv63 client at address '{0}'", name), log, e);
            }

            // Creating the channel does not contact the server, so IsConnected is the first real
            // round trip; a failure here is logged and rethrown so that StartServiceAndConnect can
            // retry.
            if (!IsConnected())
            {
                LoggerFactory.LogAndThrowException(string.Format("There was a problem connecting the OpenTDv63 client at address '{0}'", name), log, null, true);
                return;
            }
            log.LogInfo(string.Format("Successfully connected the OpenTDv63 client at address '{0}'", name));
        }

        private void StartNewTd()
        {
            // This may be too extreme.  The means of getting TDs to work together on a single DwgPathname should be understood before
            // implementing this
            if (!string.IsNullOrWhiteSpace(ConnectConfig.DwgPathname) &&
                FileUtility.IsFileLocked(new System.IO.FileInfo(ConnectConfig.DwgPathname)))
            {
                throw new Exception("Can't start a new TD instance with DwgPathname " + ConnectConfig.DwgPathname + " since it is already open in another process.");
            }

            StartServiceAndConnect();
        }

        private void StartServiceAndConnect()
        {
            TdCommanderLauncher launcher = new TdCommanderLauncher(autocadConfig);

            launcher.StartService(ConnectConfig.PipeEndpointNameStartNewTD);

            var delayMs = ConnectConfig.StartTimeout.DelayMs;
            var numTries = ConnectConfig.StartTimeout.NumberOfTries;

            bool connectionSuccessful = false;
            int tries = 0;
            // This placeholder is replaced by the first caught exception, so it is never the
            // exception that gets reported.
            Exception lastException = new Exception("TBD");  //will be set during "while" loop
            // A new TD instance needs time to start the service, so connection is retried up to
            // NumberOfTries times with DelayMs between tries. For example, 60 tries at 1000 ms
            // waits about a minute before giving up.
            while (!connectionSuccessful && tries < numTries)
            {
                try
                {
                    ConnectService(ConnectConfig.PipeEndpointNameStartNewTD);
                    connectionSuccessful = true;
                }
                catch (Exception e)
                {
                    Thread.Sleep(delayMs);
                    tries++;
                    lastException = e;
                }
            }

            // The loop ends either on success or after numTries failures, so tries reaching
            // numTries means every attempt failed and lastException holds the latest cause.
            if (tries >= numTries)
            {
                LoggerFactory.LogAndThrowException(string.Format("StartServiceAndConnect: Timed out connecting to OpenTDv63 server at endpoint name '{0}'", 
                    ConnectConfig.PipeEndpointNameStartNewTD), log, lastException);
            }
        }
        #endregion

        /// <summary>
        /// A successful stop drops the channel, so a CommunicationException is the expected sign of
        /// success and a normal return means the service may still be running.
        /// </summary>
        public bool StopService()
        {
            try
            {
                TdProxy.StopService();
                log.LogWarn("Tried to StopService, but did not receive CommunicationException.");
                return false;
            }
            catch (CommunicationException)
            {
                return true;
            }
        }

        public void LockTD()
        {
            CheckStatus(TdProxy.LockTD());
        }

        public void UnlockTD()
        {
            CheckStatus(TdProxy.UnlockTD());
        }

        public void BringToFront()
        {
            CheckStatus(TdProxy.BringToFront());
        }

        public void Print(string text)
        {
            CheckStatus(TdProxy.Print(text));
        }

        void ITdConsole.SetProgressTitle(string title)
        {
            ProgressBar.SetTitle(title);
        }

        void ITdConsole.SetProgress(int progressPercent)
        {
            ProgressBar.SetProgress(progressPercent);
        }
        void ITdConsole.ShowProgress()
        {
            ProgressBar.Show();
        }
        void ITdConsole.HideProgress()
        {
            ProgressBar.Hide();
        }

        IUserBreak ITdConsole.GetUserBreak()
        {
            return UserBreak;
        }

        /// <summary>
        /// Captures a copy of the current graphics window.
        /// </summary>
        /// <returns></returns>
        public Bitmap CaptureGraphicsArea()
        {
            Bitmap bitmap;
            CheckStatus(TdProxy.CaptureGraphicsArea(out bitmap));
            return bitmap;
        }

        /// <summary>
        /// Deletes the entity with the given handle.
        /// </summary>
        /// <param name="x"></param>
        public void DeleteEntity(TdDbEntityData x)
        {
            CheckStatus(TdProxy.DeleteEntity(x.Handle));
        }

        /// <summary>
        /// Exports Node Information into TD Text Objects
        /// </summary>
        /// <param name="x"></param>
        public List<string> ExportNodeInfo(ExportNodeInfoOptionsData x)
        {
            List<string> children;
            CheckStatus(TdProxy.ExportNodeInfo(x, out children));
            return children;
        }

        public List<T> Filter<T>(List<T> inputList, Predicate<T> filter)
        {
            return inputList.Where(x => filter(x)).ToList();
        }

        public UnitsData GetDwgUnits()
        {
            return TdProxy.GetDwgUnits();
        }

        /// <summary>
        /// Assigns value of the named Autocad (Thermal Desktop) variable to value parameter.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void GetAutocadVariable(string name, out int value)
        {
            AutocadVariableData x;
            CheckStatus(TdProxy.GetAutocadVariable(name, out x));
            // The type of the variable is checked against the out parameter, so asking for the
            // wrong type throws and leaves no value converted.
            if (x.Type != AutocadVariableData.Types.INT) throw new OpenTDException("Autocad variable " + name + " is of type " + x.Type.ToString() + ", not INT");
            value = x.ValueInt;
        }

        /// <summary>
        /// Assigns value of the named Autocad (Thermal Desktop) variable to value parameter.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void GetAutocadVariable(string name, out double value)
        {
            AutocadVariableData x;
            CheckStatus(TdProxy.GetAutocadVariable(name, out x));
            if (x.Type != AutocadVariableData.Types.DOUBLE) throw new OpenTDException("Autocad variable " + name + " is of type " + x.Type.ToString() + ", not DOUBLE");
            value = x.ValueDouble;
        }

        /// <summary>
        ///  Assigns value of the named Autocad (Thermal Desktop) variable to value parameter.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void GetAutocadVariable(string name, out string value)
        {
            AutocadVariableData x;
            CheckStatus(TdProxy.GetAutocadVariable(name, out x));
            if (x.Type != AutocadVariableData.Types.STRING) throw new OpenTDException("Autocad variable " + name + " is of type " + x.Type.ToString() + ", not STRING");
            value = x.ValueString;
        }

        /// <summary>
        /// Get command history from Autocad ("Thermal Desktop") and return it as a string.
        /// </summary>
        public string GetCommandHistory()
        {
            // copyhist puts the command history on the clipboard, and the clipboard is read below.
            // The 1000 ms default delay of SendCommand gives the copy time to finish.
            SendCommand("copyhist ", false);

            string commandHist = null;
            Exception clipboardException = null;
            var thread = new Thread(() =>
            {
                try
                {
                    commandHist = Clipboard.GetText();
                }
                catch (Exception e)
                {
                    clipboardException = e;
                }
            });

            // Windows Forms Clipboard access needs an STA thread, so the read runs on its own STA
            // thread whatever the apartment of the caller.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();

            // The exception is saved inside the thread and rethrown here, because an exception
            // left unhandled on a worker thread would end the process.
            if (clipboardException != null)
            {
                throw new OpenTDException("Problem getting acad command history: " + clipboardException.Message);
            }

            return commandHist;
        }

        public Layer GetCurrentLayer()
        {
            try
            {
                // Throws if no layer is current or if more than one layer is marked current.
                return GetLayers().Single(x => x.Current);
            }
            catch (Exception e)
            {
                throw new OpenTDException("Could not get current layer. See inner exception.", e);
            }
        }

        public string GetThermalDesktopVersion()
        {
            string version;
            CheckStatus(TdProxy.GetThermalDesktopVersion(out version));
            return version;
        }

        public string GetOpticalPropDBPathname()
        {
            try
            {
                // The path returned by TD is made absolute on the client, relative to this
                // process's working directory.
                return System.IO.Path.GetFullPath(TdProxy.GetOpticalPropDBPathname());
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }

        public string GetThermoPropDBPathname()
        {
            try
            {
                return System.IO.Path.GetFullPath(TdProxy.GetThermoPropDBPathname());
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }

        public List<string> GetViewNames()
        {
            try
            {
                return TdProxy.GetViewNames();
            }
            catch (FaultException e)
            {
                throw new OpenTDException(e.Message, e);
            }
        }

        public bool IsConnected()
        {
            try
            {
                return TdProxy.IsConnected();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Merges selcted nodes with the given name.
        /// </summary>
        /// <param name="name"></param>
        public void MergeNodes(MergeNodesOptionsData x)
        {
            CheckStatus(TdProxy.MergeNodes(x));
        }

        public void OpenOpticalPropDB(string pathname)
        {
            CheckStatus(TdProxy.OpenOpticalPropDB(pathname));
        }

        public void OpenThermoPropDB(string pathname)
        {
            CheckStatus(TdProxy.OpenThermoPropDB(pathname));
        }

        /// <summary>
        /// Exits/kills the autocad instance and the current TdCommander process.
        /// No further communication will be snet via this object.
        /// </summary>
        /// <param name="forceKill"></param>
        public void Quit(bool ForceKillProcess = false)
        {
            //Foribly exiting the process may make this task faster, but won't save the Autocad drawing and could kill any other autocad processes lauched from within the Autocad environment (i.e. Data Visualizer)
            if (!ForceKillProcess)
            {
                //this method keeps the autocad service operating for future use, just exits autocad
                SendCommand("RcExitAutoCAD ");
            }
            else
            {
                // With a forced quit the process is killed and the channel breaks, so a
                // CommunicationException means success. A normal return falls through to an error
                // status.
                try
                {
                    TdProxy.Quit();
                }
                catch (CommunicationException)
                {
                    return;
                }
                // This StatusData holds only a message and is passed to CheckStatus so that it
                // throws; here a normal return from Quit counts as failure.
                CheckStatus(new StatusData { Message = "TD may not have quit successfully." });
            }
        }

        public void ResetGraphics()
        {
            CheckStatus(TdProxy.ResetGraphics());
        }

        public void RestoreIsoView(IsoViews view)
        {
            string tdCommand = string.Empty;
            switch (view)
            {
                case IsoViews.SW:
                    tdCommand = "_swiso";
                    break;
                case IsoViews.SE:
                    tdCommand = "_seiso";
                    break;
                case IsoViews.NE:
                    tdCommand = "_neiso";
                    break;
                case IsoViews.NW:
                    tdCommand = "_nwiso";
                    break;
            }

            // The two escape characters cancel any command in progress before the view command is
            // sent. If the enum value has no match, tdCommand stays empty.
            SendCommand(string.Format("\x1B\x1B_-view {0}\r", tdCommand));
        }

        public void RestoreOrthoView(OrthoViews view)
        {
            string tdCommand = string.Empty;
            switch (view)
            {
                case OrthoViews.BACK:
                    tdCommand = "ba";
                    break;
                case OrthoViews.BOTTOM:
                    tdCommand = "b";
                    break;
                case OrthoViews.FRONT:
                    tdCommand = "f";
                    break;
                case OrthoViews.LEFT:
                    tdCommand = "L";
                    break;
                case OrthoViews.RIGHT:
                    tdCommand = "r";
                    break;
                case OrthoViews.TOP:
                    tdCommand = "t";
                    break;
            }

            // Ortho view codes are the short forms of the view command option. Back is "ba" so
            // that it differs from "b" for bottom.
            SendCommand(string.Format("\x1B\x1B_-view ortho {0}\r", tdCommand));
        }

        public void RestoreView(string viewName)
        {
            SendCommand(string.Format("\x1B\x1B_-view restore {0}\r", viewName));
        }

        public void SetView(IsoViews view)
        {
            RestoreIsoView(view);
        }

        public void SetView(OrthoViews view)
        {
            RestoreOrthoView(view);
        }

        public void SetView(string namedView)
        {
            RestoreView(namedView);
        }

        public void SaveAs(string pathname)
        {           

            // Only the directory is checked. Overwriting an existing file is left to TD.
            string selectedPath = System.IO.Path.GetDirectoryName(pathname);
            if (!System.IO.Directory.Exists(selectedPath))
            {
                throw new OpenTDException(string.Format("Directory does not exist: '{0}'", selectedPath));
            }

            CheckStatus(TdProxy.SaveAs(pathname));
        }

        /// <summary>
        /// Sends a string to Autocad ("Thermal Desktop") and tells it to execute that string.
        /// </summary>
        /// <param name="Command"></param>
        public void SendCommand(string command, bool echo = true, int delay = 1000)
        {
            // The sleep after the command gives the CAD application time to act on it, because
            // SendCommand returns before the command has finished. Callers that read the results
            // right away depend on this delay.
            CheckStatus(TdProxy.SendCommand(command, echo));
            System.Threading.Thread.Sleep(delay);
        } 

        public string SendLegacyComCommand(string command, int delay=0)
        {
            var retval = comEmulator.TDCMD(command);
            System.Threading.Thread.Sleep(delay);
            return retval;            
        }

        /// <summary>
        /// Set the Autocad ("Thermal Desktop") variable with the given name to the given value.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void SetAutocadVariable(string name, int value)
        {
            AutocadVariableData x = new AutocadVariableData();
            x.Name = name;
            x.Type = AutocadVariableData.Types.INT;
            x.ValueInt = value;
            CheckStatus(TdProxy.SetAutocadVariable(x));
        }

        /// <summary>
        /// Set the Autocad ("Thermal Desktop") variable with the given name to the given value.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void SetAutocadVariable(string name, double value)
        {
            AutocadVariableData x = new AutocadVariableData();
            x.Name = name;
            x.Type = AutocadVariableData.Types.DOUBLE;
            x.ValueDouble = value;
            CheckStatus(TdProxy.SetAutocadVariable(x));
        }

        /// <summary>
        ///  Set the Autocad ("Thermal Desktop") variable with the given name to the given value.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public void SetAutocadVariable(string name, string value)
        {
            AutocadVariableData x = new AutocadVariableData();
            x.Name = name;
            x.Type = AutocadVariableData.Types.STRING;
            x.ValueString = value;
            CheckStatus(TdProxy.SetAutocadVariable(x));
        }

        public void SetCurrentLayer(string name)
        {
            var layers = GetLayers();
            Layer layer;
            try
            {
                // Single throws if there is no layer with the name or more than one, and both
                // cases are reported as not found.
                layer = layers.Single(x => x.Name == name);
            }
            catch (InvalidOperationException)
            {
                throw new OpenTDException(string.Format("Could not find layer named '{0}'.", name));
            }
            // Every layer is cleared and updated before the target is set, so at most one layer is
            // marked Current. GetCurrentLayer's Single relies on this.
            foreach (Layer x in layers)
            {
                x.Current = false;
                x.Update();
            }
            layer.Current = true;
            layer.Update();
        }

        /// <summary>
        /// Set Dwg Units.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="x"></param>
        public void SetDwgUnits(UnitsData x, bool DoNotScaleModel = false)
        {
            CheckStatus(TdProxy.SetDwgUnits(x, DoNotScaleModel));
        }

        public void SetUnits(UnitsData x)
        {
            SetDwgUnits(x, false);
            // Units are set in the drawing first, so if CheckStatus throws, the client-side
            // working units stay unchanged.
            Units.WorkingUnits = new UnitsData(x);
        }

        public void SetVisualStyle(VisualStyles style)
        {
            string command = string.Empty;
            switch (style)
            {
                case VisualStyles.CONCEPTUAL:
                    command = "c";
                    break;
                case VisualStyles.HIDDEN:
                    command = "h";
                    break;
                case VisualStyles.REALISTIC:
                    command = "r";
                    break;
                case VisualStyles.SHADED:
                    command = "s";
                    break;
                case VisualStyles.SHADED_W_EDGES:
                    command = "e";
                    break;
                case VisualStyles.SHADES_OF_GREY:
                    command = "g";
                    break;
                case VisualStyles.SKETCHY:
                    command = "sk";
                    break;
                case VisualStyles.THERMAL:
                    command = "o thermal";
                    break;
                case VisualStyles.THERMAL_PP:
                    command = "o thermal_pp";
                    break;
                case VisualStyles.WIRE:
                    command = "w";
                    break;
                case VisualStyles.WIRE_2D:
                    command = "2";
                    break;
                case VisualStyles.XRAY:
                    command = "x";
                    break;
            }

            // As with the view commands, the escapes cancel any active command first, and an enum
            // value with no match sends an empty option.
            SendCommand(string.Format("\x1B\x1B_vscurrent {0}\r", command));
        }

        public void UpdateGraphics()
        {
            CheckStatus(TdProxy.UpdateGraphics());
        }

        /// <summary>
        /// Zooms the view to extents.
        /// </summary>
        public void ZoomExtents()
        {
            CheckStatus(TdProxy.ZoomExtents());
        }

        public void AddNodeCorrespondence(NameData SindaNode, NameData RadcadNode)
        {
            CheckStatus(TdProxy.AddNodeCorrespondence(SindaNode, RadcadNode));
        }

        public void SetNodeCorrespondenceState(bool activated)
        {
            CheckStatus(TdProxy.SetNodeCorrespondenceState(activated));
        }

        public Dictionary<string, List<string>> GetNodeCorrespondenceMap()
        {
            return TdProxy.GetNodeCorrespondenceMap();
        }

        public void SetNodeCorrespondenceMap(Dictionary<string, List<string>> map)
        {
            TdProxy.SetNodeCorrespondenceMap(map);
        }

        public void SetInstanceDataListString(List<string> x)
        {
            TdProxy.SetInstanceDataListString(x);
        }

        public List<string> GetInstanceDataListString()
        {
            log.LogVerbose("Starting GetInstanceDataListString");

            return TdProxy.GetInstanceDataListString();
        }

        /// <summary>
        /// Get a list of all <see cref="EntityDescriptor" />'s selected.
        /// </summary>
        /// <param name="options"></param>
        /// <returns></returns>
        public List<EntityDescriptor> GetSelection(SelectionOptions options)
        {
            options.FixData();

            return TdProxy.GetSelection(options.Prompt,                           
                                 options.AllowedAcadTypes,
                                 options.EnableDomains,
                                 options.AllowedDomainTypes.Select(x => (int)x).ToList(),
                                 options.ForceSingleOperation,
                                 options.EnableModelBrowserSelection,
                                 options.EnableGroupSelection,
                                 options.EnableFilterDialog);                 
        }

        /// <summary>
        /// Get a list of all <see cref="EntityDescriptor" />'s selected.
        /// </summary>
        /// <returns></returns>
        public List<EntityDescriptor> GetSelection()
        {
            return GetSelection(new SelectionOptions());
        }

        public void SetSelection(IEnumerable<DbObject> items)
        {
            // Items created through another ThermalDesktop instance carry a different proxy; their
            // handles could name other entities here, so they are rejected.
            var invalidItems = items.Where(item => item.getTdProxy() != TdProxy);
            if (invalidItems.Count() != 0)
            {
                throw new OpenTDException(string.Format("{0} items do not appear to be assoicated with this TD instance.", invalidItems.Count()));
            }
            var handles = items.Select(item => item.Handle);
            SetSelection(handles);
        }

        public void SetSelection(IEnumerable<string> itemHandles)
        {
            List<string> handles = itemHandles.ToList();
            TdProxy.Select(handles);
        }

        public void ClearSelection()
        {
            TdProxy.ClearSelection();
        }

        public List<EntityDescriptor> GetEntityTypes(IEnumerable<string> handles)
        {
            List<string> handleList = handles.ToList();
            // An empty handle list returns at once without a remote call.
            if (handleList.Count == 0)
            {
                //even without accessing the proxy, this is faster.
                return new List<EntityDescriptor>();
            }
            return TdProxy.GetEntityTypes(handleList);
        }

        public EntityDescriptor GetEntityType(string handle)
        {
            var x = GetEntityTypes(new List<string> { handle });

            //there will be an exceptoin if none is found.
            if (x.Count == 0)
            {
                throw new OpenTDException(string.Format("Could not find entity for handle '{0}'", handle));
            }

            return x.First();
        }

        public List<string> GetXREFpathnames()
        {
            return TdProxy.GetXREFpathnames();
        }

        public void DisableUndo()
        {
            TdProxy.DisableUndo();
        }

        public void EnableUndo()
        {
            TdProxy.EnableUndo();
        }

        public string GetCurrentDwgPathname()
        {
            return TdProxy.GetCurrentDwgPathname();
        }

        public string GetCurrentWorkingDirectory()
        {
            return TdProxy.GetCurrentWorkingDirectory();
        }
        
        public void UpdateMeasures()
        {
            TdProxy.UpdateMeasures();
        }


        public void SnapMeasures(IEnumerable<string> handles)
        {
            TdProxy.SnapMeasures(handles.ToList());
        }

        public void ShowModelBrowser()
        {
            SendCommand("\x1B\x1B_RcModelBrowser\r");
        }

        public void HideModelBrowser()
        {
            SendCommand("\x1B\x1B_RcModelBrowserClose\r");
        }

        public NativeWindow GetMainWindow()
        {
            return TdProxy.GetMainWindow();
        }

        internal List<PipeStdSignatureData> GetPipeStdSignatures()
        {
            List<PipeStdSignatureData> children;
            CheckStatus(TdProxy.GetPipeStds(out children, false));
            return children;
        }


        #region Routines Using Generics
        /// <summary>
        /// StatusData converts to bool; a false status becomes an OpenTDException that carries the
        /// status.
        /// </summary>
        internal static void CheckStatus(StatusData statusData)
        {
            if (!statusData)
            {
                throw new OpenTDException(statusData);
            }
        }

        /// <summary>
        /// The copied properties and the attached proxy together make a usable object; an object
        /// without the proxy cannot talk to TD.
        /// </summary>
        private TChild MakeChild<TParent, TChild>(TParent x, TChild xx)
            where TChild : OpenTDObject, TParent
        {
            ObjectMapper.CopyProperties(x, xx);
            xx.setTdProxy(TdProxy);

            return xx;
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates an Assembly radiation node.
        /// </summary>
        /// <returns></returns>
        public RadCAD.Assembly CreateAssembly(Point3d origin)
        {
            var x = TdProxy.CreateRcArticulator(origin);

            var child = new RadCAD.Assembly();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="RadCAD.Assembly" /> object for the Assembly with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public RadCAD.Assembly GetAssembly(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetRcArticulator(handle, searchXREFS);

            var child = new RadCAD.Assembly();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="RadCAD.Assembly" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<RadCAD.Assembly> GetAssemblies(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcArticulators(searchXREFS);

            var outputList = new List<RadCAD.Assembly>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private RadCAD.Assembly MakeChild(RcArticulatorData x)
        {
            var xx = new RadCAD.Assembly();

            return MakeChild(x, xx);
        }
        /// <summary>
        /// Creates a cone radiation node.
        /// </summary>
        /// <returns></returns>
        public RadCAD.Cone CreateCone()
        {
            var x = TdProxy.CreateRcCone();

            var child = new RadCAD.Cone();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="RadCAD.Cone" /> object for the cone with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public RadCAD.Cone GetCone(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetRcCone(handle, searchXREFS);

            var child = new RadCAD.Cone();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="RadCAD.Cone" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<RadCAD.Cone> GetCones(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcCones(searchXREFS);

            var outputList = new List<RadCAD.Cone>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private RadCAD.Cone MakeChild(RcConeData x)
        {
            var xx = new RadCAD.Cone();

            return MakeChild(x, xx);
        }
        /// <summary>
        /// Creates a disk radiation node.
        /// </summary>
        /// <returns></returns>
        public RadCAD.Disk CreateDisk()
        {
            var x = TdProxy.CreateRcDisk();

            var child = new RadCAD.Disk();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="RadCAD.Disk" /> object for the disk with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public RadCAD.Disk GetDisk(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetRcDisk(handle, searchXREFS);

            var child = new RadCAD.Disk();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="RadCAD.Disk" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<RadCAD.Disk> GetDisks(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcDisks(searchXREFS);

            var outputList = new List<RadCAD.Disk>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private RadCAD.Disk MakeChild(RcDiskData x)
        {
            var xx = new RadCAD.Disk();

            return MakeChild(x, xx);
        }
        /// <summary>
        /// Creates a cylinder radiation node.
        /// </summary>
        /// <returns></returns>
        public RadCAD.Cylinder CreateCylinder()
        {
            var x = TdProxy.CreateRcCylinder();

            var child = new RadCAD.Cylinder();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="RadCAD.Cylinder" /> object for the cylinder with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public RadCAD.Cylinder GetCylinder(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetRcCylinder(handle, searchXREFS);

            var child = new RadCAD.Cylinder();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="RadCAD.Cylinder" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<RadCAD.Cylinder> GetCylinders(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcCylinders(searchXREFS);

            var outputList = new List<RadCAD.Cylinder>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private RadCAD.Cylinder MakeChild(RcCylinderData x)
        {
            var xx = new RadCAD.Cylinder();

            return MakeChild(x, xx);
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Get the <see cref="DomainManager" /> for this TD instance.
        /// </summary>
        /// <returns></returns>
        public IDomainManager GetDomainManager()
        {
            return new DomainManager(TdProxy);        
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates an ellipse radiation node.
        /// </summary>
        /// <returns></returns>
        public RadCAD.Ellipse CreateEllipse()
        {
            var x = TdProxy.CreateRcEllipse();

            var child = new RadCAD.Ellipse();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="RadCAD.Ellipse" /> object for the ellipse with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public RadCAD.Ellipse GetEllipse(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetRcEllipse(handle, searchXREFS);

            var child = new RadCAD.Ellipse();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="RadCAD.Ellipse" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<RadCAD.Ellipse> GetEllipses(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcEllipses(searchXREFS);

            var outputList = new List<RadCAD.Ellipse>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private RadCAD.Ellipse MakeChild(RcEllipseData x)
        {
            var xx = new RadCAD.Ellipse();

            return MakeChild(x, xx);
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates an ellipsoid radiation node.
        /// </summary>
        /// <returns></returns>
        public Ellipsoid CreateEllipsoid()
        {
            var x = TdProxy.CreateRcEllipsoid();

            var child = new Ellipsoid();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="Ellipsoid" /> object for the Ellipsoid with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public Ellipsoid GetEllipsoid(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetRcEllipsoid(handle, searchXREFS);

            var child = new Ellipsoid();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="Ellipsoid" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<Ellipsoid> GetEllipsoids(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcEllipsoids(searchXREFS);

            var outputList = new List<Ellipsoid>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private Ellipsoid MakeChild(RcEllipsoidData x)
        {
            var xx = new Ellipsoid();

            return MakeChild(x, xx);
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates an elliptic cone radiation node.
        /// </summary>
        /// <returns></returns>
        public EllipticCone CreateEllipticCone()
        {
            var x = TdProxy.CreateRcEllipticCone();

            var child = new EllipticCone();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="EllipticCone" /> object for the elliptic cone with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public EllipticCone GetEllipticCone(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetRcEllipticCone(handle, searchXREFS);

            var child = new EllipticCone();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="EllipticCone" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<EllipticCone> GetEllipticCones(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcEllipticCones(searchXREFS);

            var outputList = new List<EllipticCone>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private EllipticCone MakeChild(RcEllipticConeData x)
        {
            var xx = new EllipticCone();

            return MakeChild(x, xx);
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Create a user defined mesh radiation node with the given set of faces and vertices.  If the faces are not simply connected, an exception is thrown.
        /// </summary>
        /// <param name="faces"></param>
        /// <param name="vertices"></param>
        /// <returns></returns>
        public MeshFD CreateMeshFD(IEnumerable<Face> faces, IEnumerable<Point3d> vertices)
        {
            //validation performed in TdProxy methods
            RcMeshFDData x;
            CheckStatus(TdProxy.CreateRcMeshFD(faces.ToList(), vertices.ToList(), out x));

            var child = new MeshFD();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="MeshFD" /> object for the mesh with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public MeshFD GetMeshFD(string handle, bool searchXREFS = false)
        {
            RcMeshFDData x;
            CheckStatus(TdProxy.GetRcMeshFD(handle, searchXREFS, out x));

            var child = new MeshFD();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="MeshFD" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<MeshFD> GetMeshFDs(bool searchXREFS = false)
        {
            List<RcMeshFDData> inputValues;
            CheckStatus(TdProxy.GetRcMeshFDs(out inputValues, searchXREFS));

            var outputList = new List<MeshFD>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private MeshFD MakeChild(RcMeshFDData x)
        {
            var xx = new MeshFD();

            return MakeChild(x, xx);
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates an offset parabolid radiation node.
        /// </summary>
        /// <returns></returns>
        public OffsetParaboloid CreateOffsetParaboloid()
        {
            var x = TdProxy.CreateRcOffsetParaboloid();

            var child = new OffsetParaboloid();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="OffsetParaboloid" /> object for the offset paraboloid with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public OffsetParaboloid GetOffsetParaboloid(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetRcOffsetParaboloid(handle, searchXREFS);

            var child = new OffsetParaboloid();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="OffsetParaboloid" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<OffsetParaboloid> GetOffsetParaboloids(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcOffsetParaboloids(searchXREFS);

            var outputList = new List<OffsetParaboloid>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private OffsetParaboloid MakeChild(RcOffsetParaboloidData x)
        {
            var xx = new OffsetParaboloid();

            return MakeChild(x, xx);
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates an ogive radiation node.
        /// </summary>
        /// <returns></returns>
        public Ogive CreateOgive()
        {
            var x = TdProxy.CreateRcOgive();

            var child = new Ogive();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="Ogive" /> object for the ogive with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public Ogive GetOgive(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetRcOgive(handle, searchXREFS);

            var child = new Ogive();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="Ogive" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<Ogive> GetOgives(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcOgives(searchXREFS);

            var outputList = new List<Ogive>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private Ogive MakeChild(RcOgiveData x)
        {
            var xx = new Ogive();

            return MakeChild(x, xx);
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)

        /// <summary>
        /// Creates a parabolic trough radiation node.
        /// </summary>
        /// <returns></returns>
        public ParabolicTrough CreateParabolicTrough()
        {
            var x = TdProxy.CreateRcParabolicTrough();

            var child = new ParabolicTrough();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="ParabolicTrough" /> object for the parabolic trough with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public ParabolicTrough GetParabolicTrough(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetRcParabolicTrough(handle, searchXREFS);

            var child = new ParabolicTrough();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="ParabolicTrough" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<ParabolicTrough> GetParabolicTroughs(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcParabolicTroughs(searchXREFS);

            var outputList = new List<ParabolicTrough>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private ParabolicTrough MakeChild(RcParabolicTroughData x)
        {
            var xx = new ParabolicTrough();

            return MakeChild(x, xx);
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)

        /// <summary>
        /// Creates a paraboloid radiation node.
        /// </summary>
        /// <returns></returns>
        public Paraboloid CreateParaboloid()
        {
            var x = TdProxy.CreateRcParaboloid();

            var child = new Paraboloid();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="Paraboloid" /> object for the paraboloid with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public Paraboloid GetParaboloid(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetRcParaboloid(handle, searchXREFS);

            var child = new Paraboloid();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="Paraboloid" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<Paraboloid> GetParaboloids(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcParaboloids(searchXREFS);

            var outputList = new List<Paraboloid>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private Paraboloid MakeChild(RcParaboloidData x)
        {
            var xx = new Paraboloid();

            return MakeChild(x, xx);
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates a rectangle radiation node.
        /// </summary>
        /// <returns></returns>
        public RadCAD.Rectangle CreateRectangle()
        {
            var x = TdProxy.CreateRcRectangle();

            var child = new RadCAD.Rectangle();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="RadCAD.Rectangle" /> object for the rectangle with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public RadCAD.Rectangle GetRectangle(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetRcRectangle(handle, searchXREFS);

            var child = new RadCAD.Rectangle();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="RadCAD.Rectangle" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<RadCAD.Rectangle> GetRectangles(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcRectangles(searchXREFS);

            var outputList = new List<RadCAD.Rectangle>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private RadCAD.Rectangle MakeChild(RcRectangleData x)
        {
            var xx = new RadCAD.Rectangle();

            return MakeChild(x, xx);
        }

        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates an scarfed cone radiation node.
        /// </summary>
        /// <returns></returns>
        public ScarfedCone CreateScarfedCone()
        {
            var x = TdProxy.CreateRcScarfedCone();

            var child = new ScarfedCone();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="ScarfedCone" /> object for the scarfed cylinder with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public ScarfedCone GetScarfedCone(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetRcScarfedCone(handle, searchXREFS);

            var child = new ScarfedCone();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="ScarfedCone" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<ScarfedCone> GetScarfedCones(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcScarfedCones(searchXREFS);

            var outputList = new List<ScarfedCone>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private ScarfedCone MakeChild(RcScarfedConeData x)
        {
            var xx = new ScarfedCone();

            return MakeChild(x, xx);
        }
        #endregion


        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates an scarfed cylinder radiation node.
        /// </summary>
        /// <returns></returns>
        public ScarfedCylinder CreateScarfedCylinder()
        {
            var x = TdProxy.CreateRcScarfedCylinder();

            var child = new ScarfedCylinder();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="ScarfedCylinder" /> object for the scarfed cylinder with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public ScarfedCylinder GetScarfedCylinder(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetRcScarfedCylinder(handle, searchXREFS);

            var child = new ScarfedCylinder();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="ScarfedCylinder" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<ScarfedCylinder> GetScarfedCylinders(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcScarfedCylinders(searchXREFS);

            var outputList = new List<ScarfedCylinder>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private ScarfedCylinder MakeChild(RcScarfedCylinderData x)
        {
            var xx = new ScarfedCylinder();

            return MakeChild(x, xx);
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates a spherical radiation node.
        /// </summary>
        /// <returns></returns>
        public Sphere CreateSphere()
        {
            var x = TdProxy.CreateRcSphere();

            var child = new Sphere();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="Sphere" /> object for the sphere with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public Sphere GetSphere(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetRcSphere(handle, searchXREFS);

            var child = new Sphere();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="Sphere" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<Sphere> GetSpheres(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcSpheres(searchXREFS);

            var outputList = new List<Sphere>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private Sphere MakeChild(RcSphereData x)
        {
            var xx = new Sphere();

            return MakeChild(x, xx);
        }

        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates a toroidal radiation node.
        /// </summary>
        /// <returns></returns>
        public Torus CreateTorus()
        {
            var x = TdProxy.CreateRcTorus();

            var child = new Torus();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get <see cref="Torus" /> object for the toroid with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public Torus GetTorus(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetRcTorus(handle, searchXREFS);

            var child = new Torus();
            ObjectMapper.CopyProperties(x, child);
            child.setTdProxy(TdProxy);

            return child;
        }

        /// <summary>
        /// Get a list of all <see cref="Torus" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<Torus> GetToruses(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcToruss(searchXREFS);

            var outputList = new List<Torus>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private Torus MakeChild(RcTorusData x)
        {
            var xx = new Torus();

            return MakeChild(x, xx);
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        public CaseSet CreateCaseSet(string name, string groupName = "", string sindaFilenames = "")
        {
            var child = TdProxy.CreateCaseSet(name, groupName, sindaFilenames);
            child.setTdProxy(TdProxy);

            return child;
        }

        public void DeleteCaseSet(string caseName, string groupName = "")
        {
            CheckStatus(TdProxy.DeleteCaseSet(caseName, groupName));
        }

        public CaseSet GetCaseSet(string name, string groupName = "")
        {
            // An empty group name matches cases in any group. No match returns null rather than
            // throwing, and more than one match throws.
            var children = Filter(TdProxy.GetCaseSets(), x => (x.Name == name && (groupName == "" || x.GroupName == groupName)));

            if (children.Count == 0)
            {
                return null;
            }
            else if (children.Count > 1)
            {
                string message = "There are multiple cases named '" + name + "'";
                if (groupName != "")
                {
                    message += " in group '" + groupName + "'";
                }
                throw new OpenTDException(message);
            }

            var child = new CaseSet();
            ObjectMapper.CopyProperties(children[0], child);
            child.setTdProxy(TdProxy);

            return child;

        }

        public List<CaseSet> GetCaseSets()
        {
            var children = TdProxy.GetCaseSets();
            var retval = new List<CaseSet>();

            foreach (var x in children)
            {
                var child = new CaseSet();
                ObjectMapper.CopyProperties(x, child);
                child.setTdProxy(TdProxy);
                retval.Add(child);
            }

            return retval;

        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)

        /// <summary>
        /// Create FloCAD fluid submodel.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public FloCAD.FluidSubmodel CreateFluidSubmodel(string name)
        {
            FluidSubmodelData x;
            CheckStatus(TdProxy.CreateFluidSubmodel(out x, name));
            return MakeChild(x);
        }

        /// <summary>
        /// Delete the FloCAD fluid submodel with the given name.
        /// </summary>
        /// <param name="name"></param>
        public void DeleteFluidSubmodel(string name)
        {
            CheckStatus(TdProxy.DeleteFluidSubmodel(name));
        }

        /// <summary>
        /// Get the FloCAD fluid submodel with the given name.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public FloCAD.FluidSubmodel GetFluidSubmodel(string name)
        {
            FluidSubmodelData x;
            CheckStatus(TdProxy.GetFluidSubmodel(name, out x));
            return MakeChild(x);
        }

        /// <summary>
        /// Get a list of all <see cref="FloCAD.FluidSubmodel" /> objects in the document.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<FloCAD.FluidSubmodel> GetFluidSubmodels(bool searchXREFS = false)
        {
            List<FluidSubmodelData> children;
            CheckStatus(TdProxy.GetFluidSubmodels(out children, searchXREFS));

            var retval = new List<FloCAD.FluidSubmodel>();
            foreach (var x in children)
            {
                retval.Add(MakeChild(x));
            }

            return retval;
        }

        private FloCAD.FluidSubmodel MakeChild(FluidSubmodelData x)
        {
            var retval = new FloCAD.FluidSubmodel();

            return MakeChild(x, retval);
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates a line with the given points.
        /// </summary>
        /// <param name="pointA"></param>
        /// <param name="pointB"></param>
        /// <returns></returns>
        public Line CreateLine(Point3d pointA, Point3d pointB)
        {
            var child = TdProxy.CreateLine(pointA, pointB);
            return MakeChild(child);
        }

        /// <summary>
        /// Get <see cref="Line" /> object for the Line with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public Line GetLine(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetLine(handle, searchXREFS);
            return MakeChild(child);
        }

        /// <summary>
        /// Get a list of all <see cref="Line" />'s in the current 2D view.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<Line> GetLines(bool searchXREFS = false)
        {
            var children = TdProxy.GetLines(searchXREFS);

            var retval = new List<Line>();
            foreach (var child in children)
            {
                retval.Add(MakeChild(child));
            }

            return retval;
        }

        private Line MakeChild(LineData x)
        {
            var xx = new Line();

            return MakeChild(x, xx);
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        public MaterialStack CreateMaterialStack(string caseSensitiveName)
        {
            MaterialStackData x;
            CheckStatus(TdProxy.CreateMaterialStack(out x, caseSensitiveName));

            return MakeChild(x);
        }

        public void DeleteMaterialStack(string caseSensitiveName)
        {
            CheckStatus(TdProxy.DeleteMaterialStack(caseSensitiveName));
        }

        public MaterialStack GetMaterialStack(string caseSensitiveName)
        {
            MaterialStackData x;
            CheckStatus(TdProxy.GetMaterialStack(caseSensitiveName, out x));
            return MakeChild(x);
        }

        public List<MaterialStack> GetMaterialStacks(bool searchXREFS = false)
        {
            List<MaterialStackData> children;
            CheckStatus(TdProxy.GetMaterialStacks(out children, searchXREFS));

            var retval = new List<MaterialStack>();
            foreach (var x in children)
            {
                retval.Add(MakeChild(x));
            }

            return retval;
        }

        private MaterialStack MakeChild(MaterialStackData x)
        {
            var retval = new MaterialStack();

            return MakeChild(x, retval);
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        public OpticalProps CreateOpticalProps(string caseSensitiveName)
        {
            OpticalPropsData x;
            CheckStatus(TdProxy.CreateOpticalProps(out x, caseSensitiveName));

            return MakeChild(x);
        }

        public void DeleteOpticalProps(string caseSensitiveName)
        {
            CheckStatus(TdProxy.DeleteOpticalProps(caseSensitiveName));
        }

        public OpticalProps GetOpticalProps(string name)
        {
            OpticalPropsData x;
            CheckStatus(TdProxy.GetOpticalProps(name, out x));
            return MakeChild(x);
        }

        public List<OpticalProps> GetOpticalPropss(bool searchXREFS = false)
        {
            List<OpticalPropsData> children;
            CheckStatus(TdProxy.GetOpticalPropss(out children, searchXREFS));

            var retval = new List<OpticalProps>();
            foreach (var x in children)
            {
                retval.Add(MakeChild(x));
            }

            return retval;
        }

        private OpticalProps MakeChild(OpticalPropsData x)
        {
            var xx = new OpticalProps();

            return MakeChild(x, xx);
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates a pump, valve, or manifold pressure coefficient.
        /// </summary>
        /// <param name="fromLump"></param>
        /// <param name="toLump"></param>
        /// <param name="node"></param>
        /// <returns></returns>
        public FloCAD.Cappmp CreateCappmp(Connection fromLump, Connection toLump, Connection Node = null)
        {
            // A null node becomes a Connection with an empty handle, so the remote call always
            // gets a non-null node.
            if (Node == null)
            {
                Node = new Connection("");
            }
            var x = TdProxy.CreateRcCappmp(fromLump, toLump, Node);

            var child = new FloCAD.Cappmp();

            return MakeChild(x, child);
        }

        /// <summary>
        /// Get <see cref="FloCAD.Cappmp" /> object for the Cappmp with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public FloCAD.Cappmp GetCappmp(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetRcCappmp(handle, searchXREFS);

            var child = new FloCAD.Cappmp();

            return MakeChild(x, child);
        }

        /// <summary>
        /// Get a list of all <see cref="FloCAD.Cappmp" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<FloCAD.Cappmp> GetCappmps(bool searchXREFS = false)
        {
            List<RcCappmpData> inputValues = TdProxy.GetRcCappmps(searchXREFS);

            var outputList = new List<FloCAD.Cappmp>();
            foreach (var x in inputValues)
            {
                var child = new FloCAD.Cappmp();
                outputList.Add(MakeChild(x, child));
            }

            return outputList;
        }

        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Create and return a Conductor conductivity object. The conductance may be user-specified as 0 (its value will be determined by the specified area and length).
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public Conductor CreateConductor(Connection from, Connection to)
        {
            return CreateConductor
                (new List<Connection> { from }, new List<Connection> { to });
        }

        public Conductor CreateConductor(Connection from, IEnumerable<Connection> to)
        {
            return CreateConductor
                (new List<Connection> { from }, to.ToList());
        }

        /// <summary>
        /// Get <see cref="Conductor" /> object for the conductor with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public Conductor GetConductor(string handle, bool searchXREFS = false)
        {
            //validation performed in called methods
            var x = TdProxy.GetRcConductor(handle, searchXREFS);

            return MakeChild(x);
        }

        /// <summary>
        /// Get a list of all <see cref="Conductor" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<Conductor> GetConductors(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcConductors(searchXREFS);

            var outputList = new List<Conductor>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private Conductor CreateConductor(IEnumerable<Connection> from, IEnumerable<Connection> to)
        {
            //validation performed in TdProxy methods
            RcConductorData x = TdProxy.CreateRcConductor(from.ToList(), to.ToList());

            return MakeChild(x);
        }

        /// <summary>
        /// Value is set after the generic copy, so the explicit assignment is what the caller sees.
        /// </summary>
        private Conductor MakeChild(RcConductorData x)
        {
            var xx = new Conductor();

            MakeChild(x, xx);
            xx.Value = x.Value;
            return xx;
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        public FloCAD.FTie CreateFTie(Connection AttachedLumpC, Connection AttachedLumpD, Connection AttachedPath, FloCAD.RcFTieData.FTieTypes FTieType = FloCAD.RcFTieData.FTieTypes.USERFTIE)
        {
            //validation performed by called method
            var x = TdProxy.CreateRcFTie(AttachedLumpC, AttachedLumpD, AttachedPath, FTieType);
            return MakeChild(x);
        }

        public FloCAD.FTie GetFTie(string handle, bool searchXREFS = false)
        {
            //validation performed by called method
            var x = TdProxy.GetRcFTie(handle, searchXREFS);
            return MakeChild(x);
        }

        public List<FloCAD.FTie> GetFTies(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcFTies(searchXREFS);

            var outputList = new List<FloCAD.FTie>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private FloCAD.FTie MakeChild(RcFTieData x)
        {
            var xx = new FloCAD.FTie();

            return MakeChild(x, xx);
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)

        public Heater CreateHeater(IEnumerable<Connection> applyConnections, IEnumerable<Connection> sensorConnections)
        {
            //validation performed in TdProxy methods
            var x = TdProxy.CreateRcHeater(applyConnections.ToList(), sensorConnections.ToList());

            return MakeChild(x);
        }

        /// <summary>
        /// Get <see cref="Heater" /> object for the heater with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public Heater GetHeater(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetRcHeater(handle, searchXREFS);

            return MakeChild(x);
        }

        /// <summary>
        /// Get a list of all <see cref="Heater" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<Heater> GetHeaters(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcHeaters(searchXREFS);

            var outputList = new List<Heater>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private Heater MakeChild(RcHeaterData x)
        {
            var xx = new Heater();

            MakeChild(x, xx);
            xx.Value = x.Value;
            return xx;
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        public HeatLoad CreateHeatLoad(IEnumerable<Connection> applyConnections)
        {
            //validation performed in TdProxy methods
            var x = TdProxy.CreateRcHeatLoad(applyConnections.ToList());

            return MakeChild(x);
        }

        public HeatLoad CreateHeatLoad(Connection applyConnection)
        {
            //validation performed in TdProxy methods
            var x = TdProxy.CreateRcHeatLoad(new List<Connection> { applyConnection });

            return MakeChild(x);
        }

        /// <summary>
        /// Get <see cref="HeatLoad" /> object for the heat load with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public HeatLoad GetHeatLoad(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetRcHeatLoad(handle, searchXREFS);

            return MakeChild(x);
        }

        /// <summary>
        /// Get a list of all <see cref="HeatLoad" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<HeatLoad> GetHeatLoads(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcHeatLoads(searchXREFS);

            var outputList = new List<HeatLoad>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private HeatLoad MakeChild(RcHeatLoadData x)
        {
            var xx = new HeatLoad();

            MakeChild(x, xx);
            xx.Value = x.Value;
            return xx;
        }
        #endregion  

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        public FloCAD.IFace CreateIFace(Connection TankA, Connection TankB)
        {
            //validation performed by called method
            var x = TdProxy.CreateRcIFace(TankA, TankB);
            return MakeChild(x);
        }

        public FloCAD.IFace GetIFace(string handle, bool searchXREFS = false)
        {
            //validation performed by called method
            var x = TdProxy.GetRcIFace(handle, searchXREFS);
            return MakeChild(x);
        }

        public List<FloCAD.IFace> GetIFaces(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcIFaces(searchXREFS);

            var outputList = new List<FloCAD.IFace>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private FloCAD.IFace MakeChild(RcIFaceData x)
        {
            var xx = new FloCAD.IFace();

            return MakeChild(x, xx);
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)

        public void DeleteLogicObject(string handle)
        {
            CheckStatus(TdProxy.DeleteRcLogic(handle));
        }

        public List<LogicObject> GetLogicObjects(bool searchXREFS = false)
        {
            List<LogicObject.LogicType> logicTypes;
            CheckStatus(TdProxy.GetRcLogicTypes(out logicTypes, searchXREFS));

            var retval = new List<LogicObject>();
            // The index i is the position of the logic object in the TD list and is passed to each
            // typed getter, so the list order must match the types returned.
            for (int i = 0; i < logicTypes.Count; i++)
            {
                switch (logicTypes[i])
                {
                    // Bivariate interpolation objects are skipped, so the returned list can be
                    // shorter than logicTypes. Types not named here are skipped too.
                    case LogicObject.LogicType.BIVAR_INTERP:
                        continue;
                    case LogicObject.LogicType.ARRAY_INTERP:
                        var ao = new RcArrayInterpolationData();
                        CheckStatus(TdProxy.GetRcArrayInterpolation(i, out ao));
                        retval.Add(MakeChild(ao));
                        continue;
                    case LogicObject.LogicType.PID:
                        var pid = new RcPIDData();
                        CheckStatus(TdProxy.GetRcPID(i, out pid));
                        retval.Add(MakeChild(pid));
                        continue;
                    case LogicObject.LogicType.FORTRANARRAY:
                        var udfacData = new RcLogicUDFACollectionData();
                        CheckStatus(TdProxy.GetRcLogicUDFACollection(i, out udfacData));
                        retval.Add(MakeChild(udfacData));
                        continue;
                    case LogicObject.LogicType.USER_ARRAY:
                        var userarrayData = new RcLogicUserArrayData();
                        CheckStatus(TdProxy.GetRcLogicUserArray(i, out userarrayData));
                        retval.Add(MakeChild(userarrayData));
                        continue;
                    case LogicObject.LogicType.USERCODE:
                        var usercodeData = new RcLogicUserCodeData();
                        CheckStatus(TdProxy.GetRcLogicUserCode(i, out usercodeData));
                        retval.Add(MakeChild(usercodeData));
                        continue;
                }


            }

            return retval;
        }

        /// <summary>
        /// Creates a <see cref="UserArray" /> RadCAD Logic Object
        /// </summary>
        /// <param name="submodel"></param>
        /// <param name="arrayId"></param>
        /// <param name="singletArray"></param>
        /// <returns></returns>
        public UserArray CreateUserArray(SubmodelNameData submodel, int arrayId, IEnumerable<double> singletArray)
        {

            submodel.Check();
            // The array id must be 1 or more, and the singlet array needs at least two values
            // before the user array can be created.
            if (arrayId < 1) throw new OpenTDException("CreateUserArray: id must be 1 or greater.");
            if (singletArray.Count() < 2) throw new OpenTDException("CreateUserArray: singletArray must contain at least two values to create new userArray.Once created, the singlet array can be changed or ignored.");

            var child = new RcLogicUserArrayData();
            CheckStatus(TdProxy.CreateRcLogicUserArray
                (out child,submodel, arrayId, singletArray.ToList()));
            return MakeChild(child);
        }

        #region Private Methods
        private UserArray MakeChild(RcLogicUserArrayData x)
        {
            var xx = new UserArray();
            return MakeChild(x, xx);
        }

        public UserCode CreateUserCode()
        {
            var child = new RcLogicUserCodeData();
            CheckStatus(TdProxy.CreateRcLogicUserCode(out child));
            return MakeChild(child);
        }

        private UserCode MakeChild(RcLogicUserCodeData x)
        {
            var xx = new UserCode();
            return MakeChild(x, xx);
        }
        #endregion

        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates a lump with default values.
        /// </summary>
        /// <returns></returns>
        public FloCAD.Lump CreateLump()
        {
            var x = TdProxy.CreateRcLump();
            return MakeChild(x);
        }

        public FloCAD.Lump GetLump(string handle, bool searchXREFS = false)
        {
            //validation performed by called method
            var x = TdProxy.GetRcLump(handle, searchXREFS);
            return MakeChild(x);
        }

        public List<FloCAD.Lump> GetLumps(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcLumps(searchXREFS);

            var outputList = new List<FloCAD.Lump>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private FloCAD.Lump MakeChild(RcLumpData x)
        {
            var xx = new FloCAD.Lump();

            return MakeChild(x, xx);
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        public Node CreateNode()
        {
            var x = TdProxy.CreateRcNode();
            return MakeChild(x);
        }

        /// <summary>
        /// Creates a node with the specified origin.
        /// </summary>
        /// <param name="origin"></param>
        /// <returns></returns>
        public Node CreateNode(Point3d origin)
        {
            // The node is created with default values and then moved, so it takes two remote
            // calls: one to create and one to Update with the origin.
            var node = CreateNode();
            node.Origin = origin;
            node.Update();
            return node;
        }

        /// <summary>
        /// Reads the Node object with the given handle from the TD document.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public Node GetNode(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetRcNode(handle, searchXREFS);
            return MakeChild(x);
        }

        public List<Node> GetNodes(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcNodes(searchXREFS);

            var outputList = new List<Node>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        /// <summary>
        /// MassVol is set after the generic property copy.
        /// </summary>
        private Node MakeChild(RcNodeData x)
        {
            var xx = new Node();

            MakeChild(x, xx);
            xx.MassVol = x.MassVol;
            return xx;
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        public Notes GetNotes()
        {
            RcNotesData x;
            CheckStatus(TdProxy.GetRcNotes(out x));

            return MakeChild(x);
        }

        private Notes MakeChild(RcNotesData x)
        {
            var xx = new Notes();

            return MakeChild(x, xx);
        }

        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Create a path object in the current document.
        /// The from and to nodes for the path may be lumps or nodes.  If a node is specified, the nearest lump(s) will be used.
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="pType"></param>
        /// <param name="twinPath"></param>
        /// <returns></returns>
        public FloCAD.Path CreatePath(Connection from, Connection to, FloCAD.RcPathData.PathTypes pType = FloCAD.RcPathData.PathTypes.TUBE, bool twinPath = false)
        {
            //validation performed within TdProxy function
            var x = TdProxy.CreateRcPath(from, to, pType, twinPath);

            return MakeChild(x);
        }

        /// <summary>
        /// Get <see cref="FloCAD.Path" /> object for the path with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public FloCAD.Path GetPath(string handle, bool searchXREFS = false)
        {
            //validation performed in TdProxy method
            var x = TdProxy.GetRcPath(handle, searchXREFS);

            return MakeChild(x);
        }

        /// <summary>
        /// Get a list of all <see cref="FloCAD.Path" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<FloCAD.Path> GetPaths(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcPaths(searchXREFS);

            var outputList = new List<FloCAD.Path>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private FloCAD.Path MakeChild(RcPathData x)
        {
            var xx = new FloCAD.Path();

            return MakeChild(x, xx);
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Create and return a FloCAD Pipe Object
        /// </summary>
        /// <param name="lump"></param>
        /// <returns></returns>
        public FloCAD.Pipe CreatePipe(DbObject centerline)
        {
            return CreatePipe(new List<string> { centerline.Handle });
        }

        /// <summary>
        /// Create and return a FloCAD Pipe Object
        /// </summary>
        /// <param name="lump"></param>
        /// <returns></returns>
        public FloCAD.Pipe CreatePipe(IEnumerable<string> centerlineHandles)
        {
            //validation performed by called method
            FloCAD.RcPipeData x;
            CheckStatus(TdProxy.CreateRcPipe(out x, centerlineHandles.ToList()));
            return MakeChild(x);
        }

        /// <summary>
        /// Get <see cref="FloCAD.Pipe" /> object for the pipe with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public FloCAD.Pipe GetPipe(string handle, bool searchXREFS = false)
        {
            FloCAD.RcPipeData x;
            CheckStatus(TdProxy.GetRcPipe(handle, searchXREFS, out x));

            return MakeChild(x);
        }

        /// <summary>
        /// Get a list of all <see cref="FloCAD.Pipe" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<FloCAD.Pipe> GetPipes(bool searchXREFS = false)
        {
            List<FloCAD.RcPipeData> inputValues;
            CheckStatus(TdProxy.GetRcPipes(out inputValues, searchXREFS));

            var outputList = new List<FloCAD.Pipe>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private FloCAD.Pipe MakeChild(FloCAD.RcPipeData x)
        {
            var xx = new FloCAD.Pipe();

            return MakeChild(x, xx);
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        public FloCAD.Port CreatePort(Connection connection)
        {
            var x = TdProxy.CreateRcPort(connection);
            return MakeChild(x);
        }

        public FloCAD.Port GetPort(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetRcPort(handle, searchXREFS);
            return MakeChild(x);
        }

        public List<FloCAD.Port> GetPorts(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcPorts(searchXREFS);

            var outputList = new List<FloCAD.Port>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private FloCAD.Port MakeChild(RcPortData x)
        {
            var xx = new FloCAD.Port();

            return MakeChild(x, xx);
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        public FloCAD.Tie CreateTie(IEnumerable<Connection> thermals, IEnumerable<Connection> lumps, IEnumerable<string> paths)
        {
            //validation performed by called method
            var x = TdProxy.CreateRcTie(thermals.ToList(), lumps.ToList(), paths.ToList());

            return MakeChild(x);
        }

        public FloCAD.Tie GetTie(string handle, bool searchXREFS = false)
        {
            //validation performed by called method
            var x = TdProxy.GetRcTie(handle, searchXREFS);

            return MakeChild(x);
        }

        public List<FloCAD.Tie> GetTies(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetRcTies(searchXREFS);

            var outputList = new List<FloCAD.Tie>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private FloCAD.Tie MakeChild(RcTieData x)
        {
            var xx = new FloCAD.Tie();

            return MakeChild(x, xx);
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates a submodel with the given name in the current TD3D view.  Submodels with duplicate names can not be created.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Submodel CreateSubmodel(string name)
        {
            var x = new SubmodelData(name);
            CheckStatus(TdProxy.CreateSubmodel(x));
            return MakeChild(x);
        }

        public void DeleteSubmodel(string name)
        {
            CheckStatus(TdProxy.DeleteSubmodel(name));
        }

        public List<Submodel> GetSubmodels(bool searchXREFS = false)
        {
            List<SubmodelData> inputValues;
            CheckStatus(TdProxy.GetSubmodels(out inputValues, searchXREFS));

            var retval = new List<Submodel>();
            foreach (var x in inputValues)
            {
                retval.Add(MakeChild(x));
            }

            return retval;
        }

        private Submodel MakeChild(SubmodelData x)
        {
            var xx = new Submodel();

            return MakeChild(x, xx);
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)

        /// <summary>
        /// Create a symbol in the current FloCAD document.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public Symbol CreateSymbol(string name, string value)
        {
            SymbolData x;
            CheckStatus(TdProxy.CreateSymbol(out x, name, value));
            return MakeChild(x);
        }

        public void DeleteSymbol(string name)
        {
            CheckStatus(TdProxy.DeleteSymbol(name));
        }

        public Symbol GetSymbol(string name)
        {
            try
            {
                SymbolData x;
                CheckStatus(TdProxy.GetSymbol(name, out x));
                return MakeChild(x);
            }
            catch (Exception e)
            {
                throw new OpenTDException("Problem getting symbol '" + name + "':" + e.Message);
            }
        }

        public double GetSymbolValue(string name)
        {
            // GetSymbol throws if the symbol does not exist, so the legacy get command runs only
            // for a symbol that does exist.
            GetSymbol(name); //This is an existence check, will an exception is created is one does not exist.
            string value = SendLegacyComCommand("get " + name, 0);

            double retval;
            // The value comes back as text from the legacy command and is parsed with the current
            // culture, so a value that is not numeric throws.
            if (!double.TryParse(value, out retval))
            {
                throw new OpenTDException("Could not parse '" + value + "' as double.");
            }

            return retval;
        }

        /// <summary>
        /// Gets a list of all Symbols in the current document.
        /// </summary>
        /// <returns></returns>
        public List<Symbol> GetSymbols()
        {
            List<SymbolData> children = new List<SymbolData>();

            CheckStatus(TdProxy.GetSymbols(out children, false));

            var retval = new List<Symbol>();
            foreach (var x in children)
            {
                retval.Add(MakeChild(x));
            }

            return retval;
        }

        private Symbol MakeChild(SymbolData x)
        {
            var xx = new Symbol();

            return MakeChild(x, xx);
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Create and return a Text Object in the current Thermal Desktop Document
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public Text CreateText(string text)
        {
            var createData = TdProxy.CreateTdText(text);
            return MakeChild(createData);
        }

        /// <summary>
        /// Get <see cref="Text" /> object for the Text with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public Text GetText(string handle, bool searchXREFS = false)
        {
            var x = TdProxy.GetTdText(handle, searchXREFS);
            return MakeChild(x);
        }

        /// <summary>
        /// Get a list of all <see cref="Text" />'s in the model.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<Text> GetTexts(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetTdTexts(searchXREFS);

            var outputList = new List<Text>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private Text MakeChild(TdTextData x)
        {
            var xx = new Text();

            return MakeChild(x, xx);
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        public ThermoProps CreateThermoProps(string caseSensitiveName)
        {
            ThermoPropsData x;
            CheckStatus(TdProxy.CreateThermoProps(out x, caseSensitiveName));

            return MakeChild(x);
        }

        public void DeleteThermoProps(string caseSensitiveName)
        {
            CheckStatus(TdProxy.DeleteThermoProps(caseSensitiveName));
        }

        public ThermoProps GetThermoProps(string name)
        {
            ThermoPropsData x;
            CheckStatus(TdProxy.GetThermoProps(name, out x));
            return MakeChild(x);
        }

        public List<ThermoProps> GetThermoPropss(bool searchXREFS = false)
        {
            List<ThermoPropsData> children;
            CheckStatus(TdProxy.GetThermoPropss(out children, searchXREFS));

            var retval = new List<ThermoProps>();
            foreach (var x in children)
            {
                retval.Add(MakeChild(x));
            }

            return retval;
        }

        private ThermoProps MakeChild(ThermoPropsData x)
        {
            var retval = new ThermoProps();

            return MakeChild(x, retval);
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        public FEMeshImporter CreateFEMeshImporter(string name, bool useCurrentUCS)
        {
            return new RadCAD.FEMeshImporter(TdProxy, name, useCurrentUCS);         
        }

        /// <summary>
        /// Get <see cref="FEMeshImporter" /> object for the FEMeshImporter with the given handle.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <param name="handle"></param>
        /// <returns></returns>
        public FEMeshImporter GetFEMeshImporter(string handle, bool searchXREFS = false)
        {
            MeshDisplayer x;
            CheckStatus(TdProxy.FEMeshImporterGet(handle, searchXREFS, out x));

            var child = new FEMeshImporter();

            return MakeChild(x, child);

        }

        /// <summary>
        /// Get a list of all <see cref="FEMeshImporter" />'s in the document.
        /// </summary>
        /// <param name="searchXREFS"></param>
        /// <returns></returns>
        public List<FEMeshImporter> GetFEMeshImporters(bool searchXREFS = false)
        {
            var inputValues = TdProxy.GetFEMeshImporters(searchXREFS);

            var outputList = new List<FEMeshImporter>();
            foreach (var x in inputValues)
            {
                outputList.Add(MakeChild(x));
            }

            return outputList;
        }

        private FEMeshImporter MakeChild(MeshDisplayer x)
        {
            var xx = new FEMeshImporter();

            return MakeChild(x, xx);
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// This method will create a PostProcessingDataMapper object to assist in mapping data from external FEM tools to Thermal Desktop for post processing.
        /// The input file contains a list of temperatures and associated nodes IDs.  In addition, if XYZ coords are not provided in the input data, the program
        /// can leverage patran groups to create the XYZ coords.  The flag, usePatranGroup, allows this.  The patran names file can also contain tempertures if done
        /// in the same manner tht the postProcessing data file provides.  In essence, the Patran Groups file will overwrite any data in the ppData file or a new list
        /// of temperatures will be created if none exist.
        /// 
        /// Temperature Mapping between Tables and Actual Nodes.
        /// --- If a set of nodes appears in both Patran and PP file ---
        ///		--- The XYZ coords of the Node will be overwitten from the Patran file ---
        ///		--- The Node Temperature Table will be overwritten by values in the temperature file ---
        ///	--- If a set of nodes only appears in Patran File ---
        ///		--- The XYZ coords of the Node will be defined from the Patran File ---
        ///		--- The Node Temperature will be set to 0 ---
        ///	--- If a set of nodes only appears in PP File ---
        ///		--- The XYZ coords of the nodes will be set to 0, 0, 0 ---
        ///		--- The Node Temperature will be defined from the Temperature File ---
        /// </summary>
        /// <param name="usePatranGroup"></param>
        /// <param name="isInputTemperaturesInDegF"></param>
        /// <returns></returns>
        public DataMapper CreatePostProcessingDataMapper(string inputPathname, UnitsData.ModelLength inputUnit, DataMapper.FileFormats inputFileFormat, bool loadGroupsFromPatran = false, string patranPathname = "", bool useUCS = false)
        {
            // The input file is checked on the client, so a missing file fails before the remote
            // call. The TD host must be able to read the same path.
            if (!System.IO.File.Exists(inputPathname))
            {
                throw new OpenTDException("inputPathname '" + inputPathname + "' could not be found.");
            }

            DataMapper child = TdProxy.CreatePostProcessingDataMapper(inputPathname, (int)inputUnit, (int)inputFileFormat, loadGroupsFromPatran, patranPathname, useUCS);
            child.setTdProxy(TdProxy);
            // UseUCS is set on the client after creation, so the returned object keeps the flag
            // whatever the server copied back.
            child.UseUCS = useUCS;
            return child;
        }

        public DataMapper GetPostProcessingDataMapper(string handle, bool searchXREFS = false)
        {
            var child = TdProxy.GetPostProcessingDataMapper(handle, searchXREFS);
            child.setTdProxy(TdProxy);

            return child;
        }

        public List<DataMapper> GetPostProcessingDataMappers(bool searchXREFS = false)
        {
            var children = TdProxy.GetPostProcessingDataMappers(searchXREFS);
            foreach (var child in children)
            {
                child.setTdProxy(TdProxy);
            }
            return children;
        }
        #endregion
        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Create a layer in the current Thermal Desktop Document
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Layer CreateLayer(string name)
        {
            LayerData x;
            CheckStatus(TdProxy.CreateLayer(out x, name));
            return MakeChild(x);
        }

        public void DeleteLayer(string name)
        {
            CheckStatus(TdProxy.DeleteLayer(name));
        }

        public Layer GetLayer(string handle)
        {
            LayerData x;
            CheckStatus(TdProxy.GetLayer(handle, out x));
            return MakeChild(x);
        }

        public Layer GetLayerByName(string name)
        {
            try
            {
                return GetLayers().Single(x => x.Name == name);
            }
            catch (InvalidOperationException)
            {
                throw new OpenTDException(string.Format("Could not find layer named '{0}'.", name));
            }
        }

        public List<Layer> GetLayers(bool searchXREFS = false)
        {
            List<LayerData> children;
            CheckStatus(TdProxy.GetLayers(out children, searchXREFS));

            var retval = new List<Layer>();
            foreach (var x in children)
            {
                retval.Add(MakeChild(x));
            }

            return retval;
        }

        private Layer MakeChild(LayerData x)
        {
            var xx = new Layer();

            return MakeChild(x, xx);
        }
        #endregion

        #region Routines inherited from Model, duplicated here for backward compatability (will be removed at some point)
        /// <summary>
        /// Creates an IDbIterator, although the type is not public, so the return type must be treated abstractly.
        /// Methods on TD objects should offer more convenient methods for handling all objects of a particular type.
        /// </summary>
        /// <returns></returns>
        public IDbIterator CreateDbIterator(bool forward = true, bool modelSpace = true, bool xRefs = false, bool paperSpace = false, bool tdOnly = true)
        {
            // A connection check is made first so that iteration fails with a clear error rather
            // than on its first remote call.
            if(!IsConnected())
            {
                throw new OpenTDException("ThermalDesktop object not connected to an instance of TD.");
            }

            return new DbIterator(this, TdProxy, forward, modelSpace, xRefs, paperSpace, tdOnly);
        }
        #endregion
    }
}
