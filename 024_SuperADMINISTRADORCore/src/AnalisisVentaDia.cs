/*
 * Holds one row of sales-analysis data as a mutable set of values: company, branch, currency,
 * receipt and document type, emission time, quantities and amounts, an optional budget, and the
 * group, line and seller the row falls under. Each property only reads or writes its backing
 * field, with no checks and no derived values, so whatever code fills an instance decides whether
 * the amounts agree. Only the members marked [DataMember] pass through the DataContractSerializer;
 * the group, line and seller members stay on the local object.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// [DataContract] makes serialization opt-in: members without [DataMember] are skipped, which
    /// splits this class into a transmitted part and a local part.
    /// </summary>
    [DataContract]
    public class AnalisisVentaDia
    {
        #region Atributos
        /// <summary>
        /// Each catalog appears as an Id, a Clave and a Nombre; the three are independent fields,
        /// so setting one never updates the others.
        /// </summary>
        private int _empresaId;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalId;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _monedaId;
        private int _monedaClave;
        private string _monedaNombre;
        /// <summary>
        /// Integer kept exactly as assigned; nothing here limits its range.
        /// </summary>
        private int _pagoA;
        private int _tipoComprobanteId;
        private int _tipoComprobanteClave;
        private string _tipoComprobanteNombre;
        private int _tipoDocumentoId;
        private int _tipoDocumentoClave;
        private string _tipoDocumentoNombre;
        /// <summary>
        /// If never set, this holds DateTime.MinValue, the default for the struct.
        /// </summary>
        private DateTime _horaEmision;
        /// <summary>
        /// Amount fields default to 0. The class does not compute Subtotal or Total from Cantidad
        /// and PrecioBase, so a caller that changes one must keep the others in step itself.
        /// </summary>
        private decimal _cantidad;
        private decimal _precioBase;
        private decimal _subtotal;
        private decimal _subtotalAntesDescuento;
        private decimal _descuentoGlobalProrrateado;
        private decimal _total;
        /// <summary>
        /// Nullable, so "no budget" (null) stays distinct from a budget of zero; readers must check
        /// HasValue before using it in arithmetic.
        /// </summary>
        private decimal? _presupuesto;
        /// <summary>
        /// The fields from here to the end back properties without [DataMember], so their values do
        /// not survive a DataContract round trip.
        /// </summary>
        private int _grupoId;
        private int _grupoClave;
        private string _grupoNombre;
        private int _grupoTipoId;
        /// <summary>
        /// Defaults to false when never set.
        /// </summary>
        private bool _grupoMostrarDetalle;
        private int _grupoTipoClave;
        private string _grupoTipoNombre;
        private int _grupoTipoOrden;
        private int _lineaId;
        private int _lineaClave;
        private string _lineaNombre;
        private int _vendedorId;
        private int _vendedorClave;
        private string _vendedorNombre;
        #endregion
        
        #region Propiedades
        [DataMember]
        public int EmpresaId
        {
            get { return _empresaId; }
            set { _empresaId = value; }
        }

        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        [DataMember]
        public int SucursalId
        {
            get { return _sucursalId; }
            set { _sucursalId = value; }
        }

        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        [DataMember]
        public int MonedaId
        {
            get { return _monedaId; }
            set { _monedaId = value; }
        }

        [DataMember]
        public int MonedaClave
        {
            get { return _monedaClave; }
            set { _monedaClave = value; }
        }

        [DataMember]
        public string MonedaNombre
        {
            get { return _monedaNombre; }
            set { _monedaNombre = value; }
        }

        [DataMember]
        public int PagoA
        {
            get { return _pagoA; }
            set { _pagoA = value; }
        }

        [DataMember]
        public int TipoComprobanteId
        {
            get { return _tipoComprobanteId; }
            set { _tipoComprobanteId = value; }
        }

        [DataMember]
        public int TipoComprobanteClave
        {
            get { return _tipoComprobanteClave; }
            set { _tipoComprobanteClave = value; }
        }

        [DataMember]
        public string TipoComprobanteNombre
        {
            get { return _tipoComprobanteNombre; }
            set { _tipoComprobanteNombre = value; }
        }

        [DataMember]
        public int TipoDocumentoId
        {
            get { return _tipoDocumentoId; }
            set { _tipoDocumentoId = value; }
        }

        [DataMember]
        public int TipoDocumentoClave
        {
            get { return _tipoDocumentoClave; }
            set { _tipoDocumentoClave = value; }
        }

        [DataMember]
        public string TipoDocumentoNombre
        {
            get { return _tipoDocumentoNombre; }
            set { _tipoDocumentoNombre = value; }
        }

        /// <summary>
        /// Typed as DateTime, so it keeps the date as well as the time of day.
        /// </summary>
        [DataMember]
        public DateTime HoraEmision
        {
            get { return _horaEmision; }
            set { _horaEmision = value; }
        }

        [DataMember]
        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        [DataMember]
        public decimal PrecioBase
        {
            get { return _precioBase; }
            set { _precioBase = value; }
        }

        [DataMember]
        public decimal Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }

        [DataMember]
        public decimal SubtotalAntesDescuento
        {
            get { return _subtotalAntesDescuento; }
            set { _subtotalAntesDescuento = value; }
        }

        [DataMember]
        public decimal DescuentoGlobalProrrateado
        {
            get { return _descuentoGlobalProrrateado; }
            set { _descuentoGlobalProrrateado = value; }
        }

        [DataMember]
        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        /// <summary>
        /// A null value is written by the serializer as nil rather than as 0, so the receiver can
        /// still tell "no budget" from zero.
        /// </summary>
        [DataMember]
        public decimal? Presupuesto
        {
            get { return _presupuesto; }
            set { _presupuesto = value; }
        }

        /// <summary>
        /// No [DataMember] from here on: after deserialization GrupoId and the other group, line
        /// and seller properties come back as 0, false or null, whatever the sender held.
        /// </summary>
        public int GrupoId
        {
            get { return _grupoId; }
            set { _grupoId = value; }
        }

        public int GrupoClave
        {
            get { return _grupoClave; }
            set { _grupoClave = value; }
        }

        public string GrupoNombre
        {
            get { return _grupoNombre; }
            set { _grupoNombre = value; }
        }

        public int GrupoTipoId
        {
            get { return _grupoTipoId; }
            set { _grupoTipoId = value; }
        }

        public bool GrupoMostrarDetalle
        {
            get { return _grupoMostrarDetalle; }
            set { _grupoMostrarDetalle = value; }
        }

        public int GrupoTipoClave
        {
            get { return _grupoTipoClave; }
            set { _grupoTipoClave = value; }
        }

        public string GrupoTipoNombre
        {
            get { return _grupoTipoNombre; }
            set { _grupoTipoNombre = value; }
        }

        public int GrupoTipoOrden
        {
            get { return _grupoTipoOrden; }
            set { _grupoTipoOrden = value; }
        }

        public int LineaId
        {
            get { return _lineaId; }
            set { _lineaId = value; }
        }

        public int LineaClave
        {
            get { return _lineaClave; }
            set { _lineaClave = value; }
        }

        public string LineaNombre
        {
            get { return _lineaNombre; }
            set { _lineaNombre = value; }
        }

        public int VendedorId
        {
            get { return _vendedorId; }
            set { _vendedorId = value; }
        }

        public int VendedorClave
        {
            get { return _vendedorClave; }
            set { _vendedorClave = value; }
        }

        /// <summary>
        /// Like the group and line data, the seller data reaches only code holding the original
        /// object, not a receiver of its serialized form.
        /// </summary>
        public string VendedorNombre
        {
            get { return _vendedorNombre; }
            set { _vendedorNombre = value; }
        }
        #endregion        
    }
}
