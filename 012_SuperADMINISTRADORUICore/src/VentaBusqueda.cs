/*
 * Row of a sale search result: the sale id, company, branch, transfer branch, voucher type, Serie,
 * Folio, emission time, client and totals. The Render getters turn the stored values into display
 * text on every read. Three of them dereference Empresa, Sucursal and TipoComprobanteVenta, so
 * those must be set before those three renders are read.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class VentaBusqueda
    {
        private long _id;
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        private SucursalDTO _sucursalTraspaso;
        public SucursalDTO SucursalTraspaso
        {
            get { return _sucursalTraspaso; }
            set { _sucursalTraspaso = value; }
        }
        private TipoComprobanteVenta _tipoComprobanteVenta;
        public TipoComprobanteVenta TipoComprobanteVenta
        {
            get { return _tipoComprobanteVenta; }
            set { _tipoComprobanteVenta = value; }
        }
        private String _serie;
        public String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        private long _folio;
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        /// <summary>
        /// Nullable; FechaRender copes with null, unlike the object-valued renders.
        /// </summary>
        private Nullable<System.DateTime> _horaEmision;
        public Nullable<System.DateTime> HoraEmision
        {
            get { return _horaEmision; }
            set { _horaEmision = value; }
        }
        private ClienteDTO _cliente;
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }
        private decimal _total;
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }
        private decimal _totalSubtotal;
        public decimal TotalSubtotal
        {
            get { return _totalSubtotal; }
            set { _totalSubtotal = value; }
        }
        private decimal _totalIvaTrasladado;
        public decimal TotalIvaTrasladado
        {
            get { return _totalIvaTrasladado; }
            set { _totalIvaTrasladado = value; }
        }
        //RENDERS
        public String EmpresaRender
        {
            get
            {
                // Pads the numeric Clave to at least three digits: 7 gives 007 and 1234 stays
                // 1234. A null Empresa makes this getter throw NullReferenceException; the next
                // two renders behave the same with Sucursal and TipoComprobanteVenta.
                return this.Empresa.Clave.ToString("000");
            }
        }
        public String SucursalRender
        {
            get
            {
                return this.Sucursal.Clave.ToString("000");
            }
        }
        public String TipoComprobanteRender
        {
            get
            {
                return this.TipoComprobanteVenta.Clave.ToString("000");
            }
        }
        public String FechaRender
        {
            get
            {
                // Convert.ToDateTime on the boxed nullable returns DateTime.MinValue when
                // HoraEmision is null, so an unset time prints the date of DateTime.MinValue
                // instead of throwing; the time of day is dropped.
                return System.Convert.ToDateTime(this.HoraEmision).ToString("dd/MM/yyyy");
            }
        }
        public String SerieRender
        {
            get
            {
                // Turns a null Serie into an empty string for display.
                return Serie != null ? Serie : "";
            }
        }
        public String SerieFolioRender
        {
            get
            {
                // Serie B with Folio 305 gives B305; a null Serie gives 305.
                return (Serie == null ? "" : Serie) + Folio.ToString();
            }
        }

        public String TotalSubtotalRender
        {
            get
            {
                // Two decimals with thousands grouping by the current culture; the two renders
                // below use the same pattern.
                return TotalSubtotal.ToString("#,##0.00");
            }
        }

        public String TotalIvaTrasladadoRender
        {
            get
            {
                return TotalIvaTrasladado.ToString("#,##0.00");
            }
        }

        public String TotalRender
        {
            get
            {
                return Total.ToString("#,##0.00");
            }
        }


    }
}
