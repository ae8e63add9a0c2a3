/*
 * Walks the objects of a Thermal Desktop drawing through the IDbIterator contract of Done, Step
 * and DbObject. DbIterator drives an iterator held on the TdProxy side, known by an integer index.
 * It turns each raw DbObject into a typed wrapper by matching its TypeName to a ThermalDesktop
 * getter. When the xRefs flag is set, DbIterator hands every call to an XRefDBIterator, which
 * instead chains the typed collections returned by ThermalDesktop getters into one lazy sequence.
 * Callers loop by checking Done, reading DbObject and then calling Step, and stop once Done
 * reports true.
 */
using System.Collections.Generic;
using OpenTDv63.RadCAD;
using OpenTDv63.FloCAD;
using OpenTDv63.RadCAD.FEM;
using OpenTDv63.RadCAD.FdSolid;
using OpenTDv63.Internal.Communication;

namespace OpenTDv63
{
	/// <summary>
	/// The fields below are set once by the constructor, and index ties every later proxy call to
	/// the one remote iterator created there.
	/// </summary>
	class DbIterator : IDbIterator
	{
		/// <summary>
		/// td is used only to fetch typed wrappers in DbObject and to seed the xref iterator.
		/// </summary>
		ThermalDesktop td;
		ITdCommander TdProxy;

		/// <summary>
		/// xRefs is forwarded to the typed getters in DbObject, and index is filled by
		/// DbIteratorCreate. xrefIterator stays null unless xRefs was true, and whether it is null
		/// is what switches each public method to delegation.
		/// </summary>
		bool xRefs;
		int index;
		XRefDBIterator xrefIterator;

		/// <summary>
		/// The direction and space flags choose what the remote iterator visits and are passed
		/// through unchanged.
		/// </summary>
		public DbIterator(	ThermalDesktop _td, ITdCommander _TdProxy, bool forward,
                            bool modelSpace, bool xRefs, bool paperSpace,
                            bool tdOnly)
		{
            td = _td;
            TdProxy = _TdProxy;
			this.xRefs = xRefs;
            // The remote iterator is created and its status checked even when xRefs is true, so a
            // failing create shows up here before any xref work starts.
            ThermalDesktop.CheckStatus(TdProxy.DbIteratorCreate(forward, modelSpace, xRefs, paperSpace, tdOnly, out index));
			// From here on, a non-null xrefIterator means this class never steps or reads the
			// remote iterator at index.
			if (xRefs) {
				xrefIterator = new XRefDBIterator(td);
			}
		}

		~DbIterator() {
		}

		/// <summary>
		/// Asks whichever iterator is active whether iteration has finished.
		/// </summary>
		public bool Done()
		{
			if (xrefIterator != null) {
				return xrefIterator.Done();
			}

            bool ret;
            // The proxy writes the answer into ret and returns a status, which CheckStatus
            // inspects before ret is returned.
            ThermalDesktop.CheckStatus(TdProxy.DbIteratorDone(out ret, index));
            return ret;
		}

		/// <summary>
		/// Advances one position; in xref mode the remote iterator is left untouched.
		/// </summary>
		public void Step()
		{
			if (xrefIterator != null) {
				xrefIterator.Step();
				return;
			}
            ThermalDesktop.CheckStatus(TdProxy.DbIteratorStep(index));
		}

		/// <summary>
		/// Reads the untyped object at the current remote position, which DbObject then refines.
		/// </summary>
		private DbObject GetDbObject()
		{
            DbObject ret;
            ThermalDesktop.CheckStatus(TdProxy.DbIteratorDbObject(out ret, index));
            return ret;
		}

		/// <summary>
		/// Returns object rather than DbObject so that typed wrappers and, in xref mode, a null
		/// past the end can share one signature.
		/// </summary>
		public object DbObject()
		{
			if (xrefIterator != null) {
				return xrefIterator.DbObject();
			}

			// Each branch compares the exact TypeName string and fetches the same handle again
			// through a typed getter. For example, an object whose TypeName is RcNode yields
			// td.GetNode(handle, xRefs), and one named AcDbLine yields td.GetLine(handle, xRefs).
			DbObject retObject = GetDbObject();
			if (retObject.TypeName == "RcArticulator") 
				return td.GetAssembly(retObject.Handle, xRefs);
			// AutoCAD curve entities, whose type names start with AcDb.
			if (retObject.TypeName == "AcDbArc")
				return td.GetArc(retObject.Handle, xRefs);
			if (retObject.TypeName == "AcDbCircle")
				return td.GetCircle(retObject.Handle, xRefs);
			if (retObject.TypeName == "AcDbEllipse")
				return td.GetAcEllipse(retObject.Handle, xRefs);
			if (retObject.TypeName == "AcDbHelix")
				return td.GetHelix(retObject.Handle, xRefs);
			if (retObject.TypeName == "AcDbLine") 
				return td.GetLine(retObject.Handle, xRefs);
			if (retObject.TypeName == "AcDbPolyline") 
				return td.GetPolyline(retObject.Handle, xRefs);
			if (retObject.TypeName == "AcDb3dPolyline")
				return td.GetPolyline3d(retObject.Handle, xRefs);
			if (retObject.TypeName == "AcDbSpline")
				return td.GetSpline(retObject.Handle, xRefs);

			// Thermal Desktop entities with the Rc prefix, tested one name at a time.
			if (retObject.TypeName == "RcCappmp") 
				return td.GetCappmp(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcCompartment") 
				return td.GetCompartment(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcConductor") 
				return td.GetConductor(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcCone") 
				return td.GetCone(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcConn") 
				return td.GetContactor(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcCylinder") 
				return td.GetCylinder(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcDisk") 
				return td.GetDisk(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcEllipse") 
				return td.GetEllipse(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcEllipsoid") 
				return td.GetEllipsoid(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcEllipticCone") 
				return td.GetEllipticCone(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcEllipticCylinder") 
				return td.GetEllipticCylinder(retObject.Handle, xRefs);
			// The RcFd names map to the getters for FdSolid solids.
			if (retObject.TypeName == "RcFdBrick") 
				return td.GetSolidBrick(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcFdSolidCone") 
				return td.GetSolidCone(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcFdSolidCylinder") 
				return td.GetSolidCylinder(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcFdSolidEllipsoid") 
				return td.GetSolidEllipsoid(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcFdSolidSphere") 
				return td.GetSolidSphere(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcFk") 
				return td.GetFkLocator(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcFTie") 
				return td.GetFTie(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcHeater") 
				return td.GetHeater(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcHeatLoad") 
				return td.GetHeatLoad(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcIFace") 
				return td.GetIFace(retObject.Handle, xRefs);
			// Linear finite element type names end in 2, which the getter names drop.
			if (retObject.TypeName == "RcLinearTri2") 
				return td.GetLinearTri(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcLinearQuad2") 
				return td.GetLinearQuad(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcLinearTet2") 
				return td.GetLinearTet(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcLinearPyramid2") 
				return td.GetLinearPyramid(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcLinearWedge2") 
				return td.GetLinearWedge(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcLinearBrick2") 
				return td.GetLinearBrick(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcLump") 
				return td.GetLump(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcMeshFD") 
				return td.GetMeshFD(retObject.Handle, false);
			if (retObject.TypeName == "RcNode") 
				return td.GetNode(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcOffsetParaboloid") 
				return td.GetOffsetParaboloid(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcOgive") 
				return td.GetOgive(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcParabolicTrough") 
				return td.GetParabolicTrough(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcParaboloid") 
				return td.GetParaboloid(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcPath") 
				return td.GetPath(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcPipe") 
				return td.GetPipe(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcPort") 
				return td.GetPort(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcPressure") 
				return td.GetPressureLoad(retObject.Handle, xRefs);
			// Quadratic element type names have no such suffix.
			if (retObject.TypeName == "RcQuadraticTri") 
				return td.GetQuadraticTri(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcQuadraticQuad") 
				return td.GetQuadraticQuad(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcQuadraticTet") 
				return td.GetQuadraticTet(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcQuadraticPyramid") 
				return td.GetQuadraticPyramid(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcQuadraticWedge") 
				return td.GetQuadraticWedge(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcQuadraticBrick") 
				return td.GetQuadraticBrick(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcRectangle") 
				return td.GetRectangle(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcScarfedCone") 
				return td.GetScarfedCone(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcScarfedCylinder") 
				return td.GetScarfedCylinder(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcSphere") 
				return td.GetSphere(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcTec") 
				return td.GetTec(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcTee") 
				return td.GetTee(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcTie") 
				return td.GetTie(retObject.Handle, xRefs);
			if (retObject.TypeName == "RcTorus") 
				return td.GetTorus(retObject.Handle, xRefs);
			if(retObject.TypeName == "RcTracker")
				return td.GetTracker(retObject.Handle, xRefs);

			// These two type names carry a Td prefix rather than Rc.
			if(retObject.TypeName == "TdFiniteElementMeshImporter")
				return td.GetFEMeshImporter(retObject.Handle, xRefs);
			if(retObject.TypeName == "TdText")
				return td.GetText(retObject.Handle, xRefs);

			// Any TypeName not listed above, including an empty one, comes back as the plain
			// DbObject read from the proxy, so callers must also handle that base type.
			return retObject;
		}
	}

	/// <summary>
	/// Yields the typed objects by chaining the ThermalDesktop collection getters instead of
	/// walking a remote iterator, while keeping the same Done, Step and DbObject contract.
	/// </summary>
	public class XRefDBIterator : IDbIterator {
		/// <summary>
		/// enumerator is the lazy sequence from GetEnumeratorForAll, and done holds the result of
		/// the last MoveNext negated.
		/// </summary>
		IEnumerator<DbObject> enumerator;
		ThermalDesktop td;
		bool done;
		/// <summary>
		/// The constructor already moves to the first item, so a new instance can answer DbObject
		/// without a prior Step.
		/// </summary>
		public XRefDBIterator(ThermalDesktop td) {
			this.td = td;
			enumerator = this.GetEnumeratorForAll();
			// This MoveNext runs the iterator body up to its first yield, which makes the first
			// getter call, td.GetAssemblies. If every collection is empty, done starts true.
			done = ! enumerator.MoveNext();
		}

		public object DbObject() {
			if (!done) {
				return enumerator.Current;
			}
			// Past the end this returns null rather than throwing.
			return null;
		}

		public bool Done() {
			return this.done;
		}

		/// <summary>
		/// Calling Step after the end keeps done true, because a finished iterator block keeps
		/// returning false from MoveNext.
		/// </summary>
		public void Step() {
			this.done = !this.enumerator.MoveNext();
		}

		/// <summary>
		/// Because this is an iterator block, each getter runs only when enumeration reaches its
		/// loop. A collection is therefore fetched once the previous one is exhausted, and later
		/// ones are never fetched if the caller stops early. Every getter receives true, the value
		/// DbIterator forwards as xRefs in this mode.
		/// </summary>
		private IEnumerator<DbObject> GetEnumeratorForAll() {
			// The loops follow the same kind order as the branches in DbIterator.DbObject, so
			// items come out grouped by kind rather than interleaved.
			foreach (RadCAD.Assembly item in td.GetAssemblies(true))
				yield return item;

			// AutoCAD curve kinds come right after assemblies.
			foreach (Arc item in td.GetArcs(true))
				yield return item;
			foreach (Circle item in td.GetCircles(true))
				yield return item;
			foreach (AcEllipse item in td.GetAcEllipses(true))
				yield return item;
			foreach (Helix item in td.GetHelices(true))
				yield return item;
			foreach (Line item in td.GetLines(true))
				yield return item;
			foreach (Polyline item in td.GetPolylines(true))
				yield return item;
			foreach (Polyline3d item in td.GetPolyline3ds(true))
				yield return item;
			foreach (Spline item in td.GetSplines(true))
				yield return item;
			

			// The remaining kinds follow the same sequence as the Rc branches above.
			foreach (FloCAD.Cappmp item in td.GetCappmps(true))
				yield return item;
			foreach (FloCAD.Compartment item in td.GetCompartments(true))
				yield return item;
			foreach (Conductor item in td.GetConductors(true))
				yield return item;
			foreach (RadCAD.Cone item in td.GetCones(true))
				yield return item;
			foreach (Contactor item in td.GetContactors(true))
				yield return item;
			foreach (RadCAD.Cylinder item in td.GetCylinders(true))
				yield return item;
			foreach (RadCAD.Disk item in td.GetDisks(true))
				yield return item;
			foreach (RadCAD.Ellipse item in td.GetEllipses(true))
				yield return item;
			foreach (RadCAD.Ellipsoid item in td.GetEllipsoids(true))
				yield return item;
			foreach (RadCAD.EllipticCone item in td.GetEllipticCones(true))
				yield return item;
			foreach (RadCAD.EllipticCylinder item in td.GetEllipticCylinders(true))
				yield return item;
			foreach (RadCAD.FdSolid.SolidBrick item in td.GetSolidBricks(true))
				yield return item;
			foreach (RadCAD.FdSolid.SolidCone item in td.GetSolidCones(true))
				yield return item;
			foreach (RadCAD.FdSolid.SolidCylinder item in td.GetSolidCylinders(true))
				yield return item;
			foreach (RadCAD.FdSolid.SolidEllipsoid item in td.GetSolidEllipsoids(true))
				yield return item;
			foreach (RadCAD.FdSolid.SolidSphere item in td.GetSolidSpheres(true))
				yield return item;
			foreach (FloCAD.FkLocator item in td.GetFkLocators(true))
				yield return item;
			foreach (FloCAD.FTie item in td.GetFTies(true))
				yield return item;
			foreach (Heater item in td.GetHeaters(true))
				yield return item;
			foreach (HeatLoad item in td.GetHeatLoads(true))
				yield return item;
			foreach (FloCAD.IFace item in td.GetIFaces(true))
				yield return item;
			foreach (RadCAD.FEM.LinearTri item in td.GetLinearTris(true))
				yield return item;
			foreach (RadCAD.FEM.LinearQuad item in td.GetLinearQuads(true))
				yield return item;
			foreach (RadCAD.FEM.LinearTet item in td.GetLinearTets(true))
				yield return item;
			foreach (RadCAD.FEM.LinearPyramid item in td.GetLinearPyramids(true))
				yield return item;
			foreach (RadCAD.FEM.LinearWedge item in td.GetLinearWedges(true))
				yield return item;
			foreach (RadCAD.FEM.LinearBrick item in td.GetLinearBricks(true))
				yield return item;
			foreach (FloCAD.Lump item in td.GetLumps(true))
				yield return item;
			foreach (RadCAD.MeshFD item in td.GetMeshFDs(true))
				yield return item;
			foreach (Node item in td.GetNodes(true))
				yield return item;
			foreach (RadCAD.OffsetParaboloid item in td.GetOffsetParaboloids(true))
				yield return item;
			foreach (RadCAD.Ogive item in td.GetOgives(true))
				yield return item;
			foreach (RadCAD.ParabolicTrough item in td.GetParabolicTroughs(true))
				yield return item;
			foreach (RadCAD.Paraboloid item in td.GetParaboloids(true))
				yield return item;
			foreach (FloCAD.Path item in td.GetPaths(true))
				yield return item;
			foreach (FloCAD.Pipe item in td.GetPipes(true))
				yield return item;
			foreach (FloCAD.Port item in td.GetPorts(true))
				yield return item;
			foreach (PressureLoad item in td.GetPressureLoads(true))
				yield return item;
			foreach (RadCAD.FEM.QuadraticTri item in td.GetQuadraticTris(true))
				yield return item;
			foreach (RadCAD.FEM.QuadraticQuad item in td.GetQuadraticQuads(true))
				yield return item;
			foreach (RadCAD.FEM.QuadraticTet item in td.GetQuadraticTets(true))
				yield return item;
			foreach (RadCAD.FEM.QuadraticPyramid item in td.GetQuadraticPyramids(true))
				yield return item;
			foreach (RadCAD.FEM.QuadraticWedge item in td.GetQuadraticWedges(true))
				yield return item;
			foreach (RadCAD.FEM.QuadraticBrick item in td.GetQuadraticBricks(true))
				yield return item;
			foreach (RadCAD.Rectangle item in td.GetRectangles(true))
				yield return item;
			foreach (RadCAD.ScarfedCone item in td.GetScarfedCones(true))
				yield return item;
			foreach (RadCAD.ScarfedCylinder item in td.GetScarfedCylinders(true))
				yield return item;
			foreach (RadCAD.Sphere item in td.GetSpheres(true))
				yield return item;
			foreach (Tec item in td.GetTecs(true))
				yield return item;
			foreach (FloCAD.Tee item in td.GetTees(true))
				yield return item;
			foreach (FloCAD.Tie item in td.GetTies(true))
				yield return item;
			foreach (RadCAD.Torus item in td.GetToruses(true))
				yield return item;
			foreach (RadCAD.Tracker item in td.GetTrackers(true))
				yield return item;
			// The two Td-prefixed kinds come last, so texts are the final items yielded.
			foreach (RadCAD.FEMeshImporter item in td.GetFEMeshImporters(true))
				yield return item;
			foreach (Text item in td.GetTexts(true))
				yield return item;
		}
	}

}
