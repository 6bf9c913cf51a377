/*
 * Flat data holder that pairs receipt-level fields with the fields of one concept line and the
 * póliza the record is tied to. The receipt-level fields are type, date, SAT status, issuer and
 * client RFC and name, series and folio, tax and total amounts, UUID and payment form. The
 * concept-line fields are identification, description, quantity, unit, unit value, amount and
 * product/service key. Each property reads and writes its own private field with no checks, except
 * CantidadUnidad, which is computed. Payment details go in the ComprobanteFiscalPagoDetalle list.
 * Most properties carry [DataMember], but Id, IdConcepto, CantidadUnidad and that list do not.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace VelleLio.Infraestructure.Core
{
    public class ComprobanteFiscal
    {
        #region Atributos
        /// <summary>
        /// The empty constructor sets none of these backing fields, so they start at zero, null or
        /// DateTime.MinValue. An unfilled receipt therefore reports zero amounts and null strings
        /// instead of failing.
        /// </summary>
        private long _id;
        private string _tipoComprobanteNombre;
        private DateTime _fecha;
        private string _estadoSAT;
        private string _emisorRFC;
        private string _emisorNombre;
        private string _clienteRFC;
        private string _clienteNombre;
        private string _serieFolio;
        /// <summary>
        /// The amounts are decimals stored exactly as given. Nothing here checks that Subtotal plus
        /// taxes minus withholdings equals Total.
        /// </summary>
        private decimal _subtotal;
        private decimal _iVA;
        private decimal _IEPS;
        private decimal _ISRRetenido;
        private decimal _IVARetenido;
        private decimal _impLocTrasladado;
        private decimal _impLocRetenido;
        private decimal _total;
        private string _uUID;
        private string _formaPago;
        private long _idConcepto;
        private string _noIdentificacion;
        private string _descripcion;
        private decimal _cantidad;
        private string _unidad;
        private decimal _valorUnitario;
        private decimal _importe;
        private string _claveProdServicio;
        private string _poliza;
        private int _polizaId;
        private List<ComprobanteFiscalPagoDetalle> _comprobanteFiscalPagoDetalle;
        private int _estatusPolizaProvision;
        private int _estatusPolizaREP;
        private string _facturasPagadas;
        #endregion

        #region Constructor
        public ComprobanteFiscal()
        {

        }
        #endregion

        #region Atributos Privados
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public string TipoComprobanteNombre
        {
            get { return _tipoComprobanteNombre; }
            set { _tipoComprobanteNombre = value; }
        }
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public string EstadoSAT
        {
            get { return _estadoSAT; }
            set { _estadoSAT = value; }
        }
        [DataMember]
        public string EmisorRFC
        {
            get { return _emisorRFC; }
            set { _emisorRFC = value; }
        }
        [DataMember]
        public string EmisorNombre
        {
            get { return _emisorNombre; }
            set { _emisorNombre = value; }
        }
        [DataMember]
        public string ClienteRFC
        {
            get { return _clienteRFC; }
            set { _clienteRFC = value; }
        }
        [DataMember]
        public string ClienteNombre
        {
            get { return _clienteNombre; }
            set { _clienteNombre = value; }
        }
        [DataMember]
        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }
        [DataMember]
        public decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }
        [DataMember]
        public decimal IVA
        {
            get { return _iVA; }
            set { _iVA = value; }
        }
        [DataMember]
        public decimal IEPS
        {
            get { return _IEPS; }
            set { _IEPS = value; }
        }
        [DataMember]
        public decimal ISRRetenido
        {
            get { return _ISRRetenido; }
            set { _ISRRetenido = value; }
        }
        [DataMember]
        public decimal IVARetenido
        {
            get { return _IVARetenido; }
            set { _IVARetenido = value; }
        }
        [DataMember]
        public decimal ImpLocTrasladado
        {
            get { return _impLocTrasladado; }
            set { _impLocTrasladado = value; }
        }
        [DataMember]
        public decimal ImpLocRetenido
        {
            get { return _impLocRetenido; }
            set { _impLocRetenido = value; }
        }
        [DataMember]
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }
        [DataMember]
        public string UUID
        {
            get { return _uUID; }
            set { _uUID = value; }
        }
        [DataMember]
        public string FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }

        /// <summary>
        /// IdConcepto and the fields that follow it through ClaveProdServicio describe one concept
        /// line. Like Id, IdConcepto has no [DataMember].
        /// </summary>
        public long IdConcepto
        {
            get { return _idConcepto; }
            set { _idConcepto = value; }
        }
        [DataMember]
        public string NoIdentificacion
        {
            get { return _noIdentificacion; }
            set { _noIdentificacion = value; }
        }
        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }
        [DataMember]
        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }
        [DataMember]
        public string Unidad
        {
            get { return _unidad; }
            set { _unidad = value; }
        }
        /// <summary>
        /// This property is read-only in effect. The getter formats Cantidad with thousands
        /// grouping and up to six decimals, drops trailing zeros, and appends Unidad directly with
        /// no space. The setter ignores the value, so code that writes it changes nothing. Example:
        /// Cantidad 1234.5 and Unidad "KG" give "1,234.5KG" in a culture with comma grouping and
        /// dot decimals. Cantidad 0 gives "0", and a null Unidad adds nothing.
        /// </summary>
        public string CantidadUnidad
        {
            get { return string.Format("{0}{1}", this.Cantidad.ToString("#,##0.######"), this.Unidad); }
            set { ; }
        }
        [DataMember]
        public decimal ValorUnitario
        {
            get { return _valorUnitario; }
            set { _valorUnitario = value; }
        }
        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        [DataMember]
        public string ClaveProdServicio
        {
            get { return _claveProdServicio; }
            set { _claveProdServicio = value; }
        }
        [DataMember]
        public string Poliza
        {
            get { return _poliza; }
            set { _poliza = value; }
        }
        [DataMember]
        public int PolizaId
        {
            get { return _polizaId; }
            set { _polizaId = value; }
        }
        /// <summary>
        /// The list has no initializer and no [DataMember]. It is null until a caller assigns it,
        /// so readers must check for null before iterating.
        /// </summary>
        public List<ComprobanteFiscalPagoDetalle> ComprobanteFiscalPagoDetalle
        {
            get { return _comprobanteFiscalPagoDetalle; }
            set { _comprobanteFiscalPagoDetalle = value; }
        }
        [DataMember]
        public int EstatusPolizaProvision
        {
            get { return _estatusPolizaProvision; }
            set { _estatusPolizaProvision = value; }
        }
        [DataMember]
        public int EstatusPolizaREP
        {
            get { return _estatusPolizaREP; }
            set { _estatusPolizaREP = value; }
        }
        [DataMember]
        public string FacturasPagadas
        {
            get { return _facturasPagadas; }
            set { _facturasPagadas = value; }
        } 
        #endregion
    }
}
