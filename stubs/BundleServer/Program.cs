// Stand-in for the game's asset download hosts (no Unity code): a small local web server that
// serves the files under stubs/BundleServer/files/ by their URL path, whatever the host named in
// the URL. The player sends every web request of the game here as its web proxy (--proxy), so a
// download from "http://downloads.example/v3/ResourcesBundles/x.assetbundle" reads
// files/v3/ResourcesBundles/x.assetbundle.
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace BundleServer
{
    /// <summary>dotnet run --project stubs/BundleServer -- [--port PORT] (default 8765).</summary>
    public static class Program
    {
        public const int DefaultPort = 8765;

        public static int Main(string[] args)
        {
            int port = DefaultPort;
            for (int i = 0; i + 1 < args.Length; i++)
                if (args[i] == "--port")
                    port = int.Parse(args[++i]);
            WebApplication app = Start(port);
            Console.WriteLine("serving " + Files() + " on http://127.0.0.1:" + port + "/");
            app.WaitForShutdown();
            return 0;
        }

        /// <summary>Starts serving on 127.0.0.1:port; StopAsync ends it.</summary>
        public static WebApplication Start(int port)
        {
            WebApplicationBuilder builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            WebApplication app = builder.Build();
            app.Urls.Add("http://127.0.0.1:" + port);
            app.UseStaticFiles(new StaticFileOptions { FileProvider = new PhysicalFileProvider(Files()), ServeUnknownFileTypes = true });
            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }

        /// <summary>The files/ folder beside this project (found from the program's folder up).</summary>
        public static string Files()
        {
            for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
            {
                string files = Path.Combine(d.FullName, "stubs", "BundleServer", "files");
                if (Directory.Exists(files))
                    return files;
            }
            throw new DirectoryNotFoundException("stubs/BundleServer/files");
        }
    }
}
