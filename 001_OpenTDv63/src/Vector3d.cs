/*
 * Three-component vector whose coordinates are model-length dimensional values, with value
 * equality, arithmetic operators and magnitude helpers. The operators build new vectors; only set
 * and Normalize change an instance in place.
 */
using System;
using System.Runtime.Serialization;

namespace OpenTDv63
{
    [DataContract]
	public class Vector3d
	{
		public Vector3d() : this(0, 0, 0) { }
		public Vector3d(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}
		public Vector3d(Vector3d v) : this(v.X, v.Y, v.Z) { }
		public Vector3d(DimensionlessVector3d v) : this(v.X, v.Y, v.Z) { }

        [DataMember]
        public Dimension.Dimensional<Dimension.ModelLength> X
        {
			get;
			set;
		}
        [DataMember]
        public Dimension.Dimensional<Dimension.ModelLength> Y
        {
			get;
			set;
		}
        [DataMember]
        public Dimension.Dimensional<Dimension.ModelLength> Z
        {
			get;
			set;
		}
		public override bool Equals(Object obj)
		{
			// Check for null values and incompatible types
			if (obj == null)
				return false;

			Vector3d v = obj as Vector3d;
			if ((System.Object)v == null)
				return false;

			// Components are compared as exact doubles with no tolerance, so a tiny rounding
			// difference makes two vectors unequal.
			return ((double)X == (double)v.X) && ((double)Y == (double)v.Y) && ((double)Z == (double)v.Z);
		}

		// Overload == operator
		public static bool operator ==(Vector3d first, Vector3d second)
		{
			// A null on the left is handled here; a null on the right reaches Equals, which
			// returns false.
			if ((object)first == null)
			{
				if ((object)second == null)
					return true;
				else
					return false;
			}

			return first.Equals(second);
		}

		// Overload != operator
		public static bool operator !=(Vector3d first, Vector3d second)
		{
			return !(first == second);
		}

		public override int GetHashCode()
		{
			int hash = 17;
			int prime = 29;

			return (((hash * prime) ^ X.GetHashCode())*prime ^ Y.GetHashCode())*prime ^ Z.GetHashCode();
		}

		public override string ToString()
		{
			return string.Format("({0},{1},{2})", X, Y, Z);
		}

		public void set(double v1, double v2, double v3)
		{
			X = v1; Y = v2; Z = v3;
		}
        public static Vector3d operator +(Vector3d a, Vector3d b)
        {
            return new Vector3d(a.X+b.X, a.Y+b.Y, a.Z+b.Z); 
        }

        public static Vector3d operator -(Vector3d a, Vector3d b)
        {
            return new Vector3d(a.X-b.X, a.Y-b.Y, a.Z-b.Z); 
        }
        public static Vector3d operator -(Vector3d a)
        {
            return new Vector3d(-a.X, -a.Y, -a.Z);
        }
        /// <summary>
        /// Between two vectors, * is the dot product; with a double on either side it scales
        /// instead.
        /// </summary>
        public static double operator *(Vector3d a, Vector3d b)
        {
            return  a.X*b.X + a.Y*b.Y + a.Z*b.Z; 
        }
        //scale
        public static Vector3d operator *(double s, Vector3d v)
        {
            return new Vector3d(s * v.X, s * v.Y, s * v.Z); 
        }
        public static Vector3d operator *(Vector3d v,double s)
        {
            return new Vector3d(s * v.X, s * v.Y, s * v.Z);
        }
        //cross product
        public static Vector3d operator %(Vector3d u, Vector3d v)
        {
            // For u=(1,0,0) and v=(0,1,0) this gives (0*0-0*1, 0*0-1*0, 1*1-0*0), which is
            // (0,0,1).
            return new Vector3d((u.Y*v.Z - u.Z*v.Y),
                (u.Z*v.X - u.X*v.Z),
                (u.X*v.Y - u.Y*v.X)); 
        }
        public static Vector3d operator /(Vector3d v, double s)
        {
            return new Vector3d(v.X/s, v.Y/s, v.Z/s);
        }
        public double DotProduct(Vector3d v)
        {
            return this*v;
        }

        public Vector3d CrossProduct(Vector3d vv)
        {
            return this%vv;
        }

		public double Mag()
        {
			return Math.Sqrt(X*X + Y*Y + Z*Z);
        }
		public double Length()
        {
			return Mag();
        }
		/// <summary>
		/// Skips the square root, so lengths can be compared cheaply.
		/// </summary>
		public double LengthSqrd()
        {
			return X*X + Y*Y + Z*Z;

        }
        public void Normalize()
        {
            double temp = Mag();

            // A zero vector keeps its zero components instead of being divided by zero. A vector
            // of (3,4,0) has magnitude 5 and becomes (0.6,0.8,0).
            if (temp == 0)
               temp = 1;

            X = X/temp;
            Y = Y/temp;
            Z = Z/temp;
        }

        /// <summary>
        /// Normalizes a copy and leaves this vector unchanged.
        /// </summary>
        public Vector3d Normal()
        {
            Vector3d v = new Vector3d(this);

            v.Normalize();

            return v;
        }
	}
}
