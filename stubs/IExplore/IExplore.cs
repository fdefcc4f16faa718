// Stand-in for Internet Explorer: appends the address it was given to IExplore.log in the
// current directory, one line per start.
using System.IO;

static class IExplore
{
    static void Main(string[] args)
    {
        File.AppendAllText("IExplore.log", string.Join(" ", args) + "\n");
    }
}
