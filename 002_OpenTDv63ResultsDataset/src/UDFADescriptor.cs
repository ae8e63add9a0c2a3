namespace OpenTDv63.Results.Dataset
{
    /// <summary>
    /// One user array found in a record: its name, length, what its values belong to, and the
    /// subtype under which a dataset reads it.
    /// </summary>
    public class UDFADescriptor
    {
        public UDFADescriptor(string name, long size, UDFAType type, DataSubtype.ValueTypes valueType)
        {
            Name = name;
            Size = size;
            Type = type;
            Subtype = new DataSubtype(name, GetDataType(type), valueType);
        }

        public string Name { get; private set; }

        public long Size { get; private set; }

        public UDFAType Type { get; private set; }

        public DataSubtype Subtype { get; private set; }

        /// <summary>
        /// An array per node, lump, ... is indexed like that item's data; any other array is OTHER.
        /// </summary>
        private static DataTypes GetDataType(UDFAType type)
        {
            switch (type)
            {
                case UDFAType.LUMPS: return DataTypes.LUMP;
                case UDFAType.PATHS: return DataTypes.PATH;
                case UDFAType.TIES: return DataTypes.TIE;
                case UDFAType.IFACES: return DataTypes.IFACE;
                case UDFAType.NODES: return DataTypes.NODE;
                case UDFAType.CONDS: return DataTypes.CONDUCTOR;
                case UDFAType.FTIES: return DataTypes.FTIE;
                case UDFAType.FLUID_SUB: return DataTypes.FLUID_SUBMODEL;
                case UDFAType.THERMAL_SUB: return DataTypes.SUBMODEL;
                default: return DataTypes.OTHER;
            }
        }
    }
}
