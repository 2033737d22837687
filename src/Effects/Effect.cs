using System;
using System.Windows;

namespace WelleRel.PopupBox.Effects
{
    /// <summary>
    /// The base of the effects that animate a popup's element in and out, raising Complete when
    /// an animation has finished.
    /// </summary>
    public abstract class Effect
    {
        protected Effect(FrameworkElement target)
        {
            this.Target = target;
        }

        public event EventHandler Complete;

        public FrameworkElement Target { get; private set; }

        public abstract void PerformInEffect();

        public abstract void PerformOutEffect();

        protected virtual void OnComplete(EventArgs e)
        {
            this.Complete?.Invoke(this, e);
        }
    }
}
