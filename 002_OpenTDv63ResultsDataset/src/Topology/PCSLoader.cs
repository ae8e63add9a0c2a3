/*
 * Reads one record of a PCS binary file into a PCSData. After checking the 32-bit version at the
 * start of the file, it seeks to the requested record and reads the model, node, conductor, tie,
 * lump, path, interface and ftie blocks in file order. Each block is a 64-bit count followed by
 * whole arrays of 64-bit integers, read one array after another. Conductor names, lump types and
 * the lump-to-submodel mapping come from the Dataset, not from the file. Every read advances the
 * same BinaryReader, so adding, dropping or reordering a read shifts all later blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

using OpenTDv63;

using CRlog4net;

namespace OpenTDv63.Results.Dataset.Topology
{
    // loads topology data from the pcs file
    internal class PCSLoader
    {
        #region Public Methods
        public static PCSData Load(Dataset dataset, string pcsFileName, Int64 pcsRec)
        {
            logger.LogInfo("Loading PCS file {0} record {1} associated with dataset {2}",
                pcsFileName, pcsRec, dataset.Name);

            // The file is opened read-only, and the reader is closed at the end of a successful
            // load.
            BinaryReader pcs = new BinaryReader(File.Open(pcsFileName, FileMode.Open, FileAccess.Read));

            // read just to get the VERSN number
            int pcsVersion = pcs.ReadInt32();
            // Versions 1 to 4 are refused with an OpenTDException, for example a file whose first
            // Int32 is 4.
            if (pcsVersion < 5)
            {
                string err = string.Format("PCS file versions prior to version 5 are not supported. {0} version is {1}", pcsFileName, pcsVersion);
                logger.LogError(err);
                throw new OpenTDException(err);
            }


            // seek to the pcs record we need
            if (pcsRec != 0)
                pcs.BaseStream.Seek(pcsRec, SeekOrigin.Begin);

            // pcsRec is an absolute byte offset from the start of the file; 0 leaves the reader
            // right after the 4-byte version. The 8 bytes read next are discarded to reach the
            // model count.
            pcs.ReadDouble();

            #region MDAT Data

            // The model count sizes five parallel arrays and a name list, each read in full before
            // the next one starts.
            var numModels = pcs.ReadInt64();
            var pout = new Int64[numModels];
            for (int i = 0; i < numModels; i++)
            {
                pout[i] = pcs.ReadInt64();
            }

            var imdlnd = new Int64[numModels];
            for (int i = 0; i < numModels; i++)
            {
                imdlnd[i] = pcs.ReadInt64();
            }

            var proc = new Int64[numModels];
            for (int i = 0; i < numModels; i++)
            {
                proc[i] = pcs.ReadInt64();
            }

            var invarc = new Int64[numModels];
            for (int i = 0; i < numModels; i++)
            {
                invarc[i] = pcs.ReadInt64();
            }

            var ssamod = new Int64[numModels];
            for (int i = 0; i < numModels; i++)
            {
                ssamod[i] = pcs.ReadInt64();
            }

            // just the first 32 chars, rest of the array is null
            var meconm = new List<string>();
            for (int i = 0; i < numModels; i++)
            {
                // Each name takes a fixed 32-character field, padded with null characters.
                meconm.Add(new string(pcs.ReadChars(32)).Trim('\0', ' '));
            }

            // The model block later lets PCSData map node names to submodels and node types.
            var mdlData = new PCSModelData(pout, imdlnd, proc, invarc, ssamod, meconm);

            if (logger.IsVerboseEnabled())
                logger.LogVerbose("Loaded PCS submodel info. {0} records", numModels);

            #endregion

            #region NDAT Data

            // The node count sizes every node array, and PCSData later walks all of them by the
            // same position.
            var numNodes = pcs.ReadInt64();
            var tj = new Int64[numNodes];
            for (int i = 0; i < numNodes; i++)
            {
                tj[i] = pcs.ReadInt64();
            }

            var mpstl = new Int64[numNodes];
            for (int i = 0; i < numNodes; i++)
            {
                mpstl[i] = pcs.ReadInt64();
            }

            var ngptr = new Int64[numNodes];
            for (int i = 0; i < numNodes; i++)
            {
                ngptr[i] = pcs.ReadInt64();
            }

            var nrad = new Int64[numNodes];
            for (int i = 0; i < numNodes; i++)
            {
                nrad[i] = pcs.ReadInt64();
            }

            // just the first 32 chars, rest of the array is null
            var names = new List<string>();
            for (int i = 0; i < numNodes; i++)
            {
                names.Add(new string(pcs.ReadChars(32)).Trim('\0', ' '));
            }

            // The argument order here differs from the read order, so the constructor decides
            // which array becomes which property.
            var nodeData = new PCSNodeData(tj, mpstl, nrad, ngptr, names);

            if (logger.IsVerboseEnabled())
                logger.LogVerbose("Loaded PCS node info. {0} records", numNodes);

            #endregion

            #region GDAT Data

            // numConductors counts the PG and PT entries, which PCSData walks per node through
            // NGPTR.
            var numConductors = pcs.ReadInt64();

            List<SindaName> conductorNames = null;

            // The name list is sized by the dataset's total conductor count over all thermal
            // submodels, not by the file's count.
            int totalCondCount = dataset.GetThermalSubmodels().Select(m => m.Trim()).Sum(m => dataset.GetConductorIds(m).Count);

            // order it how it's expected in the PCS file
            conductorNames = Enumerable.Repeat((SindaName)null, totalCondCount).ToList();

            // Each name is placed at the dataset's internal index, so that a PG value minus one
            // picks the right name; ids whose index is negative leave their slot null.
            foreach (var sub in dataset.GetThermalSubmodels().Select(m => m.Trim()))
            {
                foreach (var id in dataset.GetConductorIds(sub))
                {
                    var ix = dataset.GetInternalIndex(DataTypes.CONDUCTOR, sub, id);

                    if (ix >= 0)
                        conductorNames[(int)ix] = new SindaName(sub, id);
                }
            }

            var pg = new Int64[numConductors];
            for (int i = 0; i < numConductors; i++)
            {
                pg[i] = pcs.ReadInt64();
            }

            var pt = new Int64[numConductors];
            for (int i = 0; i < numConductors; i++)
            {
                pt[i] = pcs.ReadInt64();
            }

            var conductorData = new PCSConductorData(pt, pg, conductorNames);

            if (logger.IsVerboseEnabled())
                logger.LogVerbose("Loaded PCS conductor info. {0} records", numConductors);

            #endregion

            #region TD Data

            // The tie block uses the same layout of a count followed by four whole arrays.
            var numTies = pcs.ReadInt64();
            var pctie = new Int64[numTies];
            for (int i = 0; i < numTies; i++)
            {
                pctie[i] = pcs.ReadInt64();
            }

            var pcfact = new Int64[numTies];
            for (int i = 0; i < numTies; i++)
            {
                pcfact[i] = pcs.ReadInt64();
            }

            var patie = new Int64[numTies];
            for (int i = 0; i < numTies; i++)
            {
                patie[i] = pcs.ReadInt64();
            }

            var ipatie = new Int64[numTies];
            for (int i = 0; i < numTies; i++)
            {
                ipatie[i] = pcs.ReadInt64();
            }

            var tieData = new PCSTieData(pctie, pcfact, patie, ipatie);

            if (logger.IsVerboseEnabled())
                logger.LogVerbose("Loaded PCS tie info. {0} records", numTies);

            #endregion

            #region HDAT Data

            // LPNXT is read whatever the outcome of the fluid check, so the stream stays aligned
            // for the path block that follows.
            var numLumps = pcs.ReadInt64();
            var lpnxt = new Int64[numLumps];
            for (int i = 0; i < numLumps; ++i)
            {
                lpnxt[i] = pcs.ReadInt64();
            }

            // for rbf liquid hydrogen dataset at least, the flu and lmpint entries don't show
            // up for some reason. maybe they do for things that were really run?
            // but it's safer to check for no fluid submodels, and not read them if that's the case
            var lumpData = (PCSLumpData)null;

            // Without fluid submodels lumpData stays null, and GetLumps then returns an empty
            // dictionary.
            if (dataset.GetFluidSubmodels().Count != 0)
            {
                var pntjnc = dataset.GetNamedIntArray("PNTJNC");
                var pntpln = dataset.GetNamedIntArray("PNTPLN");
                // FLONUM values are 1-based, and subtracting one makes them direct indices into
                // the fluid submodel list, so FLONUM 2 selects the second fluid submodel.
                var lumpModelNums = dataset.GetNamedIntArray("FLONUM").Select(m => m - 1);
                var fluidModels = dataset.GetFluidSubmodels().Select(m => m.Trim());
                lumpData = new PCSLumpData(lpnxt, fluidModels, lumpModelNums, pntjnc, pntpln);

                if (logger.IsVerboseEnabled())
                    logger.LogVerbose("Loaded PCS lump info. {0} records", numLumps);
            }
            else
            {
                if (logger.IsVerboseEnabled())
                    logger.LogVerbose("The dataset {0} has no fluid submodels, so PCSLumpData will be null", dataset.Name);
            }

            #endregion

            #region HDAT Path Data

            // Six counts follow in fixed order, and only the path, interface and ftie counts are
            // kept.
            var junk = pcs.ReadInt64(); // dumb unused record
            var numPaths = pcs.ReadInt64();
            junk = pcs.ReadInt64();  // these are the numThermalEdges and numFluidEdges, but aren't used
            junk = pcs.ReadInt64();
            var numInterfaces = pcs.ReadInt64();
            var numFTies = pcs.ReadInt64();

            var ik = new Int64[numPaths];
            for (int i = 0; i < numPaths; ++i)
            {
                ik[i] = pcs.ReadInt64();
            }

            var jk = new Int64[numPaths];
            for (int i = 0; i < numPaths; ++i)
            {
                jk[i] = pcs.ReadInt64();
            }

            var patint = new Int64[numPaths];
            for (int i = 0; i < numPaths; ++i)
            {
                patint[i] = pcs.ReadInt64();
            }

            var ktype = new Int64[numPaths];
            for (int i = 0; i < numPaths; ++i)
            {
                ktype[i] = pcs.ReadInt64();
            }

            // The identifiers for interfaces and fties come right after the four path arrays and
            // before their other arrays.
            var ifcint = new Int64[numInterfaces];
            for (int i = 0; i < numInterfaces; ++i)
            {
                ifcint[i] = pcs.ReadInt64();
            }

            var ftint = new Int64[numFTies];
            for (int i = 0; i < numFTies; ++i)
            {
                ftint[i] = pcs.ReadInt64();
            }

            #endregion

            #region HDAT Interface and FTie Data

            // The remaining arrays are interleaved in the order IB, FTTYPE, ICFT, IDFT, IA and
            // IFTYPE, and they must be read in that order.
            var ib = new Int64[numInterfaces];
            for (int i = 0; i < numInterfaces; ++i)
            {
                ib[i] = pcs.ReadInt64();
            }

            // free flow ties
            var fttype = new Int64[numFTies];
            for (int i = 0; i < numFTies; ++i)
            {
                fttype[i] = pcs.ReadInt64();
            }

            var icft = new Int64[numFTies];
            for (int i = 0; i < numFTies; ++i)
            {
                icft[i] = pcs.ReadInt64();
            }

            var idft = new Int64[numFTies];
            for (int i = 0; i < numFTies; ++i)
            {
                idft[i] = pcs.ReadInt64();
            }

            var ia = new Int64[numInterfaces];
            for (int i = 0; i < numInterfaces; ++i)
            {
                ia[i] = pcs.ReadInt64();
            }

            var iftype = new Int64[numInterfaces];
            for (int i = 0; i < numInterfaces; ++i)
            {
                iftype[i] = pcs.ReadInt64();
            }

            // The path, interface and ftie holders are built only after all their arrays have been
            // read, since those arrays are interleaved in the file.
            var pathData = new PCSPathData(ik, jk, ktype, patint);
            if (logger.IsVerboseEnabled())
                logger.LogVerbose("Loaded PCS path info. {0} records", numPaths);

            var interfaceData = new PCSInterfaceData(ifcint, iftype, ia, ib);
            if (logger.IsVerboseEnabled())
                logger.LogVerbose("Loaded PCS interface info. {0} records", numInterfaces);

            var ftieData = new PCSFTieData(ftint, fttype, icft, idft);
            if (logger.IsVerboseEnabled())
                logger.LogVerbose("Loaded PCS ftie info. {0} records", numFTies);

            #endregion

            // The reader is closed here, after the last block has been read.
            pcs.Close();

            // creates the pcs model data object that holds all the summary information of the model
            return new PCSData(mdlData, nodeData, conductorData, lumpData, tieData, pathData, interfaceData, ftieData);
        }
        #endregion

        #region Private Static
        /// <summary>
        /// A single logger is shared by all calls to Load.
        /// </summary>
        private static readonly CRLogger logger = CRLoggerFactory.GetLogger(typeof(PCSLoader).ToString());
        #endregion

    }
}
