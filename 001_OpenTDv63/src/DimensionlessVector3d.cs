/*
 * A mutable 3D vector of plain doubles whose X, Y and Z are serialized as data members. It
 * provides component-wise arithmetic, dot and cross products, magnitude and normalization. Each
 * operator builds a new instance, while set and Normalize change the vector in place. Equality and
 * hashing compare the three components exactly.
 */
using System;
using System.Runtime.Serialization;

namespace OpenTDv63 {
    [DataContract]
    public class DimensionlessVector3d {

        public DimensionlessVector3d()
            :this(0,0,0)
        {
        }

        public DimensionlessVector3d(double x, double y, double z) {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Copies the components, so later changes to v do not reach the new vector.
        /// </summary>
        public DimensionlessVector3d(DimensionlessVector3d v)
            : this(v.X, v.Y, v.Z) {
        }

        /// <summary>
        /// Takes only the three components of the Vector3d.
        /// </summary>
        public DimensionlessVector3d(Vector3d v) 
            : this(v.X, v.Y, v.Z)
        {
        }

        [DataMember]
        public double X { get; set; }

        [DataMember]
        public double Y { get; set; }

        [DataMember]
        public double Z { get; set; }

        /// <summary>
        /// Components must match exactly with ==, so a vector holding NaN is not equal even to
        /// itself. A subclass instance is accepted by the as cast and compared on X, Y, Z alone.
        /// </summary>
        public override bool Equals(object obj) {
            // If parameter is null return false.
            if (obj == null) {
                return false;
            }

            // If parameter cannot be cast to DimensionlessVector3d return false.
            DimensionlessVector3d p = obj as DimensionlessVector3d;
            if ((object)p == null) {
                return false;
            }

            // Return true if the fields match:
            return (X == p.X) && (Y == p.Y) && (Z == p.Z);
        }

        /// <summary>
        /// Two nulls are equal and one null is unequal. Otherwise Equals decides, and it also
        /// returns false when only the second is null.
        /// </summary>
        public static bool operator ==(DimensionlessVector3d first, DimensionlessVector3d second) {
            // If the first is null, equal only when the second is null too.
            if ((object)first == null) {
                return (object)second == null;
            }

            // Return true if the fields match:
            return first.Equals(second);
        }

        public static bool operator !=(DimensionlessVector3d first, DimensionlessVector3d second) {
            return !(first == second);
        }

        /// <summary>
        /// Each step multiplies before XOR, e.g. 17*29 = 493, which is then XORed with X's hash.
        /// Equal vectors hash alike because Equals compares the same three components.
        /// </summary>
        public override int GetHashCode() {
            int hash = 17;
            hash = hash * 29 ^ X.GetHashCode();
            hash = hash * 29 ^ Y.GetHashCode();
            hash = hash * 29 ^ Z.GetHashCode();
            return hash;
        }

        public override string ToString() {
            return String.Format("({0},{1},{2})", X, Y, Z);
        }

        /// <summary>
        /// Overwrites this instance, so every holder of the reference sees the change, unlike the
        /// operators, which return new vectors.
        /// </summary>
        public void set(double v1, double v2, double v3) {
            X = v1; Y = v2; Z = v3;
        }

        // v3 a + b
        public static DimensionlessVector3d operator +(DimensionlessVector3d a, DimensionlessVector3d b) {
            // Both operands must be non-null; the sum is a new vector and neither input changes.
            return new DimensionlessVector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        // v3 a - b
        public static DimensionlessVector3d operator -(DimensionlessVector3d a, DimensionlessVector3d b) {
            return new DimensionlessVector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        // v3 -a
        public static DimensionlessVector3d operator -(DimensionlessVector3d a) {
            return new DimensionlessVector3d(-a.X, -a.Y, -a.Z);
        }

        // double dot product
        public static double operator *(DimensionlessVector3d a, DimensionlessVector3d b) {
            // Returns a scalar, e.g. (1,2,3)*(4,5,6) = 4+10+18 = 32.
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        // v3 s * a
        public static DimensionlessVector3d operator *(double s, DimensionlessVector3d v) {
            return new DimensionlessVector3d(s * v.X, s * v.Y, s * v.Z);
        }

        // v3 a * s
        public static DimensionlessVector3d operator *(DimensionlessVector3d v, double s) {
            return new DimensionlessVector3d(s * v.X, s * v.Y, s * v.Z);
        }

        // v3 u x v
        public static DimensionlessVector3d operator %(DimensionlessVector3d u, DimensionlessVector3d v) {
            // Right-handed cross product, e.g. (1,0,0)%(0,1,0) gives (0*0-0*1, 0*0-1*0, 1*1-0*0) =
            // (0,0,1).
            return new DimensionlessVector3d(u.Y * v.Z - u.Z * v.Y, u.Z * v.X - u.X * v.Z, u.X * v.Y - u.Y * v.X);
        }

        // v3 v/s
        public static DimensionlessVector3d operator /(DimensionlessVector3d v, double s) {
            // A zero s follows double arithmetic and yields infinite or NaN components instead of
            // throwing.
            return new DimensionlessVector3d(v.X / s, v.Y / s, v.Z / s);
        }

        public double DotProduct(DimensionlessVector3d v) {
            return this * v;
        }

        // returns the cross product of this and vv
        public DimensionlessVector3d CrossProduct(DimensionlessVector3d vv) {
            return this % vv;
        }

        // returns magnitude of the vector
        public double Mag() {
            return Math.Sqrt(X * X + Y * Y + Z * Z);
        }

        public double Length() {
            return Mag();
        }

        public double LengthSqrd() {
            return X * X + Y * Y + Z * Z;
        }

        // Normalizes
        public void Normalize() {
            double mag;

            mag = Mag();
            // A zero vector divides by 1 and stays (0,0,0) rather than turning into NaN, e.g.
            // (3,4,0) has mag 5 and becomes (0.6,0.8,0).
            if (mag == 0)
                mag = 1.0;

            X /= mag;
            Y /= mag;
            Z /= mag;
        }

        public DimensionlessVector3d Normal() {
            DimensionlessVector3d norm_v;
            // Normalizes a copy so this vector stays unchanged.
            norm_v = new DimensionlessVector3d(this);
            norm_v.Normalize();
            return norm_v;
        }
    }
}
