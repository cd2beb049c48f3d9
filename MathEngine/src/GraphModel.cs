/*
 * Holds the pixel size and grid step of a graph and derives from them where the axes cross and how
 * many grid units the view spans on each side. Every Change method passes the current values, with
 * one group replaced, to UpdateProperties, which stores them and then recomputes all derived
 * properties in one pass. The YLayout choice places the zero point horizontally and the XLayout
 * choice places it vertically; the axis denominators are used only when a layout falls to the
 * default branch.
 */
using System;

namespace MathEngine
{
    public class GraphModel
{
    public const int DefaultGridStep = 70;
    public const int Default_X_Axis_Denominator = 2;
    public const int Default_Y_Axis_Denominator = 2;
    public const AxisLayoutX Default_X_Layout = AxisLayoutX.Center;
    public const AxisLayoutY Default_Y_Layout = AxisLayoutY.Center;

    public double Width { get; private set; }
    public double Height { get; private set; }
    public int GridStep { get; private set; }
    public int X_Axis_Denominator { get; private set; }
    public int Y_Axis_Denominator { get; private set; }
    public AxisLayoutX XLayout { get; private set; }
    public AxisLayoutY YLayout { get; private set; }

    public int X_Center { get; private set; }
    public int X_Zero { get; private set; }
    public double X_Max { get; private set; }
    public double X_Min { get; private set; }

    public int Y_Center { get; private set; }
    public int Y_Zero { get; private set; }
    public double Y_Max { get; private set; }
    public double Y_Min { get; private set; }

    public GraphModel(double width, double height, int gridStep = DefaultGridStep,
        int x_Axis_Denominator = Default_X_Axis_Denominator, int y_Axis_Denominator = Default_Y_Axis_Denominator)
    {
        // The layouts are set first because the call below passes XLayout and YLayout back in as
        // arguments.
        this.XLayout = Default_X_Layout;
        this.YLayout = Default_Y_Layout;
        UpdateProperties(width, height, gridStep, x_Axis_Denominator, y_Axis_Denominator, XLayout, YLayout);
    }

    public void ChangeSize(double width, double height)
    {
        UpdateProperties(width, height, GridStep, X_Axis_Denominator, Y_Axis_Denominator, XLayout, YLayout);
    }

    public void ChangeGridStep(int gridStep)
    {
        UpdateProperties(Width, Height, gridStep, X_Axis_Denominator, Y_Axis_Denominator, XLayout, YLayout);
    }

    public void ChangeAxisDenominators(int x_axis, int y_axis)
    {
        UpdateProperties(Width, Height, GridStep, x_axis, y_axis, XLayout, YLayout);
    }

    public void ChangeAxisLayout(AxisLayoutX xLayout, AxisLayoutY yLayout)
    {
        UpdateProperties(Width, Height, GridStep, X_Axis_Denominator, Y_Axis_Denominator, xLayout, yLayout);
    }

    /// <summary>
    /// The raw inputs are stored before any Get_ method runs, since those methods read Width,
    /// Height, GridStep and the layouts from the properties rather than from the parameters;
    /// gridStep must be positive or the while loops below never end.
    /// </summary>
    public void UpdateProperties(double width, double height, int gridStep,
        int x_Axis_Denominator, int y_Axis_Denominator, AxisLayoutX xLayout, AxisLayoutY yLayout)
    {
        this.Width = width;
        this.Height = height;
        this.GridStep = gridStep;
        this.X_Axis_Denominator = x_Axis_Denominator;
        this.Y_Axis_Denominator = y_Axis_Denominator;
        this.XLayout = xLayout;
        this.YLayout = yLayout;

        X_Center = Get_Horizontal_Center();
        X_Zero = Get_X_Zero();
        X_Max = Get_X_Max();
        X_Min = Get_X_Min();

        Y_Center = Get_Vertical_Center();
        Y_Zero = Get_Y_Zero();
        Y_Max = Get_Y_Max();
        Y_Min = Get_Y_Min();
    }

    private int Get_Horizontal_Center()
    {
        // Rounds half the width down to a whole number of grid steps: width 500 and step 70 give
        // floor(3.57) = 3, so 210 pixels.
        return (int)(Math.Floor(Width / GridStep / 2) * GridStep);
    }

    private int Get_Vertical_Center()
    {
        return (int)(Math.Floor(Height / GridStep / 2) * GridStep);
    }

    private int Get_X_Zero()
    {
        switch (YLayout)
        {
            case AxisLayoutY.Center:
                return Get_Horizontal_Center();
            case AxisLayoutY.LeftAlign:
                return GridStep;
            default:
                // Places zero at a whole number of steps equal to width divided by the Y
                // denominator, e.g. width 500, step 70, denominator 2 gives 210.
                return (int)(Math.Floor(Width / GridStep / Y_Axis_Denominator) * GridStep);
        }
    }

    private double Get_X_Min()
    {
        double distance = Get_X_Zero();
        int count = 0;
        // Counts whole steps while more than one step remains, so the leftover stays in (0,
        // GridStep]; with zero at 210 and step 70 this gives count 2 and distance 70, so X_Min is
        // -3.
        while (distance > GridStep)
        {
            count += 1;
            distance -= GridStep;
        }
        return -(count + distance * 1.0 / GridStep);
    }

    private double Get_X_Max()
    {
        // With width 500 and zero at 210 the distance is 290, which the loop splits into 4 steps
        // and 10 pixels, so X_Max is about 4.14.
        double distance = Width - Get_X_Zero();
        int count = 0;
        while (distance > GridStep)
        {
            count += 1;
            distance -= GridStep;
        }
        return count + distance * 1.0 / GridStep;
    }

    private int Get_Y_Zero()
    {
        switch (XLayout)
        {
            case AxisLayoutX.Center:
                return Get_Vertical_Center();
            case AxisLayoutX.BottomAlign:
                // Bottom alignment puts the zero one grid step above the bottom edge.
                return (int)Math.Floor(Height) - GridStep;
            default:
                return (int)(Math.Floor(Height / GridStep / X_Axis_Denominator) * GridStep);
        }
    }

    private double Get_Y_Min()
    {
        // The zero lies at or above the bottom edge, so this distance is usually zero or negative
        // and the loop does not run: height 700 with a centred zero at 350 gives -350 / 70 = -5.
        double distance = Get_Y_Zero() - Height;
        int count = 0;
        while (distance > GridStep)
        {
            count += 1;
            distance -= GridStep;
        }
        return count + distance * 1.0 / GridStep;
    }

    private double Get_Y_Max()
    {
        // Y_Max measures from the top edge down to the zero line, counted in grid steps the same
        // way as X_Min but kept positive.
        double distance = Get_Y_Zero();
        int count = 0;
        while (distance > GridStep)
        {
            count += 1;
            distance -= GridStep;
        }
        return count + distance * 1.0 / GridStep;
    }
}
}
