/*
 * Holds one record of int settings and an Rfc string, tied to IdEmpresa and IdSucursal: an IdTipo
 * and a code each for TiposOpTerceros, Operacion, ClaseProveedor, TipoProveedor, Moneda,
 * FormaPago, MetodoPago, TotalReporte, TipoEntregaProveedor and ConductoEntrega. Every setter
 * stores the value and then calls RaisePropertyChange with the property's name, and no property
 * reads or changes another. All the ints start at 0 and Rfc starts null until assigned.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class PredefinidoProveedor : PropertyChange
    {
        private int _id;
        private int _idEmpresa;
        private int _idSucursal;
        private int _idTipo;
        /// <summary>
        /// A single int, so only one value can be held here.
        /// </summary>
        private int _tiposOpTerceros;
        private int _operacion;
        private int _claseProveedor;
        private int _tipoProveedor;
        /// <summary>
        /// Moneda, FormaPago and MetodoPago are int codes, not objects, so they start at 0 and
        /// nothing here checks that a given code exists.
        /// </summary>
        private int _moneda;
        private int _formaPago;
        private int _metodoPago;
        /// <summary>
        /// An int like the other codes, stored as given; nothing in this class adds it up from
        /// other values.
        /// </summary>
        private int _totalReporte;
        private int _tipoEntregaProveedor;
        private int _conductoEntrega;
        /// <summary>
        /// The only string field. It starts null, and nothing here checks its length or format.
        /// </summary>
        private string _rfc;


        #region
        public int Id
        {
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
            get { return _id; }
        }

        /// <summary>
        /// IdEmpresa and IdSucursal are plain ints rather than the EmpresaDTO or SucursalDTO
        /// objects used by other records here, so 0 is stored until set.
        /// </summary>
        public int IdEmpresa
        {
            set
            {
                _idEmpresa = value;
                RaisePropertyChange("IdEmpresa");
            }
            get { return _idEmpresa; }
        }

        public int IdSucursal
        {
            set
            {
                _idSucursal = value;
                RaisePropertyChange("IdSucursal");
            }
            get { return _idSucursal; }
        }

        public int IdTipo
        {
            set
            {
                _idTipo = value;
                RaisePropertyChange("IdTipo");
            }
            get { return _idTipo; }
        }


        public int TiposOpTerceros
        {
            set
            {
                _tiposOpTerceros = value;
                RaisePropertyChange("TiposOpTerceros");
            }
            get { return _tiposOpTerceros; }
        }

        public int Operacion
        {
            set
            {
                _operacion = value;
                RaisePropertyChange("Operacion");
            }
            get { return _operacion; }
        }

        public int ClaseProveedor
        {
            set
            {
                _claseProveedor = value;
                RaisePropertyChange("ClaseProveedor");
            }
            get { return _claseProveedor; }
        }

        public int TipoProveedor
        {
            set
            {
                _tipoProveedor = value;
                RaisePropertyChange("TipoProveedor");
            }
            get { return _tipoProveedor; }
        }

        public int Moneda
        {
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
            get { return _moneda; }
        }

        public int FormaPago
        {
            set
            {
                _formaPago = value;
                RaisePropertyChange("FormaPago");
            }
            get { return _formaPago; }
        }

        public int MetodoPago
        {
            set
            {
                _metodoPago = value;
                RaisePropertyChange("MetodoPago");
            }
            get { return _metodoPago; }
        }

        public int TotalReporte
        {
            set
            {
                _totalReporte = value;
                RaisePropertyChange("TotalReporte");
            }
            get { return _totalReporte; }
        }

        public int TipoEntregaProveedor
        {
            set
            {
                _tipoEntregaProveedor = value;
                RaisePropertyChange("TipoEntregaProveedor");
            }
            get { return _tipoEntregaProveedor; }
        }

        public int ConductoEntrega
        {
            set
            {
                _conductoEntrega = value;
                RaisePropertyChange("ConductoEntrega");
            }
            get { return _conductoEntrega; }
        }

        public string Rfc
        {
            set
            {
                _rfc = value;
                RaisePropertyChange("Rfc");
            }
            get { return _rfc; }
        }

        #endregion
    }

}
