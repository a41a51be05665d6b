/*
 * Draws one seven-segment character as filled hexagon polygons on a GDI+ Graphics. Setting a
 * geometry or decimal-point property goes through SetValue, which rebuilds the seven polygons, the
 * on/off table, the decimal point rectangle, the slant matrix and the bounding size, while setting
 * Value refreshes only the on/off table. DrawTo combines the stored matrix with StartPos and fills
 * each polygon in ColorOn or ColorOff. Segments and SegmentState are parallel lists that must hold
 * seven entries in the same order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace EvlaNor.Gauge
{
  /// <summary>
  /// Implementation of 7 segmented digital display unit.
  /// </summary>
  class SegmentedDisplayUnit
  {
    int W;
    int L;
    /// <summary>
    /// Half of W by integer division, recomputed on every rebuild and used for the pointed segment
    /// ends.
    /// </summary>
    int w;
    int d;
    bool _DpOn;
    bool _DpVisible;
    int _DpSize;
    int _DpPadding;
    bool _Italic;

    /// <summary>
    /// Numeric value to represent on display.
    /// Supports 0 to 9, '-' and space.
    /// </summary>
    public char Value
    {
      get { return _Value; }
      // The character is stored before the table is rebuilt, so an unsupported one stays in _Value
      // after the exception and later rebuilds throw again.
      set { _Value = value; UpdateSegmentStates(); }
    }

    /// <summary>
    /// Segment width in pixels
    /// </summary>
    public int SegmentWidth { get { return W; } set { SetValue(ref W, value); } }

    /// <summary>
    /// Segment length in pixels
    /// </summary>
    public int SegmentLength { get { return L; } set { SetValue(ref L, value); } }

    /// <summary>
    /// Padding around each segment
    /// </summary>
    public int SegmentGap { get { return d; } set { SetValue(ref d, value); } }

    /// <summary>
    /// Display unit width
    /// </summary>
    public int Width { get { return BoundedRectangle.Width; } }

    /// <summary>
    /// Display unit height
    /// </summary>
    public int Height { get { return BoundedRectangle.Height; } }

    public bool DecimalPointOn
    {
      get { return _DpOn; }
      set { SetValue(ref _DpOn, value); }
    }

    /// <summary>
    /// Gates both placing the decimal point rectangle and drawing it; turning it on triggers a
    /// rebuild that places it.
    /// </summary>
    public bool DecimalPointVisible
    {
      get { return _DpVisible; }
      set { SetValue(ref _DpVisible, value); }
    }

    /// <summary>
    /// Size of decimal point in pixel
    /// </summary>
    public int DecimalPointSize
    {
      get { return _DpSize; }
      set { SetValue(ref _DpSize, value); }
    }

    public int DecimalPointPadding
    {
      get { return _DpPadding; }
      set { SetValue(ref _DpPadding, value); }
    }

    Rectangle DecimalPointRec { get; set; }

    /// <summary>
    /// Get or Set the value to enable segment skewing
    /// </summary>
    public bool Italic
    {
      get { return _Italic; }
      set { SetValue(ref _Italic, value); }
    }

    /// <summary>
    /// Common setter function with recalculation of segments.
    /// </summary>
    internal void SetValue<T>(ref T property, T value)
    {
      // For value types the null check is always true, so only an unchanged value skips the
      // rebuild.
      if (property != null && property.Equals(value)) return;
      property = value;
      RecalculateSegments();
    }

    /// <summary>
    /// Location where to display
    /// </summary>
    public Point StartPos { get; set; } = new Point(0, 0);

    char _Value = '0';
    public Color ColorOn { get; set; } = Color.Red;
    public Color ColorOff { get; set; } = Color.DimGray;

    List<Point[]> Segments { get; set; } = new List<Point[]>();
    List<int> SegmentState { get; set; } = new List<int>();


    public SegmentedDisplayUnit()
    {
      // W and L are set through the fields, so the first rebuild happens when DecimalPointSize
      // goes through SetValue.
      W = 6; L = 20;
      w = W / 2;
      d = 1;
      DecimalPointSize = 6;
      RecalculateSegments();
    }

    Rectangle BoundedRectangle { get; set; }
    Matrix TransMatrix { get; set; }

    /// <summary>
    /// Segments are added as top, upper right, lower right, bottom, lower left, upper left, middle,
    /// matching the state table columns. With W=6, L=20, d=1 (w=3) the top bar spans x 4..24, the
    /// right bars start at x 22 and the bottom bar lies at y 44..50, giving a 28 by 50 box.
    /// </summary>
    void RecalculateSegments()
    {
      w = W / 2;
      Segments.Clear();
      Segments.Add(GetHorizontalSegment(w + d, 0));
      Segments.Add(GetVerticalSegment(L + 2 * d, w + d));
      Segments.Add(GetVerticalSegment(L + 2 * d, w + L + 3 * d));
      Segments.Add(GetHorizontalSegment(w + d, 2 * L + 4 * d));
      Segments.Add(GetVerticalSegment(0, w + L + 3 * d));
      Segments.Add(GetVerticalSegment(0, w + d));
      Segments.Add(GetHorizontalSegment(w + d, L + 2 * d));
      UpdateSegmentStates();

      // The local function below reads r, so r must be set before the call.
      Rectangle r = GetSegmentsRectangle();
      getDecimalPointRectangle();

      TransMatrix = new Matrix();
      // Shear moves x by -0.1 times y, so a point at y 50 moves 5 pixels left and the digit leans
      // right.
      if (Italic) TransMatrix.Shear(-0.1f, 0); //X -10%

      //Calculate Bounding Rectangle
      Region bound = new Region(r);
      // GetRegionScans returns the transformed region as horizontal strips; a plain rectangle
      // gives one, a sheared one several, merged below into one box.
      var Scans = bound.GetRegionScans(TransMatrix);
      BoundedRectangle = Rectangle.Round(Scans[0]);
      if (Scans.Length > 1)
      {
        int X, Y; X = Y = int.MaxValue;
        int Right, Bottom; Right = Bottom = int.MinValue;
        foreach (RectangleF rect in Scans)
        {
          X = Math.Min(X, (int)rect.X);
          Y = Math.Min(Y, (int)rect.Y);
          Right = Math.Max(Right, (int)rect.Right);
          Bottom = Math.Max(Bottom, (int)rect.Bottom);
        }
        BoundedRectangle = new Rectangle(X, Y, Right - X, Bottom - Y);
      }

      // With Italic on, the 28 by 50 box spans roughly x -5 to 28; translating by 5 brings its
      // left edge back to StartPos. BoundedRectangle keeps the negative X, but only its size is
      // exposed.
      if (BoundedRectangle.X < 0)
        TransMatrix.Translate(-BoundedRectangle.X, 0);

      void getDecimalPointRectangle()
      {
        if (!DecimalPointVisible) return;
        // With size 6 and no padding on a 28 by 50 box this gives a 6 by 6 square at (25, 44),
        // bottom aligned and centred on the right edge.
        Point topLeft = new Point(r.Right, r.Bottom);
        topLeft.Y -= DecimalPointSize;
        topLeft.X -= DecimalPointSize / 2;
        topLeft.X += DecimalPointPadding;
        DecimalPointRec = new Rectangle(topLeft, new Size(DecimalPointSize, DecimalPointSize));
      }
    }

    void UpdateSegmentStates()
    {
      SegmentState.Clear();
      // Each row lists segments in build order with 1 for lit; for example 7 lights the top and
      // both right segments.
      switch (Value)
      {
        case ' ': SegmentState.AddRange(new int[7]); break;
        case '0': SegmentState.AddRange(new int[] { 1, 1, 1, 1, 1, 1, 0 }); break;
        case '1': SegmentState.AddRange(new int[] { 0, 1, 1, 0, 0, 0, 0 }); break;
        case '2': SegmentState.AddRange(new int[] { 1, 1, 0, 1, 1, 0, 1 }); break;
        case '3': SegmentState.AddRange(new int[] { 1, 1, 1, 1, 0, 0, 1 }); break;
        case '4': SegmentState.AddRange(new int[] { 0, 1, 1, 0, 0, 1, 1 }); break;
        case '5': SegmentState.AddRange(new int[] { 1, 0, 1, 1, 0, 1, 1 }); break;
        case '6': SegmentState.AddRange(new int[] { 1, 0, 1, 1, 1, 1, 1 }); break;
        case '7': SegmentState.AddRange(new int[] { 1, 1, 1, 0, 0, 0, 0 }); break;
        case '8': SegmentState.AddRange(new int[] { 1, 1, 1, 1, 1, 1, 1 }); break;
        case '9': SegmentState.AddRange(new int[] { 1, 1, 1, 1, 0, 1, 1 }); break;
        case '-': SegmentState.AddRange(new int[] { 0, 0, 0, 0, 0, 0, 1 }); break;
        default: throw new IndexOutOfRangeException("Value out of range [0 to 9, -]!");
      }
    }

    Rectangle GetSegmentsRectangle()
    {
      if (Segments.Count == 0) return new Rectangle();
      Point[] points = Segments.SelectMany(x => x).ToArray();
      int X, Y; X = Y = int.MaxValue;
      int Right, Bottom; Right = Bottom = int.MinValue;
      foreach (Point p in points)
      {
        X = Math.Min(X, p.X); Right = Math.Max(Right, p.X);
        Y = Math.Min(Y, p.Y); Bottom = Math.Max(Bottom, p.Y);
      }
      return new Rectangle(X, Y, Right - X, Bottom - Y);
    }

    /// <summary>
    /// A hexagon L long and W thick, pointed at both ends at height w, then shifted by (dx, dy).
    /// </summary>
    Point[] GetHorizontalSegment(int dx, int dy)
    {
      Point[] p = new Point[6];
      p[0] = new Point(0, w);
      p[1] = new Point(w, 0);
      p[2] = new Point(L - w, 0);
      p[3] = new Point(L, w);
      p[4] = new Point(L - w, W);
      p[5] = new Point(w, W);
      for (int i = 0; i < p.Length; i++)
        p[i].Offset(dx, dy);
      return p;
    }

    Point[] GetVerticalSegment(int dx, int dy)
    {
      Point[] p = new Point[6];
      p[0] = new Point(0, w);
      p[1] = new Point(w, 0);
      p[2] = new Point(W, w);
      p[3] = new Point(W, L - w);
      p[4] = new Point(w, L);
      p[5] = new Point(0, L - w);
      for (int i = 0; i < p.Length; i++)
        p[i].Offset(dx, dy);
      return p;
    }

    /// <summary>
    /// Draw segment to supplied graphics instance.
    /// </summary>
    public void DrawTo(Graphics g)
    {
      // Cloned so the per-draw StartPos offset does not build up in TransMatrix; appended, so the
      // slant does not shift StartPos.
      Matrix current = TransMatrix.Clone();
      current.Translate(StartPos.X, StartPos.Y, MatrixOrder.Append);
      // Replaces any transform g carried, and ResetTransform afterwards leaves the identity rather
      // than the earlier one.
      g.Transform = current;
      int Index = 0;
      foreach (var seg in Segments)
      {
        // Index walks SegmentState in step with Segments.
        using (SolidBrush brush = new SolidBrush(SegmentState[Index++] == 0 ? ColorOff : ColorOn))
          g.FillPolygon(brush, seg);
      }
      if (DecimalPointVisible)
        using (SolidBrush brush = new SolidBrush(DecimalPointOn ? ColorOn : ColorOff))
          g.FillEllipse(brush, DecimalPointRec);
      g.ResetTransform();
      current.Dispose();
    }
  }
}
