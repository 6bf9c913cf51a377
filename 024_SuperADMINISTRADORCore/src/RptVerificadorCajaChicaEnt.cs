/*
 * Holds one row for a petty cash verification report. Company, branch, supplier, petty cash type,
 * user, detail type and subtype each appear as a key plus a name. The date is stored both as year,
 * month and day and as full date values, and the money as separate subtotals, taxes, withholdings
 * and a total. The row also carries the check folio and checkbook, cut data, a payment date, an
 * authorization text and invoice identifiers. Nothing here calculates or validates: each property
 * returns exactly what was last set.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// The class has no [DataContract] attribute. Fecha, IdCorte, CorteClave, CorteNombre and
    /// FechaPago carry no [DataMember] while the other properties do, so how each property is
    /// serialized depends on the serializer in use.
    /// </summary>
    public class RptVerificadorCajaChicaEnt
    {
        #region Declaration de variables

        /// <summary>
        /// The detail id is a long, wider than the int ids elsewhere in this type. The explicit 0
        /// is the same as the default.
        /// </summary>
        long _idDetalle=0;
        [DataMember]
        public long IdDetalle
        {
            get { return this._idDetalle; }
            set { this._idDetalle = value; }
        }
        
        int _empresaClave;
        [DataMember]
        public int EmpresaClave
        {
            get { return this._empresaClave; }
            set { this._empresaClave = value; }
        }
        string _empresaNombre;
        [DataMember]
        public string EmpresaNombre
        {
            get { return this._empresaNombre; }
            set { this._empresaNombre = value; }
        }
        int _sucursalClave;
        [DataMember]
        public int SucursalClave
        {
            get { return this._sucursalClave; }
            set { this._sucursalClave = value; }
        }
        string _sucursalNombre;
        [DataMember]
        public string SucursalNombre
        {
            get { return this._sucursalNombre; }
            set { this._sucursalNombre = value; }
        }
        int _proveedorClave;
        [DataMember]
        public int ProveedorClave
        {
            get { return this._proveedorClave; }
            set { this._proveedorClave = value; }
        }
        string _proveedorNombre;
        [DataMember]
        public string ProveedorNombre
        {
            get { return this._proveedorNombre; }
            set { this._proveedorNombre = value; }
        }
        int _tipoCajaChicaClave;
        [DataMember]
        public int TipoCajaChicaClave
        {
            get { return this._tipoCajaChicaClave; }
            set { this._tipoCajaChicaClave = value; }
        }
        string _tipoCajaChicaNombre;
        [DataMember]
        public string TipoCajaChicaNombre
        {
            get { return this._tipoCajaChicaNombre; }
            set { this._tipoCajaChicaNombre = value; }
        }
        /// <summary>
        /// Anio, Mes and Dia are stored separately from Fecha and FechaDetalle and are not derived
        /// from them, so the two forms can disagree. No range check stops Mes = 13 or Dia = 0.
        /// </summary>
        int _anio;
        [DataMember]
        public int Anio
        {
            get { return this._anio; }
            set { this._anio = value; }
        }
        int _mes;
        [DataMember]
        public int Mes
        {
            get { return this._mes; }
            set { this._mes = value; }
        }
        int _dia;
        [DataMember]
        public int Dia
        {
            get { return this._dia; }
            set { this._dia = value; }
        }
        /// <summary>
        /// A DateTime that was never set holds DateTime.MinValue, not null. Only FechaPago below
        /// can express no value.
        /// </summary>
        DateTime _fecha;
        public DateTime Fecha
        {
            get { return this._fecha; }
            set { this._fecha = value; }
        }
        DateTime _fechaDetalle;
        [DataMember]
        public DateTime FechaDetalle
        {
            get { return this._fechaDetalle; }
            set { this._fechaDetalle = value; }
        }
        string _concepto;
        [DataMember]
        public string Concepto
        {
            get { return this._concepto; }
            set { this._concepto = value; }
        }
        string _referencia;
        [DataMember]
        public string Referencia
        {
            get { return this._referencia; }
            set { this._referencia = value; }
        }
        /// <summary>
        /// These amounts are independent, and no property computes from another. Setting Subtotal =
        /// 100 and Iva = 16 leaves Total at 0 until Total itself is set.
        /// </summary>
        decimal _subtotalTasa0;
        [DataMember]
        public decimal SubtotalTasa0
        {
            get { return this._subtotalTasa0; }
            set { this._subtotalTasa0 = value; }
        }
        decimal _subtotalExento;
        [DataMember]
        public decimal SubtotalExento
        {
            get { return this._subtotalExento; }
            set { this._subtotalExento = value; }
        }
        decimal _subtotal;
        [DataMember]
        public decimal Subtotal
        {
            get { return this._subtotal; }
            set { this._subtotal = value; }
        }
        decimal _iva;
        [DataMember]
        public decimal Iva
        {
            get { return this._iva; }
            set { this._iva = value; }
        }

        /// <summary>
        /// IvaRetenido and IsrRetenido are stored as entered, and nothing here fixes their sign, so
        /// whether they are positive or negative depends on whoever fills the row.
        /// </summary>
        decimal _ivaRetenido;
        [DataMember]
        public decimal IvaRetenido
        {
            get { return this._ivaRetenido; }
            set { this._ivaRetenido = value; }
        }

        decimal _isrRetenido;
        [DataMember]
        public decimal IsrRetenido
        {
            get { return this._isrRetenido; }
            set { this._isrRetenido = value; }
        }

        decimal _total;
        [DataMember]
        public decimal Total
        {
            get { return this._total; }
            set { this._total = value; }
        }
        int _usuarioClave;
        [DataMember]
        public int UsuarioClave
        {
            get { return this._usuarioClave; }
            set { this._usuarioClave = value; }
        }
        string _usuarioNombre;
        [DataMember]
        public string UsuarioNombre
        {
            get { return this._usuarioNombre; }
            set { this._usuarioNombre = value; }
        }

        /// <summary>
        /// IdCajaChica is kept apart from TipoCajaChicaClave, and the class links a row to its
        /// petty cash record only by holding this number.
        /// </summary>
        int idCajaChica;
        [DataMember]
        public int IdCajaChica
        {
            get { return this.idCajaChica; }
            set { this.idCajaChica = value; }
        }

        /// <summary>
        /// FolioCheque and Chequera read 0 when unset, so an unset value cannot be told apart from
        /// a real zero.
        /// </summary>
        int _folioCheque;
        [DataMember]
        public int FolioCheque
        {
            get { return this._folioCheque; }
            set { this._folioCheque = value; }
        }

        int _chequera;
        [DataMember]
        public int Chequera
        {
            get { return this._chequera; }
            set { this._chequera = value; }
        }

        /// <summary>
        /// The cut fields have no [DataMember] and are set independently of each other.
        /// </summary>
        int _idCorte;
        public int IdCorte
        {
            get { return this._idCorte; }
            set { this._idCorte = value; }
        }

        int _corteClave;
        public int CorteClave
        {
            get { return this._corteClave; }
            set { this._corteClave = value; }
        }

        string _corteNombre;
        public string CorteNombre
        {
            get { return this._corteNombre; }
            set { this._corteNombre = value; }
        }

        /// <summary>
        /// The type is nullable, so a row without a payment date reads null. The explicit
        /// initializer matches the default.
        /// </summary>
        DateTime? _fechaPago = null;
        public DateTime? FechaPago
        {
            get { return this._fechaPago; }
            set { this._fechaPago = value; }
        }

        /// <summary>
        /// The detail type and the subtype each travel as an id, key and name triple, with no check
        /// that the three agree.
        /// </summary>
        int _tipoDetalleId;
        [DataMember]
        public int TipoDetalleId
        {
            get { return this._tipoDetalleId; }
            set { this._tipoDetalleId = value; }
        }
        int _tipoDetalleClave;
        [DataMember]
        public int TipoDetalleClave
        {
            get { return this._tipoDetalleClave; }
            set { this._tipoDetalleClave = value; }
        }
        string _tipoDetalleNombre;
        [DataMember]
        public string TipoDetalleNombre
        {
            get { return this._tipoDetalleNombre; }
            set { this._tipoDetalleNombre = value; }
        }

        int _subTipoDetalleId;
        [DataMember]
        public int SubTipoDetalleId
        {
            get { return this._subTipoDetalleId; }
            set { this._subTipoDetalleId = value; }
        }
        int _subTipoDetalleClave;
        [DataMember]
        public int SubTipoDetalleClave
        {
            get { return this._subTipoDetalleClave; }
            set { this._subTipoDetalleClave = value; }
        }
        string _subTipoDetalleNombre;
        [DataMember]
        public string SubTipoDetalleNombre
        {
            get { return this._subTipoDetalleNombre; }
            set { this._subTipoDetalleNombre = value; }
        }

        /// <summary>
        /// Autorizado is free text rather than a bool, so its accepted values are not fixed here.
        /// </summary>
        string _autorizado;
        [DataMember]
        public string Autorizado
        {
            get { return this._autorizado; }
            set { this._autorizado = value; }
        }

        string _uuid;
        [DataMember]
        public string Uuid
        {
            get { return this._uuid; }
            set { this._uuid = value; }
        }

        /// <summary>
        /// TieneUuid is set independently of Uuid. A row can have TieneUuid true with Uuid null, or
        /// the reverse, and nothing keeps them consistent.
        /// </summary>
        bool _tieneUuid;
        [DataMember]
        public bool TieneUuid
        {
            get { return this._tieneUuid; }
            set { this._tieneUuid = value; }
        }

        /// <summary>
        /// Factura is held as a string alongside Uuid, with no link between the two.
        /// </summary>
        string _factura;
        [DataMember]
        public string Factura
        {
            get { return this._factura; }
            set { this._factura = value; }
        }

        #endregion
    }
}
