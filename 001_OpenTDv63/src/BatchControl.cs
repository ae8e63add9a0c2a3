using System;
using System.Runtime.Serialization;

namespace OpenTDv63
{
	/// <summary>
	/// TD Object that represents the BatchControl object in the CaseSetManager window form.
	/// </summary>
	[DataContract]
	public class BatchControl : TdConnected
    {
        #region constructors

        public BatchControl()
		{
			changeDirLocalOrMaster = 0;
			// Format strings use %s as the placeholder for the directory or command, and each ends
			// with a newline.
			setDirectoryFormat = @"chdir ""%s""" + '\n';
			runBatchCommandFormat = @"call ""%s""" + '\n';
			copyFilesFormat = "";
			copyFiles = false;
			licenseWait = true;
			sindaCleanup = true;
			sindaStatusWindow = false;
			sindaMultiProcessor = false;
			outputEachCaseToLogFile = true;
			masterHeader = "";
			masterPerCasePost = "";
			// The default submit command is just the placeholder, which runs the command
			// unchanged.
			submitCommand = "%s";
		}

		public BatchControl(ThermalDesktop _td) : this()
		{
			// td must be set before SetToLocalMachine or SetToHTCondor, because both go through
			// td.TdProxy.
			td = _td;
		}
		#endregion

		#region properties

		/// <summary>
		/// settings are LOCAL=0 or MASTER=1
		/// </summary>
		[DataMember]
		public int changeDirLocalOrMaster { get; set; }

		[DataMember]
		public string setDirectoryFormat { get; set; }

		[DataMember]
		public string runBatchCommandFormat { get; set; }

		[DataMember]
		public string copyFilesFormat { get; set;}

		[DataMember]
		public bool copyFiles { get; set; }

		[DataMember]
		public bool outputEachCaseToLogFile { get; set; }

		[DataMember]
		public bool licenseWait { get; set; }

		[DataMember]
		public bool sindaCleanup { get; set; }

		[DataMember]
		public bool sindaStatusWindow { get; set; }

		[DataMember]
		public bool sindaMultiProcessor { get; set; }

		[DataMember]
		public string masterHeader { get; set; }

		[DataMember]
		public string masterPerCasePost { get; set; }

		[DataMember]
		public string submitCommand { get; set; }
		#endregion

		#region methods

		/// <summary>
		/// Convenience method to create a BatchControl object setup to run on the local machine.
		/// </summary>
		/// <remarks>
		/// The invocation of this method is equivalent to hitting the 'TD LOCAL' button
		/// </remarks>
		public void SetToLocalMachine()
		{
            // All properties are replaced with the host's local-machine preset.
            Utility.ObjectMapper.CopyProperties(td.TdProxy.SetBatchControlToLocalMachine(), this);
		}

		/// <summary>
		/// Convenience method to create a BatchControl object setup to run on an HTCondor cluster.
		/// </summary>
		/// <remarks>
		/// The invocation of this method is equivalent to hitting the 'HT CONDOR' button
		/// </remarks>
		public void SetToHTCondor()
		{
            // All properties are replaced with the host's HTCondor preset.
            Utility.ObjectMapper.CopyProperties(td.TdProxy.SetBatchControlToHTCondor(), this);
        }

        #endregion
    }
}
