/*
 * Carries the header data of an inventory movement through data-contract serialization: company,
 * branch, period, policy type, key, date and time, cancellation and original dates, notes, and
 * three currency and exchange-rate pairs. Every property is marked DataMember and only reads or
 * writes its field. Clone returns a shallow copy, so the copy's properties can be reassigned
 * without changing the original.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class MovimientoInventarioDTO : ICloneable
    {
        #region Campos

        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private int _anio;
        private int _mes;
        private TipoPoliza _tipoPoliza;
        private int _clave;
        private DateTime _fecha;
        private DateTime _hora;
        /// <summary>
        /// This field is nullable, so a movement can be serialized with no cancellation date or
        /// original date. A null here is different from DateTime.MinValue, which is the default for
        /// Fecha and Hora when they are never set.
        /// </summary>
        private DateTime? _fechaCancelado;
        private DateTime? _fechaOriginal;
        private string _observaciones;
        /// <summary>
        /// Three currency and rate pairs follow, named for the source document, manual capture, and
        /// the movement itself. This class neither links them nor recalculates them, so setting one
        /// pair leaves the other two as they were.
        /// </summary>
        private Moneda _monedaDocumentoOrigen;
        private decimal _tipodeCambioDocumentoOrigen;
        private Moneda _monedaCapturaManual;
        private decimal _tipodeCambioCapturaManual;
        private Moneda _moneda;
        private decimal _tipodeCambio;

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
        /// <summary>
        /// Anio and Mes are stored separately from Fecha. No setter checks that they match Fecha's
        /// year and month, so callers must keep them consistent.
        /// </summary>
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
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        [DataMember]
        public Moneda MonedaDocumentoOrigen
        {
            get { return _monedaDocumentoOrigen; }
            set { _monedaDocumentoOrigen = value; }
        }
        [DataMember]
        public decimal TipodeCambioDocumentoOrigen
        {
            get { return _tipodeCambioDocumentoOrigen; }
            set { _tipodeCambioDocumentoOrigen = value; }
        }
        [DataMember]
        public Moneda MonedaCapturaManual
        {
            get { return _monedaCapturaManual; }
            set { _monedaCapturaManual = value; }
        }
        [DataMember]
        public decimal TipodeCambioCapturaManual
        {
            get { return _tipodeCambioCapturaManual; }
            set { _tipodeCambioCapturaManual = value; }
        }
        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        [DataMember]
        public decimal TipodeCambio
        {
            get { return _tipodeCambio; }
            set { _tipodeCambio = value; }
        }

        #endregion

        /// <summary>
        /// Construye una copia de la entidad MovimientoInventario
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone copies each field as it stands. Value fields such as Clave, Fecha
            // and the decimal rates become independent in the copy. Fields of reference type keep
            // pointing at the same objects as the original. If Empresa or Sucursal are classes,
            // editing inside them shows in both copies, while assigning a new object to the
            // clone's property does not.
            return this.MemberwiseClone();
        }
    }
}
