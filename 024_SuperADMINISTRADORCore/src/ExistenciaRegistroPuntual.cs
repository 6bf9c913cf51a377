using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Stock of one article at one company, branch and inventory account, with the date it last changed. Server side of the client class of the same name (same properties).
    /// </summary>
    [DataContract]
    public class ExistenciaRegistroPuntual
    {
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaInventarioDTO _cuentaInventario;
        private ArticuloDTO _articuloServicio;
        private decimal _existenciaPuntual;
        private DateTime _fechaUltimoCambio;

        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember]
        public CuentaInventarioDTO CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }
        [DataMember]
        public ArticuloDTO ArticuloServicio
        {
            get { return _articuloServicio; }
            set { _articuloServicio = value; }
        }
        [DataMember]
        public decimal ExistenciaPuntual
        {
            get { return _existenciaPuntual; }
            set { _existenciaPuntual = value; }
        }
        [DataMember]
        public DateTime FechaUltimoCambio
        {
            get { return _fechaUltimoCambio; }
            set { _fechaUltimoCambio = value; }
        }
        /// <summary>
        /// Unit cost of the last movement that changed the stock.
        /// </summary>
        [DataMember]
        public decimal CostoPuntual { get; set; }
    }
}
