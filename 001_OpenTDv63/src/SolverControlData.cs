/*
 * Holds a goal type and goal value, an objective kept as text, and a set of numeric parameters,
 * all serializable. No member here is Dimensional, so the constructor assigns plain defaults with
 * no unit switching. It then creates one ExpressionData for each parameter that has one. The
 * ITdDerived members report version 6 and a source path, and can only be reached through the
 * interface.
 */
using System;
using System.Runtime.Serialization;
using CRlog4net;
using OpenTDv63.Dimension;

namespace OpenTDv63
{
    [DataContract]
    public class SolverControlData : ITdDerived
    {
        /// <summary>
        /// Deserialization skips this constructor, so these defaults apply only to instances built
        /// with new.
        /// </summary>
        public SolverControlData()
        {
            goalType = SolverControlData.GoalType.MINIMIZE;
            goal = -1e30;
            // Object is a string, so its default is the text 0.0. Inside this class the simple
            // name Object means this property rather than System.Object, so that type must be
            // written as object or System.Object here.
            Object = "0.0";
            adero = 0.0001;
            rdero = 0.02;
            aerro = 0.0001;
            rerro = 0.01;
            pusho = 1.0;
            rcacto = 0.1;
            rcerro = 0.003;
            achgo = 0.1;
            nwrkro = 0.0;
            rcvio = 0.2;
            rchgo = 0.9;
            // metho, mdero, nervus and useDL are the numeric parameters with no expression holder;
            // metho starts at 2 and the other three at 0.
            metho = 2;
            nloopo = 100;
            mdero = 0;
            nconvo = 2;
            nervus = 0;
            newpro = 0;
            nwrkio = 0;
            nloopr = 100;
            aderr = 0.01;
            rerrr = 0.001;
            aerrr = 0.00001;
            rderr = 0.02;
            nseed = 0;
            useDL = 0;
     
         // There are 22 holders, one per expression-backed parameter, and each is a separate
         // instance.
         goalExp = new ExpressionData();      // expression used for goal
         aderoExp = new ExpressionData();      // expression used for adero
         rderoExp = new ExpressionData();      // expression used for rdero
         aerroExp = new ExpressionData();      // expression used for aerro
         rerroExp = new ExpressionData();      // expression used for rerro
         pushoExp = new ExpressionData();      // expression used for pusho
         rcactoExp = new ExpressionData();      // expression used for rcacto
         rcerroExp = new ExpressionData();      // expression used for rcerro
         achgoExp = new ExpressionData();      // expression used for achgo
         nwrkroExp = new ExpressionData();      // expression used for nwrkro
         rcvioExp = new ExpressionData();      // expression used for rcvio
         rchgoExp = new ExpressionData();      // expression used for rchgo
         nloopoExp = new ExpressionData();      // expression used for nloopo
         nconvoExp = new ExpressionData();      // expression used for nconvo
         newproExp = new ExpressionData();      // expression used for newpro
         nwrkioExp = new ExpressionData();      // expression used for nwrkio
         nlooprExp = new ExpressionData();      // expression used for nloopr
         aderrExp = new ExpressionData();      // expression used for aderr
         rerrrExp = new ExpressionData();      // expression used for rerrr
         aerrrExp = new ExpressionData();      // expression used for aerrr
         rderrExp = new ExpressionData();      // expression used for rderr
         nseedExp = new ExpressionData();      // expression used for nseed
         
        }

        double ITdDerived.TdVersion { get { return 6; } }
        string ITdDerived.TdSourcePathname { get { return "src\\CaseSet\\CaseSetSolverControl.cpp"; } }
        string ITdDerived.TdClassName { get { return null; } }

        /// <summary>
        /// goalType starts at MINIMIZE, which is value 0 by declaration order.
        /// </summary>
        [DataMember]
        public GoalType goalType { get; set; }

        [DataMember]
        public double goal { get; set; }

        [DataMember]
        public string Object { get; set; }

        [DataMember]
        public double adero { get; set; }

        [DataMember]
        public double rdero { get; set; }

        [DataMember]
        public double aerro { get; set; }

        [DataMember]
        public double rerro { get; set; }

        [DataMember]
        public double pusho { get; set; }

        [DataMember]
        public double rcacto { get; set; }

        [DataMember]
        public double rcerro { get; set; }

        [DataMember]
        public double achgo { get; set; }

        /// <summary>
        /// nwrkro is a double, while nwrkio is an int.
        /// </summary>
        [DataMember]
        public double nwrkro { get; set; }

        [DataMember]
        public double rcvio { get; set; }

        [DataMember]
        public double rchgo { get; set; }

        [DataMember]
        public int metho { get; set; }

        [DataMember]
        public int nloopo { get; set; }

        [DataMember]
        public int mdero { get; set; }

        [DataMember]
        public int nconvo { get; set; }

        [DataMember]
        public int nervus { get; set; }

        [DataMember]
        public int newpro { get; set; }

        [DataMember]
        public int nwrkio { get; set; }

        /// <summary>
        /// nloopr and nloopo both start at 100.
        /// </summary>
        [DataMember]
        public int nloopr { get; set; }

        [DataMember]
        public double aderr { get; set; }

        [DataMember]
        public double rerrr { get; set; }

        [DataMember]
        public double aerrr { get; set; }

        [DataMember]
        public double rderr { get; set; }

        [DataMember]
        public int nseed { get; set; }

        [DataMember]
        public int useDL { get; set; }

        /// <summary>
        /// Each Exp property holds the expression for the parameter with the same name minus Exp.
        /// Nothing in this class copies between the two, so keeping them in step is up to the
        /// caller.
        /// </summary>
        [DataMember]
        public ExpressionData goalExp { get; set; }


        [DataMember]
        public ExpressionData aderoExp { get; set; }


        [DataMember]
        public ExpressionData rderoExp { get; set; }


        [DataMember]
        public ExpressionData aerroExp { get; set; }


        [DataMember]
        public ExpressionData rerroExp { get; set; }


        [DataMember]
        public ExpressionData pushoExp { get; set; }


        [DataMember]
        public ExpressionData rcactoExp { get; set; }


        [DataMember]
        public ExpressionData rcerroExp { get; set; }


        [DataMember]
        public ExpressionData achgoExp { get; set; }


        [DataMember]
        public ExpressionData nwrkroExp { get; set; }


        [DataMember]
        public ExpressionData rcvioExp { get; set; }


        [DataMember]
        public ExpressionData rchgoExp { get; set; }


        [DataMember]
        public ExpressionData nloopoExp { get; set; }


        [DataMember]
        public ExpressionData nconvoExp { get; set; }


        [DataMember]
        public ExpressionData newproExp { get; set; }


        [DataMember]
        public ExpressionData nwrkioExp { get; set; }


        [DataMember]
        public ExpressionData nlooprExp { get; set; }


        [DataMember]
        public ExpressionData aderrExp { get; set; }


        [DataMember]
        public ExpressionData rerrrExp { get; set; }


        [DataMember]
        public ExpressionData aerrrExp { get; set; }


        [DataMember]
        public ExpressionData rderrExp { get; set; }


        [DataMember]
        public ExpressionData nseedExp { get; set; }


        /// <summary>
        /// The enum is nested, so outside code writes SolverControlData.GoalType. Its members are
        /// MINIMIZE = 0, MAXIMIZE = 1 and USERVALUE = 2, and the serializer stores them by name.
        /// </summary>
        public enum GoalType { MINIMIZE, MAXIMIZE, USERVALUE }

    }
}        
