// Downloads and asset bundles from the local asset server, the developer scripts that use them,
// the alternative boot, the rendering helpers and the lightmap reload.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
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
        /// <summary>
        /// The port is chosen when the fixture is built, before the constructor starts the server
        /// on it.
        /// </summary>
        public readonly int Port = FreePort();
        public WebApplication App;

        public AssetServer()
        {
            // Because DownloadTests uses this type as an IClassFixture, xUnit creates one instance
            // for the whole class, shares it across its tests and disposes it after them.
            App = BundleServer.Program.Start(Port);
        }

        public static int FreePort()
        {
            // Binding to port 0 makes the operating system pick a free loopback port, which is
            // read back before the listener stops; Device also uses this to get a port where
            // nothing listens.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            // Dispose cannot await, so the server's shutdown is waited on synchronously.
            App.StopAsync().GetAwaiter().GetResult();
        }
    }

    public class DownloadTests : IClassFixture<AssetServer>, IDisposable
    {
        readonly AssetServer server;

        public DownloadTests(AssetServer server)
        {
            this.server = server;
        }

        /// <summary>Later tests run on the default device and proxy again.</summary>
        public void Dispose()
        {
            Player.Program.UseDevice("low");
            Player.Program.UseProxy(Player.Program.DefaultProxy);
            // The private static sInited flag is cleared through reflection, the same step Device
            // takes after it switches tiers.
            typeof(SysInfoManager).GetField("sInited", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        }

        /// <summary>
        /// A new program on a device of that tier whose web requests go to the local server (or to
        /// a port where nothing listens); downloads land in this run's data folder.
        /// </summary>
        void Device(string tier, bool serverUp = true)
        {
            Player.Program.UseDevice(tier);
            // With serverUp false the proxy points at a freshly freed port, so every web request
            // fails to connect instead of reaching the asset server.
            Player.Program.UseProxy("http://127.0.0.1:" + (serverUp ? server.Port : AssetServer.FreePort()));
            // This clears the same private flag as Dispose, right after the device tier changes.
            typeof(SysInfoManager).GetField("sInited", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            DownloadManager.DIR = DoodlePlatform.GetStorageRoot() + "/SniperKiller/Downloads/";
            GameRun.Fresh<DownloadManager>.Forget();
        }

        static string GunName()
        {
            // Unity appends "(Clone)" to instantiated objects, so it is stripped to compare with
            // bundle and model names; when no weapon is shown the result is null.
            return WeaponDetailHolder.sWeaponGo == null ? null : WeaponDetailHolder.sWeaponGo.name.Replace("(Clone)", string.Empty);
        }

        static WeaponDetailHolder MainMenuHolder()
        {
            // This fetches the main menu's weapon detail holder by its component holder key.
            return (WeaponDetailHolder)NGUIManager.Instance.GetState<MainState>().GetCompHolder("main_weapon_detail");
        }

        static IDownloader Download(string name, string md5)
        {
            // The destination is DIR plus the name plus ".assetbundle". Requests go through the
            // proxy set by Device, so they reach the local server or nothing at all. An empty md5
            // string is passed through as given.
            return DownloadManager.Instance.Download(name, "http://downloads.example/v3/ResourcesBundles/" + name + ".assetbundle", DownloadManager.DIR + name + ".assetbundle", md5);
        }

        [Fact]
        public void AMissingWeaponOrMissionBundleDownloadsAndTheViewRedrawsWithIt()
        {
            using (GameRun run = new GameRun())
            {
                Device("high");
                GameRun.StartProgram();
                // The hero scene, once loaded, redraws the main menu with a weapon of its own.
                Assert.True(GameRun.RunUntil(() => WeaponDetailHolder.sSceneManGo != null, 20));
                WeaponInfo ak = GameData.Instance.GetWeaponInfo("WeaponInfo_14");
                MainMenuHolder().Reset(ak, string.Empty, true);
                // Before its bundle arrives the weapon is shown with the fallback model.
                Assert.Equal("assault_body_black", GunName());
                Assert.True(GameRun.RunUntil(() => WeaponDetailHolder.sWeaponInfo.IsAllDownloaderCompleted(), 15));
                // A completed download leaves the bundle file in DIR, marks the weapon downloaded
                // and brings progress to exactly 1.
                Assert.True(File.Exists(DownloadManager.DIR + "assault_body_01A_asl.assetbundle"));
                Assert.True(ak.IsDownloaded());
                Assert.Equal(1f, WeaponDetailHolder.sWeaponInfo.GetDownloadProgress());
                // A second Reset after the download must switch the shown model to the downloaded
                // one within the limit.
                MainMenuHolder().Reset(ak, string.Empty, true);
                Assert.True(GameRun.RunUntil(() => GunName() == "assault_body_01A_asl", 5));

                // This is the first mission whose bundle names include scene02; that bundle must
                // not be on disk yet.
                MissionInfo mission = GameData.Instance.GetMissionInfos().First(m => m.asNames.Contains("scene02"));
                Assert.False(mission.IsDownloaded());
                // Once its region is open, the mission screen offers the download in place of the start label.
                GameData.Instance.GetMissionInfo("MissionInfo_34").is_done = true;
                DoodleLegion.Instance.UINext<MissionState>(mission);
                GameRun.OnMissionScreen();
                string start = "MissionState/missionpanel/mission_detail/mission_startpanel/";
                Assert.True(GameRun.Ui(start + "mission_downloadlabel").GetComponent<UILabel>().enabled);
                Assert.Equal("DOWNLOAD", GameRun.Text(start + "mission_downloadlabel"));
                Assert.False(GameRun.Ui(start + "mission_startlabel").GetComponent<UILabel>().enabled);
                // The download is started directly, without tapping the label, and the test waits
                // until both the mission's flag and the file appear.
                mission.Download();
                Assert.True(GameRun.RunUntil(() => mission.IsDownloaded(), 15));
                Assert.True(File.Exists(DownloadManager.DIR + "scene02.assetbundle"));
            }
        }

        [Fact]
        public void OnAHighEndDeviceEverySeededWeaponShowsAGunWithItsAimAndMuzzle()
        {
            using (GameRun run = new GameRun())
            {
                // With no server, nothing can download, so each weapon is shown with whatever
                // model it can get. Every gun component must still point back to its WeaponInfo
                // and have aim and fire transforms; model_id names the weapon that fails.
                Device("high", false);
                GameRun.StartProgram();
                foreach (WeaponInfo weapon in GameData.Instance.GetWeaponInfos())
                {
                    MainMenuHolder().Reset(weapon, string.Empty, true);
                    AbsGunPlayer gun = WeaponDetailHolder.sWeaponGo.GetComponent<AbsGunPlayer>();
                    Assert.Same(weapon, gun.weaponInfo);
                    Assert.True(gun.aimTrans != null && gun.fireTrans != null, weapon.model_id);
                }
            }
        }

        [Fact]
        public void WithTheServerDownTheDownloadFailsAndTheFallbackModelStays()
        {
            using (GameRun run = new GameRun())
            {
                Device("high", false);
                GameRun.StartProgram();
                WeaponInfo ak = GameData.Instance.GetWeaponInfo("WeaponInfo_14");
                MainMenuHolder().Reset(ak, string.Empty, true);
                IDownloader d = DownloadManager.Instance.GetDownloader("assault_body_01A_asl");
                // The test waits only until the downloader leaves Downloading, then requires any
                // end state other than Completed, with no file left behind.
                Assert.True(GameRun.RunUntil(() => d.CurrentState != State.Downloading, 15));
                Assert.NotEqual(State.Completed, d.CurrentState);
                Assert.False(File.Exists(DownloadManager.DIR + "assault_body_01A_asl.assetbundle"));
                Assert.False(ak.IsDownloaded());
                // RunUntil with a predicate that is never true just runs frames for the full limit
                // of 1, so a late switch of model would be caught.
                MainMenuHolder().Reset(ak, string.Empty, true, true, false);
                GameRun.RunUntil(() => false, 1);
                Assert.Equal("assault_body_black", GunName());
            }
        }

        [Fact]
        public void ABundleWhoseMd5DiffersIsRefused()
        {
            using (GameRun run = new GameRun())
            {
                Device("high");
                // The md5 given here is not the bundle's own, so the download must end in ErrorMd5
                // and its file must not be kept.
                IDownloader d = Download("mask_01", "0123456789abcdef0123456789abcdef");
                Assert.True(GameRun.RunUntil(() => d.CurrentState != State.Downloading, 15));
                Assert.Equal(State.ErrorMd5, d.CurrentState);
                Assert.False(File.Exists(DownloadManager.DIR + "mask_01.assetbundle"));
                // A file of the record's size but other bytes on disk does not count as downloaded.
                AssetBundleData data = AssetBundleLoader.Instance.GetAssetBundleData("mask_01");
                // The file is filled with 'x' up to the size recorded for the bundle; Downloaded
                // must still be false, so a matching size alone does not count.
                File.WriteAllText(DownloadManager.DIR + "mask_01.assetbundle", new string('x', int.Parse(data.size)));
                Assert.False(AssetBundleLoader.Instance.Downloaded("mask_01"));
            }
        }

        [Fact]
        public void AtMostThreeDownloadsRunAtOnceAndTheRestWaitTheirTurn()
        {
            using (GameRun run = new GameRun())
            {
                // This listener accepts connections but never replies, which keeps downloads stuck
                // in Downloading.
                TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
                silent.Start();
                Device("high");
                // This overrides the proxy that Device just set, sending requests to the silent
                // listener instead of the asset server.
                Player.Program.UseProxy("http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port);
                string[] names = { "sniper_part", "sniper_part_02", "sniper_part_03", "base_texture_01" };
                IDownloader[] ds = names.Select(n => Download(n, string.Empty)).ToArray();
                // The first three downloaders are started at once and the fourth waits as Idle;
                // GetDownloader returns that same queued instance for its name.
                Assert.Equal(new[] { State.Downloading, State.Downloading, State.Downloading, State.Idle }, ds.Select(d => d.CurrentState));
                Assert.Same(ds[3], DownloadManager.Instance.GetDownloader("base_texture_01"));
                // Stopping the listener makes the open requests fail; the queued fourth one then
                // gets its turn and fails too, so all four end in Error.
                silent.Stop();
                Assert.True(GameRun.RunUntil(() => ds.All(d => d.CurrentState == State.Error), 20));
            }
        }

        [Fact]
        public void DeveloperScriptsDownloadLoadAndListBundles()
        {
            using (GameRun run = new GameRun())
            {
                // The running program is ended first, so only the developer scripts drive
                // downloading and scene loading here.
                GameRun.EndProgram();
                Device("low");
                new GameObject("t").AddComponent<DownloadTest>();
                Assert.True(GameRun.RunUntil(() => Application.loadedLevelName == "Terrain_City_2-City_1", 15));
                // DownloadTest logs the Cargo scene file name, stores City.assetbundle in DIR and
                // finally loads the City terrain level.
                Assert.Contains("Terrain_Cargo_2-Cargo_1.unity3d", run.Lines());
                Assert.True(File.Exists(DownloadManager.DIR + "City.assetbundle"));

                new GameObject("t").AddComponent<AssetBundleTest>();
                Assert.True(GameRun.RunUntil(() => GameObject.Find("Terrain_Cargo_2-Cargo_1/Terrain") != null, 10));

                AssetBundlePrinter printer = new GameObject("p").AddComponent<AssetBundlePrinter>();
                // The path is relative and points into the stub server's file tree; the printer
                // logs each asset as name:type, and the test waits for City_Light.
                printer.path = "../stubs/BundleServer/files/job/shooter/ws/cloned-projects/shooter/ShooterUnity/Assets/ResourcesBundles/City.assetbundle";
                Assert.True(GameRun.RunUntil(() => run.Lines().Contains("City_Light:UnityEngine.GameObject"), 10));

                GameObject target = new GameObject("target");
                target.transform.position = new Vector3(0, 0, 10);
                new GameObject("c").AddComponent<CameraDebug>();
                CameraFollow follow = new GameObject("f").AddComponent<CameraFollow>();
                follow.target = target;
                Engine.Run(0.2f);
                // The target sits at z 10; after 0.2 seconds the follower must be at z 9.06,
                // compared to two decimal places.
                Assert.Equal(9.06f, follow.transform.position.z, 2);
                // None of the developer scripts may have logged a line starting with Exception or
                // Error.
                Assert.DoesNotContain(run.Lines(), l => l.StartsWith("Exception") || l.StartsWith("Error"));
            }
        }

        [Fact]
        public void GameLoadingPreparesShowsTheLoadingScreenFiveSecondsAndLoadsItsScene()
        {
            using (GameRun run = new GameRun())
            {
                GameRun.EndProgram();
                // The program boots from the GameLoading scene instead of its usual entry.
                Player.Program.Start("GameLoading");
                Assert.True(GameRun.RunUntil(() => NGUIManager.Instance.CurrentState is LoadingState, 10));
                Assert.True(GameRun.RunUntil(() => Application.loadedLevelName == "Main", 30));
                // Reaching Main no sooner than five seconds of real time shows that the loading
                // screen stayed up for its full time.
                Assert.True(Time.realtimeSinceStartup >= 5f);
                // The weapon data is already prepared by the time Main loads, with WeaponInfo_01's
                // bundle name filled in.
                Assert.Equal("sniper_rifle_01_all_asl", GameData.Instance.GetWeaponInfo("WeaponInfo_01").asName);
            }
        }

        static Material Mat(Texture texture)
        {
            Material m = new Material(Shader.Find("Diffuse"));
            m.mainTexture = texture;
            return m;
        }

        static Texture2D Tex(int size, Color c)
        {
            Texture2D t = new Texture2D(size, size);
            // Every pixel gets the same colour; a size of 4 fills 4 × 4 = 16 pixels.
            t.SetPixels(Enumerable.Repeat(c, size * size).ToArray());
            return t;
        }

        /// <summary>
        /// The mesh is a single triangle with vertices at the origin, right and up, and matching
        /// UVs; the object is static and placed at the given position.
        /// </summary>
        static GameObject Part(string name, Vector3 at, Texture2D texture)
        {
            GameObject go = new GameObject(name);
            go.transform.position = at;
            go.isStatic = true;
            Mesh mesh = new Mesh();
            mesh.vertices = new[] { Vector3.zero, Vector3.right, Vector3.up };
            mesh.uv = new[] { Vector2.zero, Vector2.right, Vector2.up };
            mesh.triangles = new[] { 0, 1, 2 };
            go.AddComponent<MeshFilter>().sharedMesh = mesh;
            go.AddComponent<MeshRenderer>().sharedMaterial = Mat(texture);
            return go;
        }

        /// <summary>A component whose fields are set before its object wakes, as a scene holds it.</summary>
        static T Placed<T>(Action<T> setup, params Type[] others) where T : Component
        {
            // The object stays inactive while components are added and setup runs, so Awake waits
            // for SetActive(true) and sees the fields already set. The extra types are added
            // before T, so T finds them when it wakes.
            GameObject go = new GameObject(typeof(T).Name);
            go.SetActive(false);
            foreach (Type t in others)
                go.AddComponent(t);
            T c = go.AddComponent<T>();
            setup(c);
            go.SetActive(true);
            return c;
        }

        [Fact]
        public void RenderingHelpersDoTheirDataWork()
        {
            string art = Path.Combine(Path.GetTempPath(), "sniper-art-" + Guid.NewGuid().ToString("N"));
            string root = Resources.Root;
            // The try statement is the body of the using, so the finally block runs before the
            // GameRun is disposed.
            using (GameRun run = new GameRun())
            try
            {
                // Empty files stand for two materials and a texture under m; Resources.Root points
                // at this temporary folder until the finally block restores it.
                Directory.CreateDirectory(Path.Combine(art, "m"));
                foreach (string file in new[] { "m/a.mat", "m/b.mat", "m/t.png" })
                    File.WriteAllText(Path.Combine(art, file), "");
                Resources.Root = art;
                Device("high");
                Color red = Color.red, blue = Color.blue;

                GameObject a = Part("a", Vector3.zero, Tex(4, red)), b = Part("b", new Vector3(5, 0, 0), Tex(4, blue));
                CombineMeshesAndTextures cmt = new GameObject("cmt").AddComponent<CombineMeshesAndTextures>();
                cmt.objectsToCombine = new[] { a, b };
                Engine.Run(0.1f);
                // Two triangles combine into 3 + 3 = 6 vertices. Vertex 4 is b's right vertex, its
                // position (5,0,0) plus (1,0,0), so vertices are carried into world space.
                Assert.Equal(6, cmt.GetComponent<MeshFilter>().sharedMesh.vertexCount);
                Assert.Equal(new Vector3(6, 0, 0), cmt.GetComponent<MeshFilter>().sharedMesh.vertices[4]);
                Texture2D atlas = (Texture2D)cmt.GetComponent<MeshRenderer>().sharedMaterial.mainTexture;
                Assert.Equal(red, atlas.GetPixel(1, 1));
                // Each source texture is four pixels wide, so x = 5 lies past a's columns and
                // inside b's part of the atlas.
                Assert.Equal(blue, atlas.GetPixel(5, 1));

                DynamicMeshCombine dmc = new GameObject("dmc").AddComponent<DynamicMeshCombine>();
                foreach (GameObject part in new[] { Part("e", Vector3.zero, null), Part("f", Vector3.zero, null) })
                    dmc.combineInstances.Add(new CombineInstance { mesh = part.GetComponent<MeshFilter>().sharedMesh, transform = Matrix4x4.identity });
                dmc.Combine();
                // Two untextured triangles combined with identity transforms again give 6
                // vertices.
                Assert.Equal(6, dmc.combinedMeshFilter.mesh.vertexCount);

                GameObject c = Part("c", Vector3.zero, Tex(8, red)), d = Part("d", Vector3.zero, Tex(8, blue));
                new GameObject("tc").AddComponent<TextureCombiner>().gameObjects = new[] { c, d };
                Engine.Run(0.1f);
                Material md = d.GetComponent<Renderer>().sharedMaterial;
                Texture2D packed = (Texture2D)md.mainTexture;
                // After packing, both renderers share one texture.
                Assert.Same(packed, c.GetComponent<Renderer>().sharedMaterial.mainTexture);
                // d's main texture offset, scaled by the packed size, finds d's region; the pixel
                // one step inside it must be blue.
                Assert.Equal(blue, packed.GetPixel((int)(md.mainTextureOffset.x * packed.width) + 1, (int)(md.mainTextureOffset.y * packed.height) + 1));

                // The warm-up is only checked for not logging an error at the end.
                Placed<ShaderWarmUp>(w => { w.pathsHigh = new System.Collections.Generic.List<string> { "m/a" };});
                // On a high-tier device the loader splits pathHigh at the comma and loads both
                // materials in order onto the MeshRenderer added before it.
                MaterialLoader loader = Placed<MaterialLoader>(l => l.pathHigh = "m/a,m/b", typeof(MeshRenderer));
                Assert.Equal(new[] { "a", "b" }, loader.GetComponent<Renderer>().sharedMaterials.Select(m => m.name));

                Renderer r1 = Part("r1", Vector3.zero, null).GetComponent<Renderer>(), r2 = Part("r2", Vector3.zero, null).GetComponent<Renderer>();
                MaterialSwitcher switcher = Placed<MaterialSwitcher>(s => { s.materialPath1 = "m/a"; s.materialPath2 = "m/b"; s.group1 = new System.Collections.Generic.List<Renderer> { r1 }; s.group2 = new System.Collections.Generic.List<Renderer> { r2 }; s.time = 1; });
                // On waking, group1 gets the second material and group2 the first.
                Assert.Equal("b", r1.sharedMaterial.name);
                Assert.Equal("a", r2.sharedMaterial.name);
                // A little over the one second set in time lets the first switch happen.
                Engine.Run(1.05f);
                Assert.Equal("a", r1.sharedMaterial.name);
                // The switcher is disabled so it cannot change r1 or r2 while the sequence below
                // is checked.
                switcher.enabled = false;

                MaterialSequence sequence = new GameObject("ms").AddComponent<MaterialSequence>();
                sequence.materialPath1 = "m/a";
                sequence.materialPath2 = "m/b";
                sequence.group = new System.Collections.Generic.List<Renderer> { r1, r2 };
                sequence.StartSequence();
                // The sequence sets r1's material as soon as it starts, and reaches r2 within 0.15
                // seconds.
                Assert.Equal("a", r1.sharedMaterial.name);
                Engine.Run(0.15f);
                Assert.Equal("a", r2.sharedMaterial.name);

                UITextureCamera utc = Placed<UITextureCamera>(u => u.uiTexture = new GameObject("ut").AddComponent<UITexture>(), typeof(Camera));
                // The camera is added before the component wakes; the created render texture is
                // 360 wide and serves as both the camera's target and the UITexture's texture.
                Assert.Equal(360, utc.renderTexture.width);
                Assert.Same(utc.renderTexture, utc.GetComponent<Camera>().targetTexture);
                Assert.Same(utc.renderTexture, utc.uiTexture.mainTexture);

                GameObject skin = new GameObject("skin");
                skin.AddComponent<SkinnedMeshRenderer>().sharedMaterial = Mat(Tex(8, red));
                // The skin starts as an 8 × 8 red texture and the texture info names m/t at x 4, y
                // 4.
                TextureManager.GetInstance().Set(skin, new Texture2DHelper.TextureInfo { path = "m/t", x = 4, y = 4 });
                Texture2D skinned = (Texture2D)skin.GetComponent<SkinnedMeshRenderer>().material.mainTexture;
                Assert.Equal(red, skinned.GetPixel(1, 1));
                // Pixel (1,1) stays red while (5,5), past x 4 and y 4, has changed.
                Assert.NotEqual(red, skinned.GetPixel(5, 5));
                Assert.DoesNotContain(run.Lines(), l => l.StartsWith("Exception") || l.StartsWith("Error"));
            }
            finally
            {
                Resources.Root = root;
                // The temporary art folder is deleted with all of its contents.
                Directory.Delete(art, true);
            }
        }

        [Fact]
        public void LightmapsReloadOverTheBlocksItemsOnceTheLastMapBlockIsIn()
        {
            using (GameRun run = new GameRun())
            {
                Device("high", false);
                GameRun.StartProgram();
                // The first block brings two lightmaps with a saved index of 1, and the second
                // brings one lightmap with a saved index of 0.
                LightmapItem first = Block("block1", 2, 1), second = Block("block2", 1, 0);
                // An empty mission_blocks string gives Init no mission blocks of its own, only the
                // default map blocks.
                SceneMapDistrict.Instance.missionInfo = new MissionInfo { mission_blocks = string.Empty };
                SceneMapDistrict.Instance.Init();
                // Theirs first, then one blank lightmap of each of the eight default map blocks.
                Assert.True(GameRun.RunUntil(() => LightmapSettings.lightmaps.Length == 3 + 8, 10));
                // The first block's offset is 0, so its wall keeps its saved index of 1.
                Assert.Equal(1, first.rootTransform.Find("wall").GetComponent<Renderer>().lightmapIndex);
                Assert.Equal(2, second.lightmapOffset);
                // The second block is offset by the first block's two lightmaps, so its wall's
                // saved index 0 becomes 0 + 2 = 2, and its saved tiling is kept.
                Assert.Equal(2, second.rootTransform.Find("wall").GetComponent<Renderer>().lightmapIndex);
                Assert.Equal(new Vector4(1, 1, 0.5f, 0), second.rootTransform.Find("wall").GetComponent<Renderer>().lightmapTilingOffset);
            }
        }

        /// <summary>A map block with a lightmapped static wall (its saved index and tiling) and its lightmaps.</summary>
        static LightmapItem Block(string name, int lightmaps, int savedIndex)
        {
            // rootTransform is the item itself, so Find("wall") reaches the child wall; each block
            // holds the given number of empty lightmap wrappers and one info entry for the wall.
            return Placed<LightmapItem>(item =>
            {
                GameObject wall = new GameObject("wall");
                wall.transform.parent = item.transform;
                wall.isStatic = true;
                wall.AddComponent<MeshRenderer>();
                item.rootTransform = item.transform;
                item.lightmaps = Enumerable.Range(0, lightmaps).Select(i => new jalriNor.Unity.Lightmap.LightmapDataWrapper()).ToArray();
                item.lightmapInfos = new System.Collections.Generic.List<jalriNor.Unity.Lightmap.LightmapInfo> { new jalriNor.Unity.Lightmap.LightmapInfo { name = "wall", path = "wall", lightmapIndex = savedIndex, lightmapTilingOffset = new Vector4(1, 1, 0.5f, 0) } };
            });
        }

        [Fact]
        public void HeroSceneDownloadsAndShowsOnAHighEndDevice()
        {
            using (GameRun run = new GameRun())
            {
                Device("high");
                // The main menu's holder downloads this id, then its constructor picks the other one.
                WeaponDetailHolder.sDSceneManId = WeaponDetailHolder.sDSceneManIds[0];
                // The seed is fixed before startup so that random choices made during boot repeat
                // from run to run.
                UnityEngine.Random.seed = 2;
                GameRun.StartProgram();
                Assert.Equal(WeaponDetailHolder.sDSceneManIds[1], WeaponDetailHolder.sDSceneManId);
                // The whole run log is the failure message, and the hero scene must be active
                // along with a weapon.
                Assert.True(GameRun.RunUntil(() => WeaponDetailHolder.sSceneManGo != null && WeaponDetailHolder.sWeaponGo != null && WeaponDetailHolder.sSceneManGo.activeSelf, 20), string.Join("\n", run.Lines()));
                Assert.True(AssetBundleLoader.Instance.Downloaded(WeaponDetailHolder.sDSceneManId));
                // The weapon is shown attached under the hero's "Dummy002 R" transform.
                Assert.Equal("Dummy002 R", WeaponDetailHolder.sWeaponGo.transform.parent.name);
            }
        }
    }
}
