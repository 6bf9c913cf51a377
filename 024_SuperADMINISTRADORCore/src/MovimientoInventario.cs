/*
 * Serializable header of an inventory movement. It holds company, branch and accounting branch;
 * year and month; policy type and key; date and time; cancellation and original dates; amount;
 * notes; the deleting user; three currency and exchange-rate pairs; and its list of detail lines.
 * Each property is a plain get/set over a private field with no checks. Clone returns a shallow
 * copy, so value members are duplicated while reference members, including the detail list, stay
 * shared between the copy and the source. EsParaVehiculo is the only property without DataMember.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core {
    [DataContract]
    public class MovimientoInventario : ICloneable {
        #region Atributos

        private int _id;

        private EmpresaDTO _empresa;

        private SucursalDTO _sucursal;

        /// <summary>
        /// Year and month are stored apart from Fecha and nothing keeps them consistent. Mes is not
        /// limited to 1–12.
        /// </summary>
        private int _anio;

        private int _mes;

        private TipoPoliza _tipoPoliza;

        private int _clave;

        /// <summary>
        /// A clone shares this list with the original, so adding or removing detail lines on either
        /// object changes both.
        /// </summary>
        private IList<MovimientoInventarioDetalle> _movimientosDetalle;

        /// <summary>
        /// Fecha and Hora are two separate DateTime values, and neither is derived from the other.
        /// </summary>
        private DateTime _fecha;

        private DateTime _hora;

        private SucursalDTO _sucursalContable;

        /// <summary>
        /// Nullable, so null marks that no cancellation date has been recorded. A plain DateTime
        /// could not express that distinctly.
        /// </summary>
        private DateTime? _fechaCancelado;

        private DateTime? _fechaOriginal;

        private decimal _importe;

        private string _observaciones;

        private UsuarioDTO _usuarioElimina;

        /// <summary>
        /// The source-document, manual-capture and general currency and exchange-rate pairs are
        /// stored independently. The class never chooses among them or converts Importe, and a rate
        /// that is never set stays 0.
        /// </summary>
        private Moneda _monedaDocumentoOrigen;

        private decimal _tipodeCambioDocumentoOrigen;

        private Moneda _monedaCapturaManual;

        private decimal _tipodeCambioCapturaManual;

        private Moneda _moneda;

        private decimal _tipodeCambio;

        private bool _esParaVehiculo;

        #endregion

        #region Propiedades
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember]
        public SucursalDTO SucursalContable
        {
            get { return _sucursalContable; }
            set { _sucursalContable = value; }
        }
        [DataMember]
        public TipoPoliza TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }
        [DataMember]
        public int Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }
        [DataMember]
        public IList<MovimientoInventarioDetalle> MovimientosDetalle
        {
            get { return _movimientosDetalle; }
            set { _movimientosDetalle = value; }
        }
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public DateTime Hora
        {
            get { return _hora; }
            set { _hora = value; }
        }
        [DataMember]
        public DateTime? FechaCancelado
        {
            get { return _fechaCancelado; }
            set { _fechaCancelado = value; }
        }
        [DataMember]
        public DateTime? FechaOriginal
        {
            get { return _fechaOriginal; }
            set { _fechaOriginal = value; }
        }
        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        [DataMember]
        public UsuarioDTO UsuarioElimina
        {
            get { return _usuarioElimina; }
            set { _usuarioElimina = value; }
        }
        [DataMember]
        public Moneda MonedaDocumentoOrigen {
            get { return _monedaDocumentoOrigen; }
            set { _monedaDocumentoOrigen = value; }
        }
        [DataMember]
        public decimal TipodeCambioDocumentoOrigen {
            get { return _tipodeCambioDocumentoOrigen; }
            set { _tipodeCambioDocumentoOrigen = value; }
        }
        [DataMember]
        public Moneda MonedaCapturaManual {
            get { return _monedaCapturaManual; }
            set { _monedaCapturaManual = value; }
        }
        [DataMember]
        public decimal TipodeCambioCapturaManual {
            get { return _tipodeCambioCapturaManual; }
            set { _tipodeCambioCapturaManual = value; }
        }
        [DataMember]
        public Moneda Moneda {
            get { return _moneda; }
            set { _moneda = value; }
        }
        [DataMember]
        public decimal TipodeCambio {
            get { return _tipodeCambio; }
            set { _tipodeCambio = value; }
        }
        /// <summary>
        /// Without DataMember, DataContract serialization skips this value, and the deserialized
        /// object keeps the default false.
        /// </summary>
        public bool EsParaVehiculo {
            get { return _esParaVehiculo; }
            set { _esParaVehiculo = value; }
        }
        #endregion
        /// <summary>
        /// MemberwiseClone copies each field as it is. Value members such as Importe and Fecha
        /// become independent, while the MovimientosDetalle list is the same instance in both
        /// objects, so a detail line changed through the clone is visible on the original.
        /// </summary>
        public object Clone() {
            return MemberwiseClone();
        }
    }
}
