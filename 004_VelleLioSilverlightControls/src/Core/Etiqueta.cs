/*
 * Defines a label record with id, name, type and order, plus an observable list type for it. The
 * properties only store and return their fields, so the integers start at zero, the name starts
 * null, and no value is checked. ListaEtiqueta adds no members of its own and relies on
 * ObservableCollection for add and remove notifications.
 */
using System.Collections.ObjectModel;

namespace VelleLio.Silverlight.Controls.Core
{
    #region Clase Etiqueta
    /// <summary>
    /// Clase Etiqueta
    /// </summary>
    public class Etiqueta
    {
        #region Campos
        #region Campos Etiqueta
        private int _id;        
        private string _nombre;
        /// <summary>
        /// Tipo is a bare integer and is not tied to any of the enumerations declared in this
        /// namespace.
        /// </summary>
        private int _tipo;
        /// <summary>
        /// Orden is only stored here, and ListaEtiqueta does not sort by it, so items keep the
        /// order in which they were inserted.
        /// </summary>
        private int _orden;
        #endregion


        #endregion
        #region Constructores
        public Etiqueta()
        {

        }
        #endregion

        #region Propiedades

        public int Id
        {
            get
            {
                return _id;
            }

            set
            {
                _id = value;
            }
        }

        public string Nombre
        {
            get
            {
                return _nombre;
            }

            set
            {
                _nombre = value;
            }
        }

        public int Tipo
        {
            get
            {
                return _tipo;
            }

            set
            {
                _tipo = value;
            }
        }

        public int Orden
        {
            get
            {
                return _orden;
            }

            set
            {
                _orden = value;
            }
        }
        #endregion
    }
    #endregion

    #region Clase EntidadCollection
    /// <summary>
    ///Clase EntidosCollection
    /// </summary>
    public class ListaEtiqueta : ObservableCollection<Etiqueta>
    {

        

        
    }
    #endregion
}
