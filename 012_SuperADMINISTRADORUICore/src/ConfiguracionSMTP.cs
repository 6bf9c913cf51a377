/*
 * Holds the fields of one SMTP setup for binding: Id, Clave, Nombre, Servidor, Puerto, SSL,
 * Usuario, Contrasena, Correo, Destinatario and a UtilizaListaCostoProveedor flag. Each setter
 * stores its value and calls the inherited RaisePropertyChange with the property's name.
 * ListaConfiguracionSMTP keeps several setups in an ObservableCollection.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;


namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Proxy del entidad ConfiguracionSMTP
    /// </summary>
    public class ConfiguracionSMTP : PropertyChange 
    {
        /// <summary>
        /// Nothing here validates the values. Puerto accepts any int, and the strings stay null
        /// until set.
        /// </summary>
        int _id;
        int _clave;
        string _nombre;
        string _servidor;
        int _puerto;
        bool _sSL;
        bool _utilizaListaCostoProveedor;
        string _usuario;
        string _contrasena;
        string _correo;
        string _destinatario;

        /// <summary>
        /// The empty constructor leaves every field at its default, so a new instance has Puerto 0
        /// and SSL false until they are set.
        /// </summary>
        public ConfiguracionSMTP()
        {
            
        }

        public int Id
        {
            set { _id = value; RaisePropertyChange("Id"); }
            get { return _id; }
        }

        public int Clave
        {
            set { _clave = value; RaisePropertyChange("Clave"); }
            get { return _clave; }
        }

        public string Nombre
        {
            set { _nombre = value; RaisePropertyChange("Nombre"); }
            get { return _nombre; }
        }

        public string Servidor
        {
            set { _servidor = value; RaisePropertyChange("Servidor"); }
            get { return _servidor; }
        }

        public int Puerto
        {
            set { _puerto = value; RaisePropertyChange("Puerto"); }
            get { return _puerto; }
        }

        /// <summary>
        /// The property is SSL while the field is _sSL; the raised name matches the property.
        /// </summary>
        public bool SSL
        {
            set { _sSL = value; RaisePropertyChange("SSL"); }
            get { return _sSL; }
        }

        public bool UtilizaListaCostoProveedor
        {
            set { _utilizaListaCostoProveedor = value; RaisePropertyChange("UtilizaListaCostoProveedor"); }
            get { return _utilizaListaCostoProveedor; }
        }

        public string Usuario
        {
            set { _usuario = value; RaisePropertyChange("Usuario"); }
            get { return _usuario; }
        }

        public string Contrasena
        {
            set { _contrasena = value; RaisePropertyChange("Contrasena"); }
            get { return _contrasena; }
        }

        public string Correo
        {
            set { _correo = value; RaisePropertyChange("Correo"); }
            get { return _correo; }
        }

        /// <summary>
        /// Destinatario is a single string; nothing here splits it into several addresses.
        /// </summary>
        public string Destinatario
        {
            set { _destinatario = value; RaisePropertyChange("Destinatario"); }
            get { return _destinatario; }
        }
    }

    /// <summary>
    /// Proxy de la lista de entidad ConfiguracionSMTP
    /// </summary>
    public class ListaConfiguracionSMTP : ObservableCollection<ConfiguracionSMTP>      
    {
        /// <summary>
        /// The collection reports adds and removals; edits to one setup are reported by that setup.
        /// </summary>
        public ListaConfiguracionSMTP() { 
        }
    }
}
