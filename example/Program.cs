// The start: does the host's part (the in-memory host stand-in, stubs/TdHost) and a user's part:
// connects, builds a small network, reads it back, and runs a case set; then opens two results
// files shipped beside it, takes the max and average of node temperatures, compares the runs and
// writes a plot's table.
using System;
using System.IO;
using System.Linq;
using OpenTDv63;
using OpenTDv63.Results.Dataset;
using OpenTDv63.Results.Plot;

class Example
{
    static void Main()
    {
        var host = new TdHost.Host().Commander;
        var td = new ThermalDesktop(host);
        td.Connect();

        td.CreateSubmodel("WALL");
        var a = td.CreateNode();
        a.Submodel = "WALL"; a.Id = 1; a.InitialTemp = 300; a.Update();
        var b = td.CreateNode();
        b.Submodel = "WALL"; b.Id = 2; b.InitialTemp = 350; b.Update();
        var g = td.CreateConductor(new Connection(a), new Connection(b));
        g.Submodel = "WALL"; g.Id = 1; g.Value = 2.5; g.Update();
        var q = td.CreateHeatLoad(new Connection(a));
        q.Name = "heater"; q.Value = 10; q.Update();

        foreach (var n in td.GetNodes())
            Console.WriteLine("node {0} initial temp {1}", n, n.InitialTemp);
        foreach (var c in td.GetConductors())
            Console.WriteLine("conductor {0} value {1} from {2} to {3}", c, c.Value, c.From.Handle, c.To[0].Handle);
        foreach (var h in td.GetHeatLoads())
            Console.WriteLine("heat load {0} value {1} on {2}", h.Name, h.Value, h.ApplyConnections[0].Handle);
        Console.WriteLine("submodels: " + string.Join(", ", td.GetSubmodels().Select(s => s.Name)));

        var caseSet = td.CaseSetManager.Add("steady");
        caseSet.SteadyState = 1;
        caseSet.Update();
        td.CaseSetManager.Run("steady");
        Console.WriteLine("case sets: " + string.Join(", ", td.GetCaseSets().Select(c => c.Name)) + " (run)");

        // Results: stand-in save files (plain-text layout at the top of stubs/Readers/ResultsText.cs).
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        var runA = new SaveFile(Path.Combine(dir, "runA.sav"));
        var runB = new SaveFile(Path.Combine(dir, "runB.sav"));
        var temps = runA.GetData(new ItemIdentifierCollection(DataTypes.NODE, "WALL", runA), StandardDataSubtypes.T);
        Console.WriteLine("times: " + string.Join(", ", runA.GetTimes().GetValues()));
        Console.WriteLine("max T: " + string.Join(", ", new MaxDataArray(temps).GetValues()));
        Console.WriteLine("average T: " + string.Join(", ", new AverageDataArray(temps).GetValues()));

        var comparer = new Comparer(runA, runB) { PercentTol = 0.5 };
        comparer.Run();
        Console.WriteLine(comparer.Message);

        var plot = new SimplePlot("Wall temperatures");
        plot.AddSeries(temps);
        plot.SaveAsTable(Path.Combine(dir, "wall.csv"));
        Console.WriteLine(File.ReadAllText(Path.Combine(dir, "wall.csv")));
    }
}
