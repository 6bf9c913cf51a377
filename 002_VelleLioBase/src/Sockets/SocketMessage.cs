namespace VelleLio.Base.Sockets
{
    /// <summary>
    /// A progress message of a long task (repair, catalogue import) for the user whose session started it.
    /// </summary>
    public class SocketMessage
    {
        public int IdUsuario { get; set; }
        public string Message { get; set; }
        public int Porcentage { get; set; }
        public string NombreBaseDatos { get; set; }
        public string TituloActividad { get; set; }
    }
}
