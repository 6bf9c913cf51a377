// Stands in for Microsoft SQL Server: starts the TDS listener on the address and port of SqlServerStandIn.exe.config
// and hands the work to PostgreSQL (see TdsServer, Session, Translator).
using System;
using System.Configuration;
using System.Net;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var settings = ConfigurationManager.AppSettings;
            var address = IPAddress.Parse(settings["ListenAddress"] ?? "127.0.0.1");
            int port = int.Parse(settings["Port"] ?? "14330");
            string pg = settings["PostgreSql"];
            string admin = settings["PostgreSqlAdminDatabase"] ?? "postgres";
            string serverName = settings["ServerName"] ?? Environment.MachineName;
            for (int i = 0; i < args.Length - 1; i++)
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
            try
            {
                PgBackend.Prepare(pg, admin);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("SQL Server stand-in: PostgreSQL is not ready: " + ex.Message);
                return 2;
            }
            var server = new TdsServer(address, port, pg, serverName);
            server.Start();
            Console.WriteLine("SQL Server stand-in listening on {0}:{1}, work done by PostgreSQL", address, port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
