/*
 * Carries a user's name, key and session text, and combines key and session into one display
 * string. None of its setters raises a change notification.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class InformacionUsuario
    {
        private string _nombre;
        private string _sesion;
        private string _clave;

        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        public string Sesion
        {
            get { return _sesion; }
            set { _sesion = value; }
        }

        /// <summary>
        /// Adds the key in front only when it is non-empty: Clave "7" and Sesion "caja" give "7
        /// caja". A null or empty Clave returns Sesion unchanged, and that value may itself be
        /// null.
        /// </summary>
        public string SesionCompleta
        {
            get
            {
                if (!string.IsNullOrEmpty(this.Clave))
                {
                    return this.Clave + " " +  this.Sesion;
                }
                return this.Sesion;
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }
    public class ListaInformacionUsuario : ObservableCollection<InformacionUsuario>
    {
        public ListaInformacionUsuario()
        { }
    }
}
