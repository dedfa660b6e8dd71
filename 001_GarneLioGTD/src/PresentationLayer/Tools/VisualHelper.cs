/*
 * Gives the top-left corner of a UI element in the coordinates of one of its visual ancestors by
 * transforming the point (0,0); WPF throws if rootElement is not an ancestor of uiElement.
 */
using GarneLio.GTD.BusinessLayer.Common;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GarneLio.GTD.BusinessLayer.InteractionLogic.ViewController;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

using GarneLio.GTD.PresentationLayer.DataControls;
using GarneLio.GTD.PresentationLayer.Controls;

namespace GarneLio.GTD.PresentationLayer.Tools
{
    public static class VisualHelper
    {
        public static Point GetPosition(UIElement uiElement, UIElement rootElement)
        {
            Point relativePoint = uiElement.TransformToAncestor(rootElement).Transform(new Point(0, 0));

            return relativePoint;
        }
    }
}
