/*
 * Holds one advance with its remaining balance: document keys, display names for currency, method
 * and form, and the total, applied and available amounts. Every member is a plain get/set wrapper
 * over a private field, and none derives one value from another. The caller that fills the object
 * must therefore keep the keys, the display names and the amounts consistent with each other. The
 * class has no DataContract attribute, and only IdMetodo and IdForma carry DataMember.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    public class AnticiposConSaldo
    {
        private bool _esMigracion;
        /// <summary>
        /// Tipo cambio
        /// </summary>
        private decimal _tipoCambio;

        /// <summary>
        /// Nombre de la moneda para mostrar en pantalla
        /// </summary>
        private string _nombreMoneda;


        /// <summary>
        /// This field is int, while AnticipoRelacionado.TipoMoneda is decimal, so moving a value
        /// from this class into that one converts implicitly.
        /// </summary>
        private int _tipoMoneda;

        private string _nombreMetodo;

        private string _nombreForma;

        private int _idEmpresa;

        private int _idSucursal;

        private int _idTipoComprobante;

        private string _serie;

        private long _folio;

        private long _idVenta;

        private string _uuid;

        private int _claveSucursal;

        private int _tipoComprobante;

        /// <summary>
        /// Stored text, not built from Serie and Folio. Changing either of those leaves SerieFolio
        /// as it was, so set all three together.
        /// </summary>
        private string _serieFolio;

        private DateTime _fechaEmision;

        private decimal _total;

        /// <summary>
        /// AplicadoAnticipo and DisponibleAnticipo are stored independently of Total, and nothing
        /// here keeps Disponible equal to Total minus Aplicado. A Total of 100 with 30 applied
        /// shows 70 available only if the caller sets it.
        /// </summary>
        private decimal _aplicadoAnticipo;

        private decimal _disponibleAnticipo;

        private int idMetodo;

        private int _idForma;

        /// <summary>
        /// Nothing in this class assigns this field, so it stays null until a caller sets Venta.
        /// </summary>
        private Venta _venta;

        public bool EsMigracion
        {
            get { return _esMigracion; }
            set { _esMigracion = value; }
        }

        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }

        public string NombreMoneda
        {
            get { return _nombreMoneda; }
            set { _nombreMoneda = value; }
        }





        public int TipoMoneda
        {
            get { return _tipoMoneda; }
            set { _tipoMoneda = value; }
        }

        public string NombreMetodo
        {
            get { return _nombreMetodo; }
            set { _nombreMetodo = value; }
        }

        public string NombreForma
        {
            get { return _nombreForma; }
            set { _nombreForma = value; }
        }

        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        
        public int IdTipoComprobante
        {
            get { return _idTipoComprobante; }
            set { _idTipoComprobante = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }

        public string Uuid
        {
            get { return _uuid; }
            set { _uuid = value; }
        }

        public int ClaveSucursal
        {
            get { return _claveSucursal; }
            set { _claveSucursal = value; }
        }

        public int TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }

        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }

        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        public decimal AplicadoAnticipo
        {
            get { return _aplicadoAnticipo; }
            set { _aplicadoAnticipo = value; }
        }

        public decimal DisponibleAnticipo
        {
            get { return _disponibleAnticipo; }
            set { _disponibleAnticipo = value; }
        }

        [DataMember()]
        public int IdMetodo
        {
            get { return idMetodo; }
            set { idMetodo = value; }
        }

        [DataMember()]
        public int IdForma
        {
            get { return _idForma; }
            set { _idForma = value; }
        }

        public Venta Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }

        
    }
}
