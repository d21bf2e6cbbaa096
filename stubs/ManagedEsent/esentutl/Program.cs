// Stand-in for the Windows tool esentutl, written for this program: only "esentutl /mh <file>" on a
// stand-in XML database (see ../Api.cs), printing its page size and state as header lines.
using System;
using System.Xml.Linq;

static class Program
{
    static int Main(string[] args)
    {
        int mh = Array.FindIndex(args, a => a.Equals("/mh", StringComparison.OrdinalIgnoreCase));
        if (mh < 0 || mh + 1 >= args.Length)
        {
            Console.Error.WriteLine("usage: esentutl /mh <database>");
            return 1;
        }
        try
        {
            var root = XDocument.Load(args[mh + 1]).Root;
            Console.WriteLine("Database: " + args[mh + 1]);
            Console.WriteLine();
            Console.WriteLine("        Database state: " + ((string)root.Attribute("state") ?? "Clean Shutdown"));
            Console.WriteLine("             Page Size: " + ((int?)root.Attribute("pageSize") ?? 32768));
            Console.WriteLine();
            Console.WriteLine("Operation completed successfully.");
            return 0;
        }
        catch (Exception e)
        {
            Console.WriteLine("Operation terminated with error (" + e.Message + ").");
            return 1;
        }
    }
}
