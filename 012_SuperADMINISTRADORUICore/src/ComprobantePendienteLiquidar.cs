/*
 * Holds one document row: its ids, document type, series, folio, client, date, three amounts and a
 * CorteCajaGeneral reference, plus read-only text forms of the date and amounts for display. It
 * derives from nothing and raises no change notification, so a bound view sees new values only
 * when it reads the properties again. ListaComprobantePendienteLiquidar is an ObservableCollection
 * of these rows, which reports adding and removing rows but not edits inside one.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ComprobantePendienteLiquidar
    {
        #region Atributos
        private long _idFactura;
        private TipoComprobanteVentaDTO _tipoComprobante;
        private SerieFolioDocumentoDTO _serie;
        private long _folio;
        private ClienteDTO _cliente;
        private DateTime _fecha;
        private decimal _importe;
        private decimal _abono;
        private decimal _saldo;
        private long _id;
        private CorteCajaGeneral _corteCaja;
        #endregion

        /// <summary>
        /// IdFactura is the only stored property here that is not virtual, so a subclass can
        /// override every other stored property but not this one.
        /// </summary>
        public long IdFactura
        {
            get
            {
                return this._idFactura;
            }
            set
            {
                this._idFactura = value;
            }
        }

        public virtual TipoComprobanteVentaDTO TipoComprobante
        {
            get
            {
                return this._tipoComprobante;
            }
            set
            {
                this._tipoComprobante = value;
            }
        }

        public virtual SerieFolioDocumentoDTO Serie
        {
            get
            {
                return this._serie;
            }
            set
            {
                this._serie = value;
            }
        }

        public virtual long Folio
        {
            get
            {
                return this._folio;
            }
            set
            {
                this._folio = value;
            }
        }

        public virtual ClienteDTO Cliente
        {
            get
            {
                return this._cliente;
            }
            set
            {
                this._cliente = value;
            }
        }

        public virtual DateTime Fecha
        {
            get
            {
                return this._fecha;
            }
            set
            {
                this._fecha = value;
            }
        }

        public virtual decimal Importe
        {
            get
            {
                return this._importe;
            }
            set
            {
                this._importe = value;
            }
        }

        public virtual decimal Abono
        {
            get
            {
                return this._abono;
            }
            set
            {
                this._abono = value;
            }
        }

        /// <summary>
        /// Saldo is stored exactly as set. Nothing in this class computes it from Importe and
        /// Abono, so whoever fills the row must keep the three consistent.
        /// </summary>
        public virtual decimal Saldo
        {
            get
            {
                return this._saldo;
            }
            set
            {
                this._saldo = value;
            }
        }

        public virtual long Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        public virtual CorteCajaGeneral CorteCaja
        {
            get
            {
                return this._corteCaja;
            }
            set
            {
                this._corteCaja = value;
            }
        }

        /// <summary>
        /// Uses a custom pattern with a two-digit day, a two-digit month and a four-digit year. The
        /// '/' is replaced by the current culture's date separator, so the output can differ from
        /// one culture to another.
        /// </summary>
        public string FechaRender
        {
            get
            {
                return Fecha.ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// The pattern groups thousands and always shows two decimals, taking its separators from
        /// the current culture. With comma grouping and a period for decimals, 1234.5 gives
        /// 1,234.50 and 0 gives 0.00. AbonoRender and SaldoRender use the same pattern.
        /// </summary>
        public string ImporteRender
        {
            get
            {
                return Importe.ToString("#,##0.00");
            }
        }

        public string AbonoRender
        {
            get
            {
                return Abono.ToString("#,##0.00");
            }
        }

        public string SaldoRender
        {
            get
            {
                return Saldo.ToString("#,##0.00");
            }
        }
    }

    public class ListaComprobantePendienteLiquidar: ObservableCollection<ComprobantePendienteLiquidar>
    { }
}
