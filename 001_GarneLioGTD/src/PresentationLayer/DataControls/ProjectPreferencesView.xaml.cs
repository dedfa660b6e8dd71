/*
 * Keeps a confirmed project name, yard and owner, each shown in its own text box, and raises that
 * field's change event when the box's text is confirmed and differs from what was stored. Each
 * box's Loaded handler copies the stored value into the box. Its KeyUp handler (on Enter) and its
 * KeyboardFocusChanged handler both go through Confirm. Confirm writes the backing field through a
 * ref parameter and then raises the matching event.
 */
namespace GarneLio.GTD.PresentationLayer.DataControls
{
  using System;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Input;

  /// <summary>
  /// Interaction logic for ProjectPreferencesView.xaml
  /// </summary>
  public partial class ProjectPreferencesView : UserControl
  {
    /// <summary>
    /// These fields hold the last confirmed texts; Confirm updates them by ref, which a property
    /// cannot be passed as.
    /// </summary>
    private string _lastReference;
    private string _lastYard;
    private string _lastOwner;
    private bool _initialProjectBoxKeyboardFocusChanged = false;
    private bool _initialYardBoxKeyboardFocusChanged = false;
    private bool _initialOwnerBoxKeyboardFocusChanged = false;

    public ProjectPreferencesView()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Only the fields are set here; the boxes receive these texts in their Loaded handlers, so no
    /// change event is raised at construction.
    /// </summary>
    public ProjectPreferencesView(string projectName, string ownerName, string yardName) : this()
    {
      ProjectText = projectName;
      OwnerText = ownerName;
      YardText = yardName;
    }

    public string ProjectText
    {
      get { return _lastReference; }

      private set { _lastReference = value; }
    }

    public string YardText
    {
      get { return _lastYard; }
      private set { _lastYard = value; }
    }

    public string OwnerText
    {
      get { return _lastOwner; }
      private set { _lastOwner = value; }
    }

    /// <summary>
    /// Disposal
    /// </summary>
    public void Dispose()
    {
    }

    public event EventHandler YardChanged;

    protected virtual void OnYardChanged(EventArgs e)
    {
      YardChanged?.Invoke(this, e);
    }

    public event EventHandler OwnerChanged;

    protected virtual void OnOwnerChanged(EventArgs e)
    {
      OwnerChanged?.Invoke(this, e);
    }

    public event EventHandler ProjectNameChanged;

    protected virtual void OnProjectNameChanged(EventArgs e)
    {
      ProjectNameChanged?.Invoke(this, e);
    }

    private void ProjectBox_TextChanged(object sender, TextChangedEventArgs e)
    {
    }

    private void ProjectBox_KeyboardFocusChanged(object sender, KeyboardFocusChangedEventArgs e)
    {
      // Leaving the box confirms its text.
      this.Confirm(this.ProjectBox, ref _lastReference, OnProjectNameChanged);
    }

    private void ProjectBox_OnLoaded(object sender, RoutedEventArgs e)
    {
      // After this copy, box and field match, so confirming an unedited box raises nothing.
      this.ProjectBox.Text = _lastReference;
    }

    private void ProjectBox_KeyUp(object sender, KeyEventArgs e)
    {
      // Enter confirms the text.
      if (e.Key == Key.Enter)
        this.Confirm(this.ProjectBox, ref _lastReference, OnProjectNameChanged);
    }

    private void YardBox_TextChanged(object sender, TextChangedEventArgs e)
    {
    }

    private void YardBox_KeyboardFocusChanged(object sender, KeyboardFocusChangedEventArgs e)
    {
      // Leaving the box confirms its text.
      this.Confirm(this.YardBox, ref _lastYard, OnYardChanged);
    }

    private void YardBox_OnLoaded(object sender, RoutedEventArgs e)
    {
      this.YardBox.Text = _lastYard;
    }

    private void YardBox_KeyUp(object sender, KeyEventArgs e)
    {
      // Enter confirms the text.
      if (e.Key == Key.Enter)
        this.Confirm(this.YardBox, ref _lastYard, OnYardChanged);
    }

    private void OwnerBox_TextChanged(object sender, TextChangedEventArgs e)
    {
    }
    private void OwnerBox_KeyboardFocusChanged(object sender, KeyboardFocusChangedEventArgs e)
    {
      // Leaving the box confirms its text.
      this.Confirm(this.OwnerBox, ref _lastOwner, OnOwnerChanged);
    }

    private void OwnerBox_OnLoaded(object sender, RoutedEventArgs e)
    {
      this.OwnerBox.Text = _lastOwner;
    }

    private void OwnerBox_KeyUp(object sender, KeyEventArgs e)
    {
      // Enter confirms the text.
      if (e.Key == Key.Enter)
        this.Confirm(this.OwnerBox, ref _lastOwner, OnOwnerChanged);
    }

    /// <summary>
    /// Stores the box's text as the confirmed value and raises the change, when it differs.
    /// </summary>
    private void Confirm(TextBox box, ref string confirmed, Action<EventArgs> raiseChanged)
    {
      // Repeated confirmation is filtered out: with "A" stored and "B" typed, Enter stores "B" and
      // raises once, and leaving the box afterwards finds "B" equal and returns.
      if (box.Text == confirmed)
        return;
      // The field is updated before the event so that handlers reading ProjectText, YardText or
      // OwnerText already see the new text.
      confirmed = box.Text;
      raiseChanged(EventArgs.Empty);
    }

    private void GridSplitter_DragCompleted(object sender, MouseButtonEventArgs e)
    {
    }
  }
}
