namespace OpenTDv63.Results.Dataset
{
    /// <summary>
    /// An object whose name may be suggested automatically.
    /// </summary>
    public interface IAutoName
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the internally suggested name.
        /// </summary>
        string InternalSuggestedName { get; set; }
    }
}
