/*
 * Holds the settings for an interactive selection: the prompt text, the allowed types and domain
 * types, and switches for single operation, model browser, group selection and filter dialog.
 */
using System.Collections.Generic;

namespace OpenTDv63
{
    public class SelectionOptions
    {
        public SelectionOptions()
        {
            Prompt = string.Empty;
            AllowedAcadTypes = new List<string>();
            EnableDomains = true;
            AllowedDomainTypes = new List<DomainType>();
            ForceSingleOperation = false;
            EnableModelBrowserSelection = true;
            EnableGroupSelection = true;
            EnableFilterDialog = true;
        }

        public string Prompt { get; set; }
        public List<string> AllowedAcadTypes { get; set; }
        public bool EnableDomains { get; set; }
        public List<DomainType> AllowedDomainTypes { get; set; }
        public bool ForceSingleOperation { get; set; }
        public bool EnableModelBrowserSelection { get; set; }
        public bool EnableGroupSelection { get; set; }
        public bool EnableFilterDialog { get; set; }

        /// <summary>
        /// FixData replaces a null prompt or null type lists with empty ones, so later code can
        /// read them without null checks. The boolean switches are left unchanged.
        /// </summary>
        internal void FixData()
        {
            if (Prompt == null)
                Prompt = string.Empty;
            if (AllowedAcadTypes == null)
                AllowedAcadTypes = new List<string>();
            if (AllowedDomainTypes == null)
                AllowedDomainTypes = new List<DomainType>();
        }
    }
}
