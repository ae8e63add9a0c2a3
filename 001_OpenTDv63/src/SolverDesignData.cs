/*
 * Describes one design entry: a name, text bounds with matching expression holders, a comment and
 * three int switches, all serializable. The constructor sets every string to empty and every int
 * to 0.
 */
using System.Runtime.Serialization;
using CRlog4net;
using OpenTDv63.Dimension;

namespace OpenTDv63
{
    [DataContract]
    public class SolverDesignData : ITdDerived
    {
        public SolverDesignData()
        {
            name = ( "" );
         minValue= ( "" );
         maxValue = ( "" );
         comment = ( "" );
         // useMin, useMax and disabled are ints, not bools, so any value is stored as given; all
         // three start at 0.
         useMin = ( 0 );
         useMax = ( 0 );
         disabled = ( 0 );
         minValueExp    = new ExpressionData();      // expression used for minValue
         maxValueExp    = new ExpressionData();      // expression used for maxValue
        }

        double ITdDerived.TdVersion { get { return 2; } }
        string ITdDerived.TdSourcePathname { get { return "src\\CaseSet\\CaseSetSolverDesign.cpp"; } }
        string ITdDerived.TdClassName { get { return null; } }

        [DataMember]
        public string name { get; set; }

        /// <summary>
        /// Both bounds are kept as text rather than numbers, and each has its own expression
        /// holder.
        /// </summary>
        [DataMember]
        public string minValue { get; set; }

        [DataMember]
        public string maxValue { get; set; }

        [DataMember]
        public string comment { get; set; }

        [DataMember]
        public int useMin { get; set; }

        [DataMember]
        public int useMax { get; set; }

        [DataMember]
        public int disabled { get; set; }

        [DataMember]
        public ExpressionData minValueExp { get; set; }


        [DataMember]
        public ExpressionData maxValueExp { get; set; }


    }
}        
