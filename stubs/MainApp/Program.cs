// Stands in for the main application (SyteZoRALSAREL) that the starter launches with the
// registry values AppExe/AppPath; that program is not part of this repository.
// Usage: MainAppStub.exe ARGS...  It appends one line to the file named by the environment
// variable MAINAPP_STUB_OUT (else MainAppStub.args.txt beside the executable): the time, the
// working directory and the arguments joined by spaces, then exits.
using System;
using System.IO;
using System.Text;

namespace MainAppStub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string file = Environment.GetEnvironmentVariable("MAINAPP_STUB_OUT");
            if (string.IsNullOrEmpty(file))
            {
                file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainAppStub.args.txt");
            }

            File.AppendAllText(file, DateTime.Now.ToString("s") + "\t" + Environment.CurrentDirectory + "\t" + string.Join(" ", args) + Environment.NewLine, new UTF8Encoding(false));
            return 0;
        }
    }
}
