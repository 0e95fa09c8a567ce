/*
 * Runs the game through a GameRun and checks what ends up in the static Config: which settings
 * file is chosen over HTTP, what ConfigScript and DebugConfigScript write when their object goes
 * live, the Css grade lookups, the page opened for a build below the minimum version, and the log
 * lines of PhotonConnectionManager. The readonly fields take a snapshot of Config, and Dispose
 * writes it back, so each test may change Config freely. Serve answers requests on a background
 * thread while RunUntil steps frames until a condition holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Assets.Scripts.Config;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>
/// The settings file chosen over HTTP, the config scripts of a scene, the styles, the minimum build
/// version and the Photon callbacks.
/// </summary>
public class ConfigTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so these initialisers capture Config as it was
    /// before that test ran.
    /// </summary>
    private readonly GameRun _game = new GameRun();
    private readonly string _bundleVersion = Config.BundleVersion;
    private readonly string[] _settingsPathAllowed = Config.SettingsPathAllowed;
    private readonly int _assemblyVersion = Config.AssemblyVersion;
    private readonly bool _debugMode = Config.DebugMode;
    private readonly bool _openLevels = Config.OpenLevels;
    /// <summary>
    /// Null until Serve runs; Dispose closes it only in that case, and closing it also ends the
    /// serving thread.
    /// </summary>
    private HttpListener _server;

    public void Dispose()
    {
        if (_server != null)
            _server.Close();
        Config.BundleVersion = _bundleVersion;
        // Values without a snapshot go back to these fixed ones instead.
        Config.Version = "-";
        Config.FuseBoxSettingsPath = string.Empty;
        Config.SettingsPathAllowed = _settingsPathAllowed;
        Config.SettingsPath = string.Empty;
        Config.AssemblyVersion = _assemblyVersion;
        Config.MinAssemblyVersion = 0;
        Config.GamePageKong = string.Empty;
        Config.DebugMode = _debugMode;
        Config.OpenLevels = _openLevels;
        _game.Dispose();
    }

    /// <summary>
    /// A settings server on loopback answering each path it knows with its text, others with 404;
    /// returns its address.
    /// </summary>
    private string Serve(Dictionary<string, string> files)
    {
        // Port 0 lets the system pick a free port. The TcpListener is only used to learn that
        // number and is stopped so the HttpListener can take the port; the address ends in a
        // slash, as HttpListener prefixes must.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var address = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
        listener.Stop();
        _server = new HttpListener();
        _server.Prefixes.Add(address);
        _server.Start();
        new Thread(() =>
        {
            while (_server.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose closes the listener, and returning then ends the
                // thread.
                try
                {
                    context = _server.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string text;
                // Only the path is matched: a request for server + "main/settings_v1.2.3.xml"
                // looks up "/main/settings_v1.2.3.xml". A miss leaves text null, so the reply is a
                // 404 with the body "missing".
                context.Response.StatusCode = files.TryGetValue(context.Request.Url.AbsolutePath, out text) ? 200 : 404;
                var body = Encoding.UTF8.GetBytes(text ?? "missing");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }) { IsBackground = true }.Start();
        return address;
    }

    private void RunUntil(Func<bool> done)
    {
        // Runs at most 600 frames, with a 5 ms pause after each so the server thread can answer
        // between frames.
        for (var i = 0; i < 600 && !done(); i++)
        {
            _game.Run("frames 1");
            Thread.Sleep(5);
        }
    }

    [Fact]
    public void SettingsXmlIsTheFirstVersionedCandidateThatAnswersWithXml()
    {
        _game.Start();
        var server = Serve(new Dictionary<string, string>
        {
            { "/fuse/settings_v1.2.xml", "not xml" },
            { "/main/settings_v1.2.3.xml", "<settings/>" },
            { "/main/settings_v1.2.xml", "<settings/>" }
        });
        // The served names carry the full bundle version 1.2.3 or its first two parts. Under the
        // fuse path, v1.2.3 gets a 404 and v1.2 answers with text that is not XML. The expected
        // pick is therefore main/settings_v1.2.3.xml, even though main/settings_v1.2.xml also
        // answers XML.
        Config.BundleVersion = "1.2.3";
        Config.FuseBoxSettingsPath = server + "fuse/settings.xml";
        Config.SettingsPathAllowed = new[] { server + "main/settings.xml" };

        SettingsXmlSelector.SelectSettingsXml();
        RunUntil(SettingsXmlSelector.CompleteSelectSettingsXml);
        // Asserted again because RunUntil returns after 600 frames whether or not the condition
        // held.
        Assert.True(SettingsXmlSelector.CompleteSelectSettingsXml());
        Assert.Equal(server + "main/settings_v1.2.3.xml", Config.SettingsPath);

        // When no candidate answers, the selection never completes and the path stays.
        Config.SettingsPathAllowed = new[] { server + "gone/settings.xml" };
        Config.FuseBoxSettingsPath = string.Empty;
        SettingsXmlSelector.SelectSettingsXml();
        // Runs the full 600 frames, so the failing requests have time to come back.
        RunUntil(() => false);
        Assert.False(SettingsXmlSelector.CompleteSelectSettingsXml());
        Assert.Equal(server + "main/settings_v1.2.3.xml", Config.SettingsPath);
    }

    [Fact]
    public void TheConfigScriptsOfASceneSetConfigAtStart()
    {
        _game.Start();
        var scripts = new GameObject("Config");
        // Components on an inactive object do not run their start-up code until it is activated,
        // so they apply the values set below.
        scripts.SetActive(false);
        var config = scripts.AddComponent<ConfigScript>();
        config.AssemblyVersion = 7;
        config.BundleVersion = "2.1";
        var debug = scripts.AddComponent<DebugConfigScript>();
        debug.IsDebug = false;
        debug.OpenLevels = true;
        scripts.SetActive(true);
        // One frame lets both components run; ConfigScript's BundleVersion lands in both
        // Config.Version and Config.BundleVersion.
        _game.Run("frames 1");
        Assert.Equal(7, Config.AssemblyVersion);
        Assert.Equal("2.1", Config.Version);
        Assert.Equal("2.1", Config.BundleVersion);
        Assert.False(Config.DebugMode);
        Assert.True(Config.OpenLevels);
    }

    [Fact]
    public void StylesGiveTheColourAndFontOfEachGradeAndOfALevel()
    {
        Assert.Equal(Css.GRADE_RARE, Css.GetColorByItemGrade("Rare"));
        Assert.Equal(Css.GRADE_FONT_LEGEND, Css.GetFontByItemGrade("LEGEND"));
        // A name that matches no grade, such as "golden", gets the poor grade's colour and font.
        Assert.Equal(Css.GRADE_POOR, Css.GetColorByItemGrade("golden"));
        Assert.Equal(Css.GRADE_FONT_POOR, Css.GetFontByItemGrade("golden"));
        Assert.Equal(Css.YES_LEVEL, Css.GetLevelColor(true));
        Assert.Equal(Css.NO_LEVEL, Css.GetLevelColor(false));
    }

    [Fact]
    public void ABuildBelowTheMinimumVersionOfItsConfigScriptOpensItsStorePageAtTheStart()
    {
        var urls = new List<string>();
        Config.GamePageKong = "http://127.0.0.1/game";
        // Runs whenever the game builds a scene, so each Start below gets a ConfigScript reporting
        // version 12 and sends opened URLs into the list.
        Program.SceneContent = name =>
        {
            Engine.OpenURLHandler = urls.Add;
            new GameObject("Config").AddComponent<ConfigScript>().AssemblyVersion = 12;
        };
        try
        {
            Config.MinAssemblyVersion = 10;
            _game.Start();
            Assert.Empty(urls);

            // 12 is at least 10, so the first start opens nothing; 13 is above 12, so the second
            // start opens GamePageKong once.
            Config.MinAssemblyVersion = 13;
            _game.Start();
        }
        finally
        {
            // Cleared in finally so that later tests build scenes without the hook, even when an
            // assertion fails.
            Program.SceneContent = null;
        }
        Assert.Equal(new[] { "http://127.0.0.1/game" }, urls);
    }

    [Fact]
    public void PhotonConnectionManagerLogsPunsCallbacksWithTheServerAddress()
    {
        _game.Start();
        var manager = new GameObject("Photon").AddComponent<PhotonConnectionManager>();
        var log = GameRun.Log(() =>
        {
            // SendMessage calls the named method on the object's components; the expected log
            // shows an empty server address here.
            manager.SendMessage("OnCreatedRoom");
            manager.SendMessage("OnDisconnectedFromPhoton");
            manager.SendMessage("OnFailedToConnectToPhoton", "ExceptionOnConnect");
        });
        // Carriage returns are stripped, so the comparison does not depend on line endings.
        Assert.Equal("OnCreatedRoom\nDisconnected from Photon.\nOnFailedToConnectToPhoton. StatusCode: ExceptionOnConnect ServerAddress: \n",
            log.Replace("\r", ""));
    }
}
