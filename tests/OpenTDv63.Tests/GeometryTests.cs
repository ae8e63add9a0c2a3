/*
 * Checks that a 90-degree rotation about Z maps (1, 0, 0) to (0, 1, 0), that the quaternion built
 * from that matrix has q.v.Z equal to sqrt(0.5), and that converting the quaternion back to a
 * matrix gives every entry to nine places.
 */
using OpenTDv63;
using Xunit;

namespace OpenTDv63.Tests
{
    public class GeometryTests
    {
        [Fact]
        public void RotatesPointsAndConvertsBetweenMatrixAndQuaternion()
        {
            var rotZ = new Matrix3d().SetToRotZ(90);
            var p = rotZ * new Point3d(1, 0, 0);
            Assert.Equal(0, p.X, 9);
            Assert.Equal(1, p.Y, 9);
            Assert.Equal(0, p.Z, 9);

            var q = new Quaternion(rotZ);
            Assert.Equal(System.Math.Sqrt(0.5), q.v.Z, 9);
            Matrix3d back = q;
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    Assert.Equal(rotZ.entry[i][j], back.entry[i][j], 9);
        }
    }
}
