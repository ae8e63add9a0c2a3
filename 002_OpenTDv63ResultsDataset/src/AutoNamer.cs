using System;

namespace OpenTDv63.Results.Dataset
{
    /// <summary>
    /// Holds the name of an IAutoName object. The name set by the user wins; if it is null or
    /// empty, the internally suggested name is used, and if that is empty too, the name the
    /// object suggests for itself through the callback.
    /// </summary>
    public class AutoNamer
    {
        public AutoNamer(Func<string> getSelfSuggestedName)
        {
            GetSelfSuggestedName = getSelfSuggestedName;
        }

        private Func<string> GetSelfSuggestedName { get; set; }

        private string name;

        public string Name
        {
            get
            {
                if (!string.IsNullOrEmpty(name)) { return name; }
                if (!string.IsNullOrEmpty(InternalSuggestedName)) { return InternalSuggestedName; }
                return GetSelfSuggestedName();
            }
            set { name = value; }
        }

        public string InternalSuggestedName { get; set; }
    }
}
