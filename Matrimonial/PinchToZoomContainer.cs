using System;
using Xamarin.Forms;

namespace Matrimonial
{
    /// <summary>
    /// Scales its Content while it is pinched, never below its own size.
    /// </summary>
    public class PinchToZoomContainer : ContentView
    {
        public PinchToZoomContainer()
        {
            var pinch = new PinchGestureRecognizer();
            pinch.PinchUpdated += OnPinchUpdated;
            GestureRecognizers.Add(pinch);
        }

        void OnPinchUpdated(object sender, PinchGestureUpdatedEventArgs e)
        {
            // While running, each update's Scale is the change since the update before.
            if (e.Status == GestureStatus.Running)
                Content.Scale = Math.Max(1, Content.Scale * e.Scale);
        }
    }
}
