namespace GarneLio.GTD.PresentationLayer.DataControls
{
  using BusinessLayer.InteractionLogic.ViewController;
  using Controls;
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.ComponentModel;
  using System.Linq;
  using System.Windows;
  using System.Windows.Controls;
  using GarneLio.GTD.Common.CustomEventArgs;
  using GarneLio.GTD.Common.DataObjects;

  /// <summary>
  /// Interaction logic for PartloadConfigurator.xaml
  /// </summary>
  public partial class PartloadConfigurator : UserControl, INotifyPropertyChanged
  {
    private AddPartLoadView _addPartLoadView;
    private string _value;
    /// <summary>
    /// Default range until SetPartLoadsMinMax runs. AddPartLoad treats both bounds as inclusive.
    /// </summary>
    private double _xMin = 10;
    private double _xMax = 100;
    private ObservableCollection<BasePartLoadView> _partloadViews;

    public PartloadConfigurator()
    {
      this.InitializeComponent();

      _addPartLoadView = new AddPartLoadView();
      _addPartLoadView.IsMenuOpenChanged += OnIsMenuOpenChanged;
      _addPartLoadView.TextBox.TextConfirmed += OnAddPartLoadViewTextConfirmed;
      AddPartLoadHost.Content = _addPartLoadView;

      PartloadViews = new ObservableCollection<BasePartLoadView>();

      DataContext = this;
    }

    /// <summary>
    /// Raising PropertyChanged lets the ElementName binding pick up a replaced collection.
    /// </summary>
    public ObservableCollection<BasePartLoadView> PartloadViews
    {
      get { return _partloadViews; }
      set
      {
        _partloadViews = value;
        OnPropertyChanged(nameof(PartloadViews));
      }
    }

    /// <summary>
    /// Adds part-load of given percentage
    /// </summary>
    /// <param name="percentage"></param>
    /// <param name="enabled">Default true</param>
    /// <param name="focused">Default false</param>
    /// <returns>True if partload was valid and added</returns>
    public bool AddPartLoad(double percentage, bool? enabled = null, bool? focused = null)
    {
      // Rejects values outside the range and exact duplicates. Plain double equality means 50 and
      // 50.0001 count as distinct.
      if (percentage >= _xMin && percentage <= _xMax && PartloadViews.FirstOrDefault(item => item.Value == percentage) == null)
      {
        var partloadView = new PartloadView(percentage);
        partloadView.RemoveRequested += OnPartloadViewRemoveRequested;
        partloadView.PartLoadBox.TextConfirmed += OnPartloadViewPropertyChange;

        if (enabled != null)
        {
          partloadView.IsPartloadValid = (bool)enabled;
        }

        if (focused != null)
        {
          if ((bool)focused)
          {
            partloadView.GotFocus += OnPartLoadViewGotFocus;
          }
          else
          {
            partloadView.GotFocus -= OnPartLoadViewGotFocus;
          }
        }

        PartloadViews.Add(partloadView);
        // Rebuilt in descending order on each add, e.g. adding 50 to [75, 25] gives [75, 50, 25].
        // The instance is replaced, so old references stop tracking the list.
        PartloadViews = new ObservableCollection<BasePartLoadView>(PartloadViews.OrderByDescending(item => item.Value));

        return true;
      }

      return false;
    }

    /// <summary>
    /// Adds a list of partloads
    /// </summary>
    public void AddPartLoads(List<double> percentages)
    {
      foreach (double item in percentages)
      {
        // Rejected values are skipped silently.
        AddPartLoad(item);
      }
    }

    /// <summary>
    /// Removes the part-load of given percentage
    /// </summary>
    public void RemovePartLoad(double percentage)
    {
      // At most one entry matches because duplicates are refused. Removal keeps the order, so no
      // re-sort is needed.
      var partloadView = PartloadViews.FirstOrDefault(item => item.Value == percentage);
      if (partloadView != null)
      {
        PartloadViews.Remove(partloadView);
        (partloadView as PartloadView)?.Dispose();
      }
    }

    public void ClearPartLoads()
    {
      foreach (BasePartLoadView item in PartloadViews)
      {
        (item as PartloadView)?.Dispose();
      }

      PartloadViews.Clear();
    }

    /// <summary>
    /// Notifies Min and Max values of valid range
    /// </summary>
    public void SetPartLoadsMinMax(ConditionsController conditionsController)
    {
      var minPercentage = conditionsController.LoadMin;

      // The lower bound is at most 10 and the upper bound at least 100. A zero minimum gives 10,
      // 7.3 gives 8, and 12.4 still gives 10. Existing part-loads are not rechecked.
      var minPLoad = minPercentage == 0 ? 10 : Math.Ceiling(minPercentage);

      _xMin = Math.Min((double)minPLoad, 10);
      _xMax = Math.Max(100, conditionsController.LoadMax);

      _addPartLoadView.TextBox.Text = "";
    }

    public event EventHandler PartLoadsChanged;

    protected virtual void OnPartLoadsChanged(EventArgs e)
    {
      PartLoadsChanged?.Invoke(this, e);
    }

    public event EventHandler<PartloadChangedEventArgs> PartloadAdded;

    /// <summary>
    /// Same as <see cref="PartloadAdded"/>, the name the hosts subscribe to.
    /// </summary>
    public event EventHandler<PartloadChangedEventArgs> PartloadChanged
    {
      add { PartloadAdded += value; }
      remove { PartloadAdded -= value; }
    }

    protected virtual void OnPartloadAdded(PartloadChangedEventArgs e)
    {
      PartloadAdded?.Invoke(this, e);
    }

    public event EventHandler<AddConditionRequestedEventArgs> AddConditionRequested;

    private void OnIsMenuOpenChanged(object sender, EventArgs e)
    {
    }


    private void OnPartLoadViewGotFocus(object sender, EventArgs e)
    {
      (sender as PartloadView)?.SetFocusToTextBox();
    }

    /// <summary>
    /// A row's part load was edited: the rows are sorted again and the change is reported.
    /// </summary>
    private void OnPartloadViewPropertyChange(object sender, EventArgs e)
    {
      PartloadViews = new ObservableCollection<BasePartLoadView>(PartloadViews.OrderByDescending(item => item.Value));
      OnPartloadAdded(new PartloadChangedEventArgs(((NumericTextBox)sender).CurrentValue, PartloadList));
    }

    /// <summary>
    /// A part load entered in the entry row is added and reported as the other changes are.
    /// </summary>
    private void OnAddPartLoadViewTextConfirmed(object sender, TextConfirmedChangedEventArgs e)
    {
      if (AddPartLoad(e.NewValue))
      {
        OnPartloadAdded(new PartloadChangedEventArgs(e.NewValue, PartloadList));
      }

      _addPartLoadView.TextBox.Text = "";
    }

    private void OnPartloadViewRemoveRequested(object sender, EventArgs e)
    {
      var value = ((PartloadView)sender).Value;
      RemovePartLoad(value);
      OnPartloadAdded(new PartloadChangedEventArgs(value, PartloadList));
    }

    /// <summary>
    /// The listed part loads, highest first, as a part load change reports them.
    /// </summary>
    private List<Partload> PartloadList => PartloadViews.Select(item => new Partload { LoadPercentage = item.Value }).ToList();

    public event PropertyChangedEventHandler PropertyChanged;

    private void OnPropertyChanged(string propertyName)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Disposal
    /// </summary>
    public void Dispose()
    {
    }
  }
}
