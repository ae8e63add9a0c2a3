using System;
using System.Linq;
using System.Runtime.Serialization;
using OpenTDv63.Dimension;

namespace OpenTDv63
{
    /// <summary>
    /// Represents a 2D point in either vector or coordinate form.
    /// </summary>
    [DataContract]
    public class Point2d
    {
        /// <summary>
        /// Initializes a new instance of the Point2d class at the origin.
        /// </summary>
        public Point2d()
            : this(0d, 0d)
        {
        }

        /// <summary>
        /// Initializes a new instance of the Point2d class from an existing Point2d.
        /// </summary>
        public Point2d(Point2d p)
            : this(p.X, p.Y)
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the Point2d class using the given x, y coordinates.
        /// </summary>
        /// <param name="x">The X coordinate.</param>
        /// <param name="y">The Y coordinate.</param>
        public Point2d(double x, double y)
        {
            // The doubles are stored as model lengths through Dimensional<ModelLength>.
            X = x;
            Y = y;
        }

        /// <value>
        /// The X value of this <c>Point2d</c>.
        /// </value>
        [DataMember]
        public Dimensional<ModelLength> X { get; set; }

        /// <value>
        /// The Y value of this <c>Point2d</c>.
        /// </value>
        [DataMember]
        public Dimensional<ModelLength> Y { get; set; }

        /// <summary>
        /// Returns whether this <c>Point2d</c> instance is equal to another instance in value.
        /// </summary>
        /// <returns>true if the two Point2d objects are equivalent</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
              return false;
            }
            Point2d p = obj as Point2d;
            if ((System.Object)p == null)
            {
              return false;
            }
            // Coordinates are compared exactly as doubles, with no tolerance, so points that
            // differ only by rounding are not equal.
            return ((double)X == (double)p.X) && ((double)Y == (double)p.Y);
        }

        /// <summary>
        /// Returns whether the first Point2d is equivalent in value to the second.
        /// </summary>
        /// <returns>true if first is equivalent to second</returns>
        public static bool operator ==(Point2d first, Point2d second)
        {
            // The cast to object avoids calling this operator again; two nulls are equal, and a
            // null is never equal to a non-null.
            if ((object)first == null)
            {
              return ((object)second == null);
            }
            return first.Equals(second);
        }

        /// <summary>
        /// Returns whether the first Point2d is not equivalent in value to the second.
        /// </summary>
        /// <returns>true if first is not equivalent to second</returns>
        public static bool operator !=(Point2d first, Point2d second)
        {
            return !(first == second);
        }

        /// <summary>
        /// Returns the sum of two Point2d values.
        /// </summary>
        /// <returns>Point2d</returns>
        public static Point2d operator +(Point2d firstOperand, Point2d secondOperand)
        {
            return new Point2d(firstOperand.X + secondOperand.X, firstOperand.Y + secondOperand.Y);
        }

        /// <summary>
        /// Returns the sum of the Point2d and Vector3d values.
        /// </summary>
        /// <returns>Point2d</returns>
        public static Point2d operator +(Point2d firstOperand, Vector3d secondOperand)
        {
            // The Z component of the vector is dropped.
            return new Point2d(	firstOperand.X + secondOperand.X,
                                firstOperand.Y + secondOperand.Y);
        }

        /// <summary>
        /// Returns the difference of two Point2d values as a Vector3d.
        /// </summary>
        public static Vector3d operator -(Point2d a, Point2d b)
        {
            // The difference always has Z = 0.
            return new Vector3d(a.X - b.X, a.Y - b.Y, 0.0);
        }

        /// <summary>
        /// Returns a hash code for this Point2d
        /// </summary>
        /// <returns>hash code</returns>
        public override int GetHashCode()
        {
            // Combines the X and Y hashes so that points Equals treats as equal hash alike, as
            // long as Dimensional hashes by value.
            unchecked // Overflow is fine, just wrap
            {
                int hash = 17;
                hash = hash * 29 ^ X.GetHashCode();
                hash = hash * 29 ^ Y.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// Returns a string representation of this Point2d.
        /// </summary>
        /// <returns>string representation</returns>
        public override string ToString()
        {
            return String.Format("({0}, {1})", X, Y);
        }
    }
}
