/*
 * Records a point-in-time stock quantity for one article or service, tied to a company, a branch
 * and an inventory account, plus the time of its last change. It derives from PropertyChange, yet
 * no setter calls RaisePropertyChange, so replacing a value raises no notification.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ExistenciaRegistroPuntual : PropertyChange
    {
        #region "Campos"
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaInventarioDTO _cuentaInventario;
        private ArticuloDTO _articuloServicio;
        /// <summary>
        /// A decimal, so fractional quantities stay exact; it reads 0 until set.
        /// </summary>
        private decimal _existenciaPuntual;
        /// <summary>
        /// Not nullable, so a record whose time was never set reports DateTime.MinValue instead of
        /// null.
        /// </summary>
        private DateTime _fechaUltimoCambio;
        #endregion

        #region "Contructores"
        public ExistenciaRegistroPuntual()
        {
        }
        #endregion

        #region "Propiedades"
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        public CuentaInventarioDTO CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }
        public ArticuloDTO ArticuloServicio
        {
            get { return _articuloServicio; }
            set { _articuloServicio = value; }
        }
        public decimal ExistenciaPuntual
        {
            get { return _existenciaPuntual; }
            set { _existenciaPuntual = value; }
        }
        public DateTime FechaUltimoCambio
        {
            get { return _fechaUltimoCambio; }
            set { _fechaUltimoCambio = value; }
        }
        #endregion

    }
    public class ListaExistenciaRegistroPuntual : System.Collections.ObjectModel.ObservableCollection<ExistenciaRegistroPuntual> { }
}
