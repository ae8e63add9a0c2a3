/*
 * Manages a Thermal Desktop instance's case sets through that instance. It lists, adds, renames,
 * deletes and runs case sets, finding each one by its exact name and group name pair. Update and
 * UpdateFromTD only forward to the Options object, which carries the manager's form settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OpenTDv63
{
    /// <summary>
    /// TD Object that represents the CaseSetManager.
    /// </summary>
    public class CaseSetManager : TdConnected, IUpdatable
    {
        #region constructors
        /// <summary>
        /// Options is built with the same td, so both objects talk to the same instance.
        /// </summary>
        public CaseSetManager(ThermalDesktop _td)
        {
            td = _td;
            Options = new CaseSetManagerOptions(td);
        }
        #endregion

        #region properties
        public CaseSetManagerOptions Options { get; private set; }
		#endregion

		#region methods

		public List<CaseSet> GetCaseSets()
        {
            return td.GetCaseSets();
        }

        /// <summary>
        /// An empty groupName or sindaFilenames is passed to td unchanged.
        /// </summary>
        public CaseSet Add(string name, string groupName = "", string sindaFilenames = "")
        {
            return td.CreateCaseSet(name, groupName, sindaFilenames);
        }

        /// <summary>
        /// The lookup happens first, so a missing case set gives a clear OpenTDException before any
        /// rename is tried.
        /// </summary>
        public void Rename(string name, string groupName, string newName, string newGroupName)
        {
            var caseSet = GetCaseSet(name, groupName);
            if (caseSet == null)
                throw new OpenTDException("Could not find case set with name '" + name + "' and groupName '" + groupName + "' in TD instance '" + td?.ToString() + "'.");

            caseSet.Rename(newName, newGroupName);
        }

        /// <summary>
        /// Existence is checked before deleting, so an unknown name throws instead of being passed
        /// to td.
        /// </summary>
        public void Delete(string name, string groupName = "")
        {
            if (GetCaseSet(name, groupName) == null)
                throw new OpenTDException("Could not find case set with name '" + name + "' and groupName '" + groupName + "' in TD instance '" + td?.ToString() + "'.");

            td.DeleteCaseSet(name, groupName);
        }

		public void Run(string name, string groupName = "")
		{
			var caseSet = GetCaseSet(name, groupName);
			if (caseSet == null)
				throw new OpenTDException("Could not find case set with name '" + name + "' and groupName '" + groupName + "' in TD instance '" + td?.ToString() + "'.");

			caseSet.Run();
		}

		/// <summary>
		/// Indices refer to positions in the GetCaseSets() list. Only the upper bound is checked:
		/// with 3 case sets the largest valid index is 2, so 3 throws. With no case sets the bound
		/// is -1 and any index of 0 or more throws.
		/// </summary>
		public void Run(IEnumerable<int> caseIndices)
        {
			var casesMaxIndex = GetCaseSets().Count - 1;
			if(caseIndices.Any(index => index > casesMaxIndex))
			{
                throw new OpenTDException($"At least one value in {nameof(caseIndices)} exceeds the max index of the " +
                    $"GetCaseSets() list ({casesMaxIndex.ToString()}).");
            }

            td.TdProxy.RunCaseSets(caseIndices.ToList());
        }


		public void Update()
		{
            Options.Update();
        }

		public void UpdateFromTD()
		{
            Options.UpdateFromTD();
        }

		#endregion

		#region private helpers

		/// <summary>
		/// Fetches a fresh list on each call. It returns null when nothing matches, and
		/// SingleOrDefault throws if more than one case set shares the name and group.
		/// </summary>
		private CaseSet GetCaseSet(string name, string groupName = "")
        {
            return GetCaseSets().SingleOrDefault(c => c.Name == name && c.GroupName == groupName);
        }
        #endregion
    }
}
