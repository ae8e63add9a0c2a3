using System;
using OpenTDv63.Results.Dataset;
using OpenTDv63.Results.Dataset.Topology;
using Xunit;

namespace OpenTDv63.Tests
{
    public class HeatBrowserTests
    {
        // The network of TopologyTests' Network, browsed with working units of BTU/hr.
        [Fact]
        public void HeatBetweenSubmodels()
        {
            var net = Network.Write();
            var browser = Browser.Create(net.Dataset, DatasetTopology.Load(net.Dataset, 1, net.PcsPath), 1);
            // A browser on record 2, made later, leaves the first one's answers for record 1.
            var later = Browser.Create(net.Dataset, DatasetTopology.Load(net.Dataset, 1, net.PcsPath), 2);
            Units.SaveWorkingUnits();
            try
            {
                Units.WorkingUnits.energy = UnitsData.Energy.BTU;
                Units.WorkingUnits.time = UnitsData.Time.HR;

                var walls = browser.GetHeatBetweenSubmodels("main", "WALL");
                Assert.Equal(200.0, walls.LinearHeatrate.GetValueSI(), 9);
                Assert.Equal(2 * 5.670374e-8 * (Math.Pow(373.15, 4) - Math.Pow(273.15, 4)), walls.RadiativeHeatrate.GetValueSI(), 9);

                Assert.Equal(500.0, browser.GetHeatBetweenSubmodels("WALL", "LOOP").TieHeatrate.GetValueSI(), 9);
                // From the fluid side the tie heat is negated; QTIE and DUPN stay as read.
                var tie = browser.GetHeatBetweenSubmodels("LOOP", "WALL").NodeHeatrates[0].TieHeatrates.Heatrates[0];
                Assert.Equal(new[] { -500.0, 1000.0, 0.5 }, new[] { tie.Heatrate.GetValueSI(), tie.QTIE.GetValueSI(), tie.DUPN.GetValueSI() });

                Assert.Throws<OpenTDException>(() => browser.GetHeatBetweenSubmodels("MAIN", "NONE"));
                Assert.Throws<OpenTDException>(() => browser.GetHeatBetweenSubmodels("LOOP", "LOOP"));
                Assert.Equal(0.0, later.GetHeatBetweenSubmodels("MAIN", "WALL").LinearHeatrate.GetValueSI(), 9);
            }
            finally
            {
                Units.RestoreWorkingUnits();
            }
        }
    }
}
