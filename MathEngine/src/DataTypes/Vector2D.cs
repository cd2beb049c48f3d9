/*
 * Holds a mutable two-component vector of doubles and offers two styles of arithmetic. Instance
 * methods change X and Y in place, while static methods and operators return new vectors and leave
 * their inputs alone. Magnitude, normalization and the string helpers are built on DotProduct, and
 * angles use Atan2 and the standard rotation matrix.
 */
using System;
using MathEngine.CustomExceptions;

namespace MathEngine.DataTypes
{
    /// <summary>
    /// As a struct, assignment copies X and Y, so in-place methods called on a copy change only the
    /// copy; GetCopy gives the same result as a plain assignment.
    /// </summary>
    [Serializable]
    public struct Vector2D
    {
        public double X { get; set; }
        public double Y { get; set; }



        public Vector2D(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }



        public void SetXY(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }



        // Add
        public void Add(Vector2D v)
        {
            this.Add(v.X, v.Y);
        }



        public void Add(double x, double y)
        {
            this.X += x;
            this.Y += y;
        }



        // Subtract
        public void Subtract(Vector2D v)
        {
            this.Subtract(v.X, v.Y);
        }



        public void Subtract(double x, double y)
        {
            this.X -= x;
            this.Y -= y;
        }
        
        
        
        // Multiply
        public void Multiply(double scalar)
        {
            this.X *= scalar;
            this.Y *= scalar;
        }



        // Divide
        public void Divide(double scalar)
        {
            this.X /= scalar;
            this.Y /= scalar;
        }



        // Magnitude
        public double Magnitude()
        {
            // Length is the square root of the vector's dot product with itself: (3, 4) gives √25
            // = 5.
            return System.Math.Sqrt(DotProduct(this, this));
        }
        
        
        
        public string MagnitudeAsstring()
        {
            // Leaves the root unevaluated, so (3, 4) yields "√25".
            return "√" + DotProduct(this, this).ToString();
        }
        
        
        
        // Normalize
        public void Normalize()
        {
            // Divides by the exact magnitude, so a zero vector yields 0 / 0 and both components
            // become NaN.
            double mag = this.Magnitude();
            this.Divide(mag);
        }



        public double Angle()
        {
            // Atan2 receives (Y, X) in that order, so the angle is measured from the X axis. For
            // (1, 0) it returns 0.
            return System.Math.Atan2(this.Y, this.X);
        }
        


        public double AngleInDegrees()
        {
            // Atan2's result lies between -π and π, so the degrees range from -180 to 180.
            return this.Angle() * 180.0 / Math.PI;
        }



        public void Rotate(double radians)
        {
            // The new X is held in xValue because the Y update must read the old X; assigning X
            // first would rotate Y with the already rotated X. Example: (1, 0) rotated by π/2
            // gives about (0, 1).
            double xValue = (this.X * System.Math.Cos(radians) - Y * System.Math.Sin(radians));
            this.Y = (this.X * System.Math.Sin(radians) + this.Y * System.Math.Cos(radians));
            this.X = xValue;
        }




        public void RotateUsingDegrees(double degrees)
        {
            this.Rotate(degrees * Math.PI / 180.0);
        }



        public Vector2D GetCopy()
        {
            return new Vector2D(X, Y);
        }



        #region STATIC METHODS
        // Add
        public static Vector2D Add(Vector2D u, Vector2D v)
        {
            return new Vector2D
            {
                X = u.X + v.X,
                Y = u.Y + v.Y
            };
        }



        // Subtract
        public static Vector2D Subtract(Vector2D u, Vector2D v)
        {
            return new Vector2D
            {
                X = u.X - v.X,
                Y = u.Y - v.Y
            };
        }



        // Multiply
        public static Vector2D Multiply(Vector2D v, double scalar)
        {
            return new Vector2D(v.X * scalar, v.Y * scalar);
        }



        // Divide
        public static Vector2D Divide(Vector2D v, double scalar)
        {
            return new Vector2D(v.X / scalar, v.Y / scalar);
        }



        // DotProduct
        public static double DotProduct(Vector2D u, Vector2D v)
        {
            double aX = u.X * v.X;
            double aY = u.Y * v.Y;
            return aX + aY;
        }



        // Magnitude
        public static double Magnitude(Vector2D v)
        {
            return Math.Sqrt(DotProduct(v, v));
        }



        public static string MagnitudeAsString(Vector2D v)
        {
            return "√" + DotProduct(v, v).ToString();
        }



        // Normalize
        public static Vector2D Normalize(Vector2D v)
        {
            // Unlike the instance Normalize, the magnitude is rounded to two decimals before
            // dividing, so the result is near, not exactly, unit length. For (1, 1), magnitude
            // 1.41421... rounds to 1.41, giving about 0.70922 per component. A magnitude below
            // 0.005 rounds to 0, so the division yields infinities or NaN.
            double temp = System.Math.Round(Magnitude(v), 2);
            Vector2D normal = new Vector2D(v.X / temp, v.Y / temp);
            return normal;
        }



        public static string NormalizeToString(Vector2D v)
        {
            // Builds the unevaluated fraction form with the same rounded magnitude: (3, 4) gives
            // "<3/5, 4/5>".
            string output = "";
            double temp = System.Math.Round(Magnitude(v), 2);
            output += ("<" + v.X.ToString() + 
                    "/" + temp.ToString() + ", " + 
                    v.Y.ToString() + "/" + temp.ToString() + ">");
            return output;
        }
        #endregion



        #region OPERATOR OVERLOADS
        #region ARITHMETIC OPERATORS
        public static Vector2D operator +(Vector2D u, Vector2D v)
        {
            return new Vector2D(u.X + v.X, u.Y + v.Y);
        }



        public static Vector2D operator -(Vector2D u)
        {
            return new Vector2D(-u.X, -u.Y);
        }


        public static Vector2D operator -(Vector2D u, Vector2D v)
        {
            return new Vector2D(u.X - v.X, u.Y - v.Y);
        }



        public static double operator *(Vector2D a, Vector2D b)
        {
            // Vector-by-vector * always throws InvalidMathException; DotProduct is the supported
            // product.
            throw new InvalidMathException("Cannot multiply a vectory by a vector. You can get the dot product.");
        }



        /// <summary>
        /// The int, float, double and Number overloads each scale both components and return a new
        /// vector, in either operand order.
        /// </summary>
        public static Vector2D operator *(Vector2D a, int scalar)
        {
            return new Vector2D(a.X * scalar, a.Y * scalar);
        }



        public static Vector2D operator *(Vector2D a, float scalar)
        {
            return new Vector2D(a.X * scalar, a.Y * scalar);
        }



        public static Vector2D operator *(Vector2D a, double scalar)
        {
            return new Vector2D((a.X * scalar), (a.Y * scalar));
        }



        public static Vector2D operator *(Vector2D a, Number scalar)
        {
            return new Vector2D((a.X * scalar), (a.Y * scalar));
        }



        public static Vector2D operator *(int scalar, Vector2D v)
        {
            return new Vector2D(v.X * scalar, v.Y * scalar);
        }



        public static Vector2D operator *(float scalar, Vector2D v)
        {
            return new Vector2D(v.X * scalar, v.Y * scalar);
        }



        public static Vector2D operator *(double scalar, Vector2D v)
        {
            return new Vector2D((v.X * scalar), (v.Y * scalar));
        }



        public static Vector2D operator *(Number scalar, Vector2D v)
        {
            return new Vector2D((v.X * scalar), (v.Y * scalar));
        }



        /// <summary>
        /// Division by an int or float scalar is done in double. Dividing by 0 therefore yields
        /// infinities or NaN rather than an integer divide exception.
        /// </summary>
        public static Vector2D operator /(Vector2D a, int scalar)
        {
            return new Vector2D(a.X / scalar, a.Y / scalar);
        }



        public static Vector2D operator /(Vector2D a, float scalar)
        {
            return new Vector2D(a.X / scalar, a.Y / scalar);
        }



        public static Vector2D operator /(Vector2D a, double scalar)
        {
            return new Vector2D((a.X / scalar), (a.Y / scalar));
        }



        public static Vector2D operator /(Vector2D a, Number scalar)
        {
            return new Vector2D((a.X / scalar), (a.Y / scalar));
        }
        #endregion


        public override string ToString()
        {
            // Formats as <X,Y> with no space, unlike NormalizeToString.
            return string.Format("<{0},{1}>", X, Y);
        }
        #endregion
    }
}
