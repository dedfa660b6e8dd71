using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GarneLio.GTD.Common.Enums;

namespace GarneLio.GTD.PresentationLayer.ResultTables
{
  public class ThermoDynamicTable : GridLayout
  {
    public static readonly DependencyProperty XmlSpecificationProperty = DependencyProperty.Register(nameof (XmlSpecification), typeof (string), typeof (ThermoDynamicTable), new PropertyMetadata(string.Empty));
    public static readonly DependencyProperty ConditionTypeProperty = DependencyProperty.Register(nameof (ConditionType), typeof (ConditionType), typeof (ThermoDynamicTable), new PropertyMetadata(ConditionType.None));
    public static readonly DependencyProperty EngineFuelModeProperty = DependencyProperty.Register(nameof (EngineFuelMode), typeof (EngineMode), typeof (ThermoDynamicTable), new PropertyMetadata(EngineMode.MissingMode));
    public static readonly DependencyProperty AgeConditionProperty = DependencyProperty.Register(nameof (AgeCondition), typeof (AgeCondition), typeof (ThermoDynamicTable), new PropertyMetadata(AgeCondition.None));
    /// <summary>
    /// This default list is one instance shared by every table that never sets Partloads, so
    /// changing it affects all of them.
    /// </summary>
    public static readonly DependencyProperty PartloadsProperty = DependencyProperty.Register(nameof (Partloads), typeof (List<double>), typeof (ThermoDynamicTable), new PropertyMetadata(new List<double>()));
    private readonly Brush _headerBackgroundBrush;
    private readonly Brush _headerForegroundBrush;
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

    public ThermoDynamicTable(string xmlSpecification, EngineMode engineFuelMode, AgeCondition ageCondition, List<double> partloads, ConditionType conditionType = ConditionType.None)
    {
      _headerBackgroundBrush = new SolidColorBrush(Color.FromRgb(61, 214, 222));
      _headerForegroundBrush = new SolidColorBrush(Color.FromRgb(232, 118, 10));
      _highlightedWarningBrush = new SolidColorBrush(Colors.Red);
      // Local values set here take precedence over the registered defaults.
      XmlSpecification = xmlSpecification;
      EngineFuelMode = engineFuelMode;
      AgeCondition = ageCondition;
      Partloads = partloads;
      ConditionType = conditionType;
    }

    public event EventHandler<SelectedLoadChangedEventArgs> SelectedLoadChanged
    {
      // Synchronized locks the instance while the handler is combined, so concurrent subscriptions
      // are not lost.
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        _selectedLoadChanged += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        _selectedLoadChanged -= value;
      }
    }

    private void OnSelectedLoadChanged(SelectedLoadChangedEventArgs args)
    {
      // The field is read once, so an unsubscribe during the call cannot cause a null invocation.
      _selectedLoadChanged?.Invoke(this, args);
    }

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
      // Header text may hold several lines separated by "<br>", and only the last one is shown. It
      // is centred when there was more than one line, otherwise right-aligned. "Load<br>%" shows
      // "%" centred.
      string[] separator = new string[1]{ "<br>" };
      string[] stringArray = columnSpecification.Text.Split(separator, StringSplitOptions.None);
      System.Windows.TextAlignment textAlignment = stringArray.Length > 1 ? System.Windows.TextAlignment.Center : System.Windows.TextAlignment.Right;
      // Only the presence of childLevel matters: any value sets IsChild, and the 2 itself is never
      // read.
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
      // A null background becomes transparent, and a null padding becomes zero on all sides.
      Border border1 = new Border()
      {
        Background = background == null ? Brushes.Transparent : background,
        BorderThickness = new Thickness(0.0),
        Padding = padding.GetValueOrDefault(),
        Width = 10.0
      };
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

    private static void CopyToClipboard(string firstLine, string secondLine)
    {
      // The two lines are joined with the platform newline, so they paste as two separate lines.
      System.Windows.Clipboard.SetText(firstLine + Environment.NewLine + secondLine);
    }
  }
}
