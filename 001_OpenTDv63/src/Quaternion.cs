using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using OpenTDv63.Dimension;

namespace OpenTDv63
{
    /// <summary>
    /// Represents 3-dimensional space rotations using quaternions. A quaternion is defined by three imaginary and one real component.
    /// It is mathematically equivalent to a rotation about an arbitrary axis, and can thus be used to calculate axis-angle transformations; thus
    /// this class contains a vector component (<c>.v</c>) and a real component (<c>.s</c>), which is a Vector3d and a real number, respectively.
    /// </summary>
    [DataContract]
    public class Quaternion : ITdDerived
    {
        /// <summary>
        /// Initializes a new Quaternion object.
        /// </summary>
        public Quaternion()
            : this(0.0, 0.0, 0.0, 0.0)
        {
        }

        /// <summary>
        /// Initializes a new Quaternion with the given real component.
        /// </summary>
        /// <param name="_s">Real component of the quaternion</param>
        public Quaternion(double _s)
            : this(_s, 0.0, 0.0, 0.0)
        {
        }

        /// <summary>
        /// Initializes a new Quaternion with the given components.
        /// </summary>
        /// <param name="_s">Real component of the quaternion</param>
        /// <param name="x">X component of the vector part</param>
        /// <param name="y">Y component of the vector part</param>
        /// <param name="z">Z component of the vector part</param>
        public Quaternion(double _s, double x, double y, double z)
        {
            s = _s;
            v = new Vector3d(x, y, z);
        }

        /// <summary>
        /// Initializes a new Quaternion from a real and a vector component.
        /// </summary>
        /// <param name="_s">Real component of the quaternion</param>
        /// <param name="_v">Vector component of the quaternion</param>
        public Quaternion(double _s, Vector3d _v)
            : this(_s, _v.X, _v.Y, _v.Z)
        {
        }

        /// <summary>
        /// Copy constructor for Quaternion.
        /// </summary>
        /// <param name="q">The Quaternion to copy.</param>
        public Quaternion(Quaternion q)
            : this(q.s, q.v.X, q.v.Y, q.v.Z)
        {
        }

        /// <summary>
        /// Convert an affine transformation matrix to a quaternion.
        /// </summary>
        /// <param name="m">The Matrix3d to create a quaternion from.</param>
        public Quaternion(Matrix3d m)
            : this()
        {
            // Conversion from a rotation matrix. The branch is chosen by the trace, or else by the
            // largest diagonal entry, so the square root argument stays large and the division by
            // S never uses a near-zero value. For the identity matrix: T = 3, S = 2, s = 1 and v =
            // 0.
            double Xx = m.entry[0][0];
            double Yy = m.entry[1][1];
            double Zz = m.entry[2][2];
            double T = Xx + Yy + Zz;

            double S, Ss;
            if (T > 0)
            {
                T   += 1.0;
                S    = Math.Sqrt(T);
                Ss   = 0.5 / S;
                s    = 0.5 * S;
                v.X = (m.entry[2][1] - m.entry[1][2]) * Ss;
                v.Y = (m.entry[0][2] - m.entry[2][0]) * Ss;
                v.Z = (m.entry[1][0] - m.entry[0][1]) * Ss;
            }
            else if ((Xx > Yy) && (Xx > Zz))
            {
                // The X diagonal dominates, so v.X is found first and the other components are
                // derived from it.
                T   = Xx - Yy - Zz + 1.0;
                S   = Math.Sqrt(T);
                Ss  = 0.5 / S;
                v.X = 0.5 * S;
                s   = (m.entry[2][1] - m.entry[1][2]) * Ss;
                v.Z = (m.entry[0][2] + m.entry[2][0]) * Ss;
                v.Y = (m.entry[1][0] + m.entry[0][1]) * Ss;
            }
            else if (Yy > Zz)
            {
                T   = -Xx + Yy - Zz + 1.0;
                S   = Math.Sqrt(T);
                Ss  = 0.5 / S;
                v.Y = 0.5 * S;
                v.Z = (m.entry[2][1] + m.entry[1][2]) * Ss;
                s   = (m.entry[0][2] - m.entry[2][0]) * Ss;
                v.X = (m.entry[1][0] + m.entry[0][1]) * Ss;
            }
            else
            {
                T   = -Xx - Yy + Zz + 1.0;
                S   = Math.Sqrt(T);
                Ss  = 0.5 / S;
                v.Z = 0.5 * S;
                v.Y = (m.entry[2][1] + m.entry[1][2]) * Ss;
                v.X = (m.entry[0][2] + m.entry[2][0]) * Ss;
                s   = (m.entry[1][0] - m.entry[0][1]) * Ss;
            }
        }

        #region ITdDerived Members

        // These values don't apply, but need to be here
        double ITdDerived.TdVersion
        {
            get { return -1; }
        }

        string ITdDerived.TdSourcePathname
        {
            get { return @"src\ConCAD\Shared\Quaternion.cpp"; }
        }

        string ITdDerived.TdClassName
        {
            get { return null; }
        }

        #endregion

        /// <summary>
        /// The non-real values of the quaternion.
        /// </summary>
        [DataMember]
        public Vector3d v { get; set; }

        /// <summary>
        /// Real representation of the quaternion.
        /// </summary>
        [DataMember]
        public Dimensional<ModelLength> s { get; set; }

        /// <summary>
        /// Add two quaternions using quaternion math.
        /// </summary>
        /// <param name="p">One of the quaternions to add.</param>
        /// <param name="q">The other quaternions to add.</param>
        /// <returns>A Quaternion representing the sum of the two given quaternions.</returns>
        public static Quaternion operator +(Quaternion p, Quaternion q)
        {
            // s is a Dimensional<ModelLength>, so all the arithmetic here goes through its
            // conversions to and from double.
            return new Quaternion(p.s + q.s, p.v + q.v);
        }

        /// <summary>
        /// Subtract two quaternions using quaternion math.
        /// </summary>
        /// <param name="p">The quaternion being subtracted from.</param>
        /// <param name="q">The quaternion to subtract from the other.</param>
        /// <returns>A Quaternion representing the subtraction of the given quaternion from the other.</returns>
        public static Quaternion operator -(Quaternion p, Quaternion q)
        {
            return new Quaternion(p.s - q.s, p.v - q.v);
        }

        /// <summary>
        /// Negation operator for quaternions.
        /// </summary>
        /// <param name="q">The quaternion to negate.</param>
        /// <returns>A quaternion that is the negation of the given quaternion.</returns>
        public static Quaternion operator -(Quaternion q)
        {
            return new Quaternion(-q.s, -q.v);
        }

        /// <summary>
        /// Multiplication operator.
        /// </summary>
        /// <param name="p">The quaternion on the left side of the multiplication symbol.</param>
        /// <param name="q">The quaternion on the right side of the multiplication symbol.</param>
        /// <returns>A Quaternion that is the product of the two given quaternions.</returns>
        public static Quaternion operator *(Quaternion p, Quaternion q)
        {
            // Hamilton product. It is not commutative, because the cross product changes sign when
            // the order is swapped, so p * q is not the same as q * p.
            return new Quaternion(
                p.s * q.s - p.v.DotProduct(q.v), // Scalar component first
                p.v.CrossProduct(q.v) + p.s * q.v + q.s * p.v // Vector component
            );
        }

        /// <summary>
        /// Multiplication operator for a quaternion and a real number.
        /// </summary>
        /// <param name="p">The quaternion on the left side of the multiplication symbol.</param>
        /// <param name="r">The real number on the right side of the multiplication symbol.</param>
        /// <returns>A Quaternion that is the product of the two given quaternions.</returns>
        public static Quaternion operator *(Quaternion p, double r)
        {
            return new Quaternion(p.s * r, p.v * r);
        }

        /// <summary>
        /// Division operator for a quaternion and a real number.
        /// </summary>
        /// <param name="p">The quaternion being divided.</param>
        /// <param name="r">The dividing real number.</param>
        /// <returns>A Quaternion that is the quotient of the two given quaternions.</returns>
        public static Quaternion operator /(Quaternion p, double r)
        {
            return new Quaternion(p.s / r, p.v / r);
        }

        /// <summary>
        /// Calculate the conjugate of the quaternion.
        /// </summary>
        /// <returns>The conjugate of the quaternion, with the same scalar componend as the original, but with the vector component reversed.</returns>
        public Quaternion Conjugate()
        {
            return new Quaternion(s, -v);
        }

        /// <summary>
        /// Calculate the norm (magnitude) of the quaternion.
        /// </summary>
        /// <returns>The quaternion's magnitude as a <c>double</c>.</returns>
        public double Norm()
        {
            return Math.Sqrt(s * s + v.DotProduct(v));
        }

        /// <summary>
        /// Normalize the quaternion to unit length.
        /// </summary>
        public void Normalize()
        {
            Quaternion q = this / Norm();
            s  = q.s;
            v  = q.v;
        }

        /// <summary>
        /// Calculate the dot-product of two quaternions.
        /// </summary>
        /// <param name="q">The quaternion to be dotted with this instance.</param>
        /// <returns>The dot-product as a <c>double</c>.</returns>
        public double DotProduct(Quaternion q)
        {
            // DotProduct is 1 or -1 for the same rotation, because q and -q describe one rotation.
            return (double) s * q.s + v.DotProduct(q.v);
        }

        /// <summary>
        /// Calculate the inverse of the quaternion.
        /// </summary>
        /// <returns>The inverse quaternion.</returns>
        public Quaternion Inverse()
        {
            // If magnitude of quaternion is 0, the inverse is undefined.
            double q_sq = s * s + v.DotProduct(v);
            // Return 0 rotation in that case.
            if (!(q_sq > 0.0)) { return new Quaternion(); }
            // Otherwise get the actual value.
            return (this.Conjugate() / q_sq);
        }

        // For casting a quaternion to an affine transformation matrix.
        /// <summary>
        /// Convert a quaternion into a 3D affine transformation matrix.
        /// </summary>
        /// <param name="q">The quaternion to be converted.</param>
        public static implicit operator Matrix3d( Quaternion q )
        {
            // Scaling by 2/|q|^2 lets a non-unit quaternion still give a pure rotation. For a 90°
            // turn about Z, q = (0.7071, 0, 0, 0.7071): zz = 1 and sz = 1, so entry[0][0] = 0,
            // entry[0][1] = -1 and entry[1][0] = 1.
            double sv = q.s * q.s + q.v.DotProduct(q.v);
            double s  = (sv == 0.0) ? 0.0 : 2.0 / sv;
            double sx = s * q.s * (double) q.v.X;
            double sy = s * q.s * (double) q.v.Y;
            double sz = s * q.s * (double) q.v.Z;
            double xx = s * (double) q.v.X * q.v.X;
            double yy = s * (double) q.v.Y * q.v.Y;
            double zz = s * (double) q.v.Z * q.v.Z;
            double xy = s * (double) q.v.X * q.v.Y;
            double xz = s * (double) q.v.X * q.v.Z;
            double yz = s * (double) q.v.Y * q.v.Z;

            Matrix3d ans = new Matrix3d();
            
            ans.entry[0][0] = (double) 1 - (double) (yy + zz);
            ans.entry[0][1] =              (xy - sz);
            ans.entry[0][2] =              (sy + xz);

            ans.entry[1][0] =              (xy + sz);
            ans.entry[1][1] = (double) 1 - (double) (xx + zz);
            ans.entry[1][2] =              (yz - sx);

            ans.entry[2][0] =              (xz - sy);
            ans.entry[2][1] =              (sx + yz);
            ans.entry[2][2] = (double) 1 - (double) (xx + yy);

            // No translation; the bottom-right entry is 1 so the matrix stays affine.
            ans.entry[0][3] = ans.entry[1][3] = ans.entry[2][3] = 0.0;
            ans.entry[3][3] = 1.0;

            return ans;
        }

        /// <summary>
        /// Calculates the exponential of a quaternion. 
        /// </summary>
        /// <param name="q">The Quaternion to take the exponential of.</param>
        /// <returns>The quaternion exponential of the given quaternion.</returns>
        public static Quaternion Exp(Quaternion q)
        {
            // exp(q) = e^s (cos r, unit(v) sin r) with r = |v|. When r is 0 the direction stays
            // zero, which avoids 0/0, and the result is (e^s, 0).
            double r     = q.v.Length();
            Vector3d sin = new Vector3d(0.0, 0.0, 0.0);
            if (r > 0.0) { sin = q.v / r; }
            return new Quaternion(Math.Cos(r), sin * Math.Sin(r)) * Math.Exp(q.s);
        }

        /// <summary>
        /// Calculate the natural logarithm of a quaternion.
        /// </summary>
        /// <param name="q">The quaternion to take the natural logarithm of.</param>
        /// <returns>The natural logarithm of the given quaternion.</returns>
        public static Quaternion Ln(Quaternion q)
        {
            double mag = q.Norm();
            // ln|q| is the real part, and the vector part is the angle acos(s/|q|) along unit(v).
            // A zero vector part leaves the vector as zero.
            double ans = Math.Log(mag);
            Vector3d sin = new Vector3d(0.0, 0.0, 0.0);
            if (q.v.LengthSqrd() > 0.0) {
                sin = Math.Acos(q.s / mag) * q.v.Normal();
            }
            return new Quaternion(ans, sin);
        }

        public static Quaternion Pow(Quaternion b, double exponent)
        {
            // q^t = exp(t ln q). With t = 0.5 on a 90° rotation this gives 45°.
            return Exp(Ln(b) * exponent);
        }

        /// <summary>
        /// Spherically interpolate between two quaternions.
        /// </summary>
        /// <param name="q0">The quaternion to interpolate from.</param>
        /// <param name="q1">The quaternion to interpolate to.</param>
        /// <param name="t">The value (0 <= t <= 1) that represents the percentage of change between the two quaternions.</param>
        /// <returns>The spherically interpolated quaternion.</returns>
        public static Quaternion Slerp(Quaternion q0, Quaternion q1, double t)
        {
            Quaternion q1_prime = new Quaternion(q1);
            // The sign is flipped when the dot product is negative, so the interpolation takes the
            // shorter of the two equivalent paths.
            if (q0.DotProduct(q1) < 0)
            {
                q1_prime = -q1;
            }
            // The relative rotation q1 q0^-1 is scaled by t and then applied to q0. So t = 0 gives
            // q0 and t = 1 gives q1 (or -q1).
            return Pow(q1_prime * q0.Inverse(), t) * q0;
        }

        /// <summary>
        /// Find the average of the quaternions in the given list with the given weights.
        /// </summary>
        /// <param name="w">The weights to use in average. Must be same order and count as the quternion list.</param>
        /// <param name="q">The quaternions to be averaged. Must be same order and count as the weight list.</param>
        /// <returns>The spherically averaged quaternion using the given weights.</returns>
        public static Quaternion Average(List<double> w, List<Quaternion> q)
        {
            // w and q must have the same count, and q must not be empty. The estimate starts at
            // q[0] and is moved by the weighted mean of log errors. It stops when successive
            // estimates have a dot product of at least 0.999, or after 100 passes.
            int N = w.Count;
            Quaternion qn = q[0];
            Quaternion qnew;
            Quaternion retval = new Quaternion();
            // Iterate until convergence, or until 100 iterations -- to prevent infinite loops!
            int iter = 0;
            for (double dot = 0; dot < 0.999 && iter < 100; iter++)
            {
                qnew = qn.Inverse();
                Quaternion sum = new Quaternion();
                // Sum the error vector
                for (int i = 0; i < N; i++)
                {
                    sum = sum + Quaternion.Ln( (qnew * q[i]) ) * w[i];
                    retval = qn * Quaternion.Exp(sum);
                }
                dot = retval.DotProduct(qn);
                qn  = retval;
            }
            return qn;
        }
    }
}
