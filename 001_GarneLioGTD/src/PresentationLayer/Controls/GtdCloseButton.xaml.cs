/*
 * Draws a close cross whose two lines switch between NormalColor and HighlightedColor as the mouse
 * enters and leaves. The constructor takes both line brushes from the control's resources and
 * recolours them from two mouse handlers.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Markup;

namespace GarneLio.GTD.PresentationLayer.Controls
{
	public partial class GtdCloseButton : UserControl
	{
		//Dependency Properties
		public static readonly DependencyProperty NormalColorProperty = DependencyProperty.Register($"y0EpsHHeGk", typeof(Color),
			typeof(GtdCloseButton),
			new PropertyMetadata(Brushes.White.Color));

		public static readonly DependencyProperty HighlightedColorProperty = DependencyProperty.Register($"Yc7pB1H3hh", typeof(Color),
			typeof(GtdCloseButton),
			new PropertyMetadata(Color.FromArgb(255, 205, 57, 64)));

		//Properties
		public Color NormalColor { get => (Color)GetValue(NormalColorProperty); set => SetValue(NormalColorProperty, value); }

		public Color HighlightedColor { get => (Color)GetValue(HighlightedColorProperty); set => SetValue(HighlightedColorProperty, value); }


		//Constructors
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GtdCloseButton()
		{
			InitializeComponent();

			// The two lines of the cross take the highlight colour while the mouse is over the button.
			var lineOneBrush = (SolidColorBrush)Resources["LineOneBrush"];
			// Both keys must name SolidColorBrush resources, or the cast or the colour assignment
			// below fails.
			var lineTwoBrush = (SolidColorBrush)Resources["LineTwoBrush"];
			// Uses the value NormalColor holds at construction. Later changes to either colour
			// reach the brushes only through the two handlers below, which read the properties
			// each time they run.
			lineOneBrush.Color = lineTwoBrush.Color = NormalColor;
			MouseEnter += (sender, e) => lineOneBrush.Color = lineTwoBrush.Color = HighlightedColor;
			MouseLeave += (sender, e) => lineOneBrush.Color = lineTwoBrush.Color = NormalColor;
		}
	}
}
