namespace GarneLio.GTD.PresentationLayer.DataControls
{
  using Controls;
  using System;
  using System.Windows;
  using System.Windows.Input;

  /// <summary>
  /// Interaction logic for PartloadView.xaml
  /// </summary>
  public partial class PartloadView : BasePartLoadView
  {
    private string _lastValue;

    public PartloadView()
    {
      this.InitializeComponent();
    }

    public PartloadView(double value) : this()
    {
      Value = value;
      PartLoadBox.ChangeText(value);
    }

    public string LastValue
    {
      get { return _lastValue; }
      // Only this class can change LastValue.
      private set { _lastValue = value; }
    }

    public void SetFocusToTextBox()
    {
      // Focus is queued on the dispatcher instead of set directly, so it runs after the current
      // work, such as adding the view to the visual tree.
      PartLoadBox.Dispatcher.BeginInvoke(new Action(() => PartLoadBox.Focus()));
    }

    /// <summary>
    /// Disposal
    /// </summary>
    public void Dispose()
    {
    }

    public event EventHandler RemoveRequested;

    protected virtual void OnRemoveRequested(EventArgs e)
    {
      RemoveRequested?.Invoke(this, e);
    }

    private void CloseButtonMouseDown(object sender, MouseButtonEventArgs e)
    {
      OnRemoveRequested(EventArgs.Empty);
    }

    /// <summary>
    /// The confirmed number becomes the row's part load; the one before is kept as LastValue.
    /// </summary>
    private void PartLoadBoxTextConfirmed(object sender, TextConfirmedChangedEventArgs e)
    {
      LastValue = Value.ToString();
      Value = e.NewValue;
    }
  }
}
