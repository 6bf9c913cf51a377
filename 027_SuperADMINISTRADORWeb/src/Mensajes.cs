namespace SuperADMINISTRADOR.Web
{
    /// <summary>
    /// The messages the services raise (Mensajes.ERROR0001: the company failed the access-key check of ValidarAcceso).
    /// </summary>
    public static class Mensajes
    {
        public static string ERROR0001
        {
            get { return "La empresa no cuenta con una clave de acceso válida para realizar esta operación."; }
        }
    }
}
