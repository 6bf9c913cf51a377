/*
 * Holds one detail line of a CajaChica as a data contract. It stores the ProveedorDTO, invoice
 * number and date, Moneda with TipoCambio, a set of subtotal and tax amounts, and links to the
 * parent CajaChica, its CorteCajaChica, a cheque and attached CajaChicaDetalleXML receipts. Every
 * member is a plain get/set with no validation or computation, so the code that fills the object
 * is responsible for keeping the amounts, dates and links consistent. Only members marked
 * DataMember travel through the data-contract serializer, which is why the parent box appears
 * twice, once unmarked and once marked.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Collections;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CajaChicaDetalle
    {
        #region VARIABLES GLOBALES
        /// <summary>
        /// Backing fields for the properties below; each field is read and written only through its
        /// matching property, and no property checks the value.
        /// </summary>
        private long _id;
        /// <summary>
        /// Mes is a plain int with no range check, so a value such as 0 or 13 is stored as given.
        /// </summary>
        private int _mes;
        private ProveedorDTO _proveedor;
        private TipoCajaChicaDetalle _tipo;
        private string _concepto;
        private string _cuentaContable;
        private string _referencia;
        private string _factura;
        private Moneda _moneda;
        /// <summary>
        /// TipoCambio defaults to 0 when never assigned, and nothing here ties it to the chosen
        /// Moneda.
        /// </summary>
        private decimal _tipoCambio;
        /// <summary>
        /// Nullable, so an unset invoice date stays null instead of falling back to
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaFactura;
        private decimal _subtotal;
        private decimal _iva;
        /// <summary>
        /// Total is stored on its own; nothing here derives it from Subtotal and Iva or checks that
        /// they agree, so Subtotal 100, Iva 16 and Total 0 is accepted.
        /// </summary>
        private decimal _total;
        private decimal _subtotalGrabado;
        private decimal _ivaGrabado;
        private decimal _ivaRetenido;
        private decimal _isrRetenido;
        private decimal _subtotalTasa0;
        private decimal _subtotalExento;
        private decimal _ieps;
        private decimal _impuestoHotelero;
        /// <summary>
        /// Backs the CajaChica property, which has no DataMember and is therefore dropped on
        /// serialization; the serialized link to the parent goes through CajaChicaSinDetalle
        /// instead.
        /// </summary>
        private CajaChica _cajaChica;
        #endregion

        #region PROPERTY
        [DataMember]
        public long Id { get { return _id; } set { _id = value; } }
        /// <summary>
        /// Mes al que pertenece el detalle.
        /// </summary>
        [DataMember]
        public int Mes { get { return _mes; } set { _mes = value; } }
        [DataMember]
        public ProveedorDTO Proveedor { get { return _proveedor; } set { _proveedor = value; } }
        [DataMember]
        public TipoCajaChicaDetalle Tipo { get { return _tipo; } set { _tipo = value; } }
        [DataMember]
        public string Concepto { get { return _concepto; } set { _concepto = value; } }
        [DataMember]
        public string CuentaContable { get { return _cuentaContable; } set { _cuentaContable = value; } }
        [DataMember]
        public string Referencia { get { return _referencia; } set { _referencia = value; } }
        [DataMember]
        public string Factura { get { return _factura; } set { _factura = value; } }
        [DataMember]
        public Moneda Moneda { get { return _moneda; } set { _moneda = value; } }
        [DataMember]
        public decimal TipoCambio { get { return _tipoCambio; } set { _tipoCambio = value; } }
        [DataMember]
        public DateTime? FechaFactura { get { return _fechaFactura; } set { _fechaFactura = value; } }
        [DataMember]
        public decimal Subtotal { get { return _subtotal; } set { _subtotal = value; } }
        [DataMember]
        public decimal Iva { get { return _iva; } set { _iva = value; } }
        [DataMember]
        public decimal Total { get { return _total; } set { _total = value; } }
        [DataMember]
        public decimal SubtotalGrabado { get { return _subtotalGrabado; } set { _subtotalGrabado = value; } }
        [DataMember]
        public decimal IvaGrabado { get { return _ivaGrabado; } set { _ivaGrabado = value; } }
        [DataMember]
        public decimal IvaRetenido { get { return _ivaRetenido; } set { _ivaRetenido = value; } }
        [DataMember]
        public decimal IsrRetenido { get { return _isrRetenido; } set { _isrRetenido = value; } }
        [DataMember]
        public decimal SubtotalTasa0 { get { return _subtotalTasa0; } set { _subtotalTasa0 = value; } }
        [DataMember]
        public decimal SubtotalExento { get { return _subtotalExento; } set { _subtotalExento = value; } }
        [DataMember]
        public decimal Ieps { get { return _ieps; } set { _ieps = value; } }
        [DataMember]
        public decimal ImpuestoHotelero { get { return _impuestoHotelero; } set { _impuestoHotelero = value; } }
        /// <summary>
        /// Caja Chica.
        /// </summary>
        public CajaChica CajaChica { get { return _cajaChica; } set { _cajaChica = value; } }
        /// <summary>
        /// Caja Chica. "SOLO PARA ENLACE".
        /// </summary>
        [DataMember]
        public CajaChica CajaChicaSinDetalle { get; set; }
        /// <summary>
        /// The auto-properties from here on behave like the field-backed ones above, and each
        /// carries DataMember, so each is serialized.
        /// </summary>
        [DataMember]
        public UsuarioDTO Usuario { get; set; }
        [DataMember]
        public int Orden { get; set; }
        [DataMember]
        public bool UsadoCheque { get; set; }
        [DataMember]
        public bool UsadoDiot { get; set; }
        /// <summary>
        /// IdCheque, FolioCheque and Chequera are plain ints that read 0 when no cheque is set;
        /// UsadoCheque is a separate flag and nothing ties it to these values.
        /// </summary>
        [DataMember]
        public int IdCheque { get; set; }
        [DataMember]
        public int FolioCheque { get; set; }
        [DataMember]
        public int Chequera { get; set; }
        [DataMember]
        public string UUID { get; set; }
        [DataMember]
        public string CodigoContableProveedor { get; set; }
        [DataMember]
        public TipoCajaChicaDetalleSubTipo TipoCajaChicaDetalleSubTipo { get; set; }
        [DataMember]
        public Vehiculo Vehiculo { get; set; }
        /// <summary>
        /// Never initialized here, so ComprobantesXML is null until a list is assigned.
        /// </summary>
        [DataMember]
        public IList<CajaChicaDetalleXML> ComprobantesXML { get; set; }
        [DataMember]
        public CorteCajaChica Corte { get; set; }
        [DataMember]
        public string RutaPDF { get; set; }
        [DataMember]
        public bool Revisado { get; set; }
        [DataMember]
        public bool Autorizo_caja_detalle { get; set; }
        /// <summary>
        /// Fecha_autorizo_caja_detalle is nullable and independent of Autorizo_caja_detalle;
        /// setting one does not set the other.
        /// </summary>
        [DataMember]
        public DateTime? Fecha_autorizo_caja_detalle { get; set; }
        [DataMember]
        public String Usuario_autorizo_caja_detalle { get; set; }
        #endregion

    }
}
