// Stand-in for Xamarin.Forms.OpenWhatsApp, which no registry serves here: it opens the chat
// address https://wa.me/<number>?text=<message> through Device.OpenUri, as the app opens addresses.
using System;

namespace Xamarin.Forms.OpenWhatsApp
{
    public static class Chat
    {
        public static void Open(string number, string message)
        {
            Device.OpenUri(new Uri("https://wa.me/" + number + "?text=" + Uri.EscapeDataString(message)));
        }
    }
}
