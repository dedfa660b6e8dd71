/*
 * A Grid that gives every child the same margin, held in the ChildMargin dependency property.
 * Before the normal Grid measure runs, each child is measured within the space left after that
 * margin.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace GarneLio.GTD.PresentationLayer.ResultTables
{
  public class GridLayout : Grid
  {
    /// <summary>
    /// Defaults to 5 on every side. Changing it invalidates both measure and arrange.
    /// </summary>
    public static readonly DependencyProperty ChildMarginProperty = DependencyProperty.Register(nameof (ChildMargin), typeof (Thickness), typeof (GridLayout), new FrameworkPropertyMetadata(new Thickness(5.0))
    {
      AffectsArrange = true,
      AffectsMeasure = true
    });

    public Thickness ChildMargin
    {
      get
      {
        return (Thickness) GetValue(ChildMarginProperty);
      }

      set
      {
        SetValue(ChildMarginProperty, value);
      }
    }

    /// <summary>
    /// Applies the margin to all children at once, without waiting for a layout pass.
    /// </summary>
    public void UpdateChildMargins()
    {
      foreach (FrameworkElement child in Children)
        child.Margin = ChildMargin;
    }

    protected override Size MeasureOverride(Size availableSize)
    {
      double num1 = ChildMargin.Left + ChildMargin.Right;
      double num2 = ChildMargin.Top + ChildMargin.Bottom;
      for (int index = 0; index < Children.Count; ++index)
      {
        UIElement child = Children[index];
        if (child is FrameworkElement)
          ((FrameworkElement) child).Margin = ChildMargin;

        Size availableSize1 = new Size();

        // The margin sums are truncated: 1.5 + 1.5 stays 3, but 0.75 + 0.75 = 1.5 becomes 1. Sizes
        // that would drop below zero are clamped to 0.
        num1 = (int) num1;
        availableSize1.Width = Math.Max(0.0, availableSize.Width - num1);

        num2 = (int) num2;
        availableSize1.Height = Math.Max(0.0, availableSize.Height - num2);

        child.Measure(availableSize1);
      }

      // The Grid then measures its children again by rows and columns, and that result is what
      // this method returns.
      return base.MeasureOverride(availableSize);
    }
  }
}
