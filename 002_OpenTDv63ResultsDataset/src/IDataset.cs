namespace OpenTDv63.Results.Dataset
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using OpenTDv63.Dimension;

    /// <summary>
    /// Container class for the scenario time and scenario information.
    /// </summary>
    public interface IDataset
    {
        /// <summary>
        /// Gets data corresponding to the DataItemIdentifier
        /// </summary>
        /// <param name="dataItems">List of data items to get</param>
        DataArrayCollection GetData(DataItemIdentifierCollection dataItems);

        /// <summary>
        /// Gets udca data corresponding to the DataItemIdentifier
        /// </summary>
        /// <param name="dataItems">List of data items to get</param>
        List<List<string>> GetUdcaData(DataItemIdentifierCollection dataItems);

        /// <summary>
        /// Gets data arrays for a specific submodel or collection of things
        /// </summary>
        /// <param name="itemIds">The sinda names of the things to retrieve</param>
        /// <param name="subtype">The type of data to retrieve</param>
        /// <param name="units">The desired units for the resultant data</param>
        DataArrayCollection GetData(ItemIdentifierCollection itemIds, DataSubtype subtype, UnitsData units = null);

        /// <summary>
        /// Gets data arrays for a specific submodel or collection of things
        /// </summary>
        /// <param name="sindaNames">
        /// The sinda objects to get data from. Valid SindaNames include:
        /// Other.Time
        /// FL.All
        /// FL (get all data from the fluid submodel)
        /// R.RegName
        /// H101 (shortname for FL.H101)
        /// TH101 (shortname for H.T.TH101, not yet implemented)
        /// CL (shortname for CL.All, where N is the submodel third character)
        /// QL (shortname for QL.All, where N is the submodel third character)
        /// QL1 (shortname for QL.QL1)
        /// CL1001 (shortname for CL.CL1001)
        /// </param>
        DataArrayCollection GetData(params string[] sindaNames);

        /// <summary>
        /// Gets the data of the type and record
        /// </summary>
        /// <param name="subtype">The names of the types to retrieve</param>
        /// <param name="recordNum">The number to retrieve</param>
        DataArray GetDataAtRecord(DataSubtype subtype, long recordNum);

        /// <summary>
        /// Gets the data for the particular register at the record number.
        /// </summary> 
        /// <param name="recordNum">The record to retrieve</param>
        /// <param name="subtype">optional. If not set all data will be returned</param>
        /// <param name="units">optional. The named units to retrieved. For example R1: "DEF-DIM|KELVIN"</param>
        DataArray GetRegisterDataAtRecord(long recordNum, DataSubtype subtype = null, UnitsData units = null);

        /// <summary>
        /// Dynamically discover the UDFA arrays that are assigned to a record.
        /// </summary>
        /// <param name="recordNum">Record number to search for udfa arrays</param>
        /// <returns>List of udca names</returns>
        List<DataSubtype> GetUdfasAtRecord(long recordNum);

        /// <summary>
        /// Get character data from a record
        /// </summary>
        /// <param name="subtype">The type of character (UDCA) data to get</param>
        /// <param name="recordNum">The record to get that data from</param>
        List<string> GetUdcaDataAtRecord(DataSubtype subtype, long recordNum);

        /// <summary>
        /// Gets data from a specific constraint
        /// </summary>
        /// <param name="constraintNumber">The constraints number</param>
        /// <param name="subtype">The quantity of interest</param>
        /// <param name="units">The units of interest</param>
        /// <returns>Data arrays containing constraint information</returns>
        DataArray GetConstraintData(long constraintNumber, DataSubtype subtype = null, UnitsData units = null);

        /// <summary>
        /// Gets data from a specific reliability
        /// </summary>
        /// <param name="reliabilityNumber">The reliabilities number</param>
        /// <param name="subtype">The name of the quantity</param>
        /// <param name="units">The units of the quantity</param>
        /// <returns>Data arrays containing reliability information</returns>
        DataArray GetReliabilityData(long reliabilityNumber, DataSubtype subtype = null, UnitsData units = null);

        /// <summary>
        /// Gets data for a particular register
        /// </summary>
        /// <param name="registerName">The name of the register</param>
        /// <param name="subtype">Optional. The subtype of the register to retrieve data for.</param>
        /// <param name="units">The units of the data to retrieve</param>
        /// <returns>The data array corresponding to the sinda object requested. </returns>
        DataArray GetRegisterData(string registerName, DataSubtype subtype = null, UnitsData units = null);

        /// <summary>
        /// Gets all the record numbers
        /// </summary>
        List<long> GetRecordNumbers();

        /// <summary>
        /// Gets the record numbers as a data array
        /// </summary>
        DataArray GetRecordNumbersAsDataArray();

        /// <summary>
        /// Gets record names.
        /// </summary>
        List<string> GetRecordNames();

        /// <summary>
        /// Gets all current times.
        /// </summary>
        DataArray GetTimes();

        /// <summary>
        /// Gets times and falls back to record numbers. Exists just for browser to have a consistent interface.
        /// </summary>
        DataArray GetTimesOrRecordNumbers();

        /// <summary>
        /// Gets the reported NSOL sinda rom common for the model.
        /// </summary>
        /// <param name="recordNum">The record to get nsol for.</param>
        long GetNsol(long recordNum);

        /// <summary>
        /// Gets the reported NPCSREC for the model.
        /// </summary>
        /// <param name="recordNum">The record to get npcsrec for.</param>
        long GetNpcsrec(long recordNum);

        /// <summary>
        /// Gets the sigma.
        /// </summary>
        Dimensional<StefanBoltzmann> GetSigma();

        /// <summary>
        /// Gets the absolute zero.
        /// </summary>
        Dimensional<Temp> GetAbszro();

        /// <summary>
        /// Gets the patmos.
        /// </summary>
        Dimensional<OpenTDv63.Dimension.Pressure> GetPatmos();

        /// <summary>
        /// Gets the loopct.
        /// </summary>
        List<long> GetLoopctData();

        /// <summary>
        /// Gets the loopco.
        /// </summary>
        List<long> GetLoopcoData();

        /// <summary>
        /// Gets a named sinda integer value
        /// </summary>
        /// <param name="name">The name of the integer to look for</param>
        /// <returns>The value of the variable. If not found then return -1</returns>
        long GetNamedInt(IntegerNames name);

        /// <summary>
        /// Gets a udc, common block, or thermal batch integer value
        /// </summary>
        /// <param name="name">The name of the integer to look for</param>
        /// <returns>The value of the variable. If not found then return -1</returns>
        long GetNamedInt(string name);

        /// <summary>
        /// Gets a named sinda integer array value
        /// </summary>
        /// <param name="name">The name of the integer array to look for</param>
        /// <returns>The value of the integer array. If not found then return null</returns>
        List<long> GetNamedIntArray(ArrayIntegerNames name);

        /// <summary>
        /// Gets a udc, common block, or thermal batch integer array value
        /// </summary>
        /// <param name="name">The name of the integer array to look for</param>
        /// <returns>The value of the integer array. If not found then return null</returns>
        List<long> GetNamedIntArray(string name);

        /// <summary>
        /// Gets all the thermal submodels
        /// </summary>
        List<string> GetThermalSubmodels();

        /// <summary>
        /// Gets all the fluid submodels
        /// </summary>
        List<string> GetFluidSubmodels();

        /// <summary>
        /// Gets all the registers.
        /// </summary>
        List<string> GetRegisterNames();

        /// <summary>
        /// Gets lump ids for a particular submodel.
        /// </summary>
        /// <param name="submodel">The name of the submodel</param>
        List<long> GetLumpIds(string submodel);

        /// <summary>
        /// Gets path ids for a particular submodel.
        /// </summary>
        /// <param name="submodel">The name of the submodel</param>
        List<long> GetPathIds(string submodel);

        /// <summary>
        /// Gets tie ids for a particular submodel.
        /// </summary>
        /// <param name="submodel">The name of the submodel</param>
        List<long> GetTieIds(string submodel);

        /// <summary>
        /// Gets ftie ids for a particular submodel.
        /// </summary>
        /// <param name="submodel">The name of the submodel</param>
        List<long> GetFtieIds(string submodel);

        /// <summary>
        /// Gets iface ids for a particular submodel.
        /// </summary>
        /// <param name="submodel">The name of the submodel</param>
        List<long> GetIfaceIds(string submodel);

        /// <summary>
        /// Gets node ids for a particular submodel.
        /// </summary>
        /// <param name="submodel">The name of the submodel</param>
        List<long> GetNodeIds(string submodel);

        /// <summary>
        /// Gets conductor ids for a particular submodel.
        /// </summary>
        /// <param name="submodel">The name of the submodel</param>
        List<long> GetConductorIds(string submodel);

        /// <summary>
        /// Gets the array index where a particular data value is stored
        /// </summary>
        /// <param name="dataType">Type of data</param>
        /// <param name="submodel">Name of submodel</param>
        /// <param name="id">Id of the node, lump, or other object</param>
        long GetInternalIndex(DataTypes dataType, string submodel, long id);

        /// <summary>
        /// Gets the sinda index of a register
        /// </summary>
        /// <param name="registerName">The name of the register in question</param>
        long GetInternalIndex(string registerName);

        /// <summary>
        /// Gets or sets the units currently being used
        /// </summary>
        UnitsData Units { get; set; }

        /// <summary>
        /// The short name for this dataset
        /// </summary>
        string Source { get; }
    }

    /// <summary>
    /// Dataset with all of the data we have available
    /// </summary>
    public interface ISimpleDataset
    {
        /// <summary>
        /// Gets all data in this dataset
        /// </summary>
        /// <param name="includeXDataAsFirstArray">True if x axis information should be included
        /// as first array</param>
        DataArrayCollection GetAllData(bool includeXDataAsFirstArray = true);
    }
}
