using System;

namespace FSViewlet
{
    /// <summary>
    /// Usage: Example URL INTERVAL STARTMINIMIZED REGEXP. Stores the four defaults, copies each
    /// into its live setting and prints all eight as Reg reads them back.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            Reg.defaultFsHostUrl = args[0];
            Reg.defaultInterval = Int32.Parse(args[1]);
            Reg.defaultStartMinimized = Boolean.Parse(args[2]);
            Reg.defaultRegexp = args[3];
            Reg.fsHostUrl = Reg.defaultFsHostUrl;
            Reg.interval = Reg.defaultInterval;
            Reg.startMinimized = Reg.defaultStartMinimized;
            Reg.regexp = Reg.defaultRegexp;
            Console.WriteLine("defaultFsHostUrl      " + Reg.defaultFsHostUrl);
            Console.WriteLine("defaultInterval       " + Reg.defaultInterval);
            Console.WriteLine("defaultStartMinimized " + Reg.defaultStartMinimized);
            Console.WriteLine("defaultRegexp         " + Reg.defaultRegexp);
            Console.WriteLine("fsHostUrl             " + Reg.fsHostUrl);
            Console.WriteLine("interval              " + Reg.interval);
            Console.WriteLine("startMinimized        " + Reg.startMinimized);
            Console.WriteLine("regexp                " + Reg.regexp);
        }
    }
}
