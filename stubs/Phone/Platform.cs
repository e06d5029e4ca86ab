// Stand-in for Xamarin.Forms' Android platform, which can't run here: what Forms.Init and the
// activity would give the app (platform services, modal navigation, alerts, stored Properties).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    /// <summary>The main thread's queue: work posted to it (await continuations, async void
    /// failures) runs when the current command is done, as on the phone's main looper.</summary>
    class Looper : SynchronizationContext
    {
        readonly Queue<Action> work = new Queue<Action>();
        public override void Post(SendOrPostCallback d, object state) => work.Enqueue(() => d(state));
        public override void Send(SendOrPostCallback d, object state) => d(state);
        public void Drain()
        {
            while (work.Count > 0)
                work.Dequeue()();
        }
    }

    class PlatformServices : IPlatformServices
    {
        public bool Quitting;
        public bool IsInvokeRequired => false;
        public string RuntimePlatform => Device.Android;
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        /// <summary>
        /// Runs the action at once on the calling thread, whereas Xamarin.Forms on Android posts it
        /// to the main thread to run later.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action) => action();
        /// <summary>
        /// The ticker never fires, so Forms animations do not advance here, unlike on Android,
        /// where the ticker follows the display's frames.
        /// </summary>
        public Ticker CreateTicker() => new IdleTicker();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public string GetHash(string input) => GetMD5Hash(input);
        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));
        public Color GetNamedColor(string name) => Color.Default;
        /// <summary>
        /// Every view measures as zero size in this stub, whereas Android measures the native view.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => new HttpClient().GetStreamAsync(uri, cancellationToken);
        public IIsolatedStorageFile GetUserStoreForApplication() => new AppStorage();
        /// <summary>
        /// Any timer throws here, unlike on Android, which calls the callback each interval until
        /// it returns false.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException("no timers on this stand-in");
        /// <summary>
        /// Prints the address instead of handing it to another app as Android does.
        /// </summary>
        public void OpenUriAction(Uri uri) => Console.WriteLine("OPEN " + uri.OriginalString);

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 12;
                case NamedSize.Medium: return 16;
                case NamedSize.Large: return 20;
                default: return 14;
            }
        }

        /// <summary>The app ends: it is sent to sleep, so its Properties are saved.</summary>
        public void QuitApplication()
        {
            Application.Current.SendSleepAsync().Wait();
            Quitting = true;
        }

        class IdleTicker : Ticker
        {
            protected override void EnableTimer() { }
            protected override void DisableTimer() { }
        }
    }

    /// <summary>The app's private files (Forms keeps its image cache there), under PHONE_DATA.</summary>
    class AppStorage : IIsolatedStorageFile
    {
        public static string Root;
        static string Full(string path) => Path.Combine(Root, path);
        public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));
        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));
        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));
        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) =>
            Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
    }

    class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    /// <summary>Application.Properties kept in a file between launches, as Android keeps them.</summary>
    class PropertiesFile : IDeserializer
    {
        public static string FilePath;
        static readonly DataContractSerializer serializer = new DataContractSerializer(typeof(Dictionary<string, object>));

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            IDictionary<string, object> properties = new Dictionary<string, object>();
            if (File.Exists(FilePath))
                using (var stream = File.OpenRead(FilePath))
                    properties = (Dictionary<string, object>)serializer.ReadObject(stream);
            return Task.FromResult(properties);
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            using (var stream = File.Create(FilePath))
                serializer.WriteObject(stream, new Dictionary<string, object>(properties));
            return Task.CompletedTask;
        }
    }

    /// <summary>The modal page stack that the platform keeps; Application's own navigation hands
    /// every push and pop to it.</summary>
    class ModalNavigation : INavigation
    {
        readonly List<Page> modals = new List<Page>();

        public IReadOnlyList<Page> ModalStack => modals;
        public IReadOnlyList<Page> NavigationStack => new Page[0];
        public Page Top => modals.Count > 0 ? modals[modals.Count - 1] : Application.Current.MainPage;

        public Task PushModalAsync(Page page) => PushModalAsync(page, true);
        /// <summary>
        /// Ignores animated and completes at once with no transition, unlike Android's animated
        /// modal push.
        /// </summary>
        public Task PushModalAsync(Page page, bool animated)
        {
            Top.SendDisappearing();
            modals.Add(page);
            page.IsPlatformEnabled = true;
            page.SendAppearing();
            return Task.CompletedTask;
        }

        public Task<Page> PopModalAsync() => PopModalAsync(true);
        public Task<Page> PopModalAsync(bool animated)
        {
            Page page = modals[modals.Count - 1];
            page.SendDisappearing();
            modals.RemoveAt(modals.Count - 1);
            Top.SendAppearing();
            // As on the phone, the pop ends after the work at hand (its animation), not at once.
            var popped = new TaskCompletionSource<Page>();
            SynchronizationContext.Current.Post(_ => popped.SetResult(page), null);
            return popped.Task;
        }

        public void InsertPageBefore(Page page, Page before) => throw new NotSupportedException();
        public Task<Page> PopAsync() => throw new NotSupportedException();
        public Task<Page> PopAsync(bool animated) => throw new NotSupportedException();
        public Task PopToRootAsync() => throw new NotSupportedException();
        public Task PopToRootAsync(bool animated) => throw new NotSupportedException();
        public Task PushAsync(Page page) => throw new NotSupportedException();
        public Task PushAsync(Page page, bool animated) => throw new NotSupportedException();
        public void RemovePage(Page page) => throw new NotSupportedException();
    }
}
