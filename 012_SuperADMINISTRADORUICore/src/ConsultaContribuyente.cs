/*
 * Holds one ConsultaContribuyente row: Id, Clave, Nombre, RFC, a Situacion text, the Clientes and
 * Proveedores strings, an XML string, a Coincidencia flag and a TotalRegistros count. Each setter
 * stores its value and then calls the inherited RaisePropertyChange with the property's name.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ConsultaContribuyente : PropertyChange
    {
        #region Propiedades
        private int _id;
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        private int _clave;
        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }

        private string _nombre;
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        private string _rFC;
        public string RFC
        {
            get
            {
                return _rFC;
            }
            set
            {
                _rFC = value;
                RaisePropertyChange("RFC");
            }
        }

        private string _situacion;
        public string Situacion
        {
            get
            {
                return _situacion;
            }
            set
            {
                _situacion = value;
                RaisePropertyChange("Situacion");
            }
        }

        /// <summary>
        /// TotalRegistros is held on each item rather than on the list that contains it, so the
        /// count can be read from any single row.
        /// </summary>
        private int _totalRegistros;
        public int TotalRegistros
        {
            get
            {
                return _totalRegistros;
            }
            set
            {
                _totalRegistros = value;
                RaisePropertyChange("TotalRegistros");
            }
        }

        /// <summary>
        /// Clientes and Proveedores are plain strings, not lists. Any structure inside them is left
        /// to whoever fills them.
        /// </summary>
        private string _clientes;
        public string Clientes
        {
            get
            {
                return _clientes;
            }
            set
            {
                _clientes = value;
                RaisePropertyChange("Clientes");
            }
        }

        private string _proveedores;
        public string Proveedores
        {
            get
            {
                return _proveedores;
            }
            set
            {
                _proveedores = value;
                RaisePropertyChange("Proveedores");
            }
        }

        /// <summary>
        /// XML holds text only; nothing here parses or checks it.
        /// </summary>
        private string _xML;
        public string XML
        {
            get
            {
                return _xML;
            }
            set
            {
                _xML = value;
                RaisePropertyChange("XML");
            }
        }

        /// <summary>
        /// Coincidencia starts as false on a new instance and changes only when assigned.
        /// </summary>
        private bool _coincidencia;
        public bool Coincidencia
        {
            get
            {
                return _coincidencia;
            }
            set
            {
                _coincidencia = value;
                RaisePropertyChange("Coincidencia");
            }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Leaves Id, Clave and TotalRegistros at 0 and every string at null.
        /// </summary>
        public ConsultaContribuyente()
        {

        }
        #endregion
    }
}
