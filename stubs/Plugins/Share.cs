// Stand-in for Plugin.Share (the phone's share sheet), which no registry serves here.
// Instead of opening the share sheet it prints what would be shared: SHARE <title>: <text> <url>
using System;
using System.Threading.Tasks;
using Plugin.Share.Abstractions;

namespace Plugin.Share.Abstractions
{
    public class ShareMessage
    {
        public string Text { get; set; }
        public string Title { get; set; }
        public string Url { get; set; }
    }

    public interface IShare
    {
        Task<bool> Share(ShareMessage message);
    }
}

namespace Plugin.Share
{
    public static class CrossShare
    {
        public static IShare Current { get; } = new ShareSheet();

        class ShareSheet : IShare
        {
            public Task<bool> Share(ShareMessage message)
            {
                Console.WriteLine("SHARE " + message.Title + ": " + message.Text + " " + message.Url);
                return Task.FromResult(true);
            }
        }
    }
}
