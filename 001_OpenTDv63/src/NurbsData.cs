/*
 * Holds a NURBS curve as serializable data, defaulting to a cubic, non-rational, open,
 * non-periodic curve with four control points in the XY plane, no weights and fixed tolerances.
 * Its values are set between switching the working units to SI and restoring them, so the points
 * are set while SI is in force.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract]
    public class NurbsData
    {
        public NurbsData()
        {
            Units.SaveWorkingUnitsAndSetToSI();
            Degree = 3;
            Rational = false;
            Closed = false;
            Periodic = false;
            ControlPoints = new List<Point3d>
            {
                new Point3d(0.0, 0.0, 0.0),
                new Point3d(1.0, 1.0, 0.0),
                new Point3d(2.0, -2.0, 0.0),
                new Point3d(3.0, 1.0, 0.0)
            };
            // Eight knots match four control points plus degree 3 plus one; the four repeated
            // zeros and four repeated ones pin the curve to its first and last control points.
            Knots = new List<double> { 0, 0, 0, 0, 1, 1, 1, 1 };
            Weights = new List<double>();
            ControlPointTolerance = 1e-10;
            KnotTolerance = 1e-9;
            Units.RestoreWorkingUnits();
        }

        [DataMember]
        public int Degree { get; set; }

        [DataMember]
        public bool Rational { get; set; }

        [DataMember]
        public bool Closed { get; set; }

        [DataMember]
        public bool Periodic { get; set; }

        [DataMember]
        public List<Point3d> ControlPoints { get; set; }

        [DataMember]
        public List<double> Knots { get; set; }

        [DataMember]
        public List<double> Weights { get; set; }

        [DataMember]
        public double ControlPointTolerance { get; set; }

        [DataMember]
        public double KnotTolerance { get; set; }
    }
}
