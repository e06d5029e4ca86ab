using System.Diagnostics;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Server;

namespace Tests;

/// <summary>A fresh server stand-in on a free loopback port, and phones whose stored data
/// last for the test: each Run starts the app as a user does and types the commands.</summary>
public sealed class Session : IDisposable
{
    readonly WebApplication server;
    readonly string phoneData = Directory.CreateTempSubdirectory("phone").FullName;
    public readonly string Url;
    public Store Store => server.Services.GetRequiredService<Store>();

    public Session(Func<string, string> seed = null)
    {
        string data = Path.Combine(AppContext.BaseDirectory, "seed.json");
        if (seed != null)
        {
            data = Path.Combine(phoneData, "seed.json");
            File.WriteAllText(data, seed(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json"))));
        }
        server = Server.Program.Build(new[] { "--urls", "http://127.0.0.1:0", "--data", data });
        server.StartAsync().Wait();
        Url = server.Urls.First();
    }

    /// <summary>Starts the app on the named phone and types the commands; returns the screen.</summary>
    public string Run(string phoneName, params string[] commands)
    {
        var start = new ProcessStartInfo("dotnet", new[] { typeof(Phone.Program).Assembly.Location, Url })
        {
            RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
        };
        start.Environment["PHONE_DATA"] = PhoneFolder(phoneName);
        using var phone = Process.Start(start);
        var output = phone.StandardOutput.ReadToEndAsync();
        foreach (string command in commands)
            phone.StandardInput.WriteLine(command);
        phone.StandardInput.Close();
        Assert.True(phone.WaitForExit(120_000), "the phone did not end");
        Assert.True(phone.ExitCode == 0, output.Result);
        return output.Result;
    }

    public string PhoneFolder(string phoneName) => Path.Combine(phoneData, phoneName);

    /// <summary>Signs a profile in on a phone of its own (named by the id), so that the next Run
    /// on it starts with Continue.</summary>
    public void SignIn(string id, string password) => Run(id, "tap Login", "type profile_id " + id, "type password " + password, "tap Login");

    public void Dispose()
    {
        server.StopAsync().Wait();
        Directory.Delete(phoneData, true);
    }

    /// <summary>What the screen showed after the nth time (from 1) that command was typed.</summary>
    public static string After(string output, string command, int nth = 1)
    {
        int at = -1;
        for (int i = 0; i < nth; i++)
            at = output.IndexOf("> " + command + "\n", at + 1, StringComparison.Ordinal);
        Assert.True(at >= 0, "no command " + command + " in\n" + output);
        int end = output.IndexOf("\n> ", at + 1, StringComparison.Ordinal);
        return end < 0 ? output.Substring(at) : output.Substring(at, end - at);
    }
}
