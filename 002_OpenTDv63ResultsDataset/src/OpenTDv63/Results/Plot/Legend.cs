namespace OpenTDv63.Results.Plot
{
    //--------------------------------------------------------------------------------------------------------
    //! 
    //! @brief The legend of a Plot2d. AutoHidden is set by the plot when it sees no use for one.
    //! 
    //--------------------------------------------------------------------------------------------------------
    public class Legend
    {
        public bool AutoHidden { get; set; }
    }
}
