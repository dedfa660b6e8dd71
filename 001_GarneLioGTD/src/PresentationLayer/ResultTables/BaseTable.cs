/*
 * Base class for fixed-layout WPF result tables. Subclasses fix the column count in the
 * constructor and then append rows at the bottom through the protected row methods. Each row
 * method adds a 12-unit RowDefinition and fills it with Border cells built by CreateCell. AddCells
 * does the per-column work for data and header rows. The shared _evenRow flag alternates as rows
 * are added and drives the striped background when the table is bicolored.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GarneLio.GTD.PresentationLayer.ResultTables
{
  public abstract class BaseTable : GridLayout
  {
    /// <summary>
    /// Holds one alignment per grid column and is indexed by column in AddCells. Without a supplied
    /// list, every entry is the zero enum value, TextAlignment.Left.
    /// </summary>
    private readonly List<TextAlignment> _columnAlignments;
    private readonly SolidColorBrush _headerBackgroundBrush;
    private readonly SolidColorBrush _headerForegroundBrush;
    /// <summary>
    /// Taken from the bicolored argument. It switches AddCells to striped rows and shared inner
    /// borders.
    /// </summary>
    private readonly bool _useCellBound;
    /// <summary>
    /// Starts false and flips after each appended row. AddRow highlights a row while the flag is
    /// false, so the first data row is striped.
    /// </summary>
    private bool _evenRow;

    /// <summary>
    /// numberOfColumns is truncated to int, so 3.7 gives three columns.
    /// </summary>
    protected BaseTable(double numberOfColumns, bool bicolored = false, IList<TextAlignment> columnAlignments = null)
    {
      // The alignments are copied into a new list, so later changes to the caller's list do not
      // affect the table.
      _columnAlignments = columnAlignments != null ? new List<TextAlignment>(columnAlignments) : new List<TextAlignment>(new TextAlignment[(int)numberOfColumns]);
      _headerBackgroundBrush = new SolidColorBrush(Color.FromRgb(200, 201, 206));
      _headerForegroundBrush = new SolidColorBrush(Color.FromRgb(20, 51, 132));
      _useCellBound = bicolored;
      for (int index = 0; index < (int)numberOfColumns; ++index)
        ColumnDefinitions.Add(new ColumnDefinition());
    }

    protected void AddRow(params string[] columnValues)
    {
      AddCells(FontWeights.Normal, !_evenRow, 0, columnValues);
    }

    protected void AddHeaderRow(params string[] columnValues)
    {
      // The flag is saved here and restored below, so a header row leaves the stripe sequence
      // where it was. A header followed by a row still shades that first data row.
      bool evenRow = _evenRow;
      // Header cells start at column 0, so every column gets a cell in a header row.
      AddCells(FontWeights.Bold, evenRow, 0, columnValues);
      _evenRow = evenRow;
    }

    protected void AddInformationRow(string infoText)
    {
      // The cell spans every column with a transparent, bold, left-aligned text and still counts
      // as one row in the stripe sequence.
      Border cell = CreateCell(infoText, TextAlignment.Left, Brushes.Transparent, FontWeights.Bold);
      RowDefinition rowDefinition = new RowDefinition();

      double lineHeight = 12.0;
      rowDefinition.Height = new GridLength(lineHeight);
      RowDefinitions.Add(rowDefinition);
      cell.SetValue(Grid.RowProperty, RowDefinitions.Count - 1);
      cell.SetValue(Grid.RowSpanProperty, 1);
      cell.SetValue(Grid.ColumnProperty, 0);
      cell.SetValue(Grid.ColumnSpanProperty, ColumnDefinitions.Count);
      Children.Add(cell);
      _evenRow = !_evenRow;
    }

    protected void AddEmptyRow()
    {
      // A white spacer that spans all columns. Like an information row, it flips the stripe flag.
      Border cell = CreateCell("", TextAlignment.Left, Brushes.White, FontWeights.Normal);
      RowDefinition rowDefinition = new RowDefinition();

      double lineHeight = 12.0;
      rowDefinition.Height = new GridLength(lineHeight);
      RowDefinitions.Add(rowDefinition);
      cell.SetValue(Grid.RowProperty, RowDefinitions.Count - 1);
      cell.SetValue(Grid.RowSpanProperty, 1);
      cell.SetValue(Grid.ColumnProperty, 0);
      cell.SetValue(Grid.ColumnSpanProperty, ColumnDefinitions.Count);
      Children.Add(cell);
      _evenRow = !_evenRow;
    }

    private void AddCells(FontWeight fontWeight, bool highlighted, int startColumn, params string[] columnValues)
    {
      RowDefinition rowDefinition = new RowDefinition();

      double lineHeight = 12.0;
      rowDefinition.Height = new GridLength(lineHeight);
      RowDefinitions.Add(rowDefinition);

      for (int index = startColumn; index < ColumnDefinitions.Count; ++index)
      {
        // Columns past the end of columnValues get an empty cell, so a short array still fills the
        // row. Values beyond the column count are ignored.
        string str = index >= columnValues.Length ? "" : columnValues[index];
        Brush brush = Brushes.White;
        // Plain tables shade only column 0 grey. Bicolored tables paint whole highlighted rows
        // AliceBlue and leave the rest white.
        if (index == 0 && !_useCellBound)
          brush = _headerBackgroundBrush;
        else if (_useCellBound && highlighted)
          brush = Brushes.AliceBlue;

        Border connectedBorder = CreateCell(str, _columnAlignments[index], brush, fontWeight);
        connectedBorder.SetValue(Grid.RowProperty, RowDefinitions.Count - 1);
        connectedBorder.SetValue(Grid.RowSpanProperty, 1);
        connectedBorder.SetValue(Grid.ColumnProperty, index);
        connectedBorder.SetValue(Grid.ColumnSpanProperty, 1);
        if (_useCellBound)
        {
          // In bicolored tables only column 0 keeps a left edge, so neighbouring cells share one
          // 1-unit line instead of drawing two.
          if (index == 0)
            connectedBorder.BorderThickness = new Thickness(1, 1, 1, 1);
          else if (index == columnValues.Length - 1)
            connectedBorder.BorderThickness = new Thickness(0, 1, 1, 1);
          else
            connectedBorder.BorderThickness = new Thickness(0, 1, 1, 1);
        }
        else
          connectedBorder.BorderThickness = new Thickness(1, 1, 1, 1);
        Children.Add(connectedBorder);
      }

      _evenRow = !_evenRow;
    }

    /// <summary>
    /// Each cell gets a grey 1-unit border on all sides, which AddCells then overrides per column.
    /// </summary>
    private static Border CreateCell(string text, TextAlignment alignment, Brush background, FontWeight fontWeight)
    {
      Border border = new Border
      {
        Background = background,
        BorderBrush = Brushes.Gray,
        Padding = new Thickness(2, 1, 1, 1),
        BorderThickness = new Thickness(1, 1, 1, 1)
      };
      TextBlock textBlock = new TextBlock
      {
        Text = text,
        HorizontalAlignment = HorizontalAlignment.Stretch,
        TextAlignment = alignment,
        FontSize = 10,
        Foreground = Brushes.Black,
        Background = Brushes.Transparent,
        VerticalAlignment = VerticalAlignment.Center,
        FontWeight = fontWeight,
        SnapsToDevicePixels = true,
        TextWrapping = TextWrapping.Wrap
      };
      border.Child = textBlock;
      return border;
    }
  }
}
