/*
 * Holds a Servidor, Usuario, Password and BaseDatos plus an Id, exactly as the caller set them,
 * with no validation and no connection logic.
 */
namespace SuperADMINISTRADOR.Core
{
    public class ConfiguracionBaseDatosEcommerce
    {
        private int _id;
        private string _servidor;
        private string _usuario;
        private string _password;
        private string _baseDatos;

        public int Id { get => _id; set => _id = value; }
        public string Servidor { get => _servidor; set => _servidor = value; }
        public string Usuario { get => _usuario; set => _usuario = value; }
        public string Password { get => _password; set => _password = value; }
        public string BaseDatos { get => _baseDatos; set => _baseDatos = value; }
    }
}
