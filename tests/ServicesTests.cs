/*
 * Exercises the framework's service classes from outside. Each test boots the game with Game.Start
 * and a Lua script, drives time with EngineLoop or Game.Advance, and checks what reached a local
 * HttpServer, the Lua globals, the scene or the file system. Lua callbacks report through add, and
 * LuaLog reads the joined result back, so most assertions compare comma-separated text. Private
 * fields are read by reflection where nothing public exposes them. Environment variables set
 * through libc feed the native side.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Jalnetix;
using LuaFramework;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ServicesTests
{
    /// <summary>
    /// Calls the Lua global Log defined by Game.Log's script and returns its first result. As the
    /// assertions show, that result is every add entry joined by commas, or empty before any entry.
    /// </summary>
    static string LuaLog()
    {
        return (string)Game.Lua("_G", "Log")[0];
    }

    [Fact]
    public void UrlLoaderGetsWithQueryPostsAFormAndReportsErrors()
    {
        HttpServer server = new HttpServer();
        server.Files["/api"] = "ok";
        Game.Start(Game.Log + @"
            function Complete(www, arg) add('complete ' .. arg) end
            function Error(e) add('error') end
            get = { Url = '" + server.Url + @"api', Method = 'GET', Data = { { KEY = 'seat', VALUE = '东 1' } }, Complete = Complete, AttachArg = 'get' }
            post = { Url = '" + server.Url + @"api', Method = 'POST', Data = { { KEY = 'name', VALUE = 'a&b' } }, Complete = Complete, AttachArg = 'post', Progress = function(p) progress = p end }
            bad = { Url = '" + server.Url + @"missing', Complete = Complete, Error = Error }
            empty = { Url = '', Complete = Complete }");
        // All four requests go out before any frame runs. The empty Url adds nothing, so only
        // three entries are expected.
        foreach (string request in new[] { "get", "post", "bad", "empty" })
            URLLoadManager.Instance.Load(Main.lua.GetTable(request));
        // Waits for three entries: complete get, complete post and error.
        Assert.True(EngineLoop.RunUntil(() => LuaLog().Split(',').Length == 3, 5));
        Assert.Contains("complete get", LuaLog());
        Assert.Contains("complete post", LuaLog());
        Assert.Contains("error", LuaLog());
        // The GET data becomes the query string, UTF-8 percent-encoded with the space as a plus.
        // Contains on the joined list matches it as a substring.
        Assert.Contains("GET /api?seat=%E4%B8%9C+1", string.Join(";", server.Requests));
        // The POST form escapes the ampersand so the value stays one field. Each request is logged
        // as method, path and body.
        Assert.Contains("POST /api name=a%26b", server.Requests);
        // Progress was reported, and the last value it got was 0.
        Assert.Equal(0.0, Main.lua["progress"]);
        // One more frame lets anything the empty request could still start show up before the
        // count.
        EngineLoop.Frame(0.02f);
        // The empty Url made no request.
        Assert.Equal(3, server.Requests.Count);
    }

    /// <summary>
    /// Rows 1 and 2 expect true: one has a newer version, the other a changed b.lua entry with CRLF
    /// line ends. Row 3 has no server and expects false. Row 4 matches the local list apart from a
    /// blank line and expects no call at all.
    /// </summary>
    [Theory]
    [InlineData("1.2.0", "a.lua|1\nb.lua|2\n", "true")]
    [InlineData("1.1.0", "a.lua|1\r\nb.lua|3\r\n", "true")]
    [InlineData(null, "", "false")]
    [InlineData("1.1.0", "a.lua|1\n\nb.lua|2\n", "")]
    public void ResumingChecksTheServerForAResourceUpdate(string serverVersion, string serverFiles, string reported)
    {
        HttpServer server = new HttpServer();
        if (serverVersion != null)
        {
            // version.txt names the version and the resUrl from which files.txt is then fetched.
            server.Files["/version.txt"] = "version=" + serverVersion + "\nresUrl=" + server.Url + "res/\n";
            server.Files["/res/files.txt"] = serverFiles;
        }
        // A fresh directory per row keeps one row's local files.txt from reaching another.
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllText(Util.DataPath + "files.txt", "a.lua|1\nb.lua|2\n");
        // With no server files, WebUrl points at down/, which serves nothing, so the version fetch
        // fails.
        AppConst.WebUrl = serverVersion == null ? server.Url + "down/" : server.Url;
        Game.Start(Game.Log + "HallManager = {} function HallManager.OnCheckResUpdate(b) add(tostring(b)) end");
        // Pausing and running 0.1 s must report nothing, because only the resume starts the check.
        EngineLoop.ApplicationPause(true);
        EngineLoop.Run(0.1f);
        Assert.Equal("", LuaLog());
        EngineLoop.ApplicationPause(false);
        if (reported != "")
            Assert.True(EngineLoop.RunUntil(() => LuaLog() != "", 5));
        else
        {
            // No report is expected, so this waits for both fetches, version.txt and then
            // res/files.txt. It then allows 0.3 s more for a late call.
            Assert.True(EngineLoop.RunUntil(() => server.Requests.Count == 2, 5));
            EngineLoop.Run(0.3f);
        }
        Assert.Equal(reported, LuaLog());
    }

    [Fact]
    public void SceneInitLoadsTheSceneAfterOneAndAHalfSeconds()
    {
        Game.Start("");
        // SceneInit's wait starts when the component is added. At 1.4 s it is short of 1.5, and at
        // 1.6 s it is past it.
        new GameObject("init").AddComponent<SceneInit>();
        Game.Advance(1.4f);
        Assert.NotEqual("Scene", SceneManager.GetActiveScene().name);
        Game.Advance(0.2f);
        Assert.Equal("Scene", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void PoolManagerReusesHiddenObjectsAndAdoptsForeignOnes()
    {
        Game.Start("");
        GameObject a = PoolManager.instance.Get();
        // The first Get makes a clone of the huapai prefab.
        Assert.Equal("huapai(Clone)", a.name);
        Assert.Same(a, PoolManager.instance.Get());
        // A hidden object is handed out again instead of a new clone.
        PoolManager.instance.Hide(a);
        Assert.Same(a, PoolManager.instance.Get());
        a.SetActive(true);
        GameObject foreign = new GameObject("foreign");
        // Hide accepts an object the pool never made, and the next Get returns it.
        PoolManager.instance.Hide(foreign);
        Assert.Same(foreign, PoolManager.instance.Get());

        // A count set before the pool starts is made ahead, one at the end of each frame.
        EngineLoop.Reset();
        PoolManager.instance.count = 3;
        // mList is private, so reflection fetches the list of made objects. The counts below show
        // it filling as frames pass.
        System.Collections.IList made = (System.Collections.IList)typeof(PoolManager).GetField("mList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(PoolManager.instance);
        EngineLoop.Frame(0.02f);
        // One frame already leaves two objects, and the second frame leaves three, matching count.
        Assert.Equal(2, made.Count);
        EngineLoop.Frame(0.02f);
        Assert.Equal(3, made.Count);
        // Get hands out the first object made ahead.
        Assert.Same(made[0], PoolManager.instance.Get());
    }

    /// <summary>
    /// Reads a private AudioSource field of the SoundManager that Lua holds as soundMgr.
    /// </summary>
    static AudioSource Channel(string field)
    {
        SoundManager sm = (SoundManager)Main.lua["soundMgr"];
        return (AudioSource)typeof(SoundManager).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sm);
    }

    [Fact]
    public void SoundManagerFromLuaPlaysMusicAndSoundsWithStatesAndVolumes()
    {
        // Init's volumes 0.5 and 2 read back as 0.5 for music and 1 for sounds.
        Game.Start(@"function Main()
            soundMgr:Init('Sound', 0.5, 2)
            soundMgr:PlayMusic('bgm')
            soundMgr:PlaySound('click')
        end");
        AudioSource music = Channel("music"), sound = Channel("sound");
        Assert.True(music.isPlaying && music.loop);
        Assert.Equal("bgm", music.clip.name);
        Assert.Equal(0.5f, music.volume);
        Assert.Equal("click", sound.clip.name);
        Assert.Equal(1f, sound.volume);
        // Pause(0) pauses only the music channel, and Begin resumes it.
        Main.lua.DoString("soundMgr:Pause(0)");
        Assert.True(!music.isPlaying && sound.isPlaying);
        Main.lua.DoString("soundMgr:Begin()");
        Assert.True(music.isPlaying && sound.isPlaying);
        // With both states off, playback stops and PlaySound starts nothing.
        Main.lua.DoString("soundMgr:SetMusicState(false) soundMgr:SetSoundState(false) soundMgr:PlaySound('bgm')");
        Assert.False(music.isPlaying || sound.isPlaying);
        // Once music is switched back on, the pauses leave it paused at volume 0.2 from
        // SetVolumes, and Begin plays it again.
        Main.lua.DoString("soundMgr:SetMusicState(true) soundMgr:SetVolumes(0.2, 0.3) soundMgr:Pause(0) soundMgr:Pause()");
        Assert.True(!music.isPlaying && music.isPaused && music.volume == 0.2f);
        Main.lua.DoString("soundMgr:Begin()");
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void ThreadManagerDownloadsAFileFromLuaAndReportsOnTheMainThread()
    {
        HttpServer server = new HttpServer();
        server.Files["/res/a.lua"] = "print('a')";
        // The GUID folder is never created here, so the download must make it before writing
        // a.lua.
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "a.lua");
        Game.Start(Game.Log + @"function Main()
            local ev = ThreadEvent.New()
            ev.Key = 'UpdateDownload'
            ev.evParams = { '" + server.Url + "res/a.lua', '" + path + @"' }
            threadMgr:AddEvent(ev, function(data) add(data.evName .. ' ' .. data.evParam) end)
            local bad = ThreadEvent.New()
            bad.Key = 'UpdateDownload'
            bad.evParams = { '" + server.Url + @"res/none.lua', 'none' }
            threadMgr:AddEvent(bad, function(data) add(data.evName) end)
        end");
        // The good download is logged first, with evParam holding the target path. The failed one
        // calls back with evName Error.
        Assert.True(EngineLoop.RunUntil(() => LuaLog().Contains("Error"), 5));
        Assert.Equal("UpdateDownload " + path + ",Error", LuaLog());
        Assert.Equal("print('a')", File.ReadAllText(path));
    }

    [DllImport("libc")]
    static extern int setenv(string name, string value, int overwrite);

    [Fact]
    public void IOSHelperReachesTheNativeSide()
    {
        string log = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        // IOS_NATIVE_LOG names the file each native call adds a line to. IOS_SCHEME_INFO is what
        // doGetSchemeInfo hands back.
        setenv("IOS_NATIVE_LOG", log, 1);
        setenv("IOS_SCHEME_INFO", "room=123456", 1);
        IOSHelper.Instance.thirdPartyLogin(1, "");
        IOSHelper.Instance.thirdPartyShare(0, 1, "http://u", "title", "msg", "img.png", "x");
        IOSHelper.Instance.doCopyStr("复制");
        IOSHelper.Instance.thirdpartyPay();
        // thirdpartyPay writes no line. The share line holds every argument after the first,
        // joined by bars.
        Assert.Equal(new[] { "login", "share 1|http://u|title|msg|img.png|x", "copy 复制" }, File.ReadAllLines(log));
        Assert.Equal("room=123456", IOSHelper.Instance.doGetSchemeInfo());
    }
}
