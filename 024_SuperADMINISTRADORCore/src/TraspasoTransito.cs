/*
 * Holds one TraspasoTransito header: the sale id, the sending company and branch, emission date,
 * Serie and Folio, and the CuentaInventario entries involved. ListaTraspasoTransito wraps them in
 * an ObservableCollection, which raises change notifications when items are added or removed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    public class TraspasoTransito
    {
        private long _idVenta;
        private EmpresaDTO _empresaEnvia;
        private SucursalDTO _sucursalEnvia;
        private DateTime _fechaEmision;
        private string _serie;
        private long _folio;
        /// <summary>
        /// Starts null; the class never creates the list, so callers must assign it before adding
        /// items.
        /// </summary>
        private IList<CuentaInventario> _cuentasInventarioIntervienen;

        public long IdVenta { get { return _idVenta; } set { _idVenta = value; } }
        public EmpresaDTO EmpresaEnvia { get { return _empresaEnvia; } set { _empresaEnvia = value; } }
        public SucursalDTO SucursalEnvia { get { return _sucursalEnvia; } set { _sucursalEnvia = value; } }
        public DateTime FechaEmision { get { return _fechaEmision; } set { _fechaEmision = value; } }
        public string Serie { get { return _serie; } set { _serie = value; } }
        public long Folio { get { return _folio; } set { _folio = value; } }
        public IList<CuentaInventario> CuentasInventarioIntervienen { get { return _cuentasInventarioIntervienen; } set { _cuentasInventarioIntervienen = value; } }
    }

    public class ListaTraspasoTransito : ObservableCollection<TraspasoTransito> 
    {
        public ListaTraspasoTransito() { }
    }
}
