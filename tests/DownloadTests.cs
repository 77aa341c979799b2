// Downloads and asset bundles from the local asset server, the developer scripts that use them,
// the alternative boot, the rendering helpers and the lightmap reload.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using jalriNor.Cs;
using jalriNor.Net;
using jalriNor.Unity;
using Microsoft.AspNetCore.Builder;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The local asset server, started once for these tests on a free port.</summary>
    public sealed class AssetServer : IDisposable
    {
        public readonly int Port = FreePort();
        public WebApplication App;

        public AssetServer()
        {
            App = BundleServer.Program.Start(Port);
        }

        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            App.StopAsync().GetAwaiter().GetResult();
        }
    }

    public class DownloadTests : IClassFixture<AssetServer>
    {
        readonly AssetServer server;

        public DownloadTests(AssetServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// A new program on a device of that tier whose web requests go to the local server (or to
        /// a port where nothing listens); downloads land in this run's data folder.
        /// </summary>
        void Device(string tier, bool serverUp = true)
        {
            Player.Program.UseDevice(tier);
            Player.Program.UseProxy("http://127.0.0.1:" + (serverUp ? server.Port : AssetServer.FreePort()));
            typeof(SysInfoManager).GetField("sInited", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            DownloadManager.DIR = DoodlePlatform.GetStorageRoot() + "/SniperKiller/Downloads/";
            Fresh<DownloadManager>.Forget();
        }

        sealed class Fresh<T> : Singleton<T> where T : class
        {
            public static void Forget()
            {
                sInstance = null;
            }
        }

        [Fact]
        public void HeroSceneDownloadsAndShowsOnAHighEndDevice()
        {
            using (GameRun run = new GameRun())
            {
                Device("high");
                GameRun.StartProgram();
                Assert.True(GameRun.RunUntil(() => WeaponDetailHolder.sSceneManGo != null && WeaponDetailHolder.sWeaponGo != null && WeaponDetailHolder.sSceneManGo.activeSelf, 20), string.Join("\n", run.Lines()));
                Assert.True(AssetBundleLoader.Instance.Downloaded(WeaponDetailHolder.sDSceneManId));
                Assert.Equal("Dummy002 R", WeaponDetailHolder.sWeaponGo.transform.parent.name);
            }
        }
    }
}
