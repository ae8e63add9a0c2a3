using System;
using System.Runtime.Serialization;
using OpenTDv63.Utility;
using OpenTDv63.Dimension;

namespace OpenTDv63
{
    /// <summary>
    /// A point whose coordinates carry model-length units. The double constructor takes values in
    /// working units.
    /// </summary>
    [DataContract()]
    public class Point3d
    {
        public Point3d()
            : this(0, 0, 0)
        { }
        public Point3d(Point3d p)
            : this(p.X, p.Y, p.Z)
        { }
        public Point3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
        [DataMember()]
        public Dimensional<ModelLength> X { get; set; }
        [DataMember()]
        public Dimensional<ModelLength> Y { get; set; }
        [DataMember()]
        public Dimensional<ModelLength> Z { get; set; }

        /// <summary>
        /// Implements the overridden Equals method for dimensional point3d structure.
        /// </summary>
        /// <param name="obj">Other object</param>
        /// <returns>True/False depending upon the values here and of the other object.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            Point3d point = obj as Point3d;
            if ((object)point == null)
            {
                return false;
            }
            // Compares exact doubles with no tolerance, so tiny rounding differences make two
            // points unequal.
            return (double)X == (double)point.X && (double)Y == (double)point.Y && (double)Z == (double)point.Z;
        }

        /// <summary>
        /// Implements the == operator for dimensional point3d structure.
        /// </summary>
        /// <param name="first">First operand</param>
        /// <param name="second">Second Operand</param>
        /// <returns>True/False depending upon the values here and of the other operand.</returns>
        public static bool operator ==(Point3d first, Point3d second)
        {
            // If the first is null, equal only when the second is null too.
            if ((object)first == null)
            {
                return (object)second == null;
            }

            return first.Equals(second);
        }

        /// <summary>
        /// Implements the != operator for dimensional point3d structure.
        /// </summary>
        /// <param name="first">First operand</param>
        /// <param name="second">Second Operand</param>
        /// <returns>True/False depending upon the values here and of the other operand.</returns>
        public static bool operator !=(Point3d first, Point3d second)
        {
            return !(first == second);
        }

        /// <summary>
        /// Implements the + operator for dimensional point3d structure.
        /// </summary>
        /// <param name="firstOperand">First operand</param>
        /// <param name="secondOperand">Second Operand</param>
        /// <returns>new Point3d with sum value.</returns>
        public static Point3d operator +(Point3d firstOperand, Point3d secondOperand)
        {
            return new Point3d(
                firstOperand.X + secondOperand.X,
                firstOperand.Y + secondOperand.Y,
                firstOperand.Z + secondOperand.Z);
        }

        /// <summary>
        /// Implements the + operator for dimensional point3d structure.
        /// </summary>
        /// <param name="firstOperand">First operand</param>
        /// <param name="secondOperand">Second Operand</param>
        /// <returns>new Point3D with new value.</returns>
        public static Point3d operator +(Point3d firstOperand, Vector3d secondOperand)
        {
            return new Point3d(
                firstOperand.X + secondOperand.X,
                firstOperand.Y + secondOperand.Y,
                firstOperand.Z + secondOperand.Z);
        }

        /// <summary>
        /// Implements the - operator for dimensional point3d structure.
        /// </summary>
        /// <param name="a">Operand</param>
        /// <param name="b">Operand</param>
        /// <returns></returns>
        public static Vector3d operator -(Point3d a, Point3d b)
        {
            return new Vector3d(
                a.X - b.X,
                a.Y - b.Y,
                a.Z - b.Z);
        }

        /// <summary>
        /// Overrides the GetHashCode method for dimensional point3d structure.
        /// </summary>
        public override int GetHashCode()
        {
            int hashResult = 17;
            // Multiple by a prime number and XOR with next value.
            int prime = 29;
            // Combines the three coordinate hashes through multiplication by 29 and XOR, so the
            // order of the coordinates matters.
            return ((hashResult * prime ^ X.GetHashCode()) * prime ^ Y.GetHashCode()) * prime ^ Z.GetHashCode();
        }

        /// <summary>
        /// Overrides the ToString method for the point3d structure.
        /// </summary>
        public override String ToString()
        {
            return String.Format("({0}, {1}, {2})", X, Y, Z);
        }
    }
}
