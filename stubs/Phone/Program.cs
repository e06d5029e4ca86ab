// Stand-in for the phone: starts the app as its Android head would (Forms.Init, then
// LoadApplication(new App())), shows the page on top as text and reads a user's commands.
// Usage: Phone <server address>; PHONE_DATA names the folder of the phone's stored data.
using System;
using System.IO;
using Matrimonial;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string data = Environment.GetEnvironmentVariable("PHONE_DATA")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".matrimonial-phone");
            // The app's cache folder, which Path.GetTempPath gives on Android.
            string cache = Path.Combine(data, "cache");
            Directory.CreateDirectory(cache);
            Environment.SetEnvironmentVariable("TMPDIR", cache);
            PropertiesFile.FilePath = Path.Combine(data, "properties.xml");
            AppStorage.Root = Directory.CreateDirectory(Path.Combine(data, "files")).FullName;

            var looper = new Looper();
            System.Threading.SynchronizationContext.SetSynchronizationContext(looper);
            var services = new PlatformServices();
            // Sets the platform services directly instead of calling Forms.Init, so no renderers
            // are registered and no page is drawn.
            Device.PlatformServices = services;
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            DependencyService.Register<IDeserializer, PropertiesFile>();
            if (args.Length > 0)
            {
                App.api_url = args[0];
                App.profile_pic_url = args[0] + "/ProfilePhotos";
            }

            var screen = new Screen();
            try
            {
                var app = new App();
                app.NavigationProxy.Inner = screen.Navigation;
                app.MainPage.IsPlatformEnabled = true;
                app.SendStart();
                app.MainPage.SendAppearing();
                looper.Drain();
                screen.Show();
                string line;
                while (!services.Quitting && (line = Console.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Length == 0)
                        continue;
                    Console.WriteLine("> " + line);
                    if (line == "quit")
                        break;
                    screen.Run(line);
                    looper.Drain();
                    screen.Show();
                }
                if (!services.Quitting)
                    services.QuitApplication();
                Console.WriteLine("(the app ended)");
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine("CRASH " + e);
                return 1;
            }
        }
    }

}
