using System;
using System.IO;
using Mono.Data.Sqlite;
using UnityEngine;
using UnityEngine.UI;

// Drives the example's host as the program does; each test starts a new run.
static class Play
{
    public static Host Scene(string sceneName, bool web = false)
    {
        var host = new Host(web);
        host.Load(sceneName);
        return host;
    }

    public static void Events(this Host host, params string[] lines)
    {
        foreach (var line in lines)
            host.Handle(line);
    }

    public static T Get<T>(this Host host, string name) where T : class => host.Find(name).GetComponent<T>();

    public static string Text(this Host host, string name) => host.Get<Text>(name).text;

    // Points the game at its own copy of the shipped database and returns a connection to it.
    public static SqliteConnection FreshDatabase()
    {
        var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(folder);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StreamingAssets", "LeaderboardNext.db"), Path.Combine(folder, "LeaderboardNext.db"));
        Application.streamingAssetsPath = folder;
        var connection = new SqliteConnection("URI=file:" + folder + "/LeaderboardNext.db");
        connection.Open();
        return connection;
    }

    // What the action logs.
    public static string Log(Action action)
    {
        var output = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(output);
        }
        return log.ToString();
    }
}
