/*
 * Declares, through Windows Communication Foundation, the complete set of remote operations a
 * client can call on the drawing host; every member is marked as a service operation so it can
 * cross the process boundary. Most model objects share one pattern: a Create call returns a new
 * object, Get takes a handle plus a flag that also searches external references, a plural Get
 * returns all of them, and Set sends an edited object back and returns the result. Other groups
 * report success through a StatusData return and pass data out through out parameters. The
 * iterator group passes an integer index from its create call into its done, step and object
 * calls.
 */
using OpenTDv63.FloCAD;
using OpenTDv63.PostProcessing;
using OpenTDv63.RadCAD;
using OpenTDv63.RadCAD.FdSolid;
using OpenTDv63.RadCAD.FEM;
using OpenTDv63.RadCAD.FEModel;
using OpenTDv63.UserPreferences;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ServiceModel;
using System.Windows.Forms;

namespace OpenTDv63.Internal.Communication
{
    /// <summary>
    /// This attribute makes the interface the service contract, so any change to a signature
    /// changes what travels over the wire, and the client and the host must be rebuilt against the
    /// same contract. Operation names default to method names, so every method name must stay
    /// unique; an overload would need its own Name on its OperationContract. Every parameter and
    /// return type, including the lists, dictionaries and tuples, must be serializable by WCF. Out
    /// parameters and return values are sent back to the caller in the reply message.
    /// </summary>
    [ServiceContract]
    public interface ITdCommander
    {
    // Communication
        
        //////////////////////////////////////////
        /// <summary>
        /// Helper method not usually called in client code.
        /// </summary>        
        [OperationContract]
        void tdComSetSymbol(string arg);

        //////////////////////////////////////////
        /// <summary>
        /// @param arg Gets an expressions for a symbol, e.g. "DDpro" for the ambient pressure physical constant.
        /// </summary>
        [OperationContract]
        string tdComGetEvaluatedSymbol(string arg);

        //////////////////////////////////////////
        [OperationContract]
        void tdComUpdateAllEntities(string arg);

        //////////////////////////////////////////
        /// <summary>
        /// @param arg No longer used
        /// </summary>
        [OperationContract]
        void tdComRunCase(string arg);
        
        //////////////////////////////////////////
        /// <summary>
        /// @param arg No longer used.
        /// </summary>
        [OperationContract]
        void tdComStartCase(string arg);
            
        //////////////////////////////////////////
        /// <summary>
        /// @param arg No longer used.
        /// </summary>
        [OperationContract]
        void tdComSetObject(string arg);
        
        //////////////////////////////////////////
        /// <summary>
        /// @param arg No longer used.
        /// </summary>
        [OperationContract]
        void tdComExitAutoCad(string arg);
        
        //////////////////////////////////////////
        /// <summary>
        /// @param arg Text to send to log file.
        /// </summary>
        [OperationContract]
        void tdComUserOutput(string arg);
        
        //////////////////////////////////////////
        /// <summary>
        /// @param arg No longer used.
        /// </summary>
        [OperationContract]
        void tdComMapNastran(string arg);
        
        //////////////////////////////////////////
        [OperationContract]
        void tdComSetMapSet(string arg);
        
        //////////////////////////////////////////
        [OperationContract]
        void tdComSetMapConstantTolerance(string arg);

        //////////////////////////////////////////
        [OperationContract]
        void tdComSetMapVariableTolerance(string arg);
        
        //////////////////////////////////////////
        [OperationContract]
        void tdComSetMapCurrentOrAll(string arg);
        /////////////////////////////////////////
        /// <summary>
        /// @param arg No longer used
        /// </summary>
        [OperationContract]
        void tdComSendF4(string arg);

        //////////////////////////////////////////
        [OperationContract]
        void tdComChangeOpticAlias(string arg);

        //////////////////////////////////////////
        [OperationContract]
        void tdComChangeThermoAlias(string arg);
        
        //////////////////////////////////////////
        /// <summary>
        /// Runs a command as if it was input by the user in the AutoCAD command prompt.
        /// <example>
        ///   <code>
        /// tdComAcadCommand( "RADEXPORT" + "c:\foo.tdr" );
        ///   </code>
        /// </example>
        /// </summary>
        [OperationContract]
        void tdComAcadCommand(string arg);
        
    //Post-Processing

        /////////////////////////////////////////
        /// <summary>
        /// @param arg No longer used.
        /// </summary>
        [OperationContract]
        void tdComPostprocess( string arg );
        
        /////////////////////////////////////////
        [OperationContract]
        void tdComDisplayCurrentDataset( string arg );
        
        /////////////////////////////////////////
        /// <summary>
        /// @param arg No longer used.
        /// </summary>
        [OperationContract]
        void tdComPostProcessNextTime( string arg );
        
        //////////////////////////////////////////
        [OperationContract]
        void tdComPostProcessSetTime( string arg );
        
        /////////////////////////////////////////
        [OperationContract]
        void tdComPostProcessSaveFile( string arg );
        
        /////////////////////////////////////////
        [OperationContract]
        void tdComDumpData( string arg );
        
        //////////////////////////////////////////
        [OperationContract]
        void tdComCreateMapSet ( string arg );
        
        //////////////////////////////////////////
        [OperationContract]
        void tdComImportComet( string arg );
        
        /////////////////////////////////////////
        [OperationContract]
        void tdComCopyRadkFiles( string arg );
        
        /////////////////////////////////////////
        /// <summary>
        /// @param arg No longer used.
        /// </summary>
        [OperationContract]
        void tdComCaseSet( string arg );
        
        //////////////////////////////////////////
        /// <summary>
        /// @param arg Gets an orbit, all properties are output to the log file.
        /// </summary>
        [OperationContract]
        void tdComOrbit ( string arg );
        
        ////////////////////////////////////////////
        [OperationContract]
        void tdComExportNodeInfo( string arg );
        
        /////////////////////////////////////////
        [OperationContract]
        void tdComMapAllMappers( string arg );
        
        ////////////////////////////////////////
        [OperationContract]
        void tdComDisableUserBreak( string arg );
        
    //Measure

        //////////////////////////////////////////
        /// <summary>
        /// Creates a new measure (i.e. a 'tapped' line)
        /// </summary>
        /// <returns>Measure container with the measure handle (MEASURE_HANDLE).</returns>
        [OperationContract]
        Measure CreateMeasure ( );
        
        //////////////////////////////////////////
        [OperationContract]
        Measure GetMeasure ( string handle, bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        List<Measure> GetMeasures ( bool searchXREFS );
        
        ///////////////////////////////////////
        [OperationContract]
        Measure SetMeasure ( Measure x );
        
        //////////////////////////////////////////
        [OperationContract]
        MeasureMappingTolerances GetMeasureMappingTolerances ( );
        
        ///////////////////////////////////////
        [OperationContract]
        void SetMeasureMappingTolerances ( MeasureMappingTolerances x );
        
    //3D Polyline

        /////////////////////////////////////////
        [OperationContract]
        Polyline3d CreatePolyline3d ( System.Collections.Generic.List<Point3d> vertices, bool closed );
        
        //////////////////////////////////////////
        [OperationContract]
        Polyline3d GetPolyline3d ( string handle, bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        List<Polyline3d> GetPolyline3ds ( bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        Polyline3d SetPolyline3d ( Polyline3d x );
        
    //Arc
        
        //////////////////////////////////////////
        [OperationContract]
        Arc CreateArc ();
        
        //////////////////////////////////////////
        [OperationContract]
        Arc GetArc ( string handle, bool searchXREFS ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        List<Arc> GetArcs ( bool searchXREFS ) ;
        
        //////////////////////////////////////////
        [OperationContract]
        Arc SetArc ( Arc x ) ;
        
    //AcEllipse
        
        /////////////////////////////////////////
        [OperationContract]
        AcEllipse CreateAcEllipse();
        
        /////////////////////////////////////////
        [OperationContract]
        AcEllipse GetAcEllipse ( string handle, bool searchXREFS ) ;
        
        //////////////////////////////////////////
        [OperationContract]
        List<AcEllipse> GetAcEllipses( bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        AcEllipse SetAcEllipse( AcEllipse x );
    //ArrayInterpolation

        ////////////////////////////////////////
        [OperationContract]
        StatusData CreateRcArrayInterpolation ( out RcArrayInterpolationData x, List<double> xValues, List<double> yValues, string outputSymbol );
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData GetRcArrayInterpolation ( int index, out RcArrayInterpolationData x ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData SetRcArrayInterpolation ( RcArrayInterpolationData x ) ;
        
    //BatchControl
        
        ///////////////////////////////////////
        [OperationContract]
        BatchControl SetBatchControlToLocalMachine();
        
        ////////////////////////////////////////
        [OperationContract]
        BatchControl SetBatchControlToHTCondor();
        
    //BatchControl and CaseSet
        
        //////////////////////////////////////////
        [OperationContract]
        void RunCaseSets( List<int> caseIndices );
        
    //CaseSetManagerOptions
        
        /////////////////////////////////////////
        [OperationContract]
        CaseSetManagerOptions GetCaseSetManagerOptions();
        
        //////////////////////////////////////////
        [OperationContract]
        void SetCaseSetManagerOptions( CaseSetManagerOptions x );
        
    //Circle
        
        /////////////////////////////////////////
        [OperationContract]
        Circle CreateCircle();
        
        //////////////////////////////////////////
        [OperationContract]
        Circle GetCircle( string handle, bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        List<Circle> GetCircles( bool searchXREFS );
        
        ///////////////////////////////////////
        [OperationContract]
        Circle SetCircle( Circle x );
        
    //Connection
        
        /////////////////////////////////////////
        [OperationContract]
        RcConnData CreateRcConn( List<Connection> from, List<Connection> to );
        
        //////////////////////////////////////////
        [OperationContract]
        RcConnData GetRcConn( string handle, bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        List<RcConnData> GetRcConns( bool searchXREFS );
        
        ///////////////////////////////////////
        [OperationContract]
        RcConnData SetRcConn( RcConnData x );
        
    //FloCAD Components (FloCAD/FloCADComponents/)
        
    //Compartment
        
        //////////////////////////////////////////
        [OperationContract]
        Compartment CreateCompartment( List<List<Connection>> volumes, List<List<Connection>> surfaces );
        
        //////////////////////////////////////////
        [OperationContract]
        Compartment GetCompartment( string handle, bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        List<Compartment> GetCompartments( bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        Compartment SetCompartment( Compartment x );
        
    //FkLocator
        
        /////////////////////////////////////////
        [OperationContract]
        FkLocator CreateFkLocator( string attachedHandle, Point3d origin );
        
        //////////////////////////////////////////
        [OperationContract]
        FkLocator GetFkLocator( string handle, bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        List<FkLocator> GetFkLocators( bool searchXREFS );
        
        ///////////////////////////////////////
        [OperationContract]
        FkLocator SetFkLocator( FkLocator x );
        
    //Tee
        
        ////////////////////////////////////////
        [OperationContract]
        Tee CreateTee( List<string> mainBranchHandles, string sideBranchHandle, Point3d origin );
        
        //////////////////////////////////////////
        [OperationContract]
        Tee GetTee( string handle, bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        List<Tee> GetTees( bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        Tee SetTee( Tee x );
        
    //FluidSubmodel
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData CreateRcLogicUDFACollection( out RcLogicUDFACollectionData x );
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData GetRcLogicUDFACollection( int index, out RcLogicUDFACollectionData x );
        
        ///////////////////////////////////////
        [OperationContract]
        StatusData SetRcLogicUDFACollection( RcLogicUDFACollectionData x );
        
    //Helix
        
        //////////////////////////////////////////
        [OperationContract]
        Helix CreateHelix();
        
        /////////////////////////////////////////
        [OperationContract]
        Helix GetHelix( string handle, bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        List<Helix> GetHelixs( bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        Helix SetHelix( Helix x );
        
    //LogicObject
        
        ///////////////////////////////////////
        [OperationContract]
        StatusData CreateRcPID( out RcPIDData x );
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData GetRcPID( int index, out RcPIDData x );
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData SetRcPID( RcPIDData x );
        
    //Polyline

        //////////////////////////////////////////
        [OperationContract]
        Polyline CreatePolyline();
        
        ///////////////////////////////////////
        [OperationContract]
        Polyline GetPolyline( string handle, bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        List<Polyline> GetPolylines( bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        Polyline SetPolyline( Polyline x );
    
    //PostProcessing
        
        ///////////////////////////////////////
        [OperationContract]
        void SetDataset( Dataset x );
        
        ///////////////////////////////////////////
        [OperationContract]
        void SetCurrentDataset( string name );
        
        ////////////////////////////////////////
        [OperationContract]
        void RenameDataset( string from, string to );
        
        /////////////////////////////////////////
        [OperationContract]
        void ShowContourPlot( string datasetName );
        
        /////////////////////////////////////////
        [OperationContract]
        Dataset CreateDataset( string name, string pathname, Dataset.DataSourceTypes type );
        
        //////////////////////////////////////////
        [OperationContract]
        Dataset GetDataset( string name );
        
        /////////////////////////////////////////
        [OperationContract]
        Dataset GetCurrentDataset();
        
        /////////////////////////////////////////
        [OperationContract]
        List<Dataset> GetDatasets();
        
        ////////////////////////////////////////
        [OperationContract]
        void DeleteDataset( string name );
        
    // PressureLoad
        
        //////////////////////////////////////////
        [OperationContract]
        PressureLoad CreatePressureLoad( List<Connection> appliedTo );
        
        ////////////////////////////////////////
        [OperationContract]
        PressureLoad GetPressureLoad( string handle, bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        List<PressureLoad> GetPressureLoads( bool searchXREFS );
        
        ///////////////////////////////////////
        [OperationContract]
        PressureLoad SetPressureLoad( PressureLoad x );
        
    //RadCAD (RadCAD/RadCADComponents/)
        
    //EllipticCylinder
        
        //////////////////////////////////////////
        [OperationContract]
        EllipticCylinder CreateEllipticCylinder();
        
        //////////////////////////////////////////
        [OperationContract]
        EllipticCylinder GetEllipticCylinder( string handle, bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        List<EllipticCylinder> GetEllipticCylinders( bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        EllipticCylinder SetEllipticCylinder( EllipticCylinder x );
        
    //SolidBrick
        
        ////////////////////////////////////////
        [OperationContract]
        SolidBrick CreateSolidBrick();
        
        ////////////////////////////////////////
        [OperationContract]
        SolidBrick GetSolidBrick( string handle, bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        List<SolidBrick> GetSolidBricks( bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        SolidBrick SetSolidBrick( SolidBrick x );
        
    //SolidCone
        
        /////////////////////////////////////////
        [OperationContract]
        SolidCone CreateSolidCone();
        
        ////////////////////////////////////////
        [OperationContract]
        SolidCone GetSolidCone( string handle, bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        List<SolidCone> GetSolidCones( bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        SolidCone SetSolidCone( SolidCone x );
        
    //SolidCylinder
        
        ////////////////////////////////////////
        [OperationContract]
        SolidCylinder CreateSolidCylinder();
        
        ////////////////////////////////////////
        [OperationContract]
        SolidCylinder GetSolidCylinder( string handle, bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        List<SolidCylinder> GetSolidCylinders( bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        SolidCylinder SetSolidCylinder( SolidCylinder x );
        
    //SolidEllipsoid
        
        //////////////////////////////////////////
        [OperationContract]
        SolidEllipsoid CreateSolidEllipsoid();
        
        //////////////////////////////////////////
        [OperationContract]
        SolidEllipsoid GetSolidEllipsoid( string handle, bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        List<SolidEllipsoid> GetSolidEllipsoids( bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        SolidEllipsoid SetSolidEllipsoid( SolidEllipsoid x );
        
    //SolidSphere
        
        /////////////////////////////////////////
        [OperationContract]
        SolidSphere CreateSolidSphere();
        
        /////////////////////////////////////////
        [OperationContract]
        SolidSphere GetSolidSphere( string handle, bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        List<SolidSphere> GetSolidSpheres( bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        SolidSphere SetSolidSphere( SolidSphere x );
        
    //FEM
        
        //////////////////////////////////////////
        [OperationContract]
        LinearBrick CreateLinearBrick( List<string> nodeHandles );
        
        /////////////////////////////////////////
        [OperationContract]
        LinearBrick GetLinearBrick( string handle, bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        List<LinearBrick> GetLinearBricks( bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        LinearBrick SetLinearBrick( LinearBrick x );
        
        ///////////////////////////////////////
        [OperationContract]
        LinearPyramid CreateLinearPyramid( List<string> nodeHandles );
        
        //////////////////////////////////////////
        [OperationContract]
        LinearPyramid GetLinearPyramid( string handle, bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        List<LinearPyramid> GetLinearPyramids( bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        LinearPyramid SetLinearPyramid( LinearPyramid x );
        
        ////////////////////////////////////////
        [OperationContract]
        LinearQuad CreateLinearQuad( List<string> nodeHandles );
        
        ////////////////////////////////////////
        [OperationContract]
        LinearQuad GetLinearQuad( string handle, bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        List<LinearQuad> GetLinearQuads ( bool searchXREFS ) ;
        
        ////////////////////////////////////////
        [OperationContract]
        LinearQuad SetLinearQuad (LinearQuad x ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        LinearTet CreateLinearTet ( List<string> nodeHandles );
        
        //////////////////////////////////////////
        [OperationContract]
        LinearTet GetLinearTet ( string handle, bool searchXREFS ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        List<LinearTet> GetLinearTets ( bool searchXREFS ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        LinearTet SetLinearTet ( LinearTet x ) ;
        
        ////////////////////////////////////////
        [OperationContract]
        LinearTri CreateLinearTri ( List<string> nodeHandles ) ;
        
        //////////////////////////////////////////
        [OperationContract]
        LinearTri GetLinearTri( string handle, bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        List<LinearTri> GetLinearTris ( bool searchXREFS ) ;
        
        //////////////////////////////////////////
        [OperationContract]
        LinearTri SetLinearTri ( LinearTri x ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        LinearWedge CreateLinearWedge ( List<string> nodeHandles ) ;
        
        ////////////////////////////////////////
        [OperationContract]
        LinearWedge GetLinearWedge ( string handle, bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        List<LinearWedge> GetLinearWedges ( bool searchXREFS ) ;
        
        ////////////////////////////////////////
        [OperationContract]
        LinearWedge SetLinearWedge ( LinearWedge x ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        QuadraticBrick CreateQuadraticBrick ( List<string> nodeHandles );
        
        /////////////////////////////////////////
        [OperationContract]
        QuadraticBrick GetQuadraticBrick ( string handle, bool searchXREFS ) ;
        
        ////////////////////////////////////////
        [OperationContract]
        List<QuadraticBrick> GetQuadraticBricks ( bool searchXREFS ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        QuadraticBrick SetQuadraticBrick (QuadraticBrick x ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        QuadraticPyramid CreateQuadraticPyramid ( List<string> nodeHandles );
        
        //////////////////////////////////////////
        [OperationContract]
        QuadraticPyramid GetQuadraticPyramid ( string handle, bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        List<QuadraticPyramid> GetQuadraticPyramids ( bool searchXREFS ) ;
        
        ////////////////////////////////////////
        [OperationContract]
        QuadraticPyramid SetQuadraticPyramid ( QuadraticPyramid x ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        QuadraticQuad CreateQuadraticQuad ( List<string> nodeHandles ) ;
        
        ////////////////////////////////////////
        [OperationContract]
        QuadraticQuad GetQuadraticQuad ( string handle, bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        List<QuadraticQuad> GetQuadraticQuads ( bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        QuadraticQuad SetQuadraticQuad ( QuadraticQuad x ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        QuadraticTet CreateQuadraticTet ( List<string> nodeHandles ) ;
        
        ////////////////////////////////////////
        [OperationContract]
        QuadraticTet GetQuadraticTet ( string handle, bool searchXREFS ) ;
        
        //////////////////////////////////////////
        [OperationContract]
        List<QuadraticTet> GetQuadraticTets ( bool searchXREFS ) ;
        
        //////////////////////////////////////////
        [OperationContract]
        QuadraticTet SetQuadraticTet ( QuadraticTet x ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        QuadraticTri CreateQuadraticTri ( List<string> nodeHandles ) ;
        
        ///////////////////////////////////////
        [OperationContract]
        QuadraticTri GetQuadraticTri ( string handle, bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        List<QuadraticTri> GetQuadraticTris ( bool searchXREFS ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        QuadraticTri SetQuadraticTri ( QuadraticTri x ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        QuadraticWedge CreateQuadraticWedge ( List<string> nodeHandles ) ;
        
        ////////////////////////////////////////
        [OperationContract]
        QuadraticWedge GetQuadraticWedge ( string handle, bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        List<QuadraticWedge> GetQuadraticWedges ( bool searchXREFS ) ;
        
        ////////////////////////////////////////
        [OperationContract]
        QuadraticWedge SetQuadraticWedge ( QuadraticWedge x );
        
    //Orbit
        
        ///////////////////////////////////////
        [OperationContract]
        StatusData CreateOrbit( out Orbit x, string name );
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData DeleteOrbit( string name );
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData GetOrbits ( out List<Orbit> x, bool searchXREFS ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData RenameOrbit(string from, string to) ;
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData SetOrbit(Orbit x) ;
        
    //Polygon
        
        ///////////////////////////////////////
        [OperationContract]
        Polygon CreatePolygon( List<Point3d> vertices );
        
        ////////////////////////////////////////
        [OperationContract]
        Polygon GetPolygon( string handle );
        
        ///////////////////////////////////////
        [OperationContract]
        List<Polygon> GetPolygons( bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        Polygon SetPolygon( Polygon x );
        
    //RadiationGroup
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData CreateRadiationGroup( string name, string comment );
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData GetRadiationGroups( out List<Tuple<string,string>> x );
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData PurgeUnusedRadiationGroups();
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData RemoveRadiationGroup( string name );
        
        ///////////////////////////////////////
        [OperationContract]
        StatusData RenameRadiationGroup( string oldName, string newName );
        
        ///////////////////////////////////////
        [OperationContract]
        StatusData ScanRadiationGroupDB();
        
        ////////////////////////////////////////
        [OperationContract]
        String GetDefaultRadiationGroup();
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData SetDefaultRadiationGroup( string name );
        
        ///////////////////////////////////////
        [OperationContract]
        StatusData CreateOpticalPropAlias( string aliasName, string materialName );
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData GetOpticalPropAliases( out List<Tuple<string,string>> x );
        
    //RcTrackerData
        
        ///////////////////////////////////////
        [OperationContract]
        RcTrackerData CreateTracker( Point3d origin );
        
        //////////////////////////////////////////
        [OperationContract]
        RcTrackerData GetTracker( string handle, bool searchXREFS);
        
        //////////////////////////////////////////
        [OperationContract]
        List<RcTrackerData> GetTrackers( bool searchXREFS);
        
        //////////////////////////////////////////
        [OperationContract]
        RcTrackerData SetTracker( RcTrackerData x);
        
    //Spline
        
        ///////////////////////////////////////
        [OperationContract]
        Spline CreateSpline( );
        
        /////////////////////////////////////////
        [OperationContract]
        Spline GetSpline( string handle, bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        List<Spline> GetSplines ( bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        Spline SetSpline ( Spline x );
        
    //RcTecData
        
        //////////////////////////////////////////
        [OperationContract]
        RcTecData CreateRcTec( List<Connection> from, List<Connection> to );
        
        /////////////////////////////////////////
        [OperationContract]
        RcTecData GetRcTec( string handle, bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        List<RcTecData> GetRcTecs( bool searchXREFS );
        
        ///////////////////////////////////////
        [OperationContract]
        RcTecData SetRcTec( RcTecData x );
        
    //TDCommunicator
    //AcadAppHost
        
        /////////////////////////////////////////
        [OperationContract]
        bool StartService( string Name );
        
        //////////////////////////////////////////
        [OperationContract]
        bool StopService();
        
        /////////////////////////////////////////
        [OperationContract]
        bool IsServiceReady();

    //AcadService
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData LockTD(  );
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData UnlockTD(  );
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData CaptureGraphicsArea( out System.Drawing.Bitmap x );
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData DeleteEntity( string handle );
        
        ///////////////////////////////////////
        [OperationContract] 
        StatusData ExportNodeInfo( ExportNodeInfoOptionsData x, out List<string> nodeInfo ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        UnitsData GetDwgUnits();
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData GetAutocadVariable( string name, out AutocadVariableData x );
        
        ///////////////////////////////////////
        [OperationContract]
        StatusData GetThermalDesktopVersion( out string x );
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData GetPipeStds( out List<OpenTDv63.FloCAD.PipeStdSignatureData> x, bool searchXREFS );
        
        ///////////////////////////////////////
        [OperationContract]
        List<string> GetViewNames ( ) ;
        
        ///////////////////////////////////////
        [OperationContract]
        bool IsConnected();
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData MergeNodes( MergeNodesOptionsData x ) ;
        
        ////////////////////////////////////////
        [OperationContract]
        string GetOpticalPropDBPathname();
        
        ////////////////////////////////////////
        [OperationContract]
        string GetThermoPropDBPathname();
        
        ///////////////////////////////////////
        [OperationContract]
        StatusData OpenOpticalPropDB( string pathname );
        
        ///////////////////////////////////////
        [OperationContract]
        StatusData OpenThermoPropDB( string pathname );
        
        ///////////////////////////////////////
        [OperationContract]
        StatusData Print( string text );
        
        ///////////////////////////////////////
        [OperationContract]
        StatusData Quit();
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData ResetGraphics();
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData SaveAs( string pathname );
        
        ///////////////////////////////////////
        [OperationContract]
        StatusData SendCommand( string command, bool echo );
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData SetAutocadVariable( AutocadVariableData x );
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData SetDwgUnits( UnitsData u, bool DoNotScaleModel );
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData UpdateGraphics();
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData ZoomExtents();
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData BringToFront();
        
    //AcadAppNodeCorrespondenceUtilities
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData AddNodeCorrespondence( NameData SindaNode, NameData RadcadNode );
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData SetNodeCorrespondenceState( bool activated );
        
    //AcadServicesGeneral
        
        //////////////////////////////////////////
        [OperationContract]
        Dictionary<string, List<string>> GetNodeCorrespondenceMap();
        
        //////////////////////////////////////////
        [OperationContract]
        void SetNodeCorrespondenceMap( Dictionary<string, List<string>> map );
        
        //////////////////////////////////////////
        [OperationContract]
        void SetInstanceDataListString( List<String> x );
        
        //////////////////////////////////////////
        [OperationContract]
        List<string> GetInstanceDataListString();
        
        ///////////////////////////////////////
        [OperationContract]
        List<EntityDescriptor> GetSelection( string prompt, List<string> filter,
            bool enableDomains, List<int> domainTypes, bool forceSingle, bool enableMB, bool enableGroups, bool enableFilterDialog );
        
        /////////////////////////////////////////
        [OperationContract]
        void Select( List<string> itemHandles );
        
        ///////////////////////////////////////
        [OperationContract]
        void ClearSelection();
        
        /////////////////////////////////////////
        [OperationContract]
        List<EntityDescriptor> GetEntityTypes( List<string> handles );
        
        /////////////////////////////////////////
        [OperationContract]
        List<String> GetXREFpathnames();
        
        ////////////////////////////////////////
        [OperationContract]
        void DisableUndo();
        
        ///////////////////////////////////////
        [OperationContract]
        void EnableUndo();
        
    //AcadState
        
        ///////////////////////////////////////
        [OperationContract]
        string GetCurrentDwgPathname();
        
        ////////////////////////////////////////
        [OperationContract]
        string GetCurrentWorkingDirectory();
        
        ////////////////////////////////////////
        [OperationContract]
        void UpdateMeasures();
        
        ////////////////////////////////////////
        [OperationContract]
        void SnapMeasures( List<string> handles );

        //////////////////////////////////////////
        [OperationContract]
        Matrix3d GetUCS();
        
        ///////////////////////////////////////
        /// <summary>
        /// @param ucs No longer used.
        /// </summary>
        [OperationContract]
        void SetUCS( Matrix3d ucs );
        
        //////////////////////////////////////////
        [OperationContract]
        NativeWindow GetMainWindow();
        
    //Scratchpad - For development use only.
        
        //////////////////////////////////////////
        [OperationContract]
        void _Scratchpad();

    //RcArticulator
        
        //////////////////////////////////////////
        [OperationContract]
        RcArticulatorData CreateRcArticulator(Point3d origin );
        
        ///////////////////////////////////////
        [OperationContract]
        RcArticulatorData GetRcArticulator( string handle, bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        List<RcArticulatorData> GetRcArticulators( bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        RcArticulatorData SetRcArticulator( RcArticulatorData x );
        
    //RcCone
        
        ////////////////////////////////////////
        [OperationContract]
        RcConeData CreateRcCone();
        
        ///////////////////////////////////////
        [OperationContract]
        RcConeData GetRcCone( string handle, bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        List<RcConeData> GetRcCones( bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        RcConeData SetRcCone( RcConeData x );
        
    //RcDisk
        
        ////////////////////////////////////////
        [OperationContract]
        RcDiskData CreateRcDisk();
        
        ///////////////////////////////////////
        [OperationContract]
        RcDiskData GetRcDisk( string handle, bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        List<RcDiskData> GetRcDisks( bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        RcDiskData SetRcDisk( RcDiskData x );
        
    //RcCylinder
        
        //////////////////////////////////////////
        [OperationContract]
        RcCylinderData CreateRcCylinder();
        
        ///////////////////////////////////////
        [OperationContract]
        RcCylinderData GetRcCylinder( string handle, bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        List<RcCylinderData> GetRcCylinders( bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        RcCylinderData SetRcCylinder( RcCylinderData x );
        
    //RcDomainData
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData CreateDomain( string domainName, int type, List<Connection> items );
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData DeleteDomain( string domainName );
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData GetDomainNames( out List<string> domainNames, out List<string> dbNames, out List<int> domainTypes );
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData GetEdgeDomain( string domainName, out List<Connection> edges );
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData GetLumpDomain( string domainName, out List<Connection> lumps );
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData GetNodeDomain( string domainName, out List<Connection> nodes );

        ////////////////////////////////////////
        [OperationContract]
        StatusData GetDomainNodes( string domainName, out List<RcNodeData> nodes );
        
        ///////////////////////////////////////
        [OperationContract]
        StatusData GetPathDomain( string domainName, out List<Connection> paths );
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData GetSolidDomain( string domainName, out List<Connection> solids );
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData GetSurfaceDomain( string domainName, out List<Connection> surfaces );
        
        ///////////////////////////////////////
        [OperationContract]
        StatusData GetAnysetDomain( string domainName, out List<Connection> surfaces, out List<string> types);
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData GetDomain( string domainName, out List<Connection> surfaces, out List<string> types);
        
    //RcEllipse
        
        ////////////////////////////////////////
        [OperationContract]
        RcEllipseData CreateRcEllipse();
        
        /////////////////////////////////////////
        [OperationContract]
        RcEllipseData GetRcEllipse( string handle, bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        List<RcEllipseData> GetRcEllipses( bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        RcEllipseData SetRcEllipse( RcEllipseData x );
        
    //RcEllipsoidData
        
        //////////////////////////////////////////
        [OperationContract]
        RcEllipsoidData CreateRcEllipsoid();
        
        /////////////////////////////////////////
        [OperationContract]
        RcEllipsoidData GetRcEllipsoid( string handle, bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        List<RcEllipsoidData> GetRcEllipsoids( bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        RcEllipsoidData SetRcEllipsoid( RcEllipsoidData x );
        
    //RcEllipticConeData
        
        //////////////////////////////////////////
        [OperationContract]
        RcEllipticConeData CreateRcEllipticCone();
        
        ////////////////////////////////////////
        [OperationContract]
        RcEllipticConeData GetRcEllipticCone( string handle, bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        List<RcEllipticConeData> GetRcEllipticCones( bool searchXREFS );

        //////////////////////////////////////////
        [OperationContract]
        RcEllipticConeData SetRcEllipticCone( RcEllipticConeData x );
        
    //RcMeshFD
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData CreateRcMeshFD( List<Face> faces, List<Point3d> vertices,  out RcMeshFDData x );
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData GetRcMeshFD( string handle, bool searchXREFS, out RcMeshFDData x);
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData GetRcMeshFDs( out List<RcMeshFDData> x, bool searchXREFS ) ;
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData SetRcMeshFD( RcMeshFDData x ) ;
        
    //RcOffsetParaboloidData
        
        //////////////////////////////////////////
        [OperationContract]
        RcOffsetParaboloidData CreateRcOffsetParaboloid();
        
        //////////////////////////////////////////
        [OperationContract]
        RcOffsetParaboloidData GetRcOffsetParaboloid( string handle, bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        List<RcOffsetParaboloidData> GetRcOffsetParaboloids( bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        RcOffsetParaboloidData SetRcOffsetParaboloid( RcOffsetParaboloidData x );
        
    //RcOgiveData
        
        ////////////////////////////////////////
        [OperationContract]
        RcOgiveData CreateRcOgive();
        
        //////////////////////////////////////////
        [OperationContract]
        RcOgiveData GetRcOgive( string handle, bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        List<RcOgiveData> GetRcOgives( bool searchXREFS );
        
        ///////////////////////////////////////
        [OperationContract]
        RcOgiveData SetRcOgive( RcOgiveData x );
        
    //RcParabolicTroughData
        
        /////////////////////////////////////////
        [OperationContract]
        RcParabolicTroughData CreateRcParabolicTrough();
        
        ////////////////////////////////////////
        [OperationContract]
        RcParabolicTroughData GetRcParabolicTrough( string handle, bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        List<RcParabolicTroughData> GetRcParabolicTroughs( bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        RcParabolicTroughData SetRcParabolicTrough( RcParabolicTroughData x );
        
    //RcParaboloidData
        
        //////////////////////////////////////////
        [OperationContract]
        RcParaboloidData CreateRcParaboloid();
        
        ////////////////////////////////////////
        [OperationContract]
        RcParaboloidData GetRcParaboloid( string handle, bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        List<RcParaboloidData> GetRcParaboloids( bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        RcParaboloidData SetRcParaboloid( RcParaboloidData x );
        
    //RcRectangleData
        
        /////////////////////////////////////////
        [OperationContract]
        RcRectangleData CreateRcRectangle();
        
        ////////////////////////////////////////
        [OperationContract]
        RcRectangleData GetRcRectangle( string handle, bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        List<RcRectangleData> GetRcRectangles ( bool searchXREFS ) ;
        
        ////////////////////////////////////////
        [OperationContract]
        RcRectangleData SetRcRectangle ( RcRectangleData x ) ;
        
    //RcScarfedConeData
        
        ////////////////////////////////////////
        [OperationContract]
        RcScarfedConeData CreateRcScarfedCone();
        
        ////////////////////////////////////////
        [OperationContract]
        RcScarfedConeData GetRcScarfedCone( string handle, bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        List<RcScarfedConeData> GetRcScarfedCones( bool searchXREFS );
        
        ///////////////////////////////////////
        [OperationContract]
        RcScarfedConeData SetRcScarfedCone( RcScarfedConeData x );
        
    //RcScarfedCylinderData
        
        //////////////////////////////////////////
        [OperationContract]
        RcScarfedCylinderData CreateRcScarfedCylinder();
        
        ////////////////////////////////////////
        [OperationContract]
        RcScarfedCylinderData GetRcScarfedCylinder( string handle, bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        List<RcScarfedCylinderData> GetRcScarfedCylinders( bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        RcScarfedCylinderData SetRcScarfedCylinder( RcScarfedCylinderData x );
        
    //RcSphereData
        
        /////////////////////////////////////////
        [OperationContract]
        RcSphereData CreateRcSphere();
        
        //////////////////////////////////////////
        [OperationContract]
        RcSphereData GetRcSphere( string handle, bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        List<RcSphereData> GetRcSpheres( bool searchXREFS );
        
        ///////////////////////////////////////
        [OperationContract]
        RcSphereData SetRcSphere( RcSphereData x );
        
    //RcTorusData
        
        /////////////////////////////////////////
        [OperationContract]
        RcTorusData CreateRcTorus();
        
        /////////////////////////////////////////
        [OperationContract]
        RcTorusData GetRcTorus( string handle, bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        List<RcTorusData> GetRcToruss( bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        RcTorusData SetRcTorus( RcTorusData x );
        
    //CaseSets
        
        //////////////////////////////////////////
        [OperationContract]
        CaseSet CreateCaseSet( string name, string groupName, string sindaFilenames );
        
        ///////////////////////////////////////
        [OperationContract]
        StatusData DeleteCaseSet( string caseName, string groupName );
        
        ///////////////////////////////////////
        [OperationContract]
        List<CaseSetData> GetCaseSets ( ) ;
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData RenameCaseSet( string oldName, string oldGroupName, string newName, string newGroupName );
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData RunCaseSet( string caseName, string groupName );
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData SetCaseSet( CaseSetData x );
        
    //FluidSubmodel
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData CreateFluidSubmodel( out FluidSubmodelData x, SubmodelNameData name );
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData DeleteFluidSubmodel( SubmodelNameData name );
        
        ///////////////////////////////////////
        [OperationContract]
        StatusData GetFluidSubmodel( string name, out FluidSubmodelData x );
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData GetFluidSubmodels( out List<FluidSubmodelData> x, bool searchXREFS );
        
        ///////////////////////////////////////
        [OperationContract]
        StatusData RenameFluidSubmodel( string from, string to );
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData SetFluidSubmodel( FluidSubmodelData x );
        
    //Lines
        
        //////////////////////////////////////////
        [OperationContract]
        LineData CreateLine( Point3d pointA, Point3d pointB );
        
        /////////////////////////////////////////
        [OperationContract]
        LineData GetLine( string handle, bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        List<LineData> GetLines( bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        LineData SetLine( LineData x ) ;
        
    //MaterialStack
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData CreateMaterialStack( out MaterialStackData x, string caseSensitiveName );
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData DeleteMaterialStack( string caseSensitiveName );
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData GetMaterialStack( string caseSensitiveName, out MaterialStackData x );
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData GetMaterialStacks( out List<MaterialStackData> x, bool searchXREFS ) ;
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData RenameMaterialStack( string from, string to ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData SetMaterialStack( MaterialStackData x ) ;
        
    //OpticalProperties
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData CreateOpticalProps( out OpticalPropsData x, string caseSensitiveName );
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData DeleteOpticalProps( string caseSensitiveName );
        
        ///////////////////////////////////////
        [OperationContract]
        StatusData GetOpticalProps( string handle, out OpticalPropsData x );
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData GetOpticalPropss( out List<OpticalPropsData> x, bool searchXREFS ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData RenameOpticalProps( string from, string to ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData SetOpticalProps( OpticalPropsData x ) ;
        
    //RcCappmp
        
        /////////////////////////////////////////
        [OperationContract]
        RcCappmpData CreateRcCappmp( Connection fromLump, Connection toLump, Connection Node );
        
        ////////////////////////////////////////
        [OperationContract]
        RcCappmpData GetRcCappmp( string handle, bool searchXREFS );
        
        ///////////////////////////////////////
        [OperationContract]
        List<RcCappmpData> GetRcCappmps( bool searchXREFS );
        
        ///////////////////////////////////////
        [OperationContract]
        RcCappmpData SetRcCappmp( RcCappmpData x );
        
    //RcConductor
        
        ////////////////////////////////////////
        [OperationContract]
        RcConductorData CreateRcConductor( List<Connection> from, List<Connection> to );
        
        ////////////////////////////////////////
        [OperationContract]
        RcConductorData GetRcConductor( string handle, bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        List<RcConductorData> GetRcConductors ( bool searchXREFS ) ;
        
        ////////////////////////////////////////
        [OperationContract]
        RcConductorData SetRcConductor ( RcConductorData x );
        
    //RcFTie
        
        //////////////////////////////////////////
        [OperationContract]
        RcFTieData CreateRcFTie( Connection AttachedLumpC, Connection AttachedLumpD, Connection AttachedPath, RcFTieData.FTieTypes FTieType );
        
        ////////////////////////////////////////
        [OperationContract]
        RcFTieData GetRcFTie( string handle, bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        List<RcFTieData> GetRcFTies( bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        RcFTieData SetRcFTie( RcFTieData x );
        
    //RcHeater
        
        /////////////////////////////////////////
        [OperationContract]
        RcHeaterData CreateRcHeater( List<Connection> applyConnections, List<Connection> sensorConnections );
        
        ////////////////////////////////////////
        [OperationContract]
        RcHeaterData GetRcHeater( string handle, bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        List<RcHeaterData> GetRcHeaters( bool searchXREFS );
        
        ///////////////////////////////////////
        [OperationContract]
        RcHeaterData SetRcHeater( RcHeaterData x );
        
    //RcHeatLoadData
        
        ///////////////////////////////////////
        [OperationContract]
        RcHeatLoadData CreateRcHeatLoad( List<Connection> applyConnections );
        
        //////////////////////////////////////////
        [OperationContract]
        RcHeatLoadData GetRcHeatLoad( string handle, bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        List<RcHeatLoadData> GetRcHeatLoads( bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        RcHeatLoadData SetRcHeatLoad( RcHeatLoadData x );
        
    //RcIFaceData
        
        ////////////////////////////////////////
        [OperationContract]
        RcIFaceData CreateRcIFace(Connection TankA, Connection TankB);
        
        ////////////////////////////////////////
        [OperationContract]
        RcIFaceData GetRcIFace( string handle, bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        List<RcIFaceData> GetRcIFaces( bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        RcIFaceData SetRcIFace( RcIFaceData x );
        
    //RcLogic
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData DeleteRcLogic ( string handle ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData GetRcLogicTypes( out List<LogicObject.LogicType> x, bool searchXREFS ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData CreateThermoPropAlias( string aliasName, string materialName );
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData GetThermoPropAliases ( out List<Tuple<string,string>> x );
        
    //RcLogicUserArray
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData CreateRcLogicUserArray( out RcLogicUserArrayData x, string submodel, int arrayId, List<double> singletArray );
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData GetRcLogicUserArray( int index, out RcLogicUserArrayData x ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData SetRcLogicUserArray( RcLogicUserArrayData x ) ;
        
    //RcLogicUserCode
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData CreateRcLogicUserCode( out RcLogicUserCodeData x );
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData GetRcLogicUserCode( int index, out RcLogicUserCodeData x ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData SetRcLogicUserCode( RcLogicUserCodeData x );
        
    //RcLump
        
        ///////////////////////////////////////
        [OperationContract]
        RcLumpData CreateRcLump();
        
        ////////////////////////////////////////
        [OperationContract]
        RcLumpData GetRcLump( string handle, bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        List<RcLumpData> GetRcLumps( bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        RcLumpData SetRcLump( RcLumpData x );
        
    //RcNode
        
        ////////////////////////////////////////
        [OperationContract]
        RcNodeData CreateRcNode();
        
        /////////////////////////////////////////
        [OperationContract]
        RcNodeData GetRcNode( string handle, bool searchXREFS );
        
        ///////////////////////////////////////
        [OperationContract]
        List<RcNodeData> GetRcNodes( bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        RcNodeData SetRcNode( RcNodeData x );
        
    //RcNotes
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData GetRcNotes( out RcNotesData x );
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData SetRcNotes( RcNotesData x );
        
    //RcPath
        
        /////////////////////////////////////////
        [OperationContract]
        RcPathData CreateRcPath( Connection from, Connection to, RcPathData.PathTypes pType, bool twinPath );
        
        ////////////////////////////////////////
        [OperationContract]
        RcPathData GetRcPath( string handle, bool searchXREFS );
        
        ////////////////////////////////////////
        [OperationContract]
        List<RcPathData> GetRcPaths ( bool searchXREFS ) ;
        
        ////////////////////////////////////////
        [OperationContract]
        RcPathData SetRcPath ( RcPathData x ) ;
        
    //RcPipe
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData CreateRcPipe ( out RcPipeData x, List<string> centerlineHandles);
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData GetRcPipe ( string handle, bool searchXREFS, out RcPipeData x);
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData GetRcPipes( out List<RcPipeData> x, bool searchXREFS ) ;
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData SetRcPipe( RcPipeData x ) ;
        
        //RcPort
        
        //////////////////////////////////////////
        [OperationContract]
        RcPortData CreateRcPort(Connection connection);
        
        /////////////////////////////////////////
        [OperationContract]
        RcPortData GetRcPort( string handle, bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        List<RcPortData> GetRcPorts ( bool searchXREFS ) ;
        
        ////////////////////////////////////////
        [OperationContract]
        RcPortData SetRcPort ( RcPortData x ) ;
        
    //RcTie
        
        ///////////////////////////////////////
        [OperationContract]
        RcTieData CreateRcTie (List<Connection> thermals, List<Connection> lumps, List<string> paths );
        
        ////////////////////////////////////////
        [OperationContract]
        RcTieData GetRcTie(string handle, bool searchXREFS );
        
        //////////////////////////////////////////
        [OperationContract]
        List<RcTieData> GetRcTies (bool searchXREFS);
        
        //////////////////////////////////////////
        [OperationContract]
        RcTieData SetRcTie( RcTieData x );
        
    //SubmodelManager
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData CreateSubmodel ( SubmodelData x );
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData DeleteSubmodel ( SubmodelNameData name );
        
        ///////////////////////////////////////
        [OperationContract]
        StatusData GetSubmodels ( out List<SubmodelData> x, bool searchXREFS ) ;
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData RenameSubmodel ( string from, string to ) ;
        
    //SymbolManager
        
        ///////////////////////////////////////////
        [OperationContract]
        StatusData CreateSymbol ( out SymbolData x, string name, string value );
        
        ///////////////////////////////////////
        [OperationContract]
        StatusData DeleteSymbol ( string name) ;
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData GetSymbol ( string name, out SymbolData x );
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData GetSymbols ( out List<SymbolData> x, bool dummy );
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData RenameSymbol ( string from, string to );
        
        ///////////////////////////////////////
        [OperationContract]
        StatusData SetSymbol ( SymbolData x) ;
        
    //TdTextData
        
        ///////////////////////////////////////
        [OperationContract]
        TdTextData CreateTdText( string text );
        
        ////////////////////////////////////////
        [OperationContract]
        TdTextData GetTdText( string handle, bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        List<TdTextData> GetTdTexts ( bool searchXREFS ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        TdTextData SetTdText ( TdTextData x ) ;
        
    //ThermoProperties
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData CreateThermoProps( out ThermoPropsData x, string caseSensitiveName );
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData DeleteThermoProps( string caseSensitiveName );
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData GetThermoProps ( string name, out ThermoPropsData x );
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData GetThermoPropss( out List<ThermoPropsData> x, bool searchXREFS);
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData RenameThermoProps( string from, string to );
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData SetThermoProps( ThermoPropsData x );
        
    //TDProgressBar
        
        /////////////////////////////////////////
        [OperationContract]
        void ProgressBar_SetTitle( string title );
        
        ////////////////////////////////////////
        [OperationContract]
        void ProgressBar_SetProgress( int progress );
        
        ///////////////////////////////////////
        [OperationContract]
        void ProgressBar_Show();
        
        /////////////////////////////////////////
        [OperationContract]
        void ProgressBar_Hide();
        
    //TDUserBreak
        
        /////////////////////////////////////////
        [OperationContract]
        void UserBreak_Enable();
        
        ////////////////////////////////////////
        [OperationContract]
        void UserBreak_Disable();
        
        /////////////////////////////////////////
        [OperationContract]
        bool UserBreak_BreakRequested();
        
        //////////////////////////////////////////
        [OperationContract]
        void UserBreak_ConfirmationOn();
        
        ///////////////////////////////////////
        [OperationContract]
        void UserBreak_ConfirmationOff();

    //UserPreferences
        
        //////////////////////////////////////////
        [OperationContract]
        Acceleration GetPreferencesAcceleration();
        
        /////////////////////////////////////////
        [OperationContract]
        void SetPreferencesAcceleration( Acceleration x );
        
        /////////////////////////////////////////
        [OperationContract]
        AdvancedPreferences GetPreferencesAdvanced();
        
        ////////////////////////////////////////
        [OperationContract]
        void SetPreferencesAdvanced( AdvancedPreferences x );
        
        /////////////////////////////////////////
        [OperationContract]
        CalculationsPreferences GetPreferencesCalculations();
        
        ///////////////////////////////////////
        [OperationContract]
        void SetPreferencesCalculations( CalculationsPreferences x );
        
        //////////////////////////////////////////
        [OperationContract]
        GraphicsResolutionPreferences GetPreferencesGraphicsResolution();
        
        ///////////////////////////////////////
        [OperationContract]
        void SetPreferencesGraphicsResolution( GraphicsResolutionPreferences x );
        
        ///////////////////////////////////////
        [OperationContract]
        GraphicsSizePreferences GetPreferencesGraphicsSize();
        
        ////////////////////////////////////////
        [OperationContract]
        void SetPreferencesGraphicsSize( GraphicsSizePreferences x );
        
        /////////////////////////////////////////
        [OperationContract]
        GraphicsTextPreferences GetPreferencesGraphicsText();
        
        ////////////////////////////////////////
        [OperationContract]
        void SetPreferencesGraphicsText( GraphicsTextPreferences x );
        
        //////////////////////////////////////////
        [OperationContract]
        GraphicsVisibilityPreferences GetPreferencesGraphicsVisibility();
        
        //////////////////////////////////////////
        [OperationContract]
        void SetPreferencesGraphicsVisibility( GraphicsVisibilityPreferences x );
        
        //////////////////////////////////////////
        [OperationContract]
        SindaPreferences GetPreferencesSinda();
        
        /////////////////////////////////////////
        [OperationContract]
        void SetPreferencesSinda( SindaPreferences x );
        
        /////////////////////////////////////////
        [OperationContract]
        AdditionalUnitsSettings GetPreferencesAdditionalUnitsSettings();

        ///////////////////////////////////////
        [OperationContract]
        void SetPreferencesAdditionalUnitsSettings( AdditionalUnitsSettings x );

    // FEMeshImporter

        //////////////////////////////////////////
        /// <summary>
        /// Create
        /// </summary>
        [OperationContract]
        StatusData FEMeshImporterCreate(string name, bool useUCS, out MeshDisplayer Data);

        /////////////////////////////////////////
        /// <summary>
        /// Get
        /// </summary>
        [OperationContract]
        StatusData FEMeshImporterGet(string identifier, bool searchXREFS, out MeshDisplayer Data);

        ////////////////////////////////////////
        [OperationContract]
        List<MeshDisplayer> GetFEMeshImporters(bool searchXREFS);

        /////////////////////////////////////////
        /// <summary>
        /// Set
        /// </summary>
        [OperationContract]
        StatusData FEMeshImporterSet(MeshDisplayer Data);

        ////////////////////////////////////////
        [OperationContract]
        StatusData FEMeshImporterReadNastran(string identifier, string filename, UnitsData.ModelLength inputModelLengthUnits, bool loadProps, bool loadBoundaryConditions);

        ////////////////////////////////////////
        [OperationContract]
        StatusData FEMeshImporterSetMesh(string identifier, RadCAD.FEModel.FEMesh mesh, UnitsData.ModelLength inputModelLengthUnits);

    // GetLocalToWorldTransformation

        ////////////////////////////////////////
        [OperationContract]
        StatusData GetLocalToWorldTransformation(string handle, out Matrix3d x);

    // TransformBy

        ////////////////////////////////////////
        [OperationContract]
        StatusData TransformBy(string handle, Matrix3d x);

    // PostProcessing
        
        //////////////////////////////////////////
        [OperationContract]
        DataMapper CreatePostProcessingDataMapper( string inputPathname, int inputUnit, int inputFileFormat, 
                                                   bool loadGroupsFromPatran, string patranPathname, bool useUCS );
        
        /////////////////////////////////////////
        [OperationContract]
        DataMapper GetPostProcessingDataMapper( string handle, bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        List<DataMapper> GetPostProcessingDataMappers ( bool searchXREFS ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        DataMapper SetPostProcessingDataMapper ( DataMapper x ) ;
        
        /////////////////////////////////////////
        [OperationContract]
        void PerformMapping( string Handle );
        
    //LayerManager
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData CreateLayer(out LayerData x, string name );
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData DeleteLayer (string name) ;
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData GetLayer ( string handle, out LayerData x );
        
        //////////////////////////////////////////
        [OperationContract]
        StatusData GetLayers ( out List<LayerData> x, bool searchXREFS );
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData SetLayer ( LayerData x) ;
        
    //DbIterators
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData DbIteratorCreate( bool forward, bool modelSpace, bool xRefs, bool paperSpace, bool tdOnly, out int iterIndex );
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData DbIteratorDone( out bool done, int iterIndex );
        
        /////////////////////////////////////////
        [OperationContract]
        StatusData DbIteratorStep( int iterIndex );
        
        ////////////////////////////////////////
        [OperationContract]
        StatusData DbIteratorDbObject( out DbObject x, int iterIndex );
        
        ///////////////////////////////////////
        [OperationContract]
        StatusData DbIteratorsDelete();
    }
}
