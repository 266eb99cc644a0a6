// Stand-in for the PDF printer's e-mail tool (EMail.exe). It takes the command line that
// Program.GetEMailArguments builds ([/config] owner-handle "temp.xml" "profiles-folder" "file"...),
// loads the temporary XML and prints what it read instead of sending anything.
using System;
using System.Xml;

namespace EMail
{
    static class Program
    {
        static int Main(string[] args)
        {
            int i = 0;
            bool configure = args.Length > 0 && args[0] == "/config";
            if (configure) i++;
            if (args.Length < i + 3)
            {
                Console.Error.WriteLine("usage: EMail [/config] owner-handle temp.xml profiles-folder [file...]");
                return 2;
            }
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(args[i + 1]);
            XmlElement rule = (XmlElement)xmlDoc.DocumentElement.SelectSingleNode("NewNameRule");
            Console.WriteLine("Mode: " + (configure ? "configure" : "send"));
            Console.WriteLine("Owner: " + args[i]);
            Console.WriteLine("NameRule: " + (rule == null ? "" : rule.GetAttribute("NameRule")));
            Console.WriteLine("EnableEmail: " + (rule == null ? "" : rule.GetAttribute("EnableEmail")));
            Console.WriteLine("Profiles: " + args[i + 2]);
            for (int f = i + 3; f < args.Length; f++)
                Console.WriteLine("File: " + args[f]);
            return 0;
        }
    }
}
