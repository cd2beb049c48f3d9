/*
 * Holds three double components and gives them component-wise arithmetic: addition, subtraction
 * and negation work on matching components, and multiplying or dividing by a double scales each
 * one, with the scalar on either side for multiplication. Every operator returns a new value and
 * leaves its operands unchanged. ToString writes the components between angle brackets with no
 * spaces, so (1, 2, 3) gives <1,2,3>.
 */
using System;

namespace MathEngine.DataTypes
{
    /// <summary>
    /// A value type for 3D vector literals such as &lt;1,2,3&gt;.
    /// </summary>
    [Serializable]
    public struct Vector3D
    {
        /// <summary>
        /// Because this is a struct, setting a component changes only that copy, so a vector read
        /// from a list or property must be written back after a change.
        /// </summary>
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }



        public Vector3D(double x, double y, double z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }



        #region OPERATOR OVERLOADS
        public static Vector3D operator +(Vector3D u, Vector3D v)
        {
            return new Vector3D(u.X + v.X, u.Y + v.Y, u.Z + v.Z);
        }



        public static Vector3D operator -(Vector3D u)
        {
            return new Vector3D(-u.X, -u.Y, -u.Z);
        }



        public static Vector3D operator -(Vector3D u, Vector3D v)
        {
            return new Vector3D(u.X - v.X, u.Y - v.Y, u.Z - v.Z);
        }



        public static Vector3D operator *(Vector3D a, double scalar)
        {
            return new Vector3D(a.X * scalar, a.Y * scalar, a.Z * scalar);
        }



        public static Vector3D operator *(double scalar, Vector3D v)
        {
            return new Vector3D(v.X * scalar, v.Y * scalar, v.Z * scalar);
        }



        public static Vector3D operator /(Vector3D a, double scalar)
        {
            return new Vector3D(a.X / scalar, a.Y / scalar, a.Z / scalar);
        }
        #endregion



        public override string ToString()
        {
            return string.Format("<{0},{1},{2}>", X, Y, Z);
        }
    }
}
