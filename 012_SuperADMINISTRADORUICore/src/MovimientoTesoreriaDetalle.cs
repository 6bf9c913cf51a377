/*
 * Holds one detail line of a treasury movement as a bindable object. Each property keeps a private
 * field, and most setters call the inherited RaisePropertyChange with the property's own name. The
 * *Render properties turn related objects, numbers and dates into display strings, and give an
 * empty string when the source is null or zero. ImportePagar and Importe keep the egreso and
 * ingreso amounts in step with the Clave of ConceptoIngresoEgreso: a Clave above 100 counts as
 * egreso, and 100 or below as ingreso. ListaMovimientoTesoreriaDetalle collects these lines in an
 * observable collection.
 */
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Core
{
    public class MovimientoTesoreriaDetalle: PropertyChange
    {
        #region No Mapeadas

        private TipoPago _tipoPago;
        public TipoPago TipoPago
        {
            get { return _tipoPago; }
            set { _tipoPago = value; RaisePropertyChange("TipoPago"); }
        }

        /// <summary>
        /// No setter names any *Render property in its notification. A binding to TipoPagoRender,
        /// for instance, is not told when TipoPago changes, and shows the new text only when it
        /// reads the property again.
        /// </summary>
        public string TipoPagoRender
        {
            get 
            {
                // A missing TipoPago gives an empty string instead of a NullReferenceException, so
                // this can be read before a payment type is assigned.
                if (this.TipoPago == null) { return ""; }
                return this.TipoPago.Clave.ToString(); 
            }
        }

        /// <summary>
        /// MovPago, MovPagoCXP, Gasto and Transferencia have setters that store the value without
        /// raising any change notification. A binding to one of them keeps showing the old
        /// reference until it reads the property again.
        /// </summary>
        private MovimientoPago _movPago;
        public MovimientoPago MovPago
        {
            get { return _movPago; }
            set { _movPago = value; }
        }

  
        private MovimientoPagoCXP _movPagoCXP;
        public MovimientoPagoCXP MovPagoCXP
        {
            get { return _movPagoCXP; }
            set { _movPagoCXP = value; }
        }

        private Gasto _gasto;
        public Gasto Gasto
        {
            get { return _gasto; }
            set { _gasto = value; }
        }

        private TransferenciaBancaria _transferencia;
        public TransferenciaBancaria Transferencia
        {
            get { return _transferencia; }
            set { _transferencia = value; }
        }

        private InteresBancario _interesBancario;
        public InteresBancario InteresBancario
        {
            get { return _interesBancario; }
            set { _interesBancario = value; RaisePropertyChange("InteresBancario"); }
        }

        #endregion 

        /// <summary>
        /// Cliente and Proveedor also assign silently, with no RaisePropertyChange call in their
        /// setters.
        /// </summary>
        private ClienteDTO _cliente;

        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }


        private ProveedorDTO _proveedor;

        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }
        
        private bool _estado;
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; RaisePropertyChange("Estado"); }
        }

        private DateTime? _fechaCancelacion;
        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; RaisePropertyChange("FechaCancelacion"); }
        }
        

        private string _referencia;
        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; RaisePropertyChange("Referencia"); }
        }

        private long _id;
        public long Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private CuentaTesoreriaNivel _ct;
        public CuentaTesoreriaNivel CT
        {
            get { return _ct; }
            set { _ct = value; RaisePropertyChange("CT"); }
        }

        public string CTRender
        {
            get
            {
                if (CT != null)
                {
                    // The "000" format pads the Clave to at least three digits, so a Clave of 7
                    // shows as "007" and 42 as "042". Larger values print in full.
                    return CT.Clave.ToString("000"); 
                }
                return "";
            }
        }


        /// <summary>
        /// Unlike the other reference fields, this one starts as an empty string, so BancoNombre
        /// reads "" rather than null until something is assigned. Its setter raises no
        /// notification.
        /// </summary>
        private string _bancoNombre = "";
        public string BancoNombre
        {
            get { return _bancoNombre; }
            set { _bancoNombre = value; }
        }


        
       
        /// <summary>
        /// The Clave of this concept decides which side ImportePagar and Importe write to. Changing
        /// the concept does not move amounts already stored in ImporteEgreso or ImporteIngreso, and
        /// its setter raises no notification for Importe.
        /// </summary>
        private ConceptoIngresoEgresoTesoreria _conceptoIngresoEgreso;
        public ConceptoIngresoEgresoTesoreria ConceptoIngresoEgreso
        {
            get { return _conceptoIngresoEgreso; }
            set { _conceptoIngresoEgreso = value; RaisePropertyChange("ConceptoIngresoEgreso"); }
        }

        public string ConceptoIngresoEgresoRender
        {
            get
            {
                if (ConceptoIngresoEgreso == null) { return ""; }

                return ConceptoIngresoEgreso.Clave.ToString();
            }
        }
        
        private ChequeraTesoreria _chequera;
        public ChequeraTesoreria Chequera
        {
            get { return _chequera; }
            set { _chequera = value; RaisePropertyChange("Chequera"); }
        }

        public string ChequeraRender
        {
            get
            {
                if (this.Chequera == null) { return ""; }

                return this.Chequera.Clave.ToString();
            }
        }
        
        /// <summary>
        /// Zero is treated as "no folio" by FolioChequeRender, which then shows an empty string.
        /// </summary>
        private int _folioCheque;
        public int FolioCheque
        {
            get { return _folioCheque; }
            set { _folioCheque = value; RaisePropertyChange("FolioCheque"); }
        }
        
        private string _docuSerie;
        public string DocuSerie
        {
            get { return _docuSerie; }
            set { _docuSerie = value; RaisePropertyChange("DocuSerie"); }
        }
        
        private long _docuNumero;
        public long DocuNumero
        {
            get { return _docuNumero; }
            set { _docuNumero = value; RaisePropertyChange("DocuNumero"); }
        }
        
        
        private bool _movimientoAutomatico;
        public bool MovimientoAutomatico
        {
            get { return _movimientoAutomatico; }
            set { _movimientoAutomatico = value; RaisePropertyChange("MovimientoAutomatico"); }
        }

        public string MovimientoAutomaticoRender
        {
            get {
                // Automatic movements are flagged with a single asterisk; manual ones show
                // nothing.
                if (MovimientoAutomatico)
                {
                    return "*";
                }
                return "";
            }
        }
        
        private string _factura;
        public string Factura
        {
            get { return _factura; }
            set { _factura = value; RaisePropertyChange("Factura"); }
        }
        
        /// <summary>
        /// Subtotal, Iva and the other tax buckets down to SubtotalExento are independent stored
        /// amounts. The class derives none of them from another and checks no total across them.
        /// </summary>
        private decimal _subtotal;
        public decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; RaisePropertyChange("Subtotal"); }
        }
        
        private decimal _iva;
        public decimal Iva
        {
            get { return _iva; }
            set { _iva = value; RaisePropertyChange("Iva"); }
        }
        
        private decimal _subtotalGrabado;
        public decimal SubtotalGrabado
        {
            get { return _subtotalGrabado; }
            set { _subtotalGrabado = value; RaisePropertyChange("SubtotalGrabado"); }
        }
        
        private decimal _ivaGrabado;
        public decimal IvaGrabado
        {
            get { return _ivaGrabado; }
            set { _ivaGrabado = value; RaisePropertyChange("IvaGrabado"); }
        }
        
        private decimal _subtotalNoAcreditable;
        public decimal SubtotalNoAcreditable
        {
            get { return _subtotalNoAcreditable; }
            set { _subtotalNoAcreditable = value; RaisePropertyChange("SubtotalNoAcreditable"); }
        }
        
        private decimal _ivaNoAcreditable;
        public decimal IvaNoAcreditable
        {
            get { return _ivaNoAcreditable; }
            set { _ivaNoAcreditable = value; RaisePropertyChange("IvaNoAcreditable"); }
        }
        
        private decimal _ivaRetenido;
        public decimal IvaRetenido
        {
            get { return _ivaRetenido; }
            set { _ivaRetenido = value; RaisePropertyChange("IvaRetenido"); }
        }
        
        private decimal _isrRetenido;
        public decimal IsrRetenido
        {
            get { return _isrRetenido; }
            set { _isrRetenido = value; RaisePropertyChange("IsrRetenido"); }
        }
        
        private decimal _subtotalTasa0;
        public decimal SubtotalTasa0
        {
            get { return _subtotalTasa0; }
            set { _subtotalTasa0 = value; RaisePropertyChange("SubtotalTasa0"); }
        }
        
        private decimal _subtotalExento;
        public decimal SubtotalExento
        {
            get { return _subtotalExento; }
            set { _subtotalExento = value; RaisePropertyChange("SubtotalExento"); }
        }
        
        private decimal _importeEgreso;
        public decimal ImporteEgreso
        {
            get { return _importeEgreso; }
            set { _importeEgreso = value; RaisePropertyChange("ImporteEgreso"); }
        }
        
        private decimal _importeIngreso;
        public decimal ImporteIngreso
        {
            get { return _importeIngreso; }
            set { _importeIngreso = value; RaisePropertyChange("ImporteIngreso"); }
        }

        private Cheque _cheque;
        public Cheque Cheque
        {
            get { return _cheque; }
            set { _cheque = value; RaisePropertyChange("Cheque"); }
        }
        

        private Compra _compra;
        public Compra Compra
        {
            get { return _compra; }
            set { _compra = value; RaisePropertyChange("Compra"); }
        }
        

        private decimal _importe;
        public decimal Importe
        {
            get 
            {

                // With a concept set, reading Importe overwrites the stored amount from
                // ImportePagar and also assigns one side through its setter, which raises that
                // side's notification. Example: Clave 150 and ImportePagar 250 set ImporteEgreso
                // to 250 and return 250. Clave 100 sets ImporteIngreso instead. With no concept,
                // the last stored _importe is returned unchanged.
                if (ConceptoIngresoEgreso != null)
                {
                    if (ConceptoIngresoEgreso.Clave > 100)
                    {
                        ImporteEgreso = ImportePagar;
                        // _importe is written directly here, so refreshing it during a read raises
                        // no "Importe" notification.
                        _importe = ImporteEgreso;
                    }
                    else
                    {
                        ImporteIngreso = ImportePagar;
                        _importe = ImporteIngreso;
                    }
                
                }
                return _importe; 
            }
            // A value set here survives only while ConceptoIngresoEgreso is null. Once a concept
            // is present, the next read replaces it with ImportePagar.
            set { _importe = value; RaisePropertyChange("Importe"); }
        }

        public string ImporteRender
        {
            // Reading Importe here triggers the same side update as the getter above. The
            // "#,##0.00" pattern groups thousands and keeps two decimals, so 1234.5 shows as
            // 1,234.50 under the current culture's separators.
            get { return Importe.ToString("#,##0.00"); }
        }


        
        
        private decimal _impMonedaExtranjera;
        public decimal ImpMonedaExtranjera
        {
            get { return _impMonedaExtranjera; }
            set { _impMonedaExtranjera = value; RaisePropertyChange("ImpMonedaExtranjera"); }
        }
        
       
        private Moneda _moneda;
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; RaisePropertyChange("Moneda"); }
        }

        public string MonedaRender
        {
            get
            {
                if (this.Moneda == null) { return ""; }

                return this.Moneda.Clave.ToString();
            }
        }
        
       

        private UsuarioDTO _usuario;
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; RaisePropertyChange("Usuario"); }
        }


        private DateTime? _fechaVencimiento;
        public DateTime? FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; RaisePropertyChange("FechaVencimiento"); }
        }

        public string FechaVencimientoRender
        {
            // ToShortDateString follows the current culture's short date pattern, so the same date
            // can print differently on different machines.
            get { if (FechaVencimiento == null) { return ""; } return FechaVencimiento.Value.ToShortDateString(); }
        }
        

        private decimal _tipoCambio;
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; RaisePropertyChange("TipoCambio"); }
        }
        

       

        

        private ImpuestoTipoDiot _impuestoTipoDiot;
        public ImpuestoTipoDiot ImpuestoTipoDiot
        {
            get { return _impuestoTipoDiot; }
            set { _impuestoTipoDiot = value; RaisePropertyChange("ImpuestoTipoDiot"); }
        }


        private MovimientoCXC _movimientoCXC;
        public MovimientoCXC MovimientoCXC
        {
            get { return _movimientoCXC; }
            set { _movimientoCXC = value; RaisePropertyChange("MovimientoCXC"); }
        }


        private decimal _importePagar;
        public decimal ImportePagar
        {
            get { return _importePagar; }
            set 
            {
                // The incoming amount goes to only one side, chosen by the concept's Clave: above
                // 100 goes to ImporteEgreso, otherwise to ImporteIngreso. The opposite side keeps
                // whatever it held before. Without a concept, neither side is touched.
                if (ConceptoIngresoEgreso != null)
                {
                    if (ConceptoIngresoEgreso.Clave > 100)
                    {
                        ImporteEgreso = value;
                    }
                    else
                    {
                        ImporteIngreso = value;
                    }

                }

                
                // The egreso or ingreso notification fires before the one for ImportePagar,
                // because the side is assigned first and the backing field afterwards.
                _importePagar = value; RaisePropertyChange("ImportePagar"); }
        }


        MovimientoTesoreria _movimientoTesoreria;
        public MovimientoTesoreria MovimientoTesoreria
        {
            get { return _movimientoTesoreria; }
            set { _movimientoTesoreria = value; RaisePropertyChange("MovimientoTesoreria"); }
        }


        string _ingresoEgreso;
        public string IngresoEgreso
        {
            get { return _ingresoEgreso; }
            set { _ingresoEgreso = value; RaisePropertyChange("IngresoEgreso"); }
        }


        private int? _orden;
        public int? Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }


        decimal _importeAbonado;
        public decimal ImporteAbonado
        {
            get { return _importeAbonado; }
            set { _importeAbonado = value; RaisePropertyChange("ImporteAbonado"); }
        }

        /// <summary>
        /// Shows the LineaImpresion text of CT, or an empty string when no CT is set.
        /// </summary>
        public string renderCuentaTesoreria
        {
            get
            {
                if (CT != null) { return CT.LineaImpresion; }
                return "";
            }
        }

        public string renderBanco
        {
            get 
            {
                // Takes the bank name through CT at read time, independently of the stored
                // BancoNombre field. The two can differ.
                if (CT != null) { return CT.Banco.Nombre; }
                return "";
            }
        }

        public string renderMoneda
        {
            get 
            {
                // Gives the same text as MonedaRender: the Moneda Clave, or an empty string.
                if (this.Moneda != null) { return this.Moneda.Clave.ToString(); }
                return "";
            }
        }

        public string DocuNumeroRender
        {
            get 
            {
                // A document number of zero shows as blank; any other value, negative included, is
                // printed as is.
                if (this.DocuNumero != 0) { return this.DocuNumero.ToString(); }
                return "";
            }
        }

        public string FolioChequeRender
        {
            get 
            {
                if (this.FolioCheque != 0) { return this.FolioCheque.ToString(); }
                return "";
            }
        }
        public string TipoCambioRender
        {
            get
            {
                // Decimal equality ignores scale, so a stored 0.00 also counts as zero and shows
                // as blank. A rate of 17.5 prints as "17.5".
                if (this.TipoCambio != 0) { return this.TipoCambio.ToString(); }
                return "";
            }
        }

        private string _codigoContableProveedor;

        public string CodigoContableProveedor
        {
            get { return _codigoContableProveedor; }
            set { _codigoContableProveedor = value; RaisePropertyChange("CodigoContableProveedor"); }
        }


    }

    /// <summary>
    /// Adds no members. Adding or removing lines raises the ObservableCollection collection-change
    /// events, while edits inside a line surface only through that line's own notifications.
    /// </summary>
    public class ListaMovimientoTesoreriaDetalle : ObservableCollection<MovimientoTesoreriaDetalle>
    { }
}
