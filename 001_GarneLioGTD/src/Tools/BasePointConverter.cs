namespace GarneLio.GTD.Tools
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows;
  using GarneLio.GTD.Common.Constants;
  using GarneLio.GTD.Common.Interfaces;

  /// <summary>
  /// Converts basepoints to point list.
  /// </summary>
  public static class BasePointConverter
  {
    /// <summary>
    /// Converts the basepoint list to point list.
    /// </summary>
    /// <param name="basePoints">The base points to convert.</param>
    /// <returns>A list of <see cref="Point"/> items.</returns>
    public static List<Point> ConvertToPoints(IEnumerable<object> basePoints)
    {
      // get only valid IBasePoints, sorted
      var validPoints = basePoints
        .OfType<IBasePoint>()
        .OrderBy(item => item.Number);

      // Items that are not IBasePoint are dropped and the rest are ordered by Number, so the list
      // follows point number, not input order. Empty input gives an empty list, never null.
      List<Point> pointsAsList = new List<Point>();

      foreach (var point in validPoints)
      {
        var pointInfo = TryConvertToPoint(point);

        pointsAsList.Add(pointInfo);
      }

      return pointsAsList;
    }

    /// <summary>
    /// Converts the specified <see cref="IBasePoint"/> to a <see cref="Point"/>.
    /// </summary>
    /// <param name="basePoint">The base point to convert.</param>
    /// <returns>A new <see cref="Point"/> instance.</returns>
    public static Point TryConvertToPoint(IBasePoint basePoint)
    {
      Point point;

      // Every Number takes the default branch, so X is always Speed and Y is always Power.
      switch (basePoint.Number)
      {
        default:
          point = new Point(basePoint.Speed, basePoint.Power);
          break;
      }

      return point;
    }
  }
}
