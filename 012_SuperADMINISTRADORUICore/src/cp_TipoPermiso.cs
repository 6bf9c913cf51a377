/*
 * Holds a permit type with an id, a key, a name and a transport key, and defines an observable
 * list of them. Unlike most classes here it does not derive from PropertyChange, so its setters
 * just store values.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class cp_TipoPermiso
    {

        #region Atributos
        private int _id;
        private string _clave;
        private string _nombre;
        private string _claveTransporte;
        #endregion

        #region Propiedades Adicionales
        #endregion

        #region Propiedades 
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        /// <summary>
        /// ClaveTransporte is a separate string from Clave, and nothing links or checks the two.
        /// </summary>
        public string ClaveTransporte
        {
            get { return _claveTransporte; }
            set { _claveTransporte = value; }
        }

        
        #endregion

    }

    public class Listacp_TipoPermiso : ObservableCollection<cp_TipoPermiso>
    {
        public Listacp_TipoPermiso()
        { }

    }

}
