/*
 * Members a popup exposes: its element, a layout mask, a drag capture area with drag state, an
 * Effect, and Show, ShowAsModal and Close.
 */
using System.Windows;
using WelleRel.PopupBox.Effects;

namespace WelleRel.PopupBox
{
    public interface IPopupBox
    {
        LayoutMask Mask { get; set; }

        UIElement DragMouseCaptureArea { get; }

        FrameworkElement Element { get; }

        Point LastDragPosition { get; set; }

        bool IsDraggable { get; }

        bool IsDragging { get; set; }

        Effect Effect { get; set; }

        bool IsModal { get; }

        void Show();

        void ShowAsModal();

        void Close();
    }
}
