/*
 * Adds an element to a panel and takes it out again, optionally placing a LayoutMask under it
 * first and running an Effect on the way in and out. When a drag area is given, its mouse events
 * move the element by shifting a TranslateTransform rather than its layout position. Close with an
 * Effect only removes the element once the effect raises Complete.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using WelleRel.PopupBox.Effects;

namespace WelleRel.PopupBox
{
    /// <summary>
    /// Shows an element inside a panel of a window's layout, plainly or modally over a LayoutMask,
    /// moves it while DragMouseCaptureArea is dragged, and runs the Effect as it is shown and closed.
    /// </summary>
    public class PopupBox : IPopupBox
    {
        private readonly Panel panel;

        /// <summary>
        /// Holds the accumulated drag offset; it is the element's RenderTransform only when a drag
        /// area is given.
        /// </summary>
        private readonly TranslateTransform translation = new TranslateTransform();

        public PopupBox(Panel panel, FrameworkElement element, UIElement dragMouseCaptureArea)
        {
            this.panel = panel;
            this.Element = element;
            this.DragMouseCaptureArea = dragMouseCaptureArea;
            // Without a drag area, no transform or mouse handlers are attached and the element
            // cannot be moved.
            if (this.IsDraggable)
            {
                this.Element.RenderTransform = this.translation;
                this.DragMouseCaptureArea.MouseLeftButtonDown += new MouseButtonEventHandler(this.DragMouseCaptureArea_MouseLeftButtonDown);
                this.DragMouseCaptureArea.MouseMove += new MouseEventHandler(this.DragMouseCaptureArea_MouseMove);
                this.DragMouseCaptureArea.MouseLeftButtonUp += new MouseButtonEventHandler(this.DragMouseCaptureArea_MouseLeftButtonUp);
            }
        }

        public LayoutMask Mask { get; set; }

        public UIElement DragMouseCaptureArea { get; private set; }

        public FrameworkElement Element { get; private set; }

        public Point LastDragPosition { get; set; }

        public bool IsDraggable
        {
            get { return this.DragMouseCaptureArea != null; }
        }

        public bool IsDragging { get; set; }

        public Effect Effect { get; set; }

        public bool IsModal { get; private set; }

        public void Show()
        {
            this.panel.Children.Add(this.Element);
            if (this.Effect != null)
            {
                // Forces measure and arrange now so the freshly added element has its layout sizes
                // before the in-effect starts.
                this.panel.UpdateLayout();
                this.Effect.PerformInEffect();
            }
        }

        public void ShowAsModal()
        {
            this.IsModal = true;
            if (this.Mask == null)
            {
                this.Mask = new LayoutMask();
            }

            // The mask is added before the element, so the element sits above it. A mask from an
            // earlier call is reused.
            this.panel.Children.Add(this.Mask);
            this.Show();
        }

        public void Close()
        {
            if (this.Effect != null)
            {
                // Removal waits for Complete, so the element stays in the panel while the
                // out-effect plays.
                this.Effect.Complete += new EventHandler(this.Effect_Complete);
                this.Effect.PerformOutEffect();
            }
            else
            {
                this.Remove();
            }
        }

        private void Remove()
        {
            this.panel.Children.Remove(this.Element);
            // The mask goes only after a modal show, and IsModal is reset so a later plain Show
            // leaves no mask behind.
            if (this.IsModal)
            {
                this.panel.Children.Remove(this.Mask);
                this.IsModal = false;
            }
        }

        private void Effect_Complete(Object sender, EventArgs e)
        {
            ((Effect)sender).Complete -= new EventHandler(this.Effect_Complete);
            this.Remove();
        }

        private void DragMouseCaptureArea_MouseLeftButtonDown(Object sender, MouseButtonEventArgs e)
        {
            // Capturing the mouse keeps move and up events coming even when the cursor leaves the
            // drag area.
            this.DragMouseCaptureArea.CaptureMouse();
            this.IsDragging = true;
            this.LastDragPosition = e.GetPosition(this.panel);
        }

        private void DragMouseCaptureArea_MouseMove(Object sender, MouseEventArgs e)
        {
            if (this.IsDragging)
            {
                Point position = e.GetPosition(this.panel);
                // Each move adds only the change since the last event: last (100,50) and now
                // (110,45) shift the element by +10, -5.
                this.translation.X += position.X - this.LastDragPosition.X;
                this.translation.Y += position.Y - this.LastDragPosition.Y;
                this.LastDragPosition = position;
            }
        }

        private void DragMouseCaptureArea_MouseLeftButtonUp(Object sender, MouseButtonEventArgs e)
        {
            this.IsDragging = false;
            this.DragMouseCaptureArea.ReleaseMouseCapture();
        }
    }
}
