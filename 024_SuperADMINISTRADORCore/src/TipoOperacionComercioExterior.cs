/*
 * Holds one TipoOperacionComercioExterior with an Id, an integer Clave, a separate text ClaveTipo
 * and a Nombre, plus an observable list of them. No member carries data-contract attributes, and
 * every property just stores what it is given. Clave and ClaveTipo are independent, and nothing
 * keeps them consistent.
 */
namespace SuperADMINISTRADOR.Core
{
    using System.Linq.Expressions;
    using VelleLio.Infraestructure;
    using System.Collections.ObjectModel;

    public class TipoOperacionComercioExterior
    {
        #region Attributes
        private int _id;

        private int _clave;

        /// <summary>
        /// ClaveTipo is text, so it can hold values an int Clave cannot, such as leading zeros.
        /// </summary>
        private string _claveTipo;

        private string _nombre;
        #endregion

        #region Constructor
        public TipoOperacionComercioExterior()
        {
        }
        #endregion

        #region Properties
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        public string ClaveTipo
        {
            get { return _claveTipo; }
            set { _claveTipo = value; }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        #endregion
    }

    public class ListaTipoOperacionComercioExterior : ObservableCollection<TipoOperacionComercioExterior>
    {
        #region Constructor
        public ListaTipoOperacionComercioExterior()
            : base()
        {

        }
        #endregion
    }
}
