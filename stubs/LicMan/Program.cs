// Stand-in for the maker's licence manager (LicMan.exe), which the settings dialog's Activate
// button starts. A licence stand-in never activates anything: it always refuses.
using System;

namespace LicMan
{
    static class Program
    {
        static int Main(string[] args)
        {
            Console.WriteLine("LicMan stand-in: activation refused, no licence can be activated here.");
            return 1;
        }
    }
}
