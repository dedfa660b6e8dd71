/*
 * A four-column BaseTable, plus a helper that cuts the unit out of a value string.
 */
using System.Collections.Generic;
using System.Windows;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using GarneLio.GTD.Common.Enums;
using TextAlignment = System.Windows.TextAlignment;

namespace GarneLio.GTD.PresentationLayer.ResultTables
{
  public class ExhaustGasTable : BaseTable
  {
    public ExhaustGasTable() : base(4)
    {
    }

    /// <summary>
    /// A string containing a degree sign yields its last two characters ("350 °C" gives "°C"). Any
    /// other string loses its first two ("1 kg/s" gives "kg/s"). Inputs shorter than two characters
    /// throw.
    /// </summary>
    public string ExtractUnitFromString(string rawString)
    {
      return rawString.Contains("°") ? rawString.Substring(rawString.Length - 2, 2) : rawString.Remove(0, 2);
    }
  }
}
