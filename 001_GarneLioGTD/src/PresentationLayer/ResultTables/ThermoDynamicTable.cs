/*
 * A WPF grid that shows the thermodynamic results of one engine mode, one row per part load. The
 * constructor stores its settings in dependency properties. Each ChangeResult call clears the grid
 * and rebuilds it from a ThermoDynamicTableDataProvider's column specifications, unit row and data
 * rows. Grid row 0 holds the group headings, row 1 the column headers, row 2 the units and rows 3
 * onward the values, with column 0 reserved for the load. Clicking a load cell raises
 * SelectedLoadChanged with that load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using GarneLio.GTD.BusinessLayer.Common.DataModels.ResultModels;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.PresentationLayer.ResultTables
{
  public class ThermoDynamicTable : GridLayout
  {
    /// <summary>
    /// XmlSpecification, ConditionType, EngineFuelMode and AgeCondition are read only in
    /// ChangeResult, so changing them takes effect on the next rebuild.
    /// </summary>
    public static readonly DependencyProperty XmlSpecificationProperty = DependencyProperty.Register(nameof (XmlSpecification), typeof (string), typeof (ThermoDynamicTable), new PropertyMetadata(string.Empty));
    public static readonly DependencyProperty ConditionTypeProperty = DependencyProperty.Register(nameof (ConditionType), typeof (ConditionType), typeof (ThermoDynamicTable), new PropertyMetadata(ConditionType.None));
    public static readonly DependencyProperty EngineFuelModeProperty = DependencyProperty.Register(nameof (EngineFuelMode), typeof (EngineMode), typeof (ThermoDynamicTable), new PropertyMetadata(EngineMode.MissingMode));
    public static readonly DependencyProperty AgeConditionProperty = DependencyProperty.Register(nameof (AgeCondition), typeof (AgeCondition), typeof (ThermoDynamicTable), new PropertyMetadata(AgeCondition.None));
    public static readonly DependencyProperty PartloadsProperty = DependencyProperty.Register(nameof (Partloads), typeof (List<double>), typeof (ThermoDynamicTable), new PropertyMetadata(new List<double>()));
    private readonly Brush _headerBackgroundBrush;
    private readonly Brush _headerForegroundBrush;
    /// <summary>
    /// Background for cells whose data is not marked visible.
    /// </summary>
    private readonly Brush _highlightedWarningBrush;
    private bool _evenColumn;
    private EventHandler<SelectedLoadChangedEventArgs> _selectedLoadChanged;

    public string XmlSpecification
    {
      get
      {
        return (string) this.GetValue(XmlSpecificationProperty);
      }

      set
      {
        this.SetValue(XmlSpecificationProperty, value);
      }
    }

    public ConditionType ConditionType
    {
      get
      {
        return (ConditionType) this.GetValue(ConditionTypeProperty);
      }

      set
      {
        this.SetValue(ConditionTypeProperty, value);
      }
    }

    public EngineMode EngineFuelMode
    {
      get
      {
        return (EngineMode) this.GetValue(EngineFuelModeProperty);
      }

      set
      {
        this.SetValue(EngineFuelModeProperty, value);
      }
    }

    public AgeCondition AgeCondition
    {
      get
      {
        return (AgeCondition) this.GetValue(AgeConditionProperty);
      }

      set
      {
        this.SetValue(AgeConditionProperty, value);
      }
    }

    public List<double> Partloads
    {
      get
      {
        return (List<double>) this.GetValue(PartloadsProperty);
      }

      set
      {
        this.SetValue(PartloadsProperty, value);
      }
    }

    /// <summary>
    /// The partloads argument is stored in Partloads, but ChangeResult replaces it with its own
    /// argument.
    /// </summary>
    public ThermoDynamicTable(string xmlSpecification, EngineMode engineFuelMode, AgeCondition ageCondition, List<double> partloads, ConditionType conditionType = ConditionType.None)
    {
      _headerBackgroundBrush = new SolidColorBrush(Color.FromRgb(61, 214, 222));
      _headerForegroundBrush = new SolidColorBrush(Color.FromRgb(232, 118, 10));
      _highlightedWarningBrush = new SolidColorBrush(Colors.Red);
      XmlSpecification = xmlSpecification;
      EngineFuelMode = engineFuelMode;
      AgeCondition = ageCondition;
      Partloads = partloads;
      ConditionType = conditionType;
    }

    /// <summary>
    /// Add and remove are synchronized, so they lock on the table instance.
    /// </summary>
    public event EventHandler<SelectedLoadChangedEventArgs> SelectedLoadChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        _selectedLoadChanged += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        _selectedLoadChanged -= value;
      }
    }

    /// <summary>
    /// Does nothing while no handler is attached.
    /// </summary>
    private void OnSelectedLoadChanged(SelectedLoadChangedEventArgs args)
    {
      _selectedLoadChanged?.Invoke(this, args);
    }

    /// <summary>
    /// Lays the table out afresh from a mode result: a row of group names, a row of column headers,
    /// a unit row and one row per part load (at least RowMinimum rows), the load in the first column.
    /// A click on a load raises SelectedLoadChanged; a right click on a header copies it with its unit.
    /// </summary>
    public void ChangeResult(ModeResult modeResult, List<double> partloads)
    {
      // Clearing the children and both definition lists first makes every call a full rebuild, so
      // repeated calls do not stack tables.
      Partloads = partloads;
      Children.Clear();
      RowDefinitions.Clear();
      ColumnDefinitions.Clear();
      // An AgeCondition of None selects the provider constructor without an age argument.
      ThermoDynamicTableDataProvider provider = AgeCondition == AgeCondition.None
        ? new ThermoDynamicTableDataProvider(XmlSpecification, modeResult, EngineFuelMode, partloads, ConditionType)
        : new ThermoDynamicTableDataProvider(XmlSpecification, modeResult, EngineFuelMode, partloads, ConditionType, AgeCondition);
      // The unit row and every data row run parallel to this list: position i belongs to
      // columns[i].
      List<ColumnSpecification> columns = provider.GetColumnSpecifications().ToList();
      List<TableCellData> unitRow = provider.GetUnitRow();
      List<List<TableCellData>> dataRows = provider.GetDataRows();
      // The row count is three heading rows plus the larger of the data row count and RowMinimum.
      // For example, 4 data rows with RowMinimum 6 give 9 rows, and rows 7 and 8 stay empty.
      for (int row = 3 + Math.Max(dataRows.Count, (int) provider.TableSpecification.RowMinimum); row > 0; --row)
        RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
      // Column 0 holds the loads. Its heading and unit sit in rows 1 and 2, and row 0 stays empty
      // there.
      ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
      Place(CreateCell("Load", null, null, System.Windows.TextAlignment.Right, _headerBackgroundBrush, FontWeights.Bold, 10.0), 1, 0, 1);
      Place(CreateCell("%", null, null, System.Windows.TextAlignment.Right, null, FontWeights.Normal, 10.0), 2, 0, 1);
      for (int row = 0; row < dataRows.Count; ++row)
      {
        // partloads must hold at least as many entries as there are data rows; data row i shows
        // partloads[i].
        double load = partloads[row];
        Border loadCell = CreateCell(load.ToString(), null, null, System.Windows.TextAlignment.Right, null, FontWeights.Bold);
        loadCell.Cursor = Cursors.Hand;
        // load is declared inside the loop, so each handler raises the value of its own row.
        loadCell.MouseLeftButtonUp += (sender, e) => OnSelectedLoadChanged(new SelectedLoadChangedEventArgs(load));
        Place(loadCell, row + 3, 0, 1);
      }

      foreach (ColumnGroupSpecification group in provider.TableSpecification.ColumnGroupSpecifications)
      {
        // The grid column where this group's columns start. It is compared below to see whether
        // the group added any columns.
        int groupColumn = ColumnDefinitions.Count;
        // Only the group's columns that the provider returned are shown, in the group's order.
        // Contains compares by reference, since ColumnSpecification does not override Equals.
        foreach (ColumnSpecification column in group.ColumnSpecifications.Where(columns.Contains))
        {
          int index = columns.IndexOf(column);
          int start = ColumnDefinitions.Count;
          // A specification spans Columns grid columns, and its header, unit and value cells all
          // span that same range.
          for (int i = 0; i < column.Columns; ++i)
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
          // Empty when the unit row has no value for this column.
          string unit = unitRow[index].ValueWithUnit?.SelectedUnit ?? "";
          Border header = CreateColumnHeaderCell(column);
          // Right-clicking the header copies the full header text, including any "<br>" parts,
          // with the unit on a second line.
          header.MouseRightButtonUp += (sender, e) => CopyToClipboard(column.Text, unit);
          Place(header, 1, start, column.Columns);
          Place(CreateCell(unit, null, null, System.Windows.TextAlignment.Right, null, FontWeights.Normal, 10.0), 2, start, column.Columns);
          for (int row = 0; row < dataRows.Count; ++row)
          {
            TableCellData cell = dataRows[row][index];
            // Cells not marked visible are still shown, on the red warning background. A missing
            // value shows as an empty cell.
            Place(CreateCell(cell.ValueWithUnit?.DisplayValue ?? "", null, null, System.Windows.TextAlignment.Right, cell.Visible ? null : _highlightedWarningBrush), row + 3, start, column.Columns);
          }
        }

        // A group with none of its columns shown gets neither a heading nor a spacer.
        if (ColumnDefinitions.Count == groupColumn)
          continue;
        Border groupCell = CreateCell(provider.GetGroupSpecificationName(group), null, null, System.Windows.TextAlignment.Center, _headerBackgroundBrush, FontWeights.Bold);
        ((TextBlock) groupCell.Child).Foreground = _headerForegroundBrush;
        // The heading spans all the grid columns this group just added.
        Place(groupCell, 0, groupColumn, ColumnDefinitions.Count - groupColumn);
        // Separation is always true, so every group that shows columns is followed by a 10-unit
        // spacer column.
        if (group.Separation)
        {
          ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(10.0) });
          Place(CreateEmptyColumn(), 0, ColumnDefinitions.Count - 1, 1);
        }
      }
    }

    /// <summary>
    /// The row span is left at its default of one.
    /// </summary>
    private void Place(UIElement element, int row, int column, int columnSpan)
    {
      Grid.SetRow(element, row);
      Grid.SetColumn(element, column);
      Grid.SetColumnSpan(element, columnSpan);
      Children.Add(element);
    }

    /// <summary>
    /// Builds a blank cell with the spacer's 10-unit width, placed in row 0 of each spacer column.
    /// </summary>
    private Border CreateEmptyColumn()
    {
      Border border = new Border()
      {
        Background = Brushes.Transparent,
        BorderThickness = new Thickness(0.0),
        Padding = new Thickness(2.0),
        Width = 10.0
      };
      ThermoDynamicTableTextBlock dynamicTableTextBlock = new ThermoDynamicTableTextBlock()
      {
        Background = Brushes.Transparent,
        Foreground = Brushes.Black,
        FontSize = 10.0,
        FontWeight = FontWeights.Normal,
        HorizontalAlignment = HorizontalAlignment.Stretch,
        TextAlignment = System.Windows.TextAlignment.Right,
        VerticalAlignment = VerticalAlignment.Center
      };
      border.Child = dynamicTableTextBlock;
      return border;
    }

    private Border CreateColumnHeaderCell(ColumnSpecification columnSpecification)
    {
      string[] separator = new string[1]{ "<br>" };
      // Only the part after the last "<br>" is displayed. "A<br>B" shows "B", centred; text
      // without "<br>" stays right-aligned.
      string[] stringArray = columnSpecification.Text.Split(separator, StringSplitOptions.None);
      System.Windows.TextAlignment textAlignment = stringArray.Length > 1 ? System.Windows.TextAlignment.Center : System.Windows.TextAlignment.Right;
      return this.CreateCell(stringArray[stringArray.Length - 1], new Thickness(2.0, 2.0, 1.0, 0.0), 2, textAlignment, null, FontWeights.Normal, 10.0);
    }

    private Border CreateCell(
      string text,
      Thickness? padding = null,
      int? childLevel = null,
      System.Windows.TextAlignment textAlignment = System.Windows.TextAlignment.Right,
      Brush background = null,
      FontWeight fontWeight = default (FontWeight),
      double fontSize = 12.0)
    {
      // A null padding becomes zero padding and a null background becomes transparent. These cells
      // draw no border.
      Border border1 = new Border()
      {
        Background = background == null ? Brushes.Transparent : background,
        BorderThickness = new Thickness(0.0),
        Padding = padding.GetValueOrDefault()
      };
      // IsChild is true whenever a childLevel is given; the level's value itself is not used.
      ThermoDynamicTableTextBlock dynamicTableTextBlock = new ThermoDynamicTableTextBlock()
      {
        IsChild = childLevel.HasValue,
        Background = Brushes.Transparent,
        Foreground = Brushes.Black,
        FontSize = fontSize,
        FontWeight = fontWeight,
        HorizontalAlignment = HorizontalAlignment.Stretch,
        TextAlignment = textAlignment,
        TextWrapping = TextWrapping.Wrap,
        Text = text,
        VerticalAlignment = VerticalAlignment.Center
      };
      border1.Child = dynamicTableTextBlock;
      return border1;
    }

    /// <summary>
    /// Joins the two parts with Environment.NewLine and replaces the clipboard text with the
    /// result.
    /// </summary>
    private static void CopyToClipboard(string firstLine, string secondLine)
    {
      System.Windows.Clipboard.SetText(firstLine + Environment.NewLine + secondLine);
    }
  }
}
