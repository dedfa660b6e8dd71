/*
 * A three-column BaseTable with default left-aligned, unstriped columns; content comes from the
 * protected base row methods.
 */
using System.Windows;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using GarneLio.GTD.Common.Enums;
using TextAlignment = System.Windows.TextAlignment;

namespace GarneLio.GTD.PresentationLayer.ResultTables
{
  public class ExhaustGasPipesTable : BaseTable
  {
    public ExhaustGasPipesTable() : base(3)
    {
    }
  }
}
