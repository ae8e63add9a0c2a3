/*
 * Adds the operations that exchange CaseSetData with Thermal Desktop through TdProxy. Update
 * pushes this object after CheckData, and UpdateFromTD pulls one matching case and copies its
 * properties here. CreateIn creates the case, binds the proxy and then pushes. Rename, Run and
 * ReplaceFilenames build on the same proxy calls. Each proxy result goes through
 * ThermalDesktop.CheckStatus. A proxy must be bound before any method except CreateIn is used.
 */
namespace OpenTDv63
{
    using System;
    using System.Linq;

    using OpenTDv63.Utility;

    public class CaseSet : CaseSetData
    {
        public override void Update()
        {
            CheckData();

            ThermalDesktop.CheckStatus(TdProxy.SetCaseSet(this));
        }
        public override void UpdateFromTD()
        {
            // The queries are deferred, so each later Count() and First() calls GetCaseSets again.
            var matchNames = TdProxy.GetCaseSets().Where(x => x.Name == Name);


            // An empty GroupName matches every group. With cases named "A" in groups "G1" and
            // "G2", a GroupName of "" finds two and throws.
            var matchGroup = matchNames.Where(x => GroupName == "" || x.GroupName == GroupName);

            if (matchGroup.Count() == 0)
            {
                var msg = "There is no case named '" + Name + "'";
                if (GroupName != "")
                    msg += " in group '" + GroupName + "'";
                throw new OpenTDException(msg);
            }

            if (matchGroup.Count() > 1)
            {
                var msg = "There are multiple cases named '" + Name + "'";
                if (GroupName != "")
                    msg += " in group '" + GroupName + "'";
                throw new OpenTDException(msg);
            }

            // Overwrites this object's properties, local edits included, with the one case found.
            ObjectMapper.CopyProperties(matchGroup.First(), this);
        }

        /// <summary>
        /// Order matters: the case is created first, then the proxy is bound so Update has a
        /// target, then the remaining properties are pushed.
        /// </summary>
        public override void CreateIn(ThermalDesktop td)
        {
            td.CreateCaseSet(Name, GroupName, SindaFilenames);
            setTdProxy(td.TdProxy);
            Update();
        }
        /// <summary>
        /// The proxy is given the old name and group, and the local fields change only after the
        /// CheckStatus call.
        /// </summary>
        public void Rename(string newName, string newGroupName = "")
        {
            ThermalDesktop.CheckStatus(TdProxy.RenameCaseSet(Name, GroupName, newName, newGroupName));
            Name = newName;
            GroupName = newGroupName;
        }
        public void Run()
        {
            // Pushes local edits first, so the run uses the current settings.
            Update();
            ThermalDesktop.CheckStatus(TdProxy.RunCaseSet(Name, GroupName));
        }
        /// <summary>
        /// Ordinary case-sensitive String.Replace on every occurrence, so "old" also changes inside
        /// "bold". An empty oldSubstring throws ArgumentException. The results are pushed at the
        /// end.
        /// </summary>
        public void ReplaceFilenames(string oldSubstring, string newSubstring)
        {
            CondCapFilename = CondCapFilename.Replace(oldSubstring, newSubstring);
            CrashFileName = CrashFileName.Replace(oldSubstring, newSubstring);
            DynamicTemperatureFilename = DynamicTemperatureFilename.Replace(oldSubstring, newSubstring);
            LogFilename = LogFilename.Replace(oldSubstring, newSubstring);
            SindaFilename = SindaFilename.Replace(oldSubstring, newSubstring);
            SindaOptions.OutputFilename = SindaOptions.OutputFilename.Replace(oldSubstring, newSubstring);
            SindaOptions.RsiFilename = SindaOptions.RsiFilename.Replace(oldSubstring, newSubstring);
            SindaOptions.SaveFilename = SindaOptions.SaveFilename.Replace(oldSubstring, newSubstring);
            SindaOptions.User1Filename = SindaOptions.User1Filename.Replace(oldSubstring, newSubstring);
            SindaOptions.User2Filename = SindaOptions.User2Filename.Replace(oldSubstring, newSubstring);
            SindaOptions.User3Filename = SindaOptions.User3Filename.Replace(oldSubstring, newSubstring);
            SindaOptions.User4Filename = SindaOptions.User4Filename.Replace(oldSubstring, newSubstring);
            SindaOptions.User5Filename = SindaOptions.User5Filename.Replace(oldSubstring, newSubstring);
            Update();
        }
    }
}
