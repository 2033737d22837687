using System.Windows.Controls;
using System.Windows.Media;

namespace WelleRel.PopupBox
{
    /// <summary>
    /// A translucent dark layer laid over a window's layout behind a modal popup; it takes the
    /// clicks meant for what it covers.
    /// </summary>
    public class LayoutMask : Border
    {
        public LayoutMask()
        {
            this.Background = new SolidColorBrush(Color.FromArgb(128, 0, 0, 0));
        }
    }
}
