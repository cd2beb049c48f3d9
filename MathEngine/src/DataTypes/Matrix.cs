/*
 * Holds a rectangular grid of doubles and builds new matrices from it: transposes, identity, row
 * or column removal, copies, element-wise sums and differences, products and elementary row
 * operations. Every value sits in one two-dimensional array, and Matrix is a struct holding only
 * that array reference, so copying a Matrix value shares the same storage. Methods that must leave
 * their input untouched therefore start from Copy(). A default Matrix has no array, and its size
 * properties throw until a constructor has run. MinorMatrices repeatedly strips a row and a column
 * until the pieces are 2x2 or smaller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MathEngine.Calculators;
using MathEngine.Functions;

namespace MathEngine.DataTypes
{
    [Serializable]
    public struct Matrix
    {
        /// <summary>
        /// Rows are dimension 0 and columns dimension 1, so the indexer and every loop here read
        /// [row, column].
        /// </summary>
        double[,] MatrixArray;

        /// <summary>
        /// GetUpperBound returns the last index, so adding one gives the count; a 3x4 array gives
        /// RowLength 3 and ColLength 4.
        /// </summary>
        public int RowLength { get { return MatrixArray.GetUpperBound(0) + 1; } }
        public int ColLength { get { return MatrixArray.GetUpperBound(1) + 1; } }
        public int TotalElements { get { return RowLength * ColLength; } }
        public bool IsSquare { get { return RowLength == ColLength; } }

        /// <summary>
        /// x selects the row and y the column; writes go straight into the shared array, so they
        /// are visible through every copy of this struct value.
        /// </summary>
        public double this[int x, int y]
        {
            get { return MatrixArray[x, y]; }
            set { MatrixArray[x, y] = value; }
        }

        public Matrix Transpose
        {
            get
            {
                // The result has swapped dimensions, so element [i, j] lands at [j, i]; a 2x3
                // matrix yields a new 3x2 one and the source is not changed.
                Matrix T = new Matrix(ColLength, RowLength);
                for(int i = 0; i < RowLength; i++)
                {
                    for(int j = 0; j < ColLength; j++)
                    {
                        T[j, i] = this[i, j];
                    }
                }
                return T;
            }
        }

        /// <summary>
        /// Throws for a non-square matrix, because GetIdentity requires one.
        /// </summary>
        public Matrix Identity
        {
            get { return GetIdentity(); }
        }

        public Matrix(int row, int col)
        {
            MatrixArray = new double[row, col];
        }

        /// <summary>
        /// Keeps the given array itself rather than a copy, so later changes through either
        /// reference show up in both.
        /// </summary>
        public Matrix(double[,] array)
        {
            MatrixArray = array;
        }

        public Matrix(string array)
        {
            var values = Regex.Split(array, @"\s|\r\n").Where(s => !string.IsNullOrEmpty(s)).ToArray();
            
            int row = array.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
            // Integer division, so 5 values on 2 lines give col 2 and the fifth value is never
            // read.
            int col = values.Length / row;

            MatrixArray = new double[row, col];
            
            int ii = 0;
            for(int i = 0; i < row; i++)
            {
                for(int j = 0; j < col; j++)
                {
                    MatrixArray[i, j] =  Convert.ToDouble(values[ii++]);
                }
            }
        }

        public bool CanBeMultipliedByMatrix(Matrix m)
        {
            return ColLength == m.RowLength;
        }

        public bool HasSameDimensionAs(Matrix m)
        {
            return RowLength == m.RowLength && ColLength == m.ColLength;
        }

        public bool IsDimension(int row, int col)
        {
            return RowLength == row && ColLength == col;
        }

        /// <summary>
        /// Tells a default struct, whose array is null, from one built by a constructor; check it
        /// before using the size properties.
        /// </summary>
        public bool IsInitialized()
        {
            if (MatrixArray == null)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Hands out the internal array, not a copy.
        /// </summary>
        public double[,] ToArray()
        {
            return MatrixArray;
        }

        /// <summary>
        /// Copies every row except n into a matrix one row shorter. When the outer index reaches n
        /// it is advanced once, so row n+1 is written at position ii; if n is the last row the
        /// advance reaches RowLength and the inner loop stops without writing. For 3 rows and n =
        /// 1, rows 0 and 2 become rows 0 and 1.
        /// </summary>
        public Matrix RemoveRow(int n)
        {
            Matrix T = new Matrix(RowLength - 1, ColLength);
            int ii = 0;
            for(int i = 0; i < RowLength; i++)
            {
                for(int j = 0; j < ColLength; j++)
                {
                    if (i == n)
                        i += 1;

                    if (i == RowLength)
                        break;

                    T[ii, j] = this[i, j];
                }
                ii++;
            }
            return T;
        }

        /// <summary>
        /// Same scheme as RemoveRow applied to columns: the outer loop walks columns, skipping
        /// column n, and ii counts the columns written.
        /// </summary>
        public Matrix RemoveCol(int n)
        {
            Matrix T = new Matrix(RowLength, ColLength - 1);
            int ii = 0;
            for (int i = 0; i < ColLength; i++)
            {
                for (int j = 0; j < RowLength; j++)
                {
                    if (i == n)
                        i += 1;

                    if (i == ColLength)
                        break;

                    T[j, ii] = this[j, i];
                }
                ii++;
            }
            return T;
        }

        /// <summary>
        /// Row removal does not shift column indices, so c still names the original column when it
        /// is removed second.
        /// </summary>
        public Matrix RemoveRowAndCol(int r, int c)
        {
            Matrix T = new Matrix(RowLength - 1, ColLength - 1);
            T = RemoveRow(r);
            T = T.RemoveCol(c);
            return T;
        }

        /// <summary>
        /// Allocates a fresh array and copies each element, so changes to the result never reach
        /// this matrix.
        /// </summary>
        public Matrix Copy()
        {
            Matrix m = new Matrix(RowLength, ColLength);
            for(int i = 0; i < RowLength; i++)
            {
                for(int j = 0; j < ColLength; j++)
                {
                    m[i, j] = this[i, j];
                }
            }
            return m;
        }

        public override string ToString()
        {
            string result = "";
            for(int i = 0; i < RowLength; i++)
            {
                for(int j = 0; j < ColLength; j++)
                {
                    result += $"{MatrixArray[i, j].ToString()} ";
                }
                result += "\n";
            }
            return result;
        }

        // Determinant of a 2x2 matrix
        public double? Determinant_2x2()
        {
            // Returns null instead of throwing for any other size; [[1, 2], [3, 4]] gives 1*4 -
            // 2*3 = -2.
            if (RowLength != 2 || ColLength != 2)
                return null;
            else
                return ((this[0, 0] * this[1, 1]) - (this[0, 1] * this[1, 0]));
        }

        // Makes and returns the identity matrix of our current matrix
        public Matrix GetIdentity()
        {
            if (!IsSquare)
                throw new Exception("Must be square.");

            // A new double array starts at zero, so only the diagonal needs setting.
            Matrix identity = new Matrix(RowLength, ColLength);
            for (int i = 0; i < RowLength; i++)
            {
                identity[i, i] = 1.0;
            }
            return identity;
        }

        public static Matrix AddMatrix(Matrix a, Matrix b)
        {
            // Sizes must match exactly; the sum goes into a new matrix and neither input is
            // modified.
            if (!a.HasSameDimensionAs(b))
                throw new Exception("Must have same dimensions.");

            Matrix c = new Matrix(a.RowLength, b.ColLength);
            for (int i = 0; i < a.RowLength; i++)
            {
                for (int j = 0; j < a.ColLength; j++)
                {
                    c[i, j] = a[i, j] + b[i, j];
                }
            }
            return c;
        }


        public static Matrix SubtractMatrix(Matrix a, Matrix b)
        {
            // Same size rule and shape as AddMatrix, computing a minus b element by element.
            if (!a.HasSameDimensionAs(b))
                throw new Exception("Must have same dimensions.");

            Matrix c = new Matrix(a.RowLength, b.ColLength);
            for (int i = 0; i < a.RowLength; i++)
            {
                for (int j = 0; j < a.ColLength; j++)
                {
                    c[i, j] = a[i, j] - b[i, j];
                }
            }
            return c;
        }


        /// <summary>
        /// Row-by-column product with no size check; CanBeMultipliedByMatrix tests the shapes
        /// first. Each C[i, j] accumulates from the zero a new array starts with, so a 2x3 times a
        /// 3x4 gives a 2x4 result whose entries each sum three products.
        /// </summary>
        public static Matrix MultiplyMatrix(Matrix a, Matrix b)
        {
            Matrix C = new Matrix(a.RowLength, b.ColLength);

            for(int i = 0; i < a.RowLength; i++)
            {
                for(int j = 0; j < b.ColLength; j++)
                {
                    for(int k = 0; k < a.ColLength; k++)
                    {
                        C[i, j] += a[i, k] * b[k, j];
                    }
                }
            }
            return C;
        }

        /// <summary>
        /// Uses a's row count for all three loop bounds, so both inputs are taken as square and of
        /// the same size.
        /// </summary>
        public static Matrix MultiplySquareMatrix(Matrix a, Matrix b)
        {
            Matrix C = new Matrix(a.RowLength, b.ColLength);
            int sz = a.RowLength;

            for (int i = 0; i < sz; i++)
            {
                for (int j = 0; j < sz; j++)
                {
                    for (int k = 0; k < sz; k++)
                    {
                        C[i, j] += a[i, k] * b[k, j];
                    }
                }
            }
            return C;
        }

        /// <summary>
        /// Writes into a copy while reading both rows from the untouched original, so no temporary
        /// is needed and m keeps its order.
        /// </summary>
        public static Matrix SwapRows(Matrix m, int row1, int row2)
        {
            Matrix M = m.Copy();
            for(int i = 0; i < m.ColLength; i++)
            {
                M[row1, i] = m[row2, i];
                M[row2, i] = m[row1, i];
            }
            return M;
        }

        /// <summary>
        /// Scales one row of a copy by an integer factor; other rows come across unchanged.
        /// </summary>
        public static Matrix MultiplyRow(Matrix m, int row, int multiplier)
        {
            Matrix M = m.Copy();
            for(int i = 0; i < m.ColLength; i++)
            {
                M[row, i] = multiplier * m[row, i];
            }
            return M;
        }

        /// <summary>
        /// Adds multiplier times row addRow onto row row: with rows [1, 2] and [3, 4], row 0,
        /// addRow 1 and multiplier 2 give row 0 = [7, 10].
        /// </summary>
        public static Matrix AddRows(Matrix m, int row, int addRow, int multiplier)
        {
            Matrix partM = m.Copy();
            Matrix partMult = MultiplyRow(m.Copy(), addRow, multiplier);

            for(int i = 0; i < m.ColLength; i++)
            {
                partM[row, i] += partMult[addRow, i];
            }
            return partM;
        }

        public static Matrix AddRows(Matrix m, int row, int addRow)
        {
            return AddRows(m, row, addRow, 1);
        }

        /// <summary>
        /// Starts with one minor per removed row and column pair, then expands the whole list a
        /// level at a time until its matrices are 2x2 or smaller. A 4x4 matrix gives 16 3x3 minors
        /// and then 144 2x2 ones; a 3x3 stops at its 9 2x2 minors.
        /// </summary>
        public List<Matrix> MinorMatrices()
        {
            List<Matrix> m = new List<Matrix>();

            for(int i = 0; i < RowLength; i++)
            {
                for(int j = 0; j < ColLength; j++)
                {
                    m.Add(RemoveRowAndCol(i, j));
                }
            }

            do
            {
                if (m[0].RowLength <= 2)
                    break;

                m = MinorMatrices(m);

            } while (true);

            return m;
        }

        /// <summary>
        /// Takes the size from the first entry, so all matrices in the list are assumed to share
        /// it; each contributes rows times columns minors, in list order.
        /// </summary>
        public List<Matrix> MinorMatrices(List<Matrix> matrixList)
        {
            List<Matrix> m = new List<Matrix>();

            for(int t = 0; t < matrixList.Count; t++)
            {
                for(int i = 0; i < matrixList[0].RowLength; i++)
                {
                    for(int j = 0; j < matrixList[0].ColLength; j++)
                    {
                        m.Add(matrixList[t].RemoveRowAndCol(i, j));
                    }
                }
            }
            return m;
        }

        public double? Determinant()
        {
            if (!IsSquare)
                return null;

            List<double> vals = new List<double>();

            for (int i = 0; i < ColLength; i++)
            {
                double a_11 = this[0, i];
                Matrix m = RemoveRowAndCol(0, i);
                if(m.IsDimension(2, 2))
                {
                    
                }
            }
            return null;
        }

        public Matrix Inverse()
        {
            Matrix solvedMatrix = this.Copy();

            return Identity;
        }
    }
}
