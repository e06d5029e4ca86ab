// Stand-in for Plugin.PushNotification (the phone's push service), which no registry serves here.
// Its token is made when first asked for, as a device's registration token is, and kept after.
using System;

namespace Plugin.PushNotification
{
    public interface IPushNotification
    {
        string Token { get; }
    }

    public static class CrossPushNotification
    {
        public static IPushNotification Current { get; } = new PushService();

        class PushService : IPushNotification
        {
            string token;
            public string Token => token ?? (token = Guid.NewGuid().ToString("N"));
        }
    }
}
