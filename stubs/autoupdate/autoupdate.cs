// Stand-in for the online updater: appends one line per start (the time and any arguments) to
// autoupdate.log in the current directory. No update is fetched.
using System;
using System.IO;

static class AutoUpdate
{
    static void Main(string[] args)
    {
        File.AppendAllText("autoupdate.log", "update " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + string.Join(" ", args) + "\n");
    }
}
