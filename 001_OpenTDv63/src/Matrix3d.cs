/*
 * Represents a 4x4 transform as a jagged array of rows. Rotation sits in the upper-left 3x3 block,
 * and translation sits in column 3, stored in SI model length. Setters overwrite this matrix and
 * return it for chaining, while the * operators and Inverse build new matrices. Origins and
 * transformed points are converted from SI to working units, and angles from working units to
 * radians.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Diagnostics;
using OpenTDv63.Dimension;
using OpenTDv63.Utility;

namespace OpenTDv63
{
    [DataContract()]
    public class Matrix3d
    {
        public Matrix3d()
        {
            init();
        }

        public Matrix3d(Matrix3d  x)
        {
            init();
            SetFrom(x);
        }

        private void init()
        {
            this.entry = new double[4][];
            this.entry[0] = new double[4];
            this.entry[1] = new double[4];
            this.entry[2] = new double[4];
            this.entry[3] = new double[4];
            SetToIdentity(noCheck: true);
        }

        /// <summary>
        /// Deserialization sets entry without running a constructor, so entry may be null or the
        /// wrong shape. Any such case resets the matrix to identity and trips the debug assertion.
        /// Only SetToZero and the SetToIdentity paths run this check.
        /// </summary>
        private void checkAndFix()
        {
            if (this.entry == null)
            {
                init();
                Debug.Assert(false);
                return;
            }
            if (this.entry.Length != 4)
            {
                init();
                Debug.Assert(false);
                return;
            }
            for (int i = 0; i < 4; i++)
            {
                if (this.entry[i] == null)
                {
                    init();
                    Debug.Assert(false);
                    return;
                }
                if (this.entry[i].Length != 4)
                {
                    init();
                    Debug.Assert(false);
                    return;
                }
            }
        }

        public Matrix3d SetToZero(bool noCheck = false)
        {
            if (!noCheck) checkAndFix();
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    this.entry[i][j] = 0;
                }
            }
            return this;
        }

        public Matrix3d SetToIdentity(bool noCheck = false)
        {
            if (!noCheck) checkAndFix();
            // Zeroing skips a second check, because the shape was just checked or the caller
            // passed noCheck.
            SetToZero(noCheck: true);
            for (int i = 0; i < 4; i++)
            {
                this.entry[i][i] = 1;
            }
            return this;
        }

        /// <summary>
        /// Copies element by element and checks neither shape.
        /// </summary>
        public Matrix3d SetFrom(Matrix3d m)
        {
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    this.entry[i][j] = m.entry[i][j];
                }
            }
            return this;
        }

        /// <summary>
        /// Converts the SI translation in column 3 to working units. For example, if working length
        /// were millimetres, an entry of 0.5 would give 500.
        /// </summary>
        public Point3d GetOrigin()
        {
            return new Point3d() {
                X = Units.Convert(Units.SI.modelLength, this.entry[0][3], Units.WorkingUnits.modelLength),
                Y = Units.Convert(Units.SI.modelLength, this.entry[1][3], Units.WorkingUnits.modelLength),
                Z = Units.Convert(Units.SI.modelLength, this.entry[2][3], Units.WorkingUnits.modelLength)
            };
        }

        /// <summary>
        /// GetValueSI reverses GetOrigin's conversion. Setting entry[3][3] to 1 keeps the
        /// bottom-right corner homogeneous.
        /// </summary>
        public void SetOrigin(Point3d value)
        {
            this.entry[0][3] = value.X.GetValueSI();
            this.entry[1][3] = value.Y.GetValueSI();
            this.entry[2][3] = value.Z.GetValueSI();
            this.entry[3][3] = 1;
        }
        
        /// <summary>
        /// Places x, y and z as columns 0 to 2 above a zero row 3, so the local axes map to these
        /// vectors. The vectors are neither normalized nor checked here.
        /// </summary>
        public Matrix3d SetCoordSystem(Point3d origin, Vector3d x, Vector3d y, Vector3d z)
        {
            SetOrigin(origin);
            this.entry[0][0] = x.X;
            this.entry[1][0] = x.Y;
            this.entry[2][0] = x.Z;
            this.entry[3][0] = 0;
            this.entry[0][1] = y.X;
            this.entry[1][1] = y.Y;
            this.entry[2][1] = y.Z;
            this.entry[3][1] = 0;
            this.entry[0][2] = z.X;
            this.entry[1][2] = z.Y;
            this.entry[2][2] = z.Z;
            this.entry[3][2] = 0;
            return this;
        }

        public void GetCoordSystem(Point3d origin, Vector3d x, Vector3d y, Vector3d z)
        {
            Point3d p = this.GetOrigin();
            origin.X = p.X;
            origin.Y = p.Y;
            origin.Z = p.Z;
            x.X = this.entry[0][0];
            x.Y = this.entry[1][0];
            x.Z = this.entry[2][0];
            y.X = this.entry[0][1];
            y.Y = this.entry[1][1];
            y.Z = this.entry[2][1];
            z.X = this.entry[0][2];
            z.Y = this.entry[1][2];
            z.Z = this.entry[2][2];
        }

        /// <summary>
        /// Uses only the 3x3 block, so translation does not move a direction vector.
        /// </summary>
        public static Vector3d operator *(Matrix3d m, Vector3d v)
        {
            return new Vector3d()
                {
                    X = m.entry[0][0] * v.X + m.entry[0][1] * v.Y + m.entry[0][2] * v.Z,
                    Y = m.entry[1][0] * v.X + m.entry[1][1] * v.Y + m.entry[1][2] * v.Z,
                    Z = m.entry[2][0] * v.X + m.entry[2][1] * v.Y + m.entry[2][2] * v.Z
                };
        }
        /// <summary>
        /// Rotates the point with the 3x3 block, then adds the column 3 translation converted from
        /// SI to working units.
        /// </summary>
        public static Point3d operator *(Matrix3d m, Point3d p)
        {
            return new Point3d()
                {
                    X = m.entry[0][0] * p.X + m.entry[0][1] * p.Y + m.entry[0][2] * p.Z + Units.Convert(Units.SI.modelLength, m.entry[0][3], Units.WorkingUnits.modelLength),
                    Y = m.entry[1][0] * p.X + m.entry[1][1] * p.Y + m.entry[1][2] * p.Z + Units.Convert(Units.SI.modelLength, m.entry[1][3], Units.WorkingUnits.modelLength),
                    Z = m.entry[2][0] * p.X + m.entry[2][1] * p.Y + m.entry[2][2] * p.Z + Units.Convert(Units.SI.modelLength, m.entry[2][3], Units.WorkingUnits.modelLength)
                };
        }

        /// <summary>
        /// Entry (i,j) is the sum over k of a[i][k]*b[k][j]. Applying a*b to a point applies b
        /// first, then a.
        /// </summary>
        public static Matrix3d operator *(Matrix3d a, Matrix3d b)
        {            
            Matrix3d product = new Matrix3d();
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    product.entry[i][j] = 0;
                    for (int k = 0; k < 4; k++)
                    {
                        product.entry[i][j] += a.entry[i][k] * b.entry[k][j];
                    }
                }
            }
            return product;
        }

        /// <summary>
        /// The product is built in a new matrix before copying, so no entry is read after being
        /// overwritten.
        /// </summary>
        public Matrix3d PostMultBy(Matrix3d m)
        {
            return this.SetFrom(this * m);
        }

        /// <summary>
        /// Writes v straight into column 3 with no unit conversion, unlike SetOrigin.
        /// </summary>
        Matrix3d SetTranslation(Vector3d v)
        {
            this.entry[0][3] = v.X;
            this.entry[1][3] = v.Y;
            this.entry[2][3] = v.Z;
            this.entry[3][3] = 1;
            return this;
        }

        Vector3d GetTranslation()
        {
            return new Vector3d()
                {
                    X = this.entry[0][3],
                    Y = this.entry[1][3],
                    Z = this.entry[2][3]
                };
        }

        /// <summary>
        /// Angle converted to radians. At 90 degrees, entry[2][1] is 1 and entry[1][2] is -1, so
        /// the Y axis maps toward +Z.
        /// </summary>
        public Matrix3d SetToRotX(Dimensional<Angle> ang)
        {
            SetToIdentity(noCheck: false);
            double a = Units.Convert(Units.WorkingUnits.angle, ang, UnitsData.Angle.RADIANS);
            this.entry[1][1] = Math.Cos(a);
            this.entry[2][1] = Math.Sin(a);
            this.entry[1][2] = -this.entry[2][1];
            this.entry[2][2] = this.entry[1][1];
            return this;
        }
        /// <summary>
        /// At 90 degrees, entry[0][2] is 1 and entry[2][0] is -1, so the Z axis maps toward +X.
        /// </summary>
        public Matrix3d SetToRotY(Dimensional<Angle> ang)
        {
            SetToIdentity(noCheck: false);
            double a = Units.Convert(Units.WorkingUnits.angle, ang, UnitsData.Angle.RADIANS);
            this.entry[0][0] = Math.Cos(a);
            this.entry[2][0] = -Math.Sin(a);
            this.entry[0][2] = -this.entry[2][0];
            this.entry[2][2] = this.entry[0][0];
            return this;
        }
        /// <summary>
        /// At 90 degrees, entry[1][0] is 1 and entry[0][1] is -1, so the X axis maps toward +Y.
        /// </summary>
        public Matrix3d SetToRotZ(Dimensional<Angle> ang)
        {
            SetToIdentity(noCheck: false);
            double a = Units.Convert(Units.WorkingUnits.angle, ang, UnitsData.Angle.RADIANS);
            this.entry[0][0] = Math.Cos(a);
            this.entry[1][0] = Math.Sin(a);
            this.entry[0][1] = -this.entry[1][0];
            this.entry[1][1] = this.entry[0][0];
            return this;
        }

        /// <summary>
        /// This is the inverse only when the 3x3 block is a pure rotation. It transposes that block
        /// and sets the translation to minus the transpose times the old translation. For example,
        /// an identity rotation with translation (2, 0, 0) gives (-2, 0, 0).
        /// </summary>
        public Matrix3d Inverse()
        {
            Matrix3d result = new Matrix3d();
            int i, j;
            for (i = 0; i < 3; ++i)
            {
                for (j = 0; j < 3; ++j)
                {
                    result.entry[i][j] = entry[j][i];
                }
            }

            Vector3d vTrans = -1 * (result * this.GetTranslation());
            result.SetTranslation(vTrans);

            return result;
        }

        public Matrix3d Invert()
        {
            Matrix3d temp = this.Inverse();
            return this.SetFrom(temp);
        }

        /// <summary>
        /// Builds a frame with the axis as its Z direction and center as its origin. The result,
        /// frame * RotZ * frame inverse, moves a point into the frame, turns it about local Z and
        /// moves it back, so points on the axis through center stay fixed.
        /// </summary>
        public Matrix3d SetToRotation(Dimensional<Angle> ang, Vector3d _axis, Point3d center)
        {
            Vector3d axis = new Vector3d(_axis.X, _axis.Y, _axis.Z);
            axis.Normalize();
            Vector3d u = new Vector3d();
            Vector3d v = new Vector3d();
            // The helper is Y when the axis is close to Z and Z otherwise, which keeps it well
            // away from parallel to the axis.
            if (Math.Abs(axis.Z) > 0.95)
            {
                u = new Vector3d(0, 1, 0) % axis;
                u.Normalize();
            }
            else
            {
                u = new Vector3d(0, 0, 1) % axis;
                u.Normalize();
            }
            v = axis % u;
            v.Normalize();
            Matrix3d m1 = new Matrix3d();
            m1.SetCoordSystem(center, u, v, axis);
            Matrix3d m2 = new Matrix3d();
            m2.SetToRotZ(ang);
            Matrix3d minv = m1.Inverse();
            return this.SetFrom(m1 * m2 * minv);
        }

        [DataMember()]
        public double[][] entry { get; set; }

        /// <summary>
        /// Rows are joined by "; " and the trailing separator is removed, so identity prints as "1
        /// 0 0 0; 0 1 0 0; 0 0 1 0; 0 0 0 1".
        /// </summary>
        public override string ToString()
        {
            if (this.entry == null || this.entry[0] == null || this.entry[1] == null || this.entry[2] == null || this.entry[3] == null)
            {
                return "null Matrix3d";
            }
            if (this.entry.Length != 4 || this.entry[0].Length != 4 || this.entry[1].Length != 4 || this.entry[2].Length != 4 || this.entry[3].Length != 4)
            {
                return "ill-formed Matrix3d";
            }
            StringBuilder s = new StringBuilder();
            foreach (var item in entry)
            {
                s.Append(String.Format("{0} {1} {2} {3}; ", item[0], item[1], item[2], item[3]));
            }
            s.Remove(s.Length - 2, 2);
            return s.ToString();
        }
    }
}
