/*
 * SymbolData holds a symbol's settings for serialization, and its Update, UpdateFromTD and
 * CreateIn all throw. Only subclasses such as Symbol, which the KnownType attribute lets the
 * serializer accept in its place, talk to Thermal Desktop. Renames go through ProxyRename.
 */
using System;
using System.Runtime.Serialization;
using OpenTDv63.Internal.Communication;
using OpenTDv63.Utility;

namespace OpenTDv63
{
    [DataContract]
    [KnownType(typeof(Symbol))]
    public class SymbolData : UniqueNameObject, ITdDerived
    {
        public enum SymbolType
        {
            DOUBLE = 0,
            ARRAY = 1,
            STRING = 2
        };

        public enum OutputType
        {
            VALUE = 0,
            EXPRESSION = 1
        }

        public SymbolData()
        {
            _n = string.Empty;
            Value = string.Empty;
            Description = string.Empty;
            Type = SymbolType.DOUBLE;
            Group = "general";
            CheckConsistentUnitsUse = true;
            OutputAsRegister = false;
            Output = OutputType.EXPRESSION;
            OutputInteger = false;
            DisableWarnings = false;
            DriveAutoCADDimension = false;
        }

        public override void Update()
        {
            throw new OpenTDException("Method not implemented.");
        }

        public override void UpdateFromTD()
        {
            throw new OpenTDException("Method not implemented.");
        }

        public override void CreateIn(ThermalDesktop td)
        {
            throw new OpenTDException("Method not implemented.");
        }

        /// <summary>
        /// These are explicit interface members, so they can only be reached through an ITdDerived
        /// reference.
        /// </summary>
        double ITdDerived.TdVersion { get { return 4.0; } }
        string ITdDerived.TdSourcePathname { get { return @"src\Gui\SymbolAttributes.cpp"; } }
        string ITdDerived.TdClassName { get { return null; } }

        [DataMember]
        public string Value { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public SymbolType Type { get; set; }
        [DataMember]
        public string Group { get; set; }
        [DataMember]
        public bool CheckConsistentUnitsUse { get; set; }
        [DataMember]
        public bool OutputAsRegister { get; set; }
        [DataMember]
        public OutputType Output { get; set; }
        [DataMember]
        public bool OutputInteger { get; set; }
        [DataMember]
        public bool DisableWarnings { get; set; }
        [DataMember]
        public bool DriveAutoCADDimension { get; set; }

        protected override void ProxyRename(string from, string to)
        {
            ThermalDesktop.CheckStatus(TdProxy.RenameSymbol(from, to));
        }
    }
}
