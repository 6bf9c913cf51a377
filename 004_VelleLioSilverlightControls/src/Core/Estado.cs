/*
 * Defines a mutable state record and an observable list type to hold such records. The record has
 * an integer id and key, a name, a Pais reference, a sub-key, an abbreviation and two range
 * strings. Every property only stores and returns its backing field, so nothing is validated:
 * strings and Pais start null and the integers start at zero. ListaEstado adds nothing to
 * ObservableCollection, so it raises notifications when items are added or removed. Estado itself
 * does not implement change notification, so a change to one of its properties after binding does
 * not reach the UI.
 */
using System.Collections.ObjectModel;

namespace VelleLio.Silverlight.Controls.Core
{
    #region Clase Estado
    /// <summary>
    /// Clase Estado
    /// </summary>
    public class Estado
    {
        #region Campos
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Holds the Pais object exactly as assigned, so several Estado instances can refer to the
        /// same country object.
        /// </summary>
        private Pais _pais;
        private string _subClave;
        private string _abreviacion;
        private string _rango1;
        private string _rango2;
        #endregion
        #region Constructores
        public Estado()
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

        /// <summary>
        /// Clave is an integer, while SubClave is a separate string, and nothing here keeps the two
        /// consistent.
        /// </summary>
        public int Clave
        {
            get
            {
                return _clave;
            }

            set
            {
                _clave = value;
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

        public Pais Pais
        {
            get
            {
                return _pais;
            }

            set
            {
                _pais = value;
            }
        }

        public string Abreviacion
        {
            get
            {
                return _abreviacion;
            }

            set
            {
                _abreviacion = value;
            }
        }

        public string SubClave
        {
            get
            {
                return _subClave;
            }

            set
            {
                _subClave = value;
            }
        }

        /// <summary>
        /// Rango1 and Rango2 are plain strings; nothing here parses them or checks that one comes
        /// before the other.
        /// </summary>
        public string Rango1
        {
            get
            {
                return _rango1;
            }

            set
            {
                _rango1 = value;
            }
        }

        public string Rango2
        {
            get
            {
                return _rango2;
            }

            set
            {
                _rango2 = value;
            }
        }
        #endregion
    }
    #endregion

    #region Clase EntidadCollection
    /// <summary>
    ///Clase EntidosCollection
    /// </summary>
    public class ListaEstado : ObservableCollection<Estado>
    {

    }
    #endregion
}
