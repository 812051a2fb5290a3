// Stand-in for the KN management server: start command (listens on Kn_DataMemory._Config's address and port).
using System;
using KN_Common;

namespace KnServer
{
    public static class Program
    {
        /// <summary>
        /// KnServer.exe [数据库文件] [端口]
        /// </summary>
        public static void Main(string[] args)
        {
            string dbPath = args.Length > 0 ? args[0] : "KnServer.db";
            int port = args.Length > 1 ? Convert.ToInt32(args[1]) : Kn_DataMemory._Config.ServerPort;
            Kn_Server server = new Kn_Server(dbPath, Kn_DataMemory._Config.ServerAddress, port);
            server.Start();
            Console.WriteLine("KnServer http://" + Kn_DataMemory._Config.ServerAddress + ":" + port + "/ (" + dbPath + "), Enter to stop");
            Console.ReadLine();
            server.Stop();
        }
    }
}
