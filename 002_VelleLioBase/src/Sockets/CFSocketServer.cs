using System;
using System.IO;

namespace VelleLio.Base.Sockets
{
    /// <summary>
    /// Hands a session's progress messages to its client: the last message of each session stands in
    /// SocketsMessages\&lt;sessionid&gt;.txt beside the application, where Configuracion/ObtenerMensajeSocket
    /// reads it for the page that polls.
    /// </summary>
    public static class CFSocketServer
    {
        public static void EscribirSocket(string mensaje, string sessionId)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SocketsMessages");
            Directory.CreateDirectory(path);
            File.WriteAllText(Path.Combine(path, sessionId + ".txt"), mensaje);
        }
    }
}
