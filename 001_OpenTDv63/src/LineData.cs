/*
 * Stores a line's handle and its two endpoints as a serializable data contract. A new line runs
 * from (0,0,0) to (1,1,1), and ToString prints both endpoints joined by two dashes.
 */
using System;
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract()]
    [KnownType(typeof(Line))]
    public class LineData : TdDbEntityData
    {
        public LineData()
        {
            Handle = String.Empty;
            pointA = new Point3d(0, 0, 0);
            pointB = new Point3d(1, 1, 1);
        }

        [DataMember()]
        public Point3d pointA { get; set; }
        [DataMember()]
        public Point3d pointB { get; set; }

        public override string ToString()
        {
            return String.Format("{0}--{1}", pointA, pointB);
        }
    }
}
