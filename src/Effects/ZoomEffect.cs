/*
 * Zooms a target element in from zero to its laid-out size, or out from its current size to zero,
 * by animating Width and Height together. Each call builds a new storyboard with one animation per
 * dimension and starts it. When that storyboard finishes, StoryBoard_Completed raises OnComplete.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace WelleRel.PopupBox.Effects
{
    public class ZoomEffect : Effect
    {
        public ZoomEffect(FrameworkElement target)
            : base(target)
        {
        }

        public override void PerformInEffect()
        {
            DoubleAnimation widthAnimation = new DoubleAnimation();

            Storyboard.SetTarget(widthAnimation, this.Target);
            Storyboard.SetTargetProperty(widthAnimation, new PropertyPath(FrameworkElement.WidthProperty));
            widthAnimation.From = 0;
            // Sizes held by an earlier zoom are dropped and the element laid out, so ActualWidth
            // and ActualHeight give its laid-out size when the effect starts.
            this.Target.BeginAnimation(FrameworkElement.WidthProperty, null);
            this.Target.BeginAnimation(FrameworkElement.HeightProperty, null);
            this.Target.UpdateLayout();
            // The target size is read only after the clearing above. For example, an element laid
            // out at 200 by 100 grows from 0 by 0 to 200 by 100.
            widthAnimation.To = this.Target.ActualWidth;

            DoubleAnimation heightAnimation = new DoubleAnimation();

            Storyboard.SetTarget(heightAnimation, this.Target);
            Storyboard.SetTargetProperty(heightAnimation, new PropertyPath(FrameworkElement.HeightProperty));
            heightAnimation.From = 0;
            heightAnimation.To = this.Target.ActualHeight;

            Storyboard storyBoard = new Storyboard();
            // An iteration count of 1 plays the zoom once.
            storyBoard.RepeatBehavior = new RepeatBehavior(1);
            storyBoard.Children.Add(widthAnimation);
            storyBoard.Children.Add(heightAnimation);
            // Each call attaches the handler to its own new storyboard, so one completion raises
            // exactly one OnComplete.
            storyBoard.Completed += new EventHandler(this.StoryBoard_Completed);

            storyBoard.Begin();
        }

        public override void PerformOutEffect()
        {
            DoubleAnimation widthAnimation = new DoubleAnimation();

            Storyboard.SetTarget(widthAnimation, this.Target);
            Storyboard.SetTargetProperty(widthAnimation, new PropertyPath(FrameworkElement.WidthProperty));
            // Earlier animations are not cleared here, so the zoom starts from whatever size is
            // shown now. With the default HoldEnd fill, Width and Height stay at 0 afterwards
            // until PerformInEffect clears them.
            widthAnimation.From = this.Target.ActualWidth;
            widthAnimation.To = 0;

            DoubleAnimation heightAnimation = new DoubleAnimation();

            Storyboard.SetTarget(heightAnimation, this.Target);
            Storyboard.SetTargetProperty(heightAnimation, new PropertyPath(FrameworkElement.HeightProperty));
            heightAnimation.From = this.Target.ActualHeight;
            heightAnimation.To = 0;

            Storyboard storyBoard = new Storyboard();
            storyBoard.RepeatBehavior = new RepeatBehavior(1);
            storyBoard.Children.Add(widthAnimation);
            storyBoard.Children.Add(heightAnimation);
            storyBoard.Completed += new EventHandler(this.StoryBoard_Completed);
            
            storyBoard.Begin();
        }

        /// <summary>
        /// Both zoom in and zoom out finish here.
        /// </summary>
        private void StoryBoard_Completed(Object sender, EventArgs e)
        {
            this.OnComplete(EventArgs.Empty);
        }
    }
}
