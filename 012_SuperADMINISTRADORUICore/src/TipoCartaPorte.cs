/*
 * Holds an Id, a text key and a name as plain properties that raise no change notifications. Clave
 * is a string here, unlike the integer keys of the other catalog classes in this namespace.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoCartaPorte
    {
        #region Campos
        int _id;
        string _clave;
        string _nombre;
        #endregion Campos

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

        #endregion Propiedades

        #region Inicio
        public TipoCartaPorte()
        { }

        #endregion Inicio

        /// <summary>
        /// Declared inside TipoCartaPorte, so outside code refers to it as
        /// TipoCartaPorte.ListaTipoCartaPorte.
        /// </summary>
        public class ListaTipoCartaPorte : ObservableCollection<TipoCartaPorte> { }
    }
}
