namespace OpenTDv63.AddIn {
    /// <summary>
    /// Passed to an add-in's Run so it can act on the already running host.
    /// </summary>
    public class AddInContext {
        
        #region public properties

        /// <summary>
        /// An OpenTDv63.ThermalDesktop object already connected to TD, 'attach-to-TD-style' 
        /// connected to a running TD.exe
        /// </summary>
        public ThermalDesktop TD { get; set; }

        #endregion
    }
}
