using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GarneLio.GTD.Common.Controls.Models
{
    /// <summary>
    /// Base Box is a base control definition for an Expandable Box and a standard box.
    /// </summary>
    public class BaseBox : ContentControl
    {
        /// <summary>
        /// This is the Dependency Property definition for Header that exposes a value to
        /// allow the header to state it's value.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty =
        DependencyProperty.Register("Header", typeof(object),
            typeof(BaseBox), new PropertyMetadata(("Header")));

        /// <summary>
        /// This is the Dependency Property definition for HeaderForeground that exposes a value 
        /// to allow the text in the header to change colour..
        /// </summary>
        public static readonly DependencyProperty HeaderForegroundProperty =
        DependencyProperty.Register("HeaderForeground", typeof(Brush),
            typeof(BaseBox), new PropertyMetadata(Brushes.Black));

        /// <summary>
        /// This is the Dependency Property definition for HeaderBackground that exposes a value 
        /// to allow the background of the header to change colour.
        /// </summary>
        public static readonly DependencyProperty HeaderBackgroundProperty =
        DependencyProperty.Register("HeaderBackground", typeof(Brush), typeof(BaseBox),
            new PropertyMetadata(new SolidColorBrush(Color.FromRgb(255, 255, 255))));

        /// <summary>
        /// This is the Dependency Property definition for SeparatorBrush that exposes a value 
        /// to allow the Separator to change colour.
        /// </summary>
        public static readonly DependencyProperty SeparatorBrushProperty =
        DependencyProperty.Register("SeparatorBrush", typeof(Brush), typeof(BaseBox),
            new PropertyMetadata(new SolidColorBrush(Color.FromRgb(255, 255, 255))));

        /// <summary>
        /// This is the Dependency Property definition for ContentBackground that exposes a value
        /// to allow to change the Background of the Main Control.
        /// </summary>
        public static readonly DependencyProperty ContentBackgroundProperty =
        DependencyProperty.Register("ContentBackground", typeof(Brush), typeof(BaseBox),
            new PropertyMetadata(new SolidColorBrush(Color.FromRgb(255, 255, 255))));

        /// <summary>
        /// This is the Dependency Property definition for IsHightlightingEnabled. By default its true
        /// when set to false this property disables the Highlighting of the control.
        /// </summary>
        public static readonly DependencyProperty IsHighlightingEnabledProperty =
        DependencyProperty.Register("IsHighlightingEnabled", typeof(bool),
            typeof(BaseBox), new PropertyMetadata(true));

        /// <summary>
        /// This is the Dependency Property definition for HeaderEnabled Property. By default
        /// it is true, when set to false it disables the header.
        /// </summary>
        public static readonly DependencyProperty HeaderEnabledProperty =
        DependencyProperty.Register("HeaderEnabled", typeof(bool),
            typeof(BaseBox), new PropertyMetadata(true));

        /// <summary>
        /// Gets or sets the value to display on header of the control.
        /// </summary>
        public object Header
        {
            get
            {
                // The CLR wrappers only forward to GetValue and SetValue. Bindings, styles and
                // XAML set the dependency property directly and skip these accessors, so logic
                // added here would not run for them.
                return this.GetValue(HeaderProperty);
            }
            set
            {
                // Setting a value here makes it a local value, which takes precedence over any
                // value that comes from a style on this property.
                this.SetValue(HeaderProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value that defines the foreground colour of 
        /// the header in the control.
        /// </summary>
        public Brush HeaderForeground
        {
            get
            {
                return ((Brush)(this.GetValue(HeaderForegroundProperty)));
            }
            set
            {
                this.SetValue(HeaderForegroundProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value that defines the background colour of 
        /// the header in the control.
        /// </summary>
        public Brush HeaderBackground
        {
            get
            {
                // The default white SolidColorBrush is created once at registration and shared by
                // every BaseBox without a value of its own. Changing that brush object, instead of
                // assigning a new one, would affect all of them.
                return ((Brush)(this.GetValue(HeaderBackgroundProperty)));
            }
            set
            {
                this.SetValue(HeaderBackgroundProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets value that defines the colour of the separator between the
        /// Header and the Content.
        /// </summary>
        public Brush SeparatorBrush
        {
            get
            {
                return ((Brush)(this.GetValue(SeparatorBrushProperty)));
            }
            set
            {
                this.SetValue(SeparatorBrushProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value that defines the background colour of the main part
        /// of the control where the entire content is displayed.
        /// </summary>
        public Brush ContentBackground
        {
            get
            {
                // This default follows the same pattern as HeaderBackground and SeparatorBrush,
                // but each of the three defaults is a separate brush instance.
                return ((Brush)(this.GetValue(ContentBackgroundProperty)));
            }
            set
            {
                this.SetValue(ContentBackgroundProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value that decides whether the highlighting should be enabled
        /// or not. By default it is enabled.
        /// </summary>
        public bool IsHighlightingEnabled
        {
            get
            {
                // The cast to bool cannot fail, because the property is registered with type bool
                // and a default of true, and SetValue rejects values of another type.
                return ((bool)(this.GetValue(IsHighlightingEnabledProperty)));
            }
            set
            {
                this.SetValue(IsHighlightingEnabledProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the value that decides whether the header shall be visible or not.
        /// By default it is enabled.
        /// </summary>
        public bool HeaderEnabled
        {
            get
            {
                // This is true until set, as registered. BaseBox itself never reads it, so any
                // effect of false comes from the template.
                return ((bool)(this.GetValue(HeaderEnabledProperty)));
            }
            set
            {
                this.SetValue(HeaderEnabledProperty, value);
            }
        }
    }
}
