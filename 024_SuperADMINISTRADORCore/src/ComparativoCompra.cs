/*
 * Carries one row of a purchase comparison across a data contract: company, branch, voucher type,
 * serie and folio, supplier and article identification, plus a current subtotal, an earlier
 * subtotal and their difference in amount and percent. Every value is a plain get/set pair over a
 * private field, so the class computes nothing, and whoever fills it must keep Diferencia and
 * PorcentageDif consistent with Subtotal and SubtotalAnt.
 */
using System;
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// With [DataContract], only members tagged [DataMember] are serialized, and each property
    /// below is tagged. No Name is given, so the property name is the serialized name, and renaming
    /// a property changes the contract that the other side expects.
    /// </summary>
    [DataContract]
    public class ComparativoCompra
    {
        private long _id;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _tipoComprobanteClave;
        private string _tipoComprobanteNombre;
        private string _serie;
        private long _folio;
        private bool _estado;
        /// <summary>
        /// Date and time of issue are kept as two separate nullable values, so either may be null
        /// on its own; consumers must combine them and handle the missing case.
        /// </summary>
        private DateTime? _fechaEmision;
        private DateTime? _horaEmision;
        /// <summary>
        /// ProveedorClave and IdProveedor are independent integers; nothing here links one to the
        /// other.
        /// </summary>
        private int _proveedorClave;
        private string _proveedorNombre;
        private int _idProveedor;
        private string _articuloClave;
        private string _articuloNombre;
        private string _unidadNombre;
        /// <summary>
        /// These four decimals are stored exactly as assigned; none is recalculated from the
        /// others.
        /// </summary>
        private decimal _subtotal;
        private decimal _subtotalAnt;
        private decimal _diferencia;
        private decimal _porcentageDif;

        [DataMember]
        public long Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public int EmpresaClave { get { return _empresaClave; } set { _empresaClave = value; } }
        [DataMember]
        public string EmpresaNombre { get { return _empresaNombre; } set { _empresaNombre = value; } }
        [DataMember]
        public int SucursalClave { get { return _sucursalClave; } set { _sucursalClave = value; } }
        [DataMember]
        public string SucursalNombre { get { return _sucursalNombre; } set { _sucursalNombre = value; } }
        [DataMember]
        public int TipoComprobanteClave { get { return _tipoComprobanteClave; } set { _tipoComprobanteClave = value; } }
        [DataMember]
        public string TipoComprobanteNombre { get { return _tipoComprobanteNombre; } set { _tipoComprobanteNombre = value; } }
        [DataMember]
        public string Serie { get { return _serie; } set { _serie = value; } }
        [DataMember]
        public long Folio { get { return _folio; } set { _folio = value; } }
        [DataMember]
        public bool Estado { get { return _estado; } set { _estado = value; } }
        [DataMember]
        public DateTime? FechaEmision { get { return _fechaEmision; } set { _fechaEmision = value; } }
        [DataMember]
        public DateTime? HoraEmision { get { return _horaEmision; } set { _horaEmision = value; } }
        [DataMember]
        public int ProveedorClave { get { return _proveedorClave; } set { _proveedorClave = value; } }
        [DataMember]
        public string ProveedorNombre { get { return _proveedorNombre; } set { _proveedorNombre = value; } }
        [DataMember]
        public int IdProveedor { get { return _idProveedor; } set { _idProveedor = value; } }
        [DataMember]
        public string ArticuloClave { get { return _articuloClave; } set { _articuloClave = value; } }
        [DataMember]
        public string ArticuloNombre { get { return _articuloNombre; } set { _articuloNombre = value; } }
        [DataMember]
        public string UnidadNombre { get { return _unidadNombre; } set { _unidadNombre = value; } }
        [DataMember]
        public decimal Subtotal { get { return _subtotal; } set { _subtotal = value; } }
        [DataMember]
        public decimal SubtotalAnt { get { return _subtotalAnt; } set { _subtotalAnt = value; } }
        [DataMember]
        public decimal Diferencia { get { return _diferencia; } set { _diferencia = value; } }
        [DataMember]
        public decimal PorcentageDif { get { return _porcentageDif; } set { _porcentageDif = value; } }
    }
}
