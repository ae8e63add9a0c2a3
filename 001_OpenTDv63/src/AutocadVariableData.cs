/*
 * Holds a named variable and its value in three typed fields, where Type tells which field is
 * meant. It has no DataContract attributes, and a new instance starts with Type UNKONWN and empty
 * or zero values.
 */
namespace OpenTDv63
{
    using System;

    public class AutocadVariableData
    {
        public enum Types
        {
            UNKONWN,
            INT,
            DOUBLE,
            STRING
        };

        public AutocadVariableData()
        {
            this.Name = string.Empty;
            this.Type = AutocadVariableData.Types.UNKONWN;
            this.ValueInt = 0;
            this.ValueDouble = 0;
            this.ValueString = string.Empty;
        }

        public string Name { get; set; }

        public AutocadVariableData.Types Type { get; set; }

        public int ValueInt { get; set; }

        public double ValueDouble { get; set; }

        public string ValueString { get; set; }
    }
}
