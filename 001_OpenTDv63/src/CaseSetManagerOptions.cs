/*
 * Holds the serializable settings of the case set manager form, including a nested BatchControl.
 * Update sends the whole object to TD through the proxy. UpdateFromTD copies TD's current options
 * back onto this object and then reconnects the BatchControl to td.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace OpenTDv63
{
	/// <summary>
	/// TD Object that represents the CaseSetManager window form.
	/// </summary>
	[DataContract]
    public class CaseSetManagerOptions : TdConnected, IUpdatable, ITdDerived
	{
		#region constructors

		/// <summary>
		/// The parameterless constructor sets defaults but leaves td and BatchControl unset; only
		/// the td constructor creates a BatchControl.
		/// </summary>
		public CaseSetManagerOptions()
		{
			// initialize with defaults
			RunBatch = 0;
			SaveDwg = false;
			LowerPriority = false;
            duplicateNodes = DuplicateNodes.PROMPT_IF_FOUND;
            ExpectedDupNodes = new List<string>();
        }

        public CaseSetManagerOptions(ThermalDesktop _td) : this()
        {
			td = _td;
			this.BatchControl = new BatchControl(td);
        }
		#endregion
		#region ITdDerived

		/// <summary>
		/// ITdDerived data naming the TD source this class mirrors; it is fixed and not sent over
		/// the wire.
		/// </summary>
		double ITdDerived.TdVersion
		{
			get { return 12.0; }
		}

		string ITdDerived.TdSourcePathname
		{
			get { return @"src\CaseSet\CaseSetManager.cpp"; }
		}

		string ITdDerived.TdClassName
		{
			get { return null; }
		}
		#endregion

		#region types

        /// <summary>
        /// The numbers are explicit, so the serialized int values stay fixed if members are
        /// reordered.
        /// </summary>
        public enum DuplicateNodes : int {
            PROMPT_IF_FOUND = 0,
            ALLOW_IN_MODEL = 1,
            AUTO_RENUMBER = 2
        };


        #endregion

        #region properties
		[DataMember]
		public int RunBatch { get; set; }
		
		[DataMember]
		public BatchControl BatchControl { get; set; }

		[DataMember]
		public bool SaveDwg { get; set; }

		[DataMember]
		public bool LowerPriority { get; set; }

		[DataMember]
		public DuplicateNodes duplicateNodes { get; set; }

		[DataMember]
		public List<string> ExpectedDupNodes { get; set; }
		#endregion

		#region methods

		/// <summary>
		/// This sends the settings only; nothing is copied back into the object.
		/// </summary>
		public void Update()
		{
			td.TdProxy.SetCaseSetManagerOptions(this);
		}


        public void UpdateFromTD()
        {
			Utility.ObjectMapper.CopyProperties(td.TdProxy.GetCaseSetManagerOptions(), this);
			// After the copy, td is set on BatchControl again so that its SetToLocalMachine and
			// SetToHTCondor calls have a connection to use.
			this.BatchControl.td = td;
		}

        #endregion
    }
}
