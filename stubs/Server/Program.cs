// Stand-in for the service's server, which can't be had here: a small ASP.NET Core app answering
// the app's /services/<Name>.ashx calls, its pictures and its two web pages, on data held in memory.
// Usage: Server --urls http://127.0.0.1:5080 [--data seed.json]
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Server;

public static class Program
{
    // A blank placeholder picture, for every picture that no one has uploaded.
    static readonly byte[] Blank = Convert.FromBase64String(
        "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAAC0lEQVR4nGNgAAIAAAUAAXpeqz8AAAAASUVORK5CYII=");

    public static void Main(string[] args) => Build(args).Run();

    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Logging.ClearProviders();
        var store = new Store(builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
        builder.Services.AddSingleton(store);
        var app = builder.Build();

        app.MapGet("/services/{name}.ashx", (string name, HttpRequest request) =>
        {
            XElement reply;
            lock (store)
                reply = store.Handle(name, h => request.Headers.TryGetValue(h, out var v) ? v.ToString() : null);
            return reply == null ? Results.NotFound() : Results.Text(reply.ToString(SaveOptions.DisableFormatting), "text/xml", Encoding.UTF8);
        });

        app.MapMethods("/{**path}", new[] { "GET", "HEAD" }, (string path) =>
        {
            if (!path.EndsWith(".png", StringComparison.OrdinalIgnoreCase))
                return Results.NotFound();
            byte[] picture = null;
            if (path.StartsWith("ProfilePhotos/", StringComparison.OrdinalIgnoreCase))
                lock (store)
                    store.PhotoFiles.TryGetValue(Path.GetFileNameWithoutExtension(path), out picture);
            return Results.Bytes(picture ?? Blank, "image/png");
        });

        app.MapGet("/PhotoUpload.aspx", (string profile_id) => Page("Upload Photo",
            "<form method=\"post\" enctype=\"multipart/form-data\"><input type=\"file\" name=\"photo\" accept=\"image/*\"> <button>Upload</button></form>"));
        app.MapPost("/PhotoUpload.aspx", async (string profile_id, HttpRequest request) =>
        {
            var form = await request.ReadFormAsync();
            var file = form.Files.FirstOrDefault();
            if (file == null || file.Length == 0)
                return Page("Upload Photo", "<p>Please choose a photo.</p>");
            using var picture = new MemoryStream();
            await file.CopyToAsync(picture);
            lock (store)
                store.AddPhoto(profile_id, picture.ToArray());
            return Page("Upload Photo", "<p>Photo uploaded.</p>");
        });

        string[] horoscopeFields = { "star", "horoscopeType", "shishtadasa", "birthTime" };
        app.MapGet("/Horoscope.aspx", (string profile_id) =>
        {
            Dictionary<string, string> saved;
            lock (store)
                saved = store.Horoscope(profile_id);
            return Page("Horoscope", "<form method=\"post\">" + string.Concat(horoscopeFields.Select(f =>
                "<p><label>" + f + " <input name=\"" + f + "\" value=\"" + WebUtility.HtmlEncode(saved?.GetValueOrDefault(f) ?? "") + "\"></label></p>"))
                + "<button>Save</button></form>");
        });
        app.MapPost("/Horoscope.aspx", async (string profile_id, HttpRequest request) =>
        {
            var form = await request.ReadFormAsync();
            lock (store)
                store.SaveHoroscope(profile_id, f => form[f].ToString());
            return Page("Horoscope", "<p>Horoscope saved.</p>");
        });
        return app;
    }

    static IResult Page(string title, string body) =>
        Results.Content("<!DOCTYPE html><html><head><title>" + title + "</title></head><body><h1>" + title + "</h1>" + body + "</body></html>", "text/html");
}
