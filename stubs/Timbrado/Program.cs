// Stand-in for the stamping (timbrado) web service, for this project: starts ServidorTimbrado
// from the command line, `mono Timbrado.exe http://127.0.0.1:PORT/EmisionTimbrado.svc USER PASSWORD`,
// and serves until the process is ended.
using System;
using System.Threading;

namespace Timbrado
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            new ServidorTimbrado().Start(args[0], args[1], args[2]);
            Console.WriteLine("Servicio de timbrado en " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
