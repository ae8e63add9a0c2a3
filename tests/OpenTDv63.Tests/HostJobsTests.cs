/*
 * Runs the library's host jobs end to end. Each test builds a ThermalDesktop on a Host's Commander
 * and connects it. It then creates objects, sets their properties and calls Update(). Finally it
 * reads the objects back through the session's Get methods, checking that values survive and that
 * bad input raises OpenTDException or BadDataException. Two tests hand the same Host to Connect:
 * one to open a second session on it, the other to inspect the host's own progress and break
 * state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OpenTDv63;
using OpenTDv63.AddIn;
using OpenTDv63.Dimension;
using TdHost;
using Xunit;

namespace OpenTDv63.Tests
{
    /// <summary>
    /// The library's host jobs, each through new ThermalDesktop(host stand-in) after Connect().
    /// </summary>
    public class HostJobsTests
    {
        /// <summary>
        /// Uses the given host's Commander, or a fresh Host when none is passed, and connects
        /// before returning. Tests that must inspect the host, or open a second session on it, pass
        /// their own Host.
        /// </summary>
        static ThermalDesktop Connect(Host host = null)
        {
            var td = new ThermalDesktop((host ?? new Host()).Commander);
            td.Connect();
            return td;
        }

        [Fact]
        public void ConnectsInProcessAndRunsSessionCalls()
        {
            var td = Connect();
            td.SetAutocadVariable("FILLETRAD", 2.5);
            double radius;
            td.GetAutocadVariable("FILLETRAD", out radius);
            Assert.Equal(2.5, radius);
            // GetAutocadVariable is typed by its out parameter. Asking for the double-valued
            // FILLETRAD through an int out throws OpenTDException rather than converting 2.5.
            int wrongType;
            Assert.Throws<OpenTDException>(() => td.GetAutocadVariable("FILLETRAD", out wrongType));
            var dwg = Path.Combine(Path.GetTempPath(), "model.dwg");
            // The SaveAs is bracketed by LockTD and UnlockTD. Afterwards the session reports the
            // full temp path it was given as the current drawing.
            td.LockTD();
            td.SaveAs(dwg);
            td.UnlockTD();
            Assert.Equal(dwg, td.GetCurrentDwgPathname());
        }

        [Fact]
        public void RefusesConnectionsMissingWhatTheyNeed()
        {
            // Without a Commander an INPROCESS session has nothing to connect through, so
            // Connect() throws OpenTDException.
            var noCommander = new ThermalDesktop();
            noCommander.ConnectConfig.Type = TdConnectConfig.Types.INPROCESS;
            Assert.Throws<OpenTDException>(() => noCommander.Connect());
        }

        [Fact]
        public void NetworkEntitiesSurviveUpdate()
        {
            var td = Connect();
            var node = td.CreateNode();
            node.Submodel = "WALL";
            node.Id = 7;
            node.InitialTemp = 320;
            // Update() stores Submodel, Id and InitialTemp. A separate object fetched by Handle
            // then reads back as WALL.7 at 320.
            node.Update();
            var read = td.GetNode(node.Handle);
            Assert.Equal("WALL.7", read.Submodel + "." + read.Id);
            Assert.Equal(320, (double)read.InitialTemp, 9);

            var load = td.CreateHeatLoad(new Connection(node));
            // A temperature-varying load pairs TempArray 250 and 300 with TempValueArraySI 1 and
            // 2. After Update() the values array read back through GetHeatLoad matches element for
            // element.
            load.HeatLoadTransientType = RcHeatLoadData.HeatLoadTransientTypes.TEMP_VARY_HEAT_LOAD;
            load.TempArray = new DimensionalList<Temp>(new List<double> { 250, 300 });
            load.TempValueArraySI = new ListSI(new[] { 1.0, 2.0 });
            load.Update();
            Assert.Equal(new[] { 1.0, 2.0 }, td.GetHeatLoad(load.Handle).TempValueArraySI);
        }

        [Fact]
        public void UdfaIndexNameMustBeAWholeSindaName()
        {
            var td = Connect();
            var arrays = td.CreateUDFACollection();
            // "A-B!" contains characters that are not allowed in a SINDA name, so Update() throws.
            // After the name is changed to "A_B1" the same collection updates, and the name is
            // read back from GetLogicObjects.
            arrays.FortranArrays.Add(new UDFA { Name = "FLUX", IndexName = "A-B!" });
            Assert.Throws<OpenTDException>(() => arrays.Update());
            arrays.FortranArrays[0].IndexName = "A_B1";
            arrays.Update();
            Assert.Equal("A_B1", td.GetLogicObjects().OfType<UDFACollection>().Single().FortranArrays[0].IndexName);
        }

        [Fact]
        public void FluidLumpsJoinedByAPath()
        {
            var td = Connect();
            var loop = td.CreateFluidSubmodel("LOOP");
            var a = td.CreateLump();
            var b = td.CreateLump();
            // Only lump a is placed in LOOP with Id 1; b stays as created. The path is checked
            // only by the handles of its two ends.
            a.Submodel = loop;
            a.Id = 1;
            a.Update();
            var path = td.CreatePath(new Connection(a), new Connection(b));
            Assert.Equal(new[] { a.Handle, b.Handle }, new[] { path.From.Handle, path.To.Handle });
            Assert.Equal("LOOP.1", td.GetLump(a.Handle).Submodel.Name + "." + td.GetLump(a.Handle).Id);
            Assert.Equal("LOOP", td.GetFluidSubmodels().Single().Name);
        }

        [Fact]
        public void RadCadSurfaceAndFemElement()
        {
            var td = Connect();
            var rectangle = td.CreateRectangle();
            rectangle.XMax = 2;
            rectangle.YMax = 3;
            rectangle.Update();
            Assert.Equal(3, (double)td.GetRectangle(rectangle.Handle).YMax, 9);
            // Three new nodes serve as corners. Assert.Equal on lists compares in order, so the
            // triangle found through GetLinearTris must keep the handles in the order given.
            var corners = Enumerable.Range(0, 3).Select(i => td.CreateNode().Handle).ToList();
            var tri = td.CreateLinearTri(corners);
            Assert.Equal(corners, td.GetLinearTris().Single(t => t.Handle == tri.Handle).AttachedNodeHandles);
        }

        [Fact]
        public void MaterialAndOpticalPropertyRenamed()
        {
            var td = Connect();
            var aluminum = td.CreateThermoProps("Al");
            aluminum.Density = 2700;
            aluminum.Update();
            // After Rename, the property set is found under the new name with Density 2700 intact,
            // and looking up the old name throws.
            aluminum.Rename("Aluminum");
            Assert.Equal(2700, (double)td.GetThermoProps("Aluminum").Density, 6);
            Assert.Throws<OpenTDException>(() => td.GetThermoProps("Al"));
            var paint = td.CreateOpticalProps("white");
            paint.Emis = 0.85;
            paint.Update();
            paint.Rename("white paint");
            Assert.Equal(0.85, td.GetOpticalPropss().Single(p => p.Name == "white paint").Emis);
        }

        [Fact]
        public void OrbitKeptAndMismatchedTablesRefused()
        {
            var td = Connect();
            var orbit = td.CreateOrbit("LEO");
            orbit.Comment = "low";
            orbit.Update();
            Assert.Equal("low", td.GetOrbit("LEO").Comment);
            // The orbit has two time points but only one latitude, so Update() refuses the unequal
            // tables with BadDataException. The earlier Comment update had already been stored.
            orbit.TerrTimeArray = new DimensionalList<Time>(new List<double> { 0, 60 });
            orbit.TerrLatArrayDeg = new List<double> { 10 };
            Assert.Throws<BadDataException>(() => orbit.Update());
        }

        [Fact]
        public void CaseSetCreatedChangedAndRun()
        {
            var td = Connect();
            var hot = td.CaseSetManager.Add("hot", "bounds");
            hot.Transient = 1;
            hot.Update();
            // Rename takes the old name and group, then the new name and group. Afterwards the set
            // is reached as "hot case" in "bounds", and running it under the old name throws
            // OpenTDException.
            td.CaseSetManager.Rename("hot", "bounds", "hot case", "bounds");
            Assert.Equal(1, td.GetCaseSet("hot case", "bounds").Transient);
            td.CaseSetManager.Run("hot case", "bounds");
            Assert.Throws<OpenTDException>(() => td.CaseSetManager.Run("hot", "bounds"));
            // Options go out through Update(), and UpdateFromTD() reloads them. SaveDwg still
            // being true after the reload shows the value reached the host.
            td.CaseSetManager.Options.SaveDwg = true;
            td.CaseSetManager.Update();
            td.CaseSetManager.UpdateFromTD();
            Assert.True(td.CaseSetManager.Options.SaveDwg);
        }

        [Fact]
        public void HostDatasetMadeCurrentAndRenamed()
        {
            var td = Connect();
            // The relative "run1.sav" is resolved against the current directory, so Pathname
            // equals Path.GetFullPath of it.
            var dataset = td.DatasetManager.CreateDataset("run1", "run1.sav");
            Assert.Equal(Path.GetFullPath("run1.sav"), dataset.Pathname);
            dataset.Comment = "first run";
            dataset.SetCurrent();
            Assert.Equal("first run", td.DatasetManager.GetCurrentDataset().Comment);
            // Rename leaves exactly one dataset, now listed as "run A".
            dataset.Rename("run A");
            Assert.Equal(new[] { "run A" }, td.DatasetManager.GetDatasets().Select(d => d.Name));
        }

        [Fact]
        public void ModelListsWhatWasCreated()
        {
            var td = Connect();
            td.CreateSubmodel("WALL");
            var node = td.CreateNode();
            var other = td.CreateNode();
            var conductor = td.CreateConductor(new Connection(node), new Connection(other));
            td.CreateSymbol("POWER", "10");
            td.GetDomainManager().CreateDomain("HOT", DomainType.NODESET, new[] { new Connection(node) });
            td.CreateFluidSubmodel("LOOP");
            var tee = td.CreateTee(new string[0], new Point3d(0, 0, 0));
            // GetModel gathers what this session created: both nodes in creation order, the one
            // conductor, the WALL submodel, the POWER symbol, the HOT node domain, the LOOP fluid
            // submodel and the tee.
            var model = td.GetModel();
            Assert.Equal(new[] { node.Handle, other.Handle }, model.Nodes.Select(n => n.Handle));
            Assert.Equal(conductor.Handle, model.Conductors.Single().Handle);
            Assert.Equal("WALL", model.Submodels.Single().Name);
            Assert.Equal("10", model.Symbols.Single(s => s.Name == "POWER").Value);
            Assert.Equal(node.Handle, model.Domains.NodeDomains["HOT"].Single().Handle);
            Assert.Equal("LOOP", model.FluidSubmodels.Single().Name);
            Assert.Equal(tee.Handle, model.Tees.Single().Handle);
            // Selecting one node makes GetSelection return only that node, matched through its
            // Connection's Handle.
            td.SetSelection(new DbObject[] { other });
            Assert.Equal(other.Handle, td.GetSelection().Single().Connection.Handle);
        }

        [Fact]
        public void PreferenceSectionAndDrawingUnitsRoundTrip()
        {
            var td = Connect();
            var size = td.UserPreferences.GraphicsSize;
            size.screenNodePercent = 3;
            size.Update();
            Assert.Equal(3, td.UserPreferences.GraphicsSize.screenNodePercent);
            var units = td.UserPreferences.Units;
            // Picks whichever of FEET or MET differs from the current model length, so the round
            // trip proves a real change whatever the drawing started with.
            var other = units.Units.modelLength == UnitsData.ModelLength.FEET ? UnitsData.ModelLength.MET : UnitsData.ModelLength.FEET;
            units.Units.modelLength = other;
            units.Update();
            Assert.Equal(other, td.GetDwgUnits().modelLength);
        }

        [Fact]
        public void ParsedUnitsSetThenUsedForANode()
        {
            var td = Connect();
            // Working units are static, so they are saved here and restored in finally, leaving
            // later tests unaffected by SetUnits.
            Units.SaveWorkingUnits();
            try
            {
                // "in-lbm-min-F" gives inch model length and Fahrenheit. A node set to 32 in these
                // units reads back as 32, and as 273.15 K through GetValueSI.
                td.SetUnits(new UnitsData("in-lbm-min-F"));
                Assert.Equal(UnitsData.ModelLength.INCH, td.GetDwgUnits().modelLength);
                var node = td.CreateNode();
                node.InitialTemp = 32;
                node.Update();
                Assert.Equal(32, (double)td.GetNode(node.Handle).InitialTemp, 9);
                Assert.Equal(273.15, td.GetNode(node.Handle).InitialTemp.GetValueSI(), 9);
            }
            finally
            {
                Units.RestoreWorkingUnits();
            }
        }

        [Fact]
        public void UcsSentAndReadByAnotherSession()
        {
            // One Host backs two sessions. The origin set and updated through the first session is
            // read by a second Connect(host) with Y = 2.
            var host = new Host();
            var td = Connect(host);
            td.UCS.SetOrigin(new Point3d(1, 2, 3));
            td.UCS.Update();
            Assert.Equal(2, (double)Connect(host).UCS.GetOrigin().Y, 9);
        }

        [Fact]
        public void ProgressBarAndUserBreakReachTheHost()
        {
            var host = new Host();
            // The session is driven through its ITdConsole interface. The title, 40 percent and
            // the visible flag land on the host's own properties.
            ITdConsole console = Connect(host);
            console.SetProgressTitle("Meshing");
            console.SetProgress(40);
            console.ShowProgress();
            Assert.Equal(Tuple.Create("Meshing", 40, true), Tuple.Create(host.ProgressTitle, host.Progress, host.ProgressVisible));
            // An Escape pressed before Enable() is not reported. After Enable() the next press
            // makes BreakRequested return true.
            IUserBreak userBreak = console.GetUserBreak();
            host.PressEscape();
            Assert.False(userBreak.BreakRequested());
            userBreak.Enable();
            host.PressEscape();
            Assert.True(userBreak.BreakRequested());
        }

        [Fact]
        public void LegacyCommandsSetAndGetASymbol()
        {
            var td = Connect();
            // "set X 5" defines symbol X. It reads back as the text "5" through "get X" and as the
            // number 5 through GetSymbolValue. An unknown verb throws OpenTDException.
            td.SendLegacyComCommand("set X 5");
            Assert.Equal("5", td.SendLegacyComCommand("get X"));
            Assert.Equal(5, td.GetSymbolValue("X"));
            Assert.Throws<OpenTDException>(() => td.SendLegacyComCommand("frobnicate X"));
        }
    }
}
