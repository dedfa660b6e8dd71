using System.Windows;
using System.Windows.Media;

namespace GarneLio.GTD.PresentationLayer.HelperClasses
{
    public static class VisualTreeExtensions
    {
        /// <summary>
        /// The first element of type T below the given one in the visual tree, or null (also for
        /// no element).
        /// </summary>
        public static T GetChildObject<T>(this DependencyObject parent) where T : DependencyObject
        {
            if (parent == null)
                return null;

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                var found = child as T ?? child.GetChildObject<T>();
                if (found != null)
                    return found;
            }

            return null;
        }
    }
}
