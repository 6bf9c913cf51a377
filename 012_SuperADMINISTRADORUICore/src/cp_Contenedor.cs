/*
 * Stores an Id, a text Clave, a Nombre and a TipoContenedor for one record. The class does not
 * derive from PropertyChange and its setters only assign, so edits raise no change.
 * Listacp_Contenedor is an ObservableCollection, so it still reports adds and removals.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class cp_Contenedor
    {
        #region Declaración de variables
        private int _id;
        /// <summary>
        /// Clave is a string here, so a key with leading zeros keeps them.
        /// </summary>
        private string _clave;
        private string _nombre;
        private string _tipoContenedor;
        #endregion

        #region Declaración de propiedades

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

        public string TipoContenedor
        {
            get { return _tipoContenedor; }
            set { _tipoContenedor = value; }
        }

        #endregion
    }
    
    public class Listacp_Contenedor : ObservableCollection<cp_Contenedor>
    {
    }
}
