/*
 * Holds one voucher row linked to a CapturaPolizaDetalle: identifiers, date, UUID, RFC, currency,
 * exchange rate, payment method, the subtotal and tax amounts, and a TieneComplementoCombustible
 * flag. Stored properties write their field and then call the inherited RaisePropertyChange with
 * their own name. Each Render property derives display text from a stored value on every read and
 * discards anything assigned to it. SeleccionadoGrid is the one setter with extra behaviour: after
 * notifying, it raises CambioSeleccion, so subscribers are told of every selection assignment.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System;
    using System.Runtime.Serialization;

    public class CapturaPolizaDetalleComprobanteNacional : PropertyChange
    {
        #region Constructor

        public CapturaPolizaDetalleComprobanteNacional()
        {
            // Both fields are always null here, so every new instance starts with UUID and RFC as
            // empty strings. Because these go through the setters, RaisePropertyChange is already
            // called for each during construction.
            if (UUID == null)
                UUID = "";
            if (RFC == null)
                RFC = "";
        }
        #endregion

        #region Eventos
        /// <summary>
        /// Raised only from the SeleccionadoGrid setter. The sender argument is the new bool value,
        /// boxed, not this instance, so a handler that needs the row must capture it when it
        /// subscribes.
        /// </summary>
        public event EventHandler CambioSeleccion;
        #endregion


        #region Propiedades
        #region Id
        private int _id;

        [DataMember()]
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        #endregion

        #region idCFD
        /// <summary>
        /// Stored as a plain integer; nothing in this class uses it to look anything up.
        /// </summary>
        private int _idCFD;

        [DataMember()]
        public int idCFD
        {
            get { return _idCFD; }
            set
            {
                _idCFD = value;
                RaisePropertyChange("idCFD");
            }
        }
        #endregion

        #region Orden
        /// <summary>
        /// Holds the row's position as given; nothing here renumbers other rows when it changes.
        /// </summary>
        private int _orden;

        [DataMember()]
        public int Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }
        #endregion

        #region IdCapturaSAT
        /// <summary>
        /// Holds a CapturasSAT object, not an integer.
        /// </summary>
        private CapturasSAT _idCapturaSAT;

        [DataMember()]
        public CapturasSAT IdCapturaSAT
        {
            get { return _idCapturaSAT; }
            set
            {
                _idCapturaSAT = value;
                RaisePropertyChange("IdCapturaSAT");
            }
        }
        #endregion

        #region IdCapturaPolizaDetalle
        private CapturaPolizaDetalle _idCapturaPolizaDetalle;

        
        /// <summary>
        /// Unlike the properties around it, this one has no DataMember attribute. It holds the
        /// CapturaPolizaDetalle object itself.
        /// </summary>
        public CapturaPolizaDetalle IdCapturaPolizaDetalle
        {
            get { return _idCapturaPolizaDetalle; }
            set
            {
                _idCapturaPolizaDetalle = value;
                RaisePropertyChange("IdCapturaPolizaDetalle");
            }
        }
        #endregion

        #region Fecha
        /// <summary>
        /// Starts at DateTime.MinValue until a value is assigned.
        /// </summary>
        private DateTime _fecha;

        [DataMember()]
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                _fecha = value;
                RaisePropertyChange("Fecha");
            }
        }
        #endregion

        #region UUID
        /// <summary>
        /// The setter accepts null, so UUID can become null after construction if null is assigned.
        /// </summary>
        private string _uUID;

        [DataMember()]
        public string UUID
        {
            get { return _uUID; }
            set
            {
                _uUID = value;
                RaisePropertyChange("UUID");
            }
        }
        #endregion

        #region RFC
        private string _rFC;

        [DataMember()]
        public string RFC
        {
            get { return _rFC; }
            set
            {
                _rFC = value;
                RaisePropertyChange("RFC");
            }
        }
        #endregion

        #region MontoTotal
        private decimal _montoTotal;

        [DataMember()]
        public decimal MontoTotal
        {
            get { return _montoTotal; }
            set
            {
                _montoTotal = value;
                RaisePropertyChange("MontoTotal");
            }
        }
        #endregion

        #region Moneda
        /// <summary>
        /// May be null; MonedaRender handles that case.
        /// </summary>
        private MonedaSAT _moneda;

        [DataMember()]
        public MonedaSAT Moneda
        {
            get { return _moneda; }
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }
        #endregion

        #region TipoCambio
        private decimal _tipoCambio;

        [DataMember()]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set
            {
                _tipoCambio = value;
                RaisePropertyChange("TipoCambio");
            }
        }
        #endregion

        #region MetodoPago
        /// <summary>
        /// May be null; MetodoPagoRender handles that case.
        /// </summary>
        private MetodoPagoSAT _metodoPago;

        [DataMember()]
        public MetodoPagoSAT MetodoPago
        {
            get { return _metodoPago; }
            set
            {
                _metodoPago = value;
                RaisePropertyChange("MetodoPago");
            }
        }
        #endregion
        #endregion

        #region Renders
        #region Fecha
        [DataMember()]
        public string FechaRender
        {
            get
            {
                // Custom format with a two-digit day, a two-digit month and a four-digit year. The
                // slash stands for the culture's date separator, so some cultures show dots or
                // dashes instead.
                return this.Fecha.ToString("dd/MM/yyyy");
            }
            // Assignments are ignored, as in every Render setter below; the text is always rebuilt
            // from Fecha.
            set
            {
                //nada
            }
        }
        #endregion

        #region MonedaRender

        [DataMember()]
        public string MonedaRender
        {
            get
            {
                // A missing currency renders as blank rather than throwing; a present MonedaSAT
                // returns its Nombre as it is.
                if (this.Moneda == null)
                    return "";

                return this.Moneda.Nombre;
            }
            set
            {
                //nada
            }
        }
        #endregion

        #region MontoRender
        [DataMember()]
        public string MontoRender
        {
            get
            {
                // A zero total shows as an empty cell instead of "0.00". Any other value,
                // negatives included, uses the grouped two-decimal format, so 1500 gives
                // "1,500.00" under a comma-grouping culture.
                if (this.MontoTotal == (decimal)0)
                    return "";

                return MontoTotal.ToString("#,##0.00");
            }
            set
            {
                //nada
            }
        }
        #endregion

        #region TipoCambioRender
        [DataMember()]
        public string TipoCambioRender
        {
            get
            {
                // Uses the same blank-on-zero rule as MontoRender, so an exchange rate still at
                // its default of 0 shows nothing.
                if (this.TipoCambio == (decimal)0)
                    return "";

                return this.TipoCambio.ToString("#,##0.00");
            }
            set
            {
                //nada
            }
        }
        #endregion


        #region MetodoPagoRender

        [DataMember()]
        public string MetodoPagoRender
        {
            get
            {
                // Uses the same null guard as MonedaRender and returns the MetodoPagoSAT Nombre
                // otherwise.
                if (this.MetodoPago == null)
                    return "";

                return this.MetodoPago.Nombre;
            }
            set
            {
                //nada
            }
        }
        #endregion

        #region Visualizar

        [DataMember()]
        public string VerPdf
        {
            get
            {
                // Always returns the fixed text "PDF". With no setter it is read-only, unlike the
                // Render properties.
                return "PDF";
            }
        }

        [DataMember()]
        public string VerXml
        {
            get
            {
                // Always returns the fixed text "XML"; read-only like VerPdf.
                return "XML";
            }
        }
        #endregion        

        #region SeleccionadoGrid
        /// <summary>
        /// Starts false, so SeleccionadoGridRender reads "No" for a new row.
        /// </summary>
        private bool _seleccionadoGrid;

        [DataMember()]
        public bool SeleccionadoGrid
        {
            get { return _seleccionadoGrid; }
            set
            {
                // The order matters to listeners: the stored value and its property notification
                // come first, then CambioSeleccion. A handler that reads SeleccionadoGrid
                // therefore already sees the new value.
                _seleccionadoGrid = value;
                RaisePropertyChange("SeleccionadoGrid");
                // The event fires on every assignment, including one that repeats the current
                // value, and is skipped when nobody has subscribed.
                if (CambioSeleccion != null)
                    CambioSeleccion(value, new EventArgs());
            }
        }

        #endregion

        #region SeleccionadoGridRender

        [DataMember()]
        public string SeleccionadoGridRender
        {
            get
            {
                // Reads the field directly: false gives "No" and true gives "Si".
                if (!this._seleccionadoGrid)
                    return "No";

                return "Si";
            }
            set
            {
                //nada
            }
        }
        #endregion

        #region SerieFolio
        private string _serieFolio;

        [DataMember()]
        public string SerieFolio
        {
            get { return _serieFolio; }
            set
            {
                _serieFolio = value;
                RaisePropertyChange("SerieFolio");
            }
        }
        #endregion

        #region SubTotal
        /// <summary>
        /// The amount fields from here on are stored independently; no member computes MontoTotal
        /// from SubTotal, IVA, the retentions, Otro or Descuento.
        /// </summary>
        private decimal _subTotal;

        [DataMember()]
        public decimal SubTotal
        {
            get { return _subTotal; }
            set
            {
                _subTotal = value;
                RaisePropertyChange("SubTotal");
            }
        }

        [DataMember()]
        public string SubtotalRender
        {
            get
            {
                // Unlike MontoRender, zero is not blanked here and shows as "0.00"; the same holds
                // for every Render property below.
                return SubTotal.ToString("#,##0.00");
            }
            set
            {
                //nada
            }
        }
        #endregion

        #region SubTotalTasaCero
        private decimal _subTotalTasaCero;

        [DataMember()]
        public decimal SubTotalTasaCero
        {
            get { return _subTotalTasaCero; }
            set
            {
                _subTotalTasaCero = value;
                RaisePropertyChange("SubTotalTasaCero");
            }
        }

        [DataMember()]
        public string SubTotalTasaCeroRender
        {
            get
            {
                return SubTotalTasaCero.ToString("#,##0.00");
            }
            set
            {
                //nada
            }
        }
        #endregion

        #region SubTotalExento
        private decimal _subTotalExento;

        [DataMember()]
        public decimal SubTotalExento
        {
            get { return _subTotalExento; }
            set
            {
                _subTotalExento = value;
                RaisePropertyChange("SubTotalExento");
            }
        }

        [DataMember()]
        public string SubTotalExentoRender
        {
            get
            {
                return SubTotalExento.ToString("#,##0.00");
            }
            set
            {
                //nada
            }
        }
        #endregion

        #region IVA
        private decimal _iVA;

        [DataMember()]
        public decimal IVA
        {
            get { return _iVA; }
            set
            {
                _iVA = value;
                RaisePropertyChange("IVA");
            }
        }

        [DataMember()]
        public string IVARender
        {
            get
            {
                return IVA.ToString("#,##0.00");
            }
            set
            {
                //nada
            }
        }
        #endregion

        #region ISRRetenido
        private decimal _iSRRetenido;

        [DataMember()]
        public decimal ISRRetenido
        {
            get { return _iSRRetenido; }
            set
            {
                _iSRRetenido = value;
                RaisePropertyChange("ISRRetenido");
            }
        }

        [DataMember()]
        public string ISRRetenidoRender
        {
            get
            {
                return ISRRetenido.ToString("#,##0.00");
            }
            set
            {
                //nada
            }
        }
        #endregion

        #region IVARetenido
        private decimal _iVARetenido;

        [DataMember()]
        public decimal IVARetenido
        {
            get { return _iVARetenido; }
            set
            {
                _iVARetenido = value;
                RaisePropertyChange("IVARetenido");
            }
        }

        [DataMember()]
        public string IVARetenidoRender
        {
            get
            {
                return IVARetenido.ToString("#,##0.00");
            }
            set
            {
                //nada
            }
        }
        #endregion

        #region Otro
        private decimal _otro;

        [DataMember()]
        public decimal Otro
        {
            get { return _otro; }
            set
            {
                _otro = value;
                RaisePropertyChange("Otro");
            }
        }

        [DataMember()]
        public string OtroRender
        {
            get
            {
                return Otro.ToString("#,##0.00");
            }
            set
            {
                //nada
            }
        }
        #endregion

        #region Descuento
        private decimal _descuento;

        [DataMember()]
        public decimal Descuento
        {
            get { return _descuento; }
            set
            {
                _descuento = value;
                RaisePropertyChange("Descuento");
            }
        }

        [DataMember()]
        public string DescuentoRender
        {
            get
            {
                return Descuento.ToString("#,##0.00");
            }
            set
            {
                //nada
            }
        }
        #endregion

        #region TieneComplementoCombustible
        private bool _tieneComplementoCombustible;

        [DataMember()]
        public bool TieneComplementoCombustible
        {
            get { return _tieneComplementoCombustible; }
            set
            {
                _tieneComplementoCombustible = value;
                RaisePropertyChange("TieneComplementoCombustible");
            }
        }
        #endregion

        #endregion

    }
}
