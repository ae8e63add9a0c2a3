/*
 * Holds the settings of an SF-type dataset: a multi-time option and two boolean switches. For each
 * of six result categories (node, lump, path, tie, FTie and IFace) it also keeps a list of
 * available variable names and a selected index into that list. Lists and indexes are serialized
 * separately, and nothing here keeps an index in step with its list. The read-only
 * Selected*Variable properties therefore check each pair on every read and return null when the
 * index cannot be used.
 */
using OpenTDv63.Utility;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OpenTDv63.PostProcessing
{
    [DataContract(IsReference = false)]
    public class AdditionalSindaInfo : AdditionalDatasetInfo, ITdDerived
    {
        public enum MultiTimeSelectOptions
        {
            DIFFERENCES,
            ABS_DIFFERENCE,
            MAXIMUM,
            MINIMUM
        }

        /// <summary>
        /// All six indexes start at 0 and all six lists start empty, so every Selected*Variable
        /// returns null until its list is filled. Once a list has names, index 0 picks its first
        /// entry.
        /// </summary>
        public AdditionalSindaInfo()
        {
            MultiTimeSelectOption = MultiTimeSelectOptions.DIFFERENCES;
            ShowCondConnTempDiff = false;
            LinkLumpTempsToNodeTemps = false;
            SelectedNodeVariableIndex = 0;
            SelectedLumpVariableIndex = 0;
            SelectedPathVariableIndex = 0;
            SelectedTieVariableIndex = 0;
            SelectedFTieVariableIndex = 0;
            SelectedIFaceVariableIndex = 0;
            AvailableNodeVariables = new List<string>();
            AvailableLumpVariables = new List<string>();
            AvailablePathVariables = new List<string>();
            AvailableTieVariables = new List<string>();
            AvailableFTieVariables = new List<string>();
            AvailableIFaceVariables = new List<string>();
        }

        #region ITdDerived Members
        double ITdDerived.TdVersion
        {
            get { return 8; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return "src\\Postprocessing\\RCSindaDataReader.cpp"; }
        }
        #endregion

        #region Fields and Properties
        [DataMember]
        public MultiTimeSelectOptions MultiTimeSelectOption { get; set; }
        [DataMember]
        public bool ShowCondConnTempDiff { get; set; }
        [DataMember]
        public bool LinkLumpTempsToNodeTemps { get; set; }
        /// <summary>
        /// Any int can be stored here. The range check happens only when SelectedNodeVariable is
        /// read.
        /// </summary>
        [DataMember]
        public int SelectedNodeVariableIndex { get; set; }
        [DataMember]
        public int SelectedLumpVariableIndex { get; set; }
        [DataMember]
        public int SelectedPathVariableIndex { get; set; }
        [DataMember]
        public int SelectedTieVariableIndex { get; set; }
        [DataMember]
        public int SelectedFTieVariableIndex { get; set; }
        [DataMember]
        public int SelectedIFaceVariableIndex { get; set; }
        /// <summary>
        /// Replacing or shrinking this list leaves SelectedNodeVariableIndex unchanged, which can
        /// leave that index past the end.
        /// </summary>
        [DataMember]
        public List<string> AvailableNodeVariables { get; set; }
        [DataMember]
        public List<string> AvailableLumpVariables { get; set; }
        [DataMember]
        public List<string> AvailablePathVariables { get; set; }
        [DataMember]
        public List<string> AvailableTieVariables { get; set; }
        [DataMember]
        public List<string> AvailableFTieVariables { get; set; }
        [DataMember]
        public List<string> AvailableIFaceVariables { get; set; }
        #endregion

        #region Read only properties
        /// <summary>
        /// Returns the name at SelectedNodeVariableIndex, or null when the list is null or empty or
        /// the index is past its last entry. Example: with three names, index 2 gives the third
        /// name, while index 3 fails 3 &gt; 2 and gives null.
        /// </summary>
        public string SelectedNodeVariable
        {
            get
            {
                if (AvailableNodeVariables == null || AvailableNodeVariables.Count == 0) { return null; }
                // An index below zero passes both checks and reaches the List indexer, which
                // throws ArgumentOutOfRangeException.
                if (SelectedNodeVariableIndex > AvailableNodeVariables.Count - 1) { return null; }
                return AvailableNodeVariables[SelectedNodeVariableIndex];
            }
        }

        /// <summary>
        /// Same checks and results as SelectedNodeVariable, applied to the lump list and index.
        /// </summary>
        public string SelectedLumpVariable
        {
            get
            {
                if (AvailableLumpVariables == null || AvailableLumpVariables.Count == 0) { return null; }
                if (SelectedLumpVariableIndex > AvailableLumpVariables.Count - 1) { return null; }
                return AvailableLumpVariables[SelectedLumpVariableIndex];
            }
        }

        /// <summary>
        /// Same checks as SelectedNodeVariable, applied to the path list and index.
        /// </summary>
        public string SelectedPathVariable
        {
            get
            {
                if (AvailablePathVariables == null || AvailablePathVariables.Count == 0) { return null; }
                if (SelectedPathVariableIndex > AvailablePathVariables.Count - 1) { return null; }
                return AvailablePathVariables[SelectedPathVariableIndex];
            }
        }

        /// <summary>
        /// Same checks as SelectedNodeVariable, applied to the tie list and index.
        /// </summary>
        public string SelectedTieVariable
        {
            get
            {
                if (AvailableTieVariables == null || AvailableTieVariables.Count == 0) { return null; }
                if (SelectedTieVariableIndex > AvailableTieVariables.Count - 1) { return null; }
                return AvailableTieVariables[SelectedTieVariableIndex];
            }
        }

        /// <summary>
        /// Same checks as SelectedNodeVariable, applied to the FTie list and index.
        /// </summary>
        public string SelectedFTieVariable
        {
            get
            {
                if (AvailableFTieVariables == null || AvailableFTieVariables.Count == 0) { return null; }
                if (SelectedFTieVariableIndex > AvailableFTieVariables.Count - 1) { return null; }
                return AvailableFTieVariables[SelectedFTieVariableIndex];
            }
        }

        /// <summary>
        /// Same checks as SelectedNodeVariable, applied to the IFace list and index.
        /// </summary>
        public string SelectedIFaceVariable
        {
            get
            {
                if (AvailableIFaceVariables == null || AvailableIFaceVariables.Count == 0) { return null; }
                if (SelectedIFaceVariableIndex > AvailableIFaceVariables.Count - 1) { return null; }
                return AvailableIFaceVariables[SelectedIFaceVariableIndex];
            }
        }
        #endregion
    }
}
