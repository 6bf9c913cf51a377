/*
 * Bindable holder for the server, user, password and database name of an e-commerce database
 * connection. Each setter stores the value as given and raises a change notification through
 * PropertyChange. No value is validated or combined into a connection string here, and the class
 * has only the implicit parameterless constructor.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ConfiguracionBaseDatosEcommerce : PropertyChange
    {
        #region MIEMBROS

        
        private int _id;
        private string _servidor;
        private string _usuario;
        private string _password;
        private string _baseDatos;

        
        #endregion

        #region Propiedades

        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        public string Servidor
        {
            get { return _servidor; }
            set
            {
                _servidor = value;
                RaisePropertyChange("Servidor");
            }
        }
        public string Usuario
        {
            get { return _usuario; }
            set
            {
                _usuario = value;
                RaisePropertyChange("Usuario");
            }
        }
        public string Password
        {
            get { return _password; }
            set
            {
                // Kept as plain text in memory, like the other fields.
                _password = value;
                RaisePropertyChange("Password");
            }
        }
        public string BaseDatos
        {
            get { return _baseDatos; }
            set
            {
                _baseDatos = value;
                RaisePropertyChange("BaseDatos");
            }
        }
        #endregion

    }
}
