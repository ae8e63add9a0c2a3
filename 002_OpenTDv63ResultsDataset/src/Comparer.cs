using CRlog4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms.DataVisualization.Charting;
using OpenTDv63.Results.Plot;
using OpenTDv63.Utility;

namespace OpenTDv63.Results.Dataset {

    /// <summary>
    /// Utility designed to compare the data contained in two <see cref="Dataset"/> objects.
    /// </summary>
    /// <remarks>
    /// The object is initialized by passing it two datasets to compare.  It should be given enough information to determine the names of
    /// the conductors, nodes, lumps, paths, ties, ftie and ifaces present in each dataset, so that it can compare the data contained on these
    /// entities.  The comparison is not done in the constructor, but rather may be triggered by calling <see cref="Run"/>.  Before calling
    /// run, the user can modify the comparison behavior via the various flags, properties, and fields on the object.  
    /// </remarks>
    public class Comparer
    {
        #region Public Interface
        /// <summary>
        /// Create a new comparer with default settings of what to compare.
        /// </summary>
        /// <param name="a">Dataset A.</param>
        /// <param name="b">Dataset B.</param>
        public Comparer(Dataset a, Dataset b)
        {
            // No comparison work is done here. The datasets are only stored, and Run checks them
            // for null.
            DatasetA = a;
            DatasetB = b;
            // PercentTol is in percent, so 1 means 1%.
            PercentTol = 1;
            CompareRecords = true;
            CompareTimes = true;
            CompareThermalSubmodels = true;
            CompareNodeNames = true;
            CompareConductorNames = false;
            CompareFluidSubmodels = true;
            CompareLumpNames = true;
            ComparePathNames = true;
            CompareTieNames = false;
            CompareFTieNames = false;
            CompareIFaceNames = false;
            CompareRegisterNames = true;
            // The default data is T, TL, PL and FR, which gives PrepareComparison node, lump and
            // path data to compare.
            DataToCompare = new List<FullStandardDataSubtype> { new FullStandardDataSubtype(StandardDataSubtypes.T), new FullStandardDataSubtype(StandardDataSubtypes.TL), new FullStandardDataSubtype(StandardDataSubtypes.PL), new FullStandardDataSubtype(StandardDataSubtypes.FR) };
            Exceedances = new Dictionary<DataSubtype, List<Exceedance>>();
            RegisterDataToCompare = new List<string>();
            // This defaults to false, so every record is compared.
            CompareJustFinalRecord = false;
        }

        /// <summary>
        /// Dataset A.
        /// </summary>
        public Dataset DatasetA { get; private set; }
        /// <summary>
        /// Dataset B
        /// </summary>
        public Dataset DatasetB { get; private set; }
        private List<long> RecNumsA { get; set; }
        private List<long> RecNumsB { get; set; }
        private List<double> TimesA { get; set; }
        private List<double> TimesB { get; set; }

        #region Comparison Settings
        /// <summary>
        /// The percent tolerance to allow between values for them to be considered equal.
        /// </summary>
        public double PercentTol { get; set; }
        /// <summary>
        /// Flag to compare the number of records stored on a dataset.
        /// </summary>
        public bool CompareRecords { get; set; }
        /// <summary>
        /// Flag to compare the times stored on a dataset.
        /// </summary>
        public bool CompareTimes { get; set; }
        /// <summary>
        /// Flag to compare the thermal submodels, and data from the nodes and conductors in those submodels.
        /// </summary>
        public bool CompareThermalSubmodels { get; set; }
        /// <summary>
        /// Flag to compare node names.
        /// </summary>
        public bool CompareNodeNames { get; set; }
        /// <summary>
        /// Flag to compare conductor names.
        /// </summary>
        public bool CompareConductorNames { get; set; }
        /// <summary>
        /// Flag to compare the fluid submodels, and data from the lumps, paths, ties, ftie, and iface in those submodels.
        /// </summary>
        public bool CompareFluidSubmodels { get; set; }
        /// <summary>
        /// Flag to compare lump names.
        /// </summary>
        public bool CompareLumpNames { get; set; }
        /// <summary>
        /// Flag to compare path names.
        /// </summary>
        public bool ComparePathNames { get; set; }
        /// <summary>
        /// Flag to compare tie names.
        /// </summary>
        public bool CompareTieNames { get; set; }
        /// <summary>
        /// Flag to compare ftie names.
        /// </summary>
        public bool CompareFTieNames { get; set; }
        /// <summary>
        /// Flag to compare iface names.
        /// </summary>
        public bool CompareIFaceNames { get; set; }
        /// <summary>
        /// Flag to compare register names and data.  Registers are a global output data type and not associated with a fluid submodel.
        /// If true, the user must also make sure to set RegisterDataToCompare to indicate the registers they wish to check (if not,
        /// ALL common registers in the datasets will have their data compared).
        /// </summary>
        public bool CompareRegisterNames { get; set; }
        /// <summary>
        /// The data subtypes to compare.
        /// </summary>
        public List<FullStandardDataSubtype> DataToCompare { get; set; }
        /// <summary>
        /// The register names to compare data for if <see cref="CompareRegisterNames"/> is true.
        /// </summary>
        public List<string> RegisterDataToCompare { get; set; }
        /// <summary>
        /// If true, the comparison will only consider differences in values at the final record.  This implicitly limits the differences to
        /// some subset of all the comparisons, and means that the comparison will effectively skip records, thus <see cref="CompareRecords"/>
        /// and <see cref="CompareTimes"/> should also be set false.
        /// </summary>
        public bool CompareJustFinalRecord { get; set; }

        /// <summary>
        /// The maximum exceedances for each subtype.
        /// </summary>
        public Dictionary<DataSubtype, List<Exceedance>> Exceedances { get; private set; }

        /// <summary>
        /// Gets the message containing the details of what was compared and any discrepancies found.
        /// </summary>
        public string Message
        {
            get
            {
                // This creates the builder lazily, so reading Message before any Run returns an
                // empty string instead of throwing.
                if (message == null)
                {
                    message = new StringBuilder();
                }

                return message.ToString();
            }
        }
        #endregion Comparison Settings

        /// <summary>
        /// Once you have set up the comparison criteria on the object, the actual comparison is initiated by calling this method.  The results
        /// of the comparison can then be examined via the various message properties.
        /// </summary>
        /// <returns>True if the datasets are equal based on the comparison settings that were selected, otherwise false.</returns>
        public bool Run()
        {
            log.LogVerbose("Starting Run()...");
            try
            {
                // Results are reset at the start of each run, so Exceedances and Message describe
                // only the most recent Run.
                Exceedances = new Dictionary<DataSubtype, List<Exceedance>>();
                diffCount = 0;
                initMessage();
                if (DatasetA == null || DatasetB == null)
                {
                    var msg = "One or more invalid datasets.";
                    log.LogWarn(msg);
                    writeline(msg);
                    return false;
                }

                log.LogInfo("Comparing datasets '" + DatasetA.Name + "' (A) and '" + DatasetB.Name + "' (B)...");
                writeline("Comparing dataset '" + DatasetA.Name + "' (A) to '" + DatasetB.Name + "' (B)...");
                writeline("All comparisons performed using SI units.");
                // This is called after the null check and initMessage, since it reads
                // DataToCompare and writes to the message.
                PrepareComparison();

                IEnumerable<string> commonThermalModelNames = new List<string>();
                IEnumerable<string> commonFluidModelNames = new List<string>();
                List<long> commonNodeIndicesA = new List<long>();
                List<long> commonNodeIndicesB = new List<long>();
                List<string> commonNodeNames = new List<string>();
                bool nodeNamesMatch = false;
                List<long> commonConductorIndicesA = new List<long>();
                List<long> commonConductorIndicesB = new List<long>();
                List<string> commonConductorNames = new List<string>();
                bool conductorNamesMatch = false;
                List<long> commonLumpIndicesA = new List<long>();
                List<long> commonLumpIndicesB = new List<long>();
                List<string> commonLumpNames = new List<string>();
                bool lumpNamesMatch = false;
                List<long> commonPathIndicesA = new List<long>();
                List<long> commonPathIndicesB = new List<long>();
                List<string> commonPathNames = new List<string>();
                bool pathNamesMatch = false;
                List<long> commonTieIndicesA = new List<long>();
                List<long> commonTieIndicesB = new List<long>();
                List<string> commonTieNames = new List<string>();
                bool tieNamesMatch = false;
                List<long> commonFtieIndicesA = new List<long>();
                List<long> commonFtieIndicesB = new List<long>();
                List<string> commonFtieNames = new List<string>();
                bool ftieNamesMatch = false;
                List<long> commonIfaceIndicesA = new List<long>();
                List<long> commonIfaceIndicesB = new List<long>();
                List<string> commonIfaceNames = new List<string>();
                bool ifaceNamesMatch = false;
                IEnumerable<string> commonRegisterNames;

                if (CompareJustFinalRecord)
                {
                    writeline("Only comparing data at final record, and not comparing records or times.");
                }

                // Record numbers are always read, even when CompareRecords is false, because
                // CompareData uses them to fetch data for each record.
                RecNumsA = DatasetA.GetRecordNumbers();
                RecNumsB = DatasetB.GetRecordNumbers();
                if (CompareRecords && !CompareJustFinalRecord)
                {
                    writeline("Comparing number of records...");
                    CompareCount("record", RecNumsA.Count, RecNumsB.Count, true);
                }

                // Times are always read as well. The per-entity comparison indexes them by record
                // position when it records an exceedance.
                TimesA = DatasetA.GetTimes().GetValues(Units.SI);
                TimesB = DatasetB.GetTimes().GetValues(Units.SI);
                if (CompareTimes && !CompareJustFinalRecord)
                {
                    writeline("Comparing times...");
                    CompareData("Time", TimesA, TimesB, true);
                }

                // Many datasets do not have division by thermal and fluid, but just get every index 
                // stored on one list.  We should access data at index, not names, to get the data we want.

                #region ThermalModels
                if (CompareThermalSubmodels)
                {
                    // get names of all the thermal submodels then find common names
                    writeline("Comparing thermal submodels...");
                    List<string> thermalNamesA = DatasetA.GetThermalSubmodels();
                    List<string> thermalNamesB = DatasetB.GetThermalSubmodels();
                    // Intersect is lazy. commonThermalModelNames is enumerated again on each
                    // Count() and foreach, which recomputes the intersection from the lists
                    // captured here.
                    commonThermalModelNames = thermalNamesA.Intersect(thermalNamesB);
                    CompareLists("thermal submodel", thermalNamesA, thermalNamesB, false, true);
                }

                if (CompareNodeNames)
                {
                    // get names of all the nodes in the common thermal submodels
                    if (commonThermalModelNames.Count() == 0)
                    {
                        writeline("Not comparing node ID's since no common thermal submodels.");
                    }
                    else
                    {
                        writeline("Comparing nodes for common thermal submodels...");
                        foreach (var thisSubmodelName in commonThermalModelNames)
                        {
                            var namesA = DatasetA.GetNodeIds(thisSubmodelName);
                            var namesB = DatasetB.GetNodeIds(thisSubmodelName);
                            CompareLists<long>(thisSubmodelName + " node ID", namesA, namesB, false, true);
                            // The A index list is filled from the same commonNodeIds in the same
                            // order as the B list and the name list. CompareData pairs all three
                            // by position.
                            List<long> commonNodeIds = namesA.Intersect(namesB).ToList();
                            if (commonNodeIds.Count() != 0)
                            {
                                // A single submodel with any common IDs is enough to enable data
                                // comparison for all nodes that were collected.
                                nodeNamesMatch = true;
                            }
                            // find the names of the common nodes, and their indices
                            foreach (var nodeId in commonNodeIds)
                            {
                                commonNodeIndicesB.Add(DatasetB.GetInternalIndex(DataTypes.NODE, thisSubmodelName, nodeId));
                                commonNodeNames.Add(thisSubmodelName + "." + nodeId.ToString());
                            }
                            // they are in same order in A
                            foreach (var nodeId in commonNodeIds)
                            {
                                commonNodeIndicesA.Add(DatasetA.GetInternalIndex(DataTypes.NODE, thisSubmodelName, nodeId));
                            }
                        }
                    }
                }

                // NodeDataToCompare is filled by PrepareComparison. It is non-null here because
                // PrepareComparison ran earlier in this method.
                if (NodeDataToCompare.Count != 0)
                {
                    if (!nodeNamesMatch)
                    {
                        writeline("Not comparing node data since no common node names.");
                    }
                    else
                    {
                        foreach (var subtype in NodeDataToCompare)
                        {
                            writeline(String.Format("Comparing {0} {1} for common node names...", subtype.Description, subtype.SindaDesignator));
                            CompareData(subtype.SindaDesignator, (DataSubtype)subtype.GetFullStandardDataSubtype(), commonNodeNames, commonNodeIndicesA, commonNodeIndicesB, true);
                        }
                    }
                }

                if (CompareConductorNames)
                {
                    // get names of all the conductors in the common thermal submodels
                    if (commonThermalModelNames.Count() == 0)
                    {
                        writeline("Not comparing conductor ID's since no common thermal submodels.");
                    }
                    else
                    {
                        writeline("Comparing conductors for common thermal submodels...");
                        foreach (var thisSubmodelName in commonThermalModelNames)
                        {
                            var namesA = DatasetA.GetConductorIds(thisSubmodelName);
                            var namesB = DatasetB.GetConductorIds(thisSubmodelName);
                            CompareLists<long>(thisSubmodelName + " Conductor ID", namesA, namesB, false, true);
                            // Indices are looked up per submodel, so each ID is resolved within
                            // its own submodel.
                            List<long> commonConductorIds = namesA.Intersect(namesB).ToList();
                            if (commonConductorIds.Count() != 0)
                            {
                                conductorNamesMatch = true;
                            }
                            // find the names of the common conductors, and their indices
                            foreach (var conductorId in commonConductorIds)
                            {
                                commonConductorIndicesB.Add(DatasetB.GetInternalIndex(DataTypes.CONDUCTOR, thisSubmodelName, conductorId));
                                commonConductorNames.Add(thisSubmodelName + "." + conductorId.ToString());
                            }
                            // they should be in same order in A
                            foreach (var conductorId in commonConductorIds)
                            {
                                commonConductorIndicesA.Add(DatasetA.GetInternalIndex(DataTypes.CONDUCTOR, thisSubmodelName, conductorId));
                            }
                        }
                    }
                }

                if (ConductorDataToCompare.Count != 0)
                {
                    if (!conductorNamesMatch)
                    {
                        writeline("Not comparing conductor data since no common conductor names.");
                    }
                    else
                    {
                        foreach (var subtype in ConductorDataToCompare)
                        {
                            writeline(String.Format("Comparing {0} {1} for common conductor names...", subtype.Description, subtype.SindaDesignator));
                            CompareData(subtype.SindaDesignator, (DataSubtype)subtype.GetFullStandardDataSubtype(), commonConductorNames, commonConductorIndicesA, commonConductorIndicesB, true);
                        }
                    }
                }
                #endregion ThermalModels

                #region FluidModels
                if (CompareFluidSubmodels)
                {
                    // get names of all the fluid submodels then find common names
                    writeline("Comparing fluid submodels...");
                    List<string> fluidNamesA = DatasetA.GetFluidSubmodels();
                    List<string> fluidNamesB = DatasetB.GetFluidSubmodels();
                    commonFluidModelNames = fluidNamesA.Intersect(fluidNamesB);
                    CompareLists("fluid submodel", fluidNamesA, fluidNamesB, false, true);
                }

                if (CompareLumpNames)
                {
                    // get names of all the lumps in the common fluid submodels
                    if (commonFluidModelNames.Count() == 0)
                    {
                        writeline("Not comparing lump ID's since no common fluid submodels.");
                    }
                    else
                    {
                        writeline("Comparing lumps for common fluid submodels...");
                        foreach (var thisSubmodelName in commonFluidModelNames)
                        {
                            var namesA = DatasetA.GetLumpIds(thisSubmodelName);
                            var namesB = DatasetB.GetLumpIds(thisSubmodelName);
                            CompareLists<long>(thisSubmodelName + " lump ID", namesA, namesB, false, true);
                            List<long> commonLumpIds = namesA.Intersect(namesB).ToList();
                            if (commonLumpIds.Count() != 0)
                            {
                                lumpNamesMatch = true;
                            }
                            // find the names of the common lumps, and their indices
                            foreach (var lumpId in commonLumpIds)
                            {
                                commonLumpIndicesB.Add(DatasetB.GetInternalIndex(DataTypes.LUMP, thisSubmodelName, lumpId));
                                commonLumpNames.Add(thisSubmodelName + "." + lumpId.ToString());
                            }
                            // they are in same order in A
                            foreach (var lumpId in commonLumpIds)
                            {
                                commonLumpIndicesA.Add(DatasetA.GetInternalIndex(DataTypes.LUMP, thisSubmodelName, lumpId));
                            }
                        }
                    }
                }

                if (LumpDataToCompare.Count != 0)
                {
                    if (!lumpNamesMatch)
                    {
                        writeline("Not comparing lump data since no common lump names.");
                    }
                    else
                    {
                        foreach (var subtype in LumpDataToCompare)
                        {
                            writeline(String.Format("Comparing {0} {1} for common lump names...", subtype.Description, subtype.SindaDesignator));
                            CompareData(subtype.SindaDesignator, (DataSubtype)subtype.GetFullStandardDataSubtype(), commonLumpNames, commonLumpIndicesA, commonLumpIndicesB, true);
                        }
                    }
                }

                if (ComparePathNames)
                {
                    // get names of all the paths in the common fluid submodels
                    if (commonFluidModelNames.Count() == 0)
                    {
                        writeline("Not comparing path ID's since no common fluid submodels.");
                    }
                    else
                    {
                        writeline("Comparing paths for common fluid submodels...");
                        foreach (var thisSubmodelName in commonFluidModelNames)
                        {
                            var namesA = DatasetA.GetPathIds(thisSubmodelName);
                            var namesB = DatasetB.GetPathIds(thisSubmodelName);
                            CompareLists<long>(thisSubmodelName + " path ID", namesA, namesB, false, true);
                            List<long> commonPathIds = namesA.Intersect(namesB).ToList();
                            if (commonPathIds.Count() != 0)
                            {
                                pathNamesMatch = true;
                            }
                            // find the names of the common paths, and their indices
                            foreach (var pathId in commonPathIds)
                            {
                                commonPathIndicesB.Add(DatasetB.GetInternalIndex(DataTypes.PATH, thisSubmodelName, pathId));
                                commonPathNames.Add(thisSubmodelName + "." + pathId.ToString());
                            }
                            // they are in same order in A
                            foreach (var pathId in commonPathIds)
                            {
                                commonPathIndicesA.Add(DatasetA.GetInternalIndex(DataTypes.PATH, thisSubmodelName, pathId));
                            }
                        }
                    }
                }

                if (PathDataToCompare.Count != 0)
                {
                    if (!pathNamesMatch)
                    {
                        writeline("Not comparing path data since no common path names.");
                    }
                    else
                    {
                        foreach (var subtype in PathDataToCompare)
                        {
                            writeline(String.Format("Comparing {0} {1} for common path names...", subtype.Description, subtype.SindaDesignator));
                            CompareData(subtype.SindaDesignator, (DataSubtype)subtype.GetFullStandardDataSubtype(), commonPathNames, commonPathIndicesA, commonPathIndicesB, true);
                        }
                    }
                }

                if (CompareTieNames)
                {
                    // get names of all the ties in the common fluid submodels
                    if (commonFluidModelNames.Count() == 0)
                    {
                        writeline("Not comparing tie ID's since no common fluid submodels.");
                    }
                    else
                    {
                        writeline("Comparing ties for common fluid submodels...");
                        foreach (var thisSubmodelName in commonFluidModelNames)
                        {
                            var namesA = DatasetA.GetTieIds(thisSubmodelName);
                            var namesB = DatasetB.GetTieIds(thisSubmodelName);
                            CompareLists<long>(thisSubmodelName + " Tie ID", namesA, namesB, false, true);
                            List<long> commonTieIds = namesA.Intersect(namesB).ToList();
                            if (commonTieIds.Count() != 0)
                            {
                                tieNamesMatch = true;
                            }
                            // find the names of the common ties, and their indices
                            foreach (var tieId in commonTieIds)
                            {
                                commonTieIndicesB.Add(DatasetB.GetInternalIndex(DataTypes.TIE, thisSubmodelName, tieId));
                                commonTieNames.Add(thisSubmodelName + "." + tieId.ToString());
                            }
                            // they should be in same order in A
                            foreach (var tieId in commonTieIds)
                            {
                                commonTieIndicesA.Add(DatasetA.GetInternalIndex(DataTypes.TIE, thisSubmodelName, tieId));
                            }
                        }
                    }
                }

                if (TieDataToCompare.Count != 0)
                {
                    if (!tieNamesMatch)
                    {
                        writeline("Not comparing tie data since no common tie names.");
                    }
                    else
                    {
                        foreach (var subtype in TieDataToCompare)
                        {
                            writeline(String.Format("Comparing {0} {1} for common tie names...", subtype.Description, subtype.SindaDesignator));
                            CompareData(subtype.SindaDesignator, (DataSubtype)subtype.GetFullStandardDataSubtype(), commonTieNames, commonTieIndicesA, commonTieIndicesB, true);
                        }
                    }
                }

                if (CompareFTieNames)
                {
                    // get names of all the ftie in the common fluid submodels
                    if (commonFluidModelNames.Count() == 0)
                    {
                        writeline("Not comparing ftie ID's since no common fluid submodels.");
                    }
                    else
                    {
                        writeline("Comparing fties for common fluid submodels...");
                        foreach (var thisSubmodelName in commonFluidModelNames)
                        {
                            var namesA = DatasetA.GetFtieIds(thisSubmodelName);
                            var namesB = DatasetB.GetFtieIds(thisSubmodelName);
                            CompareLists<long>(thisSubmodelName + " FTie ID", namesA, namesB, false, true);
                            List<long> commonFtieIds = namesA.Intersect(namesB).ToList();
                            if (commonFtieIds.Count() != 0)
                            {
                                ftieNamesMatch = true;
                            }
                            // find the names of the common ftie, and their indices
                            foreach (var ftieId in commonFtieIds)
                            {
                                commonFtieIndicesB.Add(DatasetB.GetInternalIndex(DataTypes.FTIE, thisSubmodelName, ftieId));
                                commonFtieNames.Add(thisSubmodelName + "." + ftieId.ToString());
                            }
                            // they should be in same order in A
                            foreach (var ftieId in commonFtieIds)
                            {
                                commonFtieIndicesA.Add(DatasetA.GetInternalIndex(DataTypes.FTIE, thisSubmodelName, ftieId));
                            }
                        }
                    }
                }

                if (FTieDataToCompare.Count != 0)
                {
                    if (!ftieNamesMatch)
                    {
                        writeline("Not comparing ftie data since no common ftie names.");
                    }
                    else
                    {
                        foreach (var subtype in FTieDataToCompare)
                        {
                            writeline(String.Format("Comparing {0} {1} for common ftie names...", subtype.Description, subtype.SindaDesignator));
                            CompareData(subtype.SindaDesignator, (DataSubtype)subtype.GetFullStandardDataSubtype(), commonFtieNames, commonFtieIndicesA, commonFtieIndicesB, true);
                        }
                    }
                }

                if (CompareIFaceNames)
                {
                    // get names of all the iface in the common fluid submodels
                    if (commonFluidModelNames.Count() == 0)
                    {
                        writeline("Not comparing iface ID's since no common fluid submodels.");
                    }
                    else
                    {
                        writeline("Comparing ifaces for common fluid submodels...");
                        foreach (var thisSubmodelName in commonFluidModelNames)
                        {
                            var namesA = DatasetA.GetIfaceIds(thisSubmodelName);
                            var namesB = DatasetB.GetIfaceIds(thisSubmodelName);
                            CompareLists<long>(thisSubmodelName + " IFace ID", namesA, namesB, false, true);
                            List<long> commonIfaceIds = namesA.Intersect(namesB).ToList();
                            if (commonIfaceIds.Count() != 0)
                            {
                                ifaceNamesMatch = true;
                            }
                            // find the names of the common iface, and their indices
                            foreach (var ifaceId in commonIfaceIds)
                            {
                                commonIfaceIndicesB.Add(DatasetB.GetInternalIndex(DataTypes.IFACE, thisSubmodelName, ifaceId));
                                commonIfaceNames.Add(thisSubmodelName + "." + ifaceId.ToString());
                            }
                            // they should be in same order in A
                            foreach (var ifaceId in commonIfaceIds)
                            {
                                commonIfaceIndicesA.Add(DatasetA.GetInternalIndex(DataTypes.IFACE, thisSubmodelName, ifaceId));
                            }
                        }
                    }
                }

                if (IFaceDataToCompare.Count != 0)
                {
                    if (!ifaceNamesMatch)
                    {
                        writeline("Not comparing iface data since no common iface names.");
                    }
                    else
                    {
                        foreach (var subtype in IFaceDataToCompare)
                        {
                            writeline(String.Format("Comparing {0} {1} for common iface names...", subtype.Description, subtype.SindaDesignator));
                            CompareData(subtype.SindaDesignator, (DataSubtype)subtype.GetFullStandardDataSubtype(), commonIfaceNames, commonIfaceIndicesA, commonIfaceIndicesB, true);
                        }
                    }
                }
                #endregion FluidModels

                #region Registers

                // register data handled just a little differently
                if (CompareRegisterNames)
                {
                    writeline("Comparing registers...");
                    var registerIdsA = DatasetA.GetRegisterNames();
                    var registerIdsB = DatasetB.GetRegisterNames();
                    // commonRegisterNames is lazy, like the submodel intersections. Contains and
                    // the Select calls below enumerate it again.
                    commonRegisterNames = registerIdsA.Intersect(registerIdsB);
                    CompareLists<string>("register", registerIdsA, registerIdsB, false, true);
                    // Registers have no standard subtype, so a generic one is built with no units.
                    // That makes this the key used in Exceedances for register data.
                    var registerST = new DataSubtype(UnitsData.UnitsType.DIMENSIONLESS, false, "Register", "", DataTypes.REGISTER, FluidConstituents.NOT_SET);
                    if (commonRegisterNames.Count() == 0)
                    {
                        writeline("Not comparing register data since no common registers.");
                    }
                    else
                    {
                        // An empty RegisterDataToCompare means every common register is compared.
                        if (RegisterDataToCompare.Count != 0)
                        {
                            // handle specified registers
                            List<string> filtered = new List<string>();
                            foreach (var register in RegisterDataToCompare)
                            {
                                if (!commonRegisterNames.Contains(register))
                                {
                                    writeline("Not comparing specified register '" + register + "' since it is not common to both datasets.");
                                }
                                else
                                {
                                    filtered.Add(register);
                                }
                            }

                            if (filtered.Count < 1)
                            {
                                writeline("Not comparing register data since none of the specified registers are common to both datasets.");
                            }
                            else
                            {
                                // GetInternalIndex is looked up by register name here, with no
                                // data type or submodel as for other entities. The filtered order
                                // is kept so the names match the indices.
                                var commonIndA = filtered.Select(x => DatasetA.GetInternalIndex(x)).ToList();
                                var commonIndB = filtered.Select(x => DatasetB.GetInternalIndex(x)).ToList();
                                CompareData("Register", registerST, filtered, commonIndA, commonIndB, true);

                            }
                        }
                        else
                        {
                            // check all common registers
                            var commonIndA = commonRegisterNames.Select(x => DatasetA.GetInternalIndex(x)).ToList();
                            var commonIndB = commonRegisterNames.Select(x => DatasetB.GetInternalIndex(x)).ToList();
                            CompareData("Register", registerST, commonRegisterNames, commonIndA, commonIndB, true);
                        }
                    }
                }
                #endregion Registers

                writeline("Finished comparing dataset '" + DatasetA.Name + "' (A) to '" + DatasetB.Name + "' (B).");
                // diffCount counts every markdiff call, including missing items and skipped data,
                // not just values over tolerance.
                if (diffCount == 0)
                {
                    writeline("For the comparisons performed, the datasets were found to be identical.");
                    return true;
                }
                else
                {
                    writeline("Found " + diffCount.ToString() + " differences.");
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any exception ends the run and returns false, but diffCount and Exceedances keep
                // whatever was gathered before the failure.
                writeline("Problem comparing datasets: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Plots the exceedances that were defined after the last run of the comparison
        /// </summary>
        /// <param name="maxPerSubtype">The maximum number of exceedance plots to create per data subtype.</param>
        /// <param name="subtypes">The subtypes for which to generate exceedance plots, or null to plot all subtypes that there are exceedances for.</param>
        /// <returns>The exceedance plots that were shown.</returns>
        public List<ExceedancePlot> PlotExceedances(int maxPerSubtype = 1, IEnumerable<DataSubtype> subtypes = null)
        {
            // get the plots
            var plots = GetExceedancePlots(maxPerSubtype, subtypes);

            // show each 
            foreach (var ep in plots)
            {
                // Each plot is shown as it is generated. Plots are built fresh on every call, not
                // cached.
                ep.Plot.Show();
            }

            return plots;
        }

        /// <summary>
        /// Saves exceedance plots to disk as images
        /// </summary>
        /// <param name="directoryPath">The file path to the directory to save the plots to.</param>
        /// <param name="resultMsg">The result message to and indicate the success of the operation.</param>
        /// <param name="prefix">An optional prefix to add to the default saved plot names.</param>
        /// <param name="maxPerSubtype">The maximum number of exceedance plots to generate per subtype.</param>
        /// <param name="subtypes">The subtypes for which to generate exceedance plots, or null to generate plots for all subtypes.</param>
        /// <returns>True if all plots were successfully saved, otherwise false and the <paramref name="resultMsg"/> contains more information.</returns>
        public bool SaveExceedancePlots(string directoryPath, out string resultMsg, string prefix = "", int maxPerSubtype = 1, IEnumerable<DataSubtype> subtypes = null)
        {
            resultMsg = string.Empty;
            // The directory is not created. If it is missing, nothing is generated and the method
            // returns false.
            if (!Directory.Exists(directoryPath))
            {
                resultMsg = "Directory '" + directoryPath + "' does not exist.";
                return false;
            }

            var toSave = GetExceedancePlots(maxPerSubtype, subtypes);

            List<string> failedToSave = new List<string>();
            int attempted = 0;
            foreach (var ep in toSave)
            {
                var name = new StringBuilder();
                name.Append("ExceedancePlot_" + prefix + "_");
                name.Append(ep.Subtype?.ToString() + "_");
                // The index is the 1-based plot rank within the subtype, padded to three digits.
                // For example, 7 becomes "007", which keeps file names sorted by rank.
                name.Append(ep.Index.ToString().PadLeft(3, '0') + "_");
                name.Append(ep.DataItemId.ItemIdentifier?.ToString() + "_");
                // G4 keeps the name short. For example, 12.3456 becomes "12.35pct".
                name.Append(String.Format("{0:G4}pct", ep.PercentDifference));
                name.Append(".png");

                // Names and subtypes can contain characters that are not allowed in a file name,
                // so these are replaced with underscores. This applies only to the file name, not
                // the directory.
                char[] invalids = Path.GetInvalidFileNameChars();
                foreach (var invalid in invalids)
                {
                    name = name.Replace(invalid, '_');
                }

                var path = Path.Combine(directoryPath, name.ToString());

                try
                {
                    // Attempts are counted before saving so that a failed save still counts toward
                    // the attempted total.
                    attempted++;
                    ep.Plot.SaveAsImage(path);
                }
                catch (Exception ex)
                {
                    failedToSave.Add(name.ToString() + " -- " + ex.Message);
                }
            }

            var good = attempted - failedToSave.Count;
            var msg = new StringBuilder();
            // If there are no exceedances, attempted and good are both 0 and the result is success
            // with zero plots saved.
            if (good != attempted)
            {
                msg.Append(String.Format("Successfully saved only {0} exceedance plots to disk.\n", good));
                msg.Append("Failed to save the following files:\n");
                foreach (var failed in failedToSave)
                {
                    msg.Append(failed + "\n");
                }

                resultMsg = msg.ToString();
                return false;
            }
            else
            {
                msg.Append(String.Format("Successfully saved all {0} exceedance plots to disk.\n", good));
                resultMsg = msg.ToString();
                return true;
            }
        }

        /// <summary>
        /// Gets the exceedance plots for the most recent run of the comparer.
        /// </summary>
        /// <param name="maxPerSubtype">The maximum number of exceedance plots to generate per subtype.</param>
        /// <param name="subtypes">The subtypes for which to generate exceedance plots, or null to generate plots for all subtypes.</param>
        /// <returns></returns>
        public List<ExceedancePlot> GetExceedancePlots(int maxPerSubtype = 1, IEnumerable<DataSubtype> subtypes = null)
        {
            List<ExceedancePlot> toReturn = new List<ExceedancePlot>();

            // A maxPerSubtype of zero or less yields no plots, so nothing is shown or saved.
            if (maxPerSubtype < 1)
            {
                return toReturn;
            }

            List<DataSubtype> subs;
            if (subtypes != null)
            {
                subs = new List<DataSubtype>(subtypes);
            }
            else
            {
                subs = Exceedances.Keys.ToList();
            }

            foreach (var sub in subs)
            {
                // Requested subtypes that had no exceedances in the last run are skipped without
                // comment.
                if (!Exceedances.ContainsKey(sub))
                {
                    continue;
                }

                var exceedances = Exceedances[sub];

                var howMany = Math.Min(maxPerSubtype, exceedances.Count);

                for (int i = 0; i < howMany; i++)
                {
                    var ex = exceedances[i];

                    // The item is identified by the stored name, such as "submodel.id" or a
                    // register name. That name has to resolve in both datasets through GetData.
                    var id = new DataItemIdentifier(new ItemIdentifier(ex.Name), sub);

                    var comparisonType = (this.CompareJustFinalRecord) ? "Final" : "Max";

                    var sp = new SimplePlot(
                        String.Format("Dataset Comparer {0} Exceedance Plot ({1}/{2})\n", sub, i + 1, howMany) +
                        "A = " + this.DatasetA.Name + "\nB = " + this.DatasetB.Name + "\n" +
                        String.Format("{0} ({1} Diff = {2:G4}%)\n", id, comparisonType, ex.PercentDifference)
                        );

                    var itemIDs = new DataItemIdentifierCollection { id };

                    // The full history of A and B is fetched for the item. The [0] assumes exactly
                    // one series comes back for the single identifier.
                    var datasetAValues = this.DatasetA.GetData(itemIDs)[0];
                    var datasetBValues = this.DatasetB.GetData(itemIDs)[0];

                    datasetAValues.Name = "A";
                    datasetBValues.Name = "B";

                    // the first series is the index selected for the time and the item indicated, as a line series
                    sp.AddSeries(datasetAValues);
                    sp.AddSeries(datasetBValues);


                    // the second series is the max point, plotted as points
                    var matched = new DataArray(sub, new List<double> { ex.ValueA, ex.ValueB }, Units.SI);
                    matched.Name = "Max % Diff";
                    // The marker series plots two points: A's value at A's time and B's value at
                    // B's time, for the worst record.
                    Series2d ms = new Series2d(new DataArray((DataSubtype)StandardDataSubtypes.TIMEN, new List<double> { ex.TimeA, ex.TimeB }, Units.SI), matched);
                    ms.MarkerStyle = MarkerStyle.Diamond;
                    ms.MarkerSize = 10;
                    ms.LineWidth = 2;
                    sp.Series.Add(ms);
                    sp.TryToNameYAxesBasedOnSeriesSubtype = true;

                    toReturn.Add(new ExceedancePlot(sub, i + 1, id, sp, ex.PercentDifference));
                }
            }


            return toReturn;
        }
        #endregion Public Interface

        #region Private Helper Methods
        /// <summary>
        /// The lists are rebuilt on every run from DataToCompare, so changes made to DataToCompare
        /// between runs take effect. Subtypes of any other data type are dropped silently.
        /// </summary>
        private void PopulateSubtypeLists()
        {
            NodeDataToCompare = new List<DataSubtype>();
            ConductorDataToCompare = new List<DataSubtype>();
            LumpDataToCompare = new List<DataSubtype>();
            PathDataToCompare = new List<DataSubtype>();
            TieDataToCompare = new List<DataSubtype>();
            FTieDataToCompare = new List<DataSubtype>();
            IFaceDataToCompare = new List<DataSubtype>();

            foreach (FullStandardDataSubtype fullDataSubtype in DataToCompare)
            {
                // The cast type's DataType decides which entity list the subtype goes into. For
                // example, T is expected to land in the node list.
                DataSubtype subtype = new DataSubtype(fullDataSubtype);
                switch (subtype.DataType)
                {
                    case DataTypes.NODE: NodeDataToCompare.Add(subtype); break;
                    case DataTypes.CONDUCTOR: ConductorDataToCompare.Add(subtype); break;
                    case DataTypes.LUMP: LumpDataToCompare.Add(subtype); break;
                    case DataTypes.PATH: PathDataToCompare.Add(subtype); break;
                    case DataTypes.TIE: TieDataToCompare.Add(subtype); break;
                    case DataTypes.FTIE: FTieDataToCompare.Add(subtype); break;
                    case DataTypes.IFACE: IFaceDataToCompare.Add(subtype); break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// This must run before the entity comparisons in Run. It switches on the name and submodel
        /// flags that data comparison needs, because Run only gathers common indices when those
        /// flags are set. These changes are written back to the public properties and stay set for
        /// later runs.
        /// </summary>
        private void PrepareComparison()
        {
            PopulateSubtypeLists();
            if (NodeDataToCompare.Count != 0 && !CompareNodeNames)
            {
                writeline("Setting CompareNodeNames true since there is node data to compare.");
                CompareNodeNames = true;
            }

            if (ConductorDataToCompare.Count != 0 && !CompareConductorNames)
            {
                writeline("Setting CompareConductorNames true since there is conductor data to compare.");
                CompareConductorNames = true;
            }

            if (LumpDataToCompare.Count != 0 && !CompareLumpNames)
            {
                writeline("Setting CompareLumpNames true since there is lump data to compare.");
                CompareLumpNames = true;
            }

            if (PathDataToCompare.Count != 0 && !ComparePathNames)
            {
                writeline("Setting ComparePathNames true since there is path data to compare.");
                ComparePathNames = true;
            }

            if (TieDataToCompare.Count != 0 && !CompareTieNames)
            {
                writeline("Setting CompareTieNames true since there is tie data to compare.");
                CompareTieNames = true;
            }

            if (FTieDataToCompare.Count != 0 && !CompareFTieNames)
            {
                writeline("Setting CompareFTieNames true since there is ftie data to compare.");
                CompareFTieNames = true;
            }

            if (IFaceDataToCompare.Count != 0 && !CompareIFaceNames)
            {
                writeline("Setting CompareIFaceNames true since there is iface data to compare.");
                CompareIFaceNames = true;
            }

            // The submodel flags are checked after the entity flags, because the entity flags may
            // have just been set true above.
            if (!CompareThermalSubmodels)
            {
                if (CompareNodeNames || CompareConductorNames)
                {
                    writeline("Setting CompareThermalSubmodels true since there are thermal entities to compare.");
                    CompareThermalSubmodels = true;
                }
            }

            if (!CompareFluidSubmodels)
            {
                if (CompareLumpNames || ComparePathNames || CompareTieNames || CompareFTieNames || CompareIFaceNames)
                {
                    writeline("Setting CompareFluidSubmodels true since there are fluid entities to compare.");
                    CompareFluidSubmodels = true;
                }
            }
        }

        private bool WithinTol(double x, double y)
        {
            // PercentDifference returns a percentage, but here it is compared against 0.01 *
            // PercentTol, so with the default PercentTol of 1 a value passes only when the
            // difference is under 0.01%. The other comparisons in this class test against
            // PercentTol directly.
            return (PercentDifference(x, y) < (0.01 * PercentTol));
        }

        private double PercentDifference(double x, double y)
        {
            // Two NaN values count as equal. This matters because CompareData pads missing indices
            // with NaN, so an entity absent from both records does not show up as a difference.
            if (Double.IsNaN(x) && Double.IsNaN(y))
            {
                return 0;
            }

            // If only one side is NaN the difference is fixed at 100%, no matter how large the
            // other value is.
            if (Double.IsNaN(x) && !Double.IsNaN(y) || !Double.IsNaN(x) && Double.IsNaN(y))
            {
                return 100;
            }

            double reference;

            // Falling back to y when x is zero avoids dividing by zero. If both are zero they
            // count as equal and 0 is returned.
            if (x != 0)
            {
                reference = x;
            }
            else if (y != 0)
            {
                reference = y;
            }
            else
            {
                return 0;
            }

            // The relative base is x whenever x is nonzero, so the result is not symmetric in A
            // and B. Example: x = 100 and y = 110 gives 10%, but x = 110 and y = 100 gives about
            // 9.09%. When x is zero and y is not, the result is always 100%.
            return (Math.Abs(x - y) / Math.Abs(reference)) * 100;
        }

        private void CompareCount(String name, int countA, int countB, bool msgOnSuccess = false)
        {
            log.LogVerbose(String.Format("Comparing number of {0}s in '{1}' (A) and '{2}' (B)", name, DatasetA, DatasetB));
            // A positive diff means A has more, and a negative diff means B has more. The sign is
            // flipped for the B message so the count prints as positive.
            int diff = countA - countB;
            if (diff > 0)
            {
                markdiff("Dataset A contains " + diff.ToString() + " more " + name + "(s) than B.");
                return;
            }
            else if (diff < 0)
            {
                markdiff("Dataset B contains " + (-diff).ToString() + " more " + name + "(s) than A.");
                return;
            }
            else
            {
                if (msgOnSuccess)
                {
                    writesuccess("Datasets contain the same number of " + name + "s (" + countA.ToString() + ").");
                }
                return;
            }
        }

        private void CompareLists<T>(String name, List<T> listA, List<T> listB, bool justSummary = true, bool msgOnSuccess = true)
        {
            log.LogVerbose(String.Format("Comparing {0} names in '{1}' (A) and '{2}' (B)", name, DatasetA, DatasetB));
            // Except removes duplicates, so a name repeated in one list counts once. Two lists
            // that differ only in duplicates are reported as the same, and the count shown is
            // listA's including duplicates.
            List<T> onlyInA = listA.Except(listB).ToList();
            List<T> onlyInB = listB.Except(listA).ToList();
            // This local hides the diffCount property. markdiff still increments the property once
            // per listed item, while this local is only used for the summary text.
            int diffCount = onlyInA.Count() + onlyInB.Count();
            if (diffCount != 0)
            {
                if (justSummary)
                {
                    // The summary path is used only when justSummary is true. Every call in Run
                    // passes false, so each differing item is listed separately.
                    markdiff("Datasets contain different " + name + "s (" + diffCount.ToString() + ").");
                    return;
                }
                else
                {
                    foreach (var item in onlyInA)
                        markdiff(name.FirstToUpper() + " '" + item + "' appears in A but not B.");
                    foreach (var item in onlyInB)
                        markdiff(name.FirstToUpper() + " '" + item + "' appears in B but not A.");
                }
            }
            else
            {
                writesuccess("Datasets contain the same " + name + "s (" + listA.Count().ToString() + ").");
            }
        }

        private void CompareData(string name, DataSubtype subtype,
            IEnumerable<string> commonNames, IEnumerable<long> commonIndicesA, IEnumerable<long> commonIndicesB, bool msgOnSuccess = true)
        {
            log.LogVerbose(String.Format("Trying to get all '{0}' data from '{1}' (A)", name, DatasetA));
            var allDataA = new List<List<double>>();
            // Every record is read for the subtype even when CompareJustFinalRecord is set,
            // because filtering to the final record happens later.
            foreach (var recNum in RecNumsA)
            {
                allDataA.Add(DatasetA.GetDataAtRecord(subtype, recNum).GetValues(Units.SI));
            }

            log.LogVerbose(String.Format("Trying to get all '{0}' data from '{1}' (B)", name, DatasetB));
            var allDataB = new List<List<double>>();
            foreach (var recNum in RecNumsB)
            {
                allDataB.Add(DatasetB.GetDataAtRecord(subtype, recNum).GetValues(Units.SI));
            }

            log.LogVerbose(String.Format("Filtering '{0}' data from '{1}' (A) to common names", name, DatasetA));
            var comparableDataA = new List<List<double>>();
            foreach (var index in commonIndicesA)
            {
                // Indices are cast to int. Any record shorter than the index contributes NaN
                // instead of throwing, so that record counts as a 100% difference against a real
                // value.
                int i = (int)index;
                comparableDataA.Add(new List<double>());
                foreach (var rec in allDataA)
                {
                    // Records can hold different numbers of values, so the bound is checked per
                    // record rather than once.
                    if (rec.Count > i)
                    {
                        comparableDataA[comparableDataA.Count - 1].Add(rec[i]);
                    }
                    else
                    {
                        comparableDataA[comparableDataA.Count - 1].Add(Double.NaN);
                    }
                }
            }

            log.LogVerbose(String.Format("Filtering '{0}' data from '{1}' (B) to common names", name, DatasetB));
            var comparableDataB = new List<List<double>>();
            foreach (var index in commonIndicesB)
            {
                var i = (int)index;
                comparableDataB.Add(new List<double>());
                foreach (var rec in allDataB)
                {
                    if (rec.Count > i)
                    {
                        comparableDataB[comparableDataB.Count - 1].Add(rec[i]);
                    }
                    else
                    {
                        comparableDataB[comparableDataB.Count - 1].Add(Double.NaN);
                    }
                }
            }

            // This only happens when no common indices were passed. Run checks for a match before
            // calling, so reaching this point is reported as a difference.
            if (comparableDataA.Count < 1 || comparableDataB.Count < 1)
            {
                String msg = "Could not find enough " + name.FirstToUpper() + " data in one or both datasets. Skipping.";
                log.LogWarn(msg);
                markdiff(msg);
                return;
            }

            log.LogVerbose("Testing '" + name + "' values for each entity common between datasets");
            double maxDiff = 0;
            var exceedances = new Dictionary<string, Exceedance>();
            for (int i = 0; i < comparableDataA.Count; i++)
            {
                List<double> valuesA = comparableDataA[i];
                List<double> valuesB = comparableDataB[i];
                // Unequal lengths here come from differing record counts between A and B. The
                // whole subtype is abandoned after the first entity, and no exceedances are stored
                // for it.
                if (valuesA.Count() != valuesB.Count())
                {
                    String msg = name.FirstToUpper() + " data arrays are different lengths for A and B.";
                    log.LogWarn(msg);
                    markdiff(msg);
                    return;
                }

                // some comparisons are actually only performed on the final value because of results such as max temp, which could
                // "break" the performed comparison because the indices at which the max temps occur would not be the same between the
                // datasets.
                var startIndex = 0;
                if (CompareJustFinalRecord)
                {
                    // With CompareJustFinalRecord set, only the last element of each series is
                    // compared. If the series is empty, startIndex becomes -1 and the loop starts
                    // at a negative index.
                    startIndex = valuesA.Count - 1;
                }

                for (int j = startIndex; j < valuesA.Count; j++)
                {
                    // track the entity with the largest comparison for exception reporting
                    double d = PercentDifference(valuesA[j], valuesB[j]);
                    if (d > maxDiff)
                    {
                        maxDiff = d;
                    }

                    // track any exceedances per entity
                    if (d > this.PercentTol)
                    {
                        // commonNames is turned into a list on every exceedance. Position i here
                        // must match position i in commonIndicesA and commonIndicesB, which means
                        // the three sequences have to be built in the same order.
                        var name2 = commonNames.ToList()[i];
                        // Only the worst exceedance per entity name is kept, so each entity
                        // appears at most once in the report.
                        if (!exceedances.ContainsKey(name2) || exceedances[name2].PercentDifference < d)
                        {
                            // need to track any exceedances
                            exceedances[name2] = new Exceedance(commonNames.ToList()[i], TimesA[j], TimesB[j], valuesA[j], valuesB[j], j, d);
                        }
                    }
                }
            }

            log.LogVerbose("Checking to see if '" + name + "' %diff exceeds %tol");
            if (maxDiff > PercentTol)
            {
                // Exceedances are sorted largest first so that GetExceedancePlots, which takes the
                // first maxPerSubtype entries, plots the worst entities.
                var sorted = exceedances.Values.ToList().OrderByDescending(x => x.PercentDifference).ToList();

                markdiff(string.Format("{0} diff exceeds {1}% tolerance. Exceedances:", name, PercentTol));

                // This replaces any earlier list for the same subtype within the run. Subtypes
                // with no value over tolerance get no key at all.
                Exceedances[subtype] = new List<Exceedance>();
                foreach (var item in sorted)
                {
                    this.writeline(String.Format("    {0} max diff at index {1}: B - A = {2:G4} - {3:G4} = {4:G4} ({5:G3}%)", item.Name, item.Index, item.ValueB, item.ValueA, item.ValueB - item.ValueA, item.PercentDifference));
                    Exceedances[subtype].Add(item);
                }
            }
            else if (msgOnSuccess)
            {
                var extra = (CompareJustFinalRecord) ? "Final" : "All";
                writesuccess(String.Format("{0} {1} values are within {2}% tolerance between A and B.", extra, name, PercentTol));
            }
        }

        private void CompareData(String name, List<double> valuesA, List<double> valuesB, bool msgOnSuccess = true)
        {
            if (valuesA.Count() != valuesB.Count())
            {
                markdiff(name.FirstToUpper() + " data arrays are different lengths for A and B.");
                return;
            }

            double maxDiff = 0;
            double atA = 0;
            double atB = 0;
            int atPos = -1;
            // Only the single worst position is reported. atPos stays -1 when every difference is
            // 0.
            for (int i = 0; i < valuesA.Count; i++)
            {
                double d = PercentDifference(valuesA[i], valuesB[i]);
                if (d > maxDiff)
                {
                    maxDiff = d;
                    atA = valuesA[i];
                    atB = valuesB[i];
                    atPos = i;
                }
            }

            // This is a strict greater-than: a difference exactly equal to PercentTol passes.
            if (maxDiff > PercentTol)
            {
                markdiff(String.Format("{0} diff exceeds {1}% tolerance. Max at index {2}:  B - A = {3:G4} - {4:G4} = {5:G4} ({6:G3}%).", name, PercentTol, atPos, atB, atA, atB - atA, maxDiff));
            }
            else if (msgOnSuccess)
            {
                var extra = (CompareJustFinalRecord) ? "Final" : "All";
                writesuccess(String.Format("{0} {1} values are within {2}% tolerance between A and B.", extra, name, PercentTol));
            }
        }

        private void CheckWithinTol(string name, double valueA, double valueB, bool msgOnSuccess = false)
        {
            if (!WithinTol(valueA, valueB))
            {
                markdiff(String.Format("{0} for A ({1}) is not within {2}% tolerance of value for B ({3}).", name, valueA, PercentTol, valueB));
            }
            else if (msgOnSuccess)
            {
                writesuccess(String.Format("{0} for A ({1}) is within {2}% tolerance of value for B ({3}).", name, valueA, PercentTol, valueB));
            }
        }

        /// <summary>
        /// Initialize the string builder for messages, clearing out any old messages.
        /// </summary>
        private void initMessage()
        {
            message = new StringBuilder();
        }

        /// <summary>
        /// Write a line to the message property.
        /// </summary>
        /// <param name="msg">The message.</param>
        private void writeline(String msg)
        {
            // message must already exist. initMessage is called at the start of Run before
            // anything is written, and PrepareComparison also writes, so it has to run after
            // initMessage.
            message.Append(msg);
            message.AppendLine();
        }

        /// <summary>
        /// Write a line to the message property, prepended by two spaces,  indicating success for that part of the comparison.
        /// </summary>
        /// <param name="msg">The message.</param>
        private void writesuccess(String msg)
        {
            writeline("  " + msg);
        }

        /// <summary>
        /// Write a line to the message property, prependend by "*" and the number of this difference and two spaces, indicating that a value or list did not match.
        /// </summary>
        /// <param name="msg">The message.</param>
        private void markdiff(String msg)
        {
            // The prefix increment numbers differences from 1 within a run, because Run resets
            // diffCount to 0 first.
            writeline("  *D" + ++diffCount + ": " + msg);
        }
        #endregion Private Helper Methods

        #region Private Attributes
        /// <summary>
        /// The message accumulated during a run, explaining what exactly was compared and if/what differences were found.
        /// </summary>
        private StringBuilder message;

        /// <summary>
        /// Tracks how many differences have been found.
        /// </summary>
        private int diffCount { get; set; }

        private List<DataSubtype> NodeDataToCompare { get; set; }
        private List<DataSubtype> ConductorDataToCompare { get; set; }
        private List<DataSubtype> LumpDataToCompare { get; set; }
        private List<DataSubtype> PathDataToCompare { get; set; }
        private List<DataSubtype> TieDataToCompare { get; set; }
        private List<DataSubtype> FTieDataToCompare { get; set; }
        private List<DataSubtype> IFaceDataToCompare { get; set; }

        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly CRLogger log = CRLoggerFactory.GetLogger(typeof(Comparer).ToString());
        #endregion Private Attributes
    }
}
