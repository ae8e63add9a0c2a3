namespace OpenTDv63.Results.Dataset
{
    /// <summary>
    /// Enumeration of the types of datasets
    /// </summary>
    public enum DataTypes
    {
        /// <summary>
        /// A sinda submodel
        /// </summary>
        SUBMODEL,

        /// <summary>
        /// A sinda fluid submodel
        /// </summary>
        FLUID_SUBMODEL,

        /// <summary>
        /// A sinda register value
        /// </summary>
        REGISTER,

        /// <summary>
        /// A submodel node
        /// </summary>
        NODE,

        /// <summary>
        /// A submodel conductor
        /// </summary>
        CONDUCTOR,

        /// <summary>
        /// A submodel lump
        /// </summary>
        LUMP,

        /// <summary>
        /// A fluid submodel path
        /// </summary>
        PATH,

        /// <summary>
        /// A fluid submodel tie
        /// </summary>
        TIE,

        /// <summary>
        /// A fluid submodel ftie
        /// </summary>
        FTIE,

        /// <summary>
        /// A fluid submodel iface
        /// </summary>
        IFACE,

        /// <summary>
        /// Some other kind of dataset
        /// </summary>
        OTHER,

        /// <summary>
        /// This marks a data type that has not been assigned yet, separate from OTHER.
        /// </summary>
        NOT_SET
    }

    /// <summary>
    /// Enumeration of the types of dataset families
    /// </summary>
    public enum DataTypeFamilies
    {
        THERMAL,
        FLUID,
        OTHER,
        /// <summary>
        /// This marks a family that has not been assigned yet, separate from OTHER.
        /// </summary>
        NOT_SET
    }

    /// <summary>
    /// Enumeration of the sinda integer names
    /// </summary>
    public enum IntegerNames
    {
        NMXC,
        NNOD,
        NGT,
        NUELEM,
        NAMCEL,
        NAELEM,
        NTL,
        NTK,
        NTT,
        NTIET,
        NCELEM,
        NTTB,
        MMODS,
        NUMFLM,
        LMPTOT,
        PATTOT,
        TIETOT,
        NNARS,
        NUMS,
        NUMREG,
        NRGREL,
        NRGINT,
        NDESV,
        NCSTNM,
        NTI,
        NFTIET,
        NRCSTN,
        NLCHM
    }

    /// <summary>
    /// Enumeration of the sinda array of integer names
    /// </summary>
    public enum ArrayIntegerNames
    {
        NUMSPE,
        LCHM,
        LSPT,
        FLONUM,
        PTHNUM,
        PNTTNK,
        PNTJNC,
        PNTPLN,
        PNTTUB,
        PNTCNT,
        PNTIFC,
        PNTFTI,
        PNTTIE
    }

    /// <summary>
    /// Enumeration of the sinda fluid constituents
    /// </summary>
    public enum FluidConstituents
    {
        /// <summary>
        /// NOT_SET comes first, so it is the default value of this enum.
        /// </summary>
        NOT_SET,
        // Legacy types
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        // FLTCON/DEFAULT, always used expect when source from NFLUID=1 model. 
        DEFAULT
    }
}
