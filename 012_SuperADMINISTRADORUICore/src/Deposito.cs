/*
 * Holds one deposit record: company, branch, receipt type, date range, checkbook, payment method
 * and amount. Each is a plain get/set property with no change notification and no validation.
 * ImporteRender is computed from Importe on every read, so it always matches the current amount,
 * but nothing announces its change.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Deposito
    {
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoComprobanteVenta _tipoComprobante;
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        private Chequera _chequera;
        private MetodoPagoIngreso _metodo;
        private decimal _importe;

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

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

        public TipoComprobanteVenta TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }

        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        public Chequera Chequera
        {
            get { return _chequera; }
            set { _chequera = value; }
        }

        public MetodoPagoIngreso Metodo
        {
            get { return _metodo; }
            set { _metodo = value; }
        }

        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        /// <summary>
        /// The format adds thousands separators and exactly two decimals in the current culture:
        /// 1234.5 reads as 1,234.50 under en-US, and -5 as -5.00.
        /// </summary>
        public string ImporteRender { get { return Importe.ToString("#,##0.00"); } }
    }
}
