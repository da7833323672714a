using System;
using System.IO;

// The repo's copy of the stand-in's data, and a fresh copy of it for one test (the stand-in writes into its data).
public static class StandInData
{
    /// <summary>The repo: above the test assembly's own (not shadow-copied) folder, else above the working folder.</summary>
    public static string RepoDir()
    {
        foreach (string start in new[] { Path.GetDirectoryName(new Uri(typeof(StandInData).Assembly.CodeBase).LocalPath), Environment.CurrentDirectory })
            for (DirectoryInfo dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                if (Directory.Exists(Path.Combine(dir.FullName, "stubs", "StandIn", "data"))) return dir.FullName;
        throw new DirectoryNotFoundException("stubs/StandIn/data");
    }

    public static void CopyTo(string to)
    {
        CopyFolder(Path.Combine(RepoDir(), "stubs", "StandIn", "data"), to);
    }

    public static void CopyFolder(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
        foreach (string dir in Directory.GetDirectories(from)) CopyFolder(dir, Path.Combine(to, Path.GetFileName(dir)));
    }
}
