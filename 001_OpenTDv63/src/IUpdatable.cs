namespace OpenTDv63 {
    /// <summary>
    /// Identifies a thermal object that can be synchronized to the 
    /// TD database by Update method. The UpdateFromTD method is also provided to
    /// fill the object from the db. Not implemented on all subclasses.
    /// </summary>
    public interface IUpdatable {

        /// <summary>
        /// Pushes local state to the database; UpdateFromTD pulls it back.
        /// </summary>
        void Update();

        void UpdateFromTD();
    }

}
