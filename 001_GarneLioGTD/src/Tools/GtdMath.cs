namespace GarneLio.GTD.Tools
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows;
  using GarneLio.GTD.Common.Constants;

  /// <summary>
  /// Class with additional math methods that may not exist in System.Math.
  /// </summary>
  public static class GtdMath
  {
    /// <summary>
    /// Rounds the provided value to the next multiple of 10.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>Value that is a multiple of ten.</returns>
    public static double RoundToMultipleOf10(double value)
    {
      // Rounds up, and negatives go toward zero: 41 gives 50, 40 stays 40, and -41 gives -40.
      double retVal = Math.Ceiling(value / 10.0) * 10;

      return retVal;
    }

    /// <summary>
    /// Rounds the provided value to the next multiple of 5.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>Value that is a multiple of five.</returns>
    public static double RoundToMultipleOf5(double value)
    {
      // Rounds up: 11 gives 15, 10 stays 10, and -6 gives -5.
      double retVal = Math.Ceiling(value / 5) * 5;

      return retVal;
    }

    /// <summary>
    /// Gets the ceiling of multiple of five for the value.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>The ceiling of the value.</returns>
    public static double CeilingMultipleOf5(double value)
    {
      // This gives the same result as RoundToMultipleOf5.
      double retVal = Math.Ceiling(value / 5) * 5;

      return retVal;
    }

    /// <summary>
    /// Determines whether the specified point lies inside the poligon by a ray algorithm.
    /// </summary>
    /// <param name="point">The point.</param>
    /// <param name="edgeList">The edge list.</param>
    /// <returns>True if the point lies inside the poligonm false otherwise.</returns>
    public static bool PointInPolygon(Point point, List<Point> edgeList, double toleranceX = 0.05)
    {
      // j starts at the last vertex, so the first edge tested is the closing edge back to vertex
      // 0, and the list need not repeat its first point. An empty list skips the loop and returns
      // false.
      int i, j = edgeList.Count - 1;
      bool inPoly = false;

      for (i = 0; i < edgeList.Count; i++)
      {
        // Each edge is tested with its smaller X first. A vertical edge falls into the else
        // branch, where the X interval is empty, so its slope is never divided by zero.
        if (edgeList[j].X < edgeList[i].X)
        {
          if (edgeList[j].X <= point.X && point.X < edgeList[i].X)
          {
            double middle = (edgeList[i].Y - edgeList[j].Y) / (edgeList[i].X - edgeList[j].X);
            double inXValue = ((point.X - edgeList[j].X) * middle) + edgeList[j].Y;
            // The ray goes toward increasing Y. Each edge crossed at the point's X flips the
            // result, and an odd count means inside.
            if (point.Y < inXValue)
            {
              inPoly = !inPoly;
            }
          }
        }
        else
        {
          if (edgeList[i].X < point.X && point.X <= edgeList[j].X)
          {
            double middle = (edgeList[i].Y - edgeList[j].Y) / (edgeList[i].X - edgeList[j].X);
            double inXValue = ((point.X - edgeList[j].X) * middle) + edgeList[j].Y;

            if (point.Y <= inXValue)
            {
              inPoly = !inPoly;
            }
          }
        }

        j = i;
      }

      return inPoly;
    }

    /// <summary>
    /// Return true if polygon contains other polygon entirely.
    /// </summary>
    /// <param name="polygonPoints">The polygon points.</param>
    /// <param name="secondPolygonPoints">The second polygon points.</param>
    /// <returns>True if one polygon is part of the other.</returns>
    public static bool PolygonPartOfPolygon(List<Point> polygonPoints, List<Point> secondPolygonPoints)
    {
      bool retVal = true;

      foreach (var pointOfPolygon in polygonPoints)
      {
        // Only the vertices are tested. An empty polygonPoints list returns true.
        if (!GtdMath.PointInPolygon(pointOfPolygon, secondPolygonPoints))
        {
          retVal = false;
          break;
        }
      }

      return retVal;
    }

    /// <summary> 
    /// Determines how far the polygon lies inside the other polygon. 
    /// </summary> 
    /// <param name="polygonPoints">The polygon points.</param> 
    /// <param name="secondPolygonPoints">The second polygon points.</param> 
    /// <returns>0 if the polygon lies entirely inside the other, 1 if it lies partly outside, 2 if it lies entirely outside.</returns> 
    public static int PolygonPartOfPolygonWithDetail(List<Point> polygonPoints, List<Point> secondPolygonPoints)
    {
      int retVal = 0;
      int pointsOutsideOfPolygon = 0;

      foreach (var pointOfPolygon in polygonPoints)
      {
        if (!GtdMath.PointInPolygon(pointOfPolygon, secondPolygonPoints))
        {
          pointsOutsideOfPolygon++;
        }
      }

      // With 4 vertices, 1 outside gives 1 and all 4 outside give 2. An empty list gives 0.
      if (pointsOutsideOfPolygon > 0)
      {
        if (pointsOutsideOfPolygon != polygonPoints.Count)
        {
          retVal = 1;
        }
        else
        {
          retVal = 2;
        }
      }

      return retVal;
    }

    /// <summary>
    /// Calculates the center of the polygon area.
    /// </summary>
    /// <param name="polygonPoints">The polygon points.</param>
    /// <returns>The center point of the polygon.</returns>
    public static Point GetCentroidOfPolygon(List<Point> polygonPoints)
    {
      // if there is no point return the empty one
      if (polygonPoints.Count == 0)
      {
        return new Point();
      }

      // if there is only one point, return it
      if (polygonPoints.Count == 1)
      {
        return polygonPoints[0];
      }

      // The result is the middle of the bounding box. For (0,0),(4,0),(0,4) it is (2,2).
      var maxX = polygonPoints.Max(x => x.X);
      var maxY = polygonPoints.Max(x => x.Y);

      var minX = polygonPoints.Min(x => x.X);
      var minY = polygonPoints.Min(x => x.Y);

      var x0 = minX + ((maxX - minX) / 2);
      var y0 = minY + ((maxY - minY) / 2);

      return new Point(x0, y0);
    }

    /// <summary>
    /// The get area of polygon.
    /// </summary>
    /// <param name="polygonPoints">The polygon points.</param>
    /// <returns>The area of the polygon.</returns>
    public static double GetAreaOfPolygon(List<Point> polygonPoints)
    {
      // if there is more or equal to three points, it is a polygon, otherwise it is not
      // if it is not a polygon return zero
      if (polygonPoints.Count < 3)
      {
        return 0d;
      }

      // else, calculate it with shoelace algorithm
      var sumOfLegs = polygonPoints.Skip(1).Select((t, i) => ((t.X - polygonPoints[i].X) * (t.Y + polygonPoints[i].Y)) / 2d).Sum();

      // This adds the closing edge from the last vertex back to the first. Abs makes the result
      // independent of winding order: the square (0,0),(1,0),(1,1),(0,1) gives 1.
      var finalArea = Math.Abs(sumOfLegs + ((polygonPoints[0].X - polygonPoints.Last().X) * (polygonPoints.Last().Y + polygonPoints[0].Y) / 2d));

      return finalArea;
    }

    /// <summary>
    /// Determines whether two lines intersect.
    /// </summary>
    /// <param name="pointALineOne">The first point of the first line.</param>
    /// <param name="pointBLineOne">The second point of the first line.</param>
    /// <param name="pointALineTwo">The first point of the second line.</param>
    /// <param name="pointBLineTwo">The second point of the second line.</param>
    /// <param name="intersection">The intersection point.</param>
    /// <returns>True if they intersect, false otherwise.</returns>
    public static bool GetIntersectionOfTwoLines(Point pointALineOne, Point pointBLineOne, Point pointALineTwo, Point pointBLineTwo, out Point intersection)
    {
      intersection = new Point();

      Vector vOne = pointBLineOne - pointALineOne;
      Vector vTwo = pointBLineTwo - pointALineTwo;

      // A zero cross product means parallel or collinear lines, or a zero-length segment. All of
      // these return false, even overlapping collinear lines.
      if (vOne.X * vTwo.Y == vOne.Y * vTwo.X)
      {
        return false;
      }

      Vector vDistance = pointALineTwo - pointALineOne;

      // t is the fraction along line one and is not limited to [0,1]. Segments (0,0)-(1,0) and
      // (2,-1)-(2,1) give t = 2 and the intersection (2,0).
      var t = ((vDistance.X * vTwo.Y) - (vDistance.Y * vTwo.X)) / ((vOne.X * vTwo.Y) - (vOne.Y * vTwo.X));

      // Catches infinity or NaN from overflow or NaN coordinates.
      if (double.IsInfinity(t) || double.IsNaN(t))
      {
        return false;
      }

      intersection = pointALineOne + (t * (vOne));

      return true;
    }

    /// <summary>
    /// Determines whether a intersection point of two lines exists. and if it exists it it lies on both intersecting lines.
    /// </summary>
    /// <param name="pointALineOne">The first point of the first line.</param>
    /// <param name="pointBLineOne">The second point of the first line.</param>
    /// <param name="pointALineTwo">The first point of the second line.</param>
    /// <param name="pointBLineTwo">The second point of the second line.</param>
    /// <param name="intersection">The intersection point.</param>
    /// <returns>True if they intersect, false otherwise.</returns>
    public static bool GetIntersectionOfTwoLinesFinite(Point pointALineOne, Point pointBLineOne, Point pointALineTwo, Point pointBLineTwo, out Point intersection)
    {
      intersection = new Point();

      // A vertical segment gives an infinite slope, so two vertical segments compare equal and
      // take the parallel branch.
      var slope1 = (pointBLineOne.Y - pointALineOne.Y) / (pointBLineOne.X - pointALineOne.X);
      var slope2 = (pointBLineTwo.Y - pointALineTwo.Y) / (pointBLineTwo.X - pointALineTwo.X);

      if (slope1 == slope2)
      {
        // Parallel lines count as intersecting only when both start at the same point, and that
        // point is returned.
        if ((pointALineOne.X == pointALineTwo.X) && (pointALineOne.Y == pointALineTwo.Y))
        {
          intersection = pointALineOne;
          return true;
        }

        return false;
      }

      var one = (pointALineOne.X * pointBLineOne.Y) - (pointALineOne.Y * pointBLineOne.X);
      var two = (pointALineTwo.X * pointBLineTwo.Y) - (pointALineTwo.Y * pointBLineTwo.X);
      // This is the determinant denominator of the line-line formula. It is not zero here because
      // the slopes differ.
      var length = (pointALineOne.X - pointBLineOne.X) * (pointALineTwo.Y - pointBLineTwo.Y) - (pointALineOne.Y - pointBLineOne.Y) * (pointALineTwo.X - pointBLineTwo.X);

      var intersectX = (one * (pointALineTwo.X - pointBLineTwo.X) - ((pointALineOne.X - pointBLineOne.X) * two)) / length;
      var intersectY = (one * (pointALineTwo.Y - pointBLineTwo.Y) - ((pointALineOne.Y - pointBLineOne.Y) * two)) / length;

      intersection = new Point(intersectX, intersectY);

      // intersection is set even when false is returned, so callers get the crossing of the
      // infinite lines when the segments miss.
      if (DoLinesIntersectFinite(pointALineOne, pointBLineOne, pointALineTwo, pointBLineTwo))
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Determines whether a intersection point of two lines exists only within their respective line segments.
    /// </summary>
    /// <param name="pointALineOne">The first point of the first line.</param>
    /// <param name="pointBLineOne">The second point of the first line.</param>
    /// <param name="pointALineTwo">The first point of the second line.</param>
    /// <param name="pointBLineTwo">The second point of the second line.</param>
    /// <returns>True if they intersect within their respective line segments, false otherwise.</returns>
    public static bool DoLinesIntersectFinite(Point pointALineOne, Point pointBLineOne, Point pointALineTwo, Point pointBLineTwo)
    {
      // r is the position along segment one and s along segment two. Both must lie in [0,1], so
      // segments touching at an endpoint count as intersecting.
      double q = ((pointALineOne.Y - pointALineTwo.Y) * (pointBLineTwo.X - pointALineTwo.X)) - ((pointALineOne.X - pointALineTwo.X) * (pointBLineTwo.Y - pointALineTwo.Y));
      double d = ((pointBLineOne.X - pointALineOne.X) * (pointBLineTwo.Y - pointALineTwo.Y)) - ((pointBLineOne.Y - pointALineOne.Y) * (pointBLineTwo.X - pointALineTwo.X));

      // Parallel or collinear segments return false, even when they overlap.
      if (d == 0)
      {
        return false;
      }

      var r = q / d;

      q = ((pointALineOne.Y - pointALineTwo.Y) * (pointBLineOne.X - pointALineOne.X)) - ((pointALineOne.X - pointALineTwo.X) * (pointBLineOne.Y - pointALineOne.Y));
      var s = q / d;

      if (r < 0 || r > 1 || s < 0 || s > 1)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Gets the distance between two points.
    /// </summary>
    /// <param name="pointOne">The first point.</param>
    /// <param name="pointTwo">The second point.</param>
    /// <returns>The calculated distance.</returns>
    public static double GetDistanceBetweenPoints(Point pointOne, Point pointTwo)
    {
      return Math.Sqrt(Math.Pow(pointOne.X - pointTwo.X, 2) + Math.Pow(pointOne.Y - pointTwo.Y, 2));
    }

    /// <summary>
    /// Gets the number of decimal places.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>Decimal count.</returns>
    public static int GetDecimalPlaces(double value)
    {
      // if tuned value is already an integer, skip it
      if (Math.Abs(value % 1) <= NumericConstants.DefaultTolerance)
      {
        return 0;
      }

      // do the tuning
      int exponent = 0;

      // The bands map small values to negative exponents: 0.00003 gives -4 and 0.01 gives -1. A
      // non-whole value above 0.02 gives 0, and any negative non-whole value falls in the first
      // band and gives -7.
      if (value <= 0.000002)
      {
        exponent = -7;
      }
      else if (0.000002 < value && value <= 0.000005)
      {
        exponent = -6;
      }
      else if (0.000005 < value && value <= 0.00002)
      {
        exponent = -5;
      }
      else if (0.00002 < value && value <= 0.00005)
      {
        exponent = -4;
      }
      else if (0.00005 < value && value <= 0.0002)
      {
        exponent = -3;
      }
      else if (0.0002 < value && value <= 0.0005)
      {
        exponent = -2;
      }
      else if (0.0005 < value && value <= 0.02)
      {
        exponent = -1;
      }

      return exponent;
    }

    /// <summary>
    /// Gets the center point of the polygon.
    /// </summary>
    /// <param name="polygon">The polygon.</param>
    /// <returns>The center point of the polygon.</returns>
    public static Point GetPolygonCenterPoint(List<Point> polygon)
    {
      if (polygon == null || polygon.Count == 0)
      {
        return new Point();
      }

      // This averages the vertices, unlike GetCentroidOfPolygon. For (0,0),(4,0),(0,4) it gives
      // (1.33,1.33). Null or empty gives (0,0).
      var X = polygon.Average(item => item.X);
      var Y = polygon.Average(item => item.Y);
      return new Point(X, Y);
    }
  }
}
