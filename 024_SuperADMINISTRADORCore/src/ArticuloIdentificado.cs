/*
 * Describes one serially identified inventory item and the records of its entry and exit. These
 * include company, branch, inventory account, article, customs information, entry and exit
 * movement details, and the voucher series and folio for each side. Almost every member is a plain
 * serialized field. The exception is IdArticuloCosteo, which is not a `[DataMember]`; its setter
 * copies the costing object's Id into IdArticuloCosteoId, so only that numeric id crosses the
 * wire. ListaArticuloIdentificado is an observable collection of these items for binding.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ArticuloIdentificado
    {
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaInventario _cuentaInventario;
        private ArticuloDTO _articuloServicio;
        /// <summary>
        /// Held together with _idArticuloCosteoId: the object stays local, and the id is what gets
        /// serialized.
        /// </summary>
        private ArticuloCosteo _idArticuloCosteo;
        private long _idArticuloCosteoId;
        private ArticuloCosteoFit _idArticuloCosteoSalida;
        private MovimientoInventarioDetalleIdentificado _movimientoInventarioDetalle;
        private MovimientoInventarioDetalleIdentificado _movimientoInventarioDetalleSalida;
        private InformacionAduanera _idInformacionAduanera;
        private DateTime _fechaEntrada;
        private DateTime? _fechaSalida;
        private string _serie;
        private long _idCompraDetalle;
        private string _comprobanteSerie;
        private long _comprobanteFolio;
        private string _comprobanteSerieSalida;
        private long _comprobanteFolioSalida;
        private Boolean _sinSerie;
        private long _idSeriePedimentoCompras;

        [DataMember]
        public long Id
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
        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }

        [DataMember]
        public ArticuloDTO ArticuloServicio
        {
            get { return _articuloServicio; }
            set { _articuloServicio = value; }
        }

        /// <summary>
        /// Because this property is not a `[DataMember]`, a deserialized instance always has it
        /// null, and the costing is known only through IdArticuloCosteoId. For example, assigning a
        /// costing whose Id is 42 sets IdArticuloCosteoId to 42.
        /// </summary>
        public ArticuloCosteo IdArticuloCosteo
        {
            get { return _idArticuloCosteo; }
            set { 
                _idArticuloCosteo = value;
                // Assigning null clears the reference but leaves IdArticuloCosteoId as it was, so
                // an id of 42 from an earlier assignment remains.
                if(_idArticuloCosteo != null)
                {
                    this.IdArticuloCosteoId = _idArticuloCosteo.Id;
                }
            }
        }

        /// <summary>
        /// Can also be set directly. This is the only way to fill it on an instance where
        /// IdArticuloCosteo was never assigned, such as one produced by deserialization.
        /// </summary>
        [DataMember]
        public long IdArticuloCosteoId
        {
            get { return _idArticuloCosteoId; }
            set { _idArticuloCosteoId = value; }
        }

        /// <summary>
        /// The exit-side costing uses the type ArticuloCosteoFit rather than ArticuloCosteo. Unlike
        /// the entry side, it is serialized as a whole object and has no separate id property.
        /// </summary>
        [DataMember]
        public ArticuloCosteoFit IdArticuloCosteoSalida
        {
            get { return _idArticuloCosteoSalida; }
            set { _idArticuloCosteoSalida = value; }
        }

        [DataMember]
        public MovimientoInventarioDetalleIdentificado MovimientoInventarioDetalle
        {
            get { return _movimientoInventarioDetalle; }
            set { _movimientoInventarioDetalle = value; }
        }

        /// <summary>
        /// The entry and exit movement details share one type and are stored independently; no code
        /// links one to the other.
        /// </summary>
        [DataMember]
        public MovimientoInventarioDetalleIdentificado MovimientoInventarioDetalleSalida
        {
            get { return _movimientoInventarioDetalleSalida; }
            set { _movimientoInventarioDetalleSalida = value; }
        }

        [DataMember]
        public InformacionAduanera IdInformacionAduanera
        {
            get { return _idInformacionAduanera; }
            set { _idInformacionAduanera = value; }
        }

        [DataMember]
        public DateTime FechaEntrada
        {
            get { return _fechaEntrada; }
            set { _fechaEntrada = value; }
        }

        /// <summary>
        /// Nullable, unlike FechaEntrada, so it can be absent. An unset FechaEntrada reads as
        /// DateTime.MinValue instead.
        /// </summary>
        [DataMember]
        public DateTime? FechaSalida
        {
            get { return _fechaSalida; }
            set { _fechaSalida = value; }
        }

        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public long IdCompraDetalle
        {
            get { return _idCompraDetalle; }
            set { _idCompraDetalle = value; }
        }

        [DataMember]
        public string ComprobanteSerie
        {
            get { return _comprobanteSerie; }
            set { _comprobanteSerie = value; }
        }

        [DataMember]
        public long ComprobanteFolio
        {
            get { return _comprobanteFolio; }
            set { _comprobanteFolio = value; }
        }

        /// <summary>
        /// The exit voucher series and folio mirror ComprobanteSerie and ComprobanteFolio; an unset
        /// folio reads as 0.
        /// </summary>
        [DataMember]
        public string ComprobanteSerieSalida
        {
            get { return _comprobanteSerieSalida; }
            set { _comprobanteSerieSalida = value; }
        }

        [DataMember]
        public long ComprobanteFolioSalida
        {
            get { return _comprobanteFolioSalida; }
            set { _comprobanteFolioSalida = value; }
        }

        /// <summary>
        /// No code here ties SinSerie to Serie: the flag can be true while Serie holds text, and
        /// false while Serie is null.
        /// </summary>
        [DataMember]
        public Boolean SinSerie
        {
            get { return _sinSerie; }
            set { _sinSerie = value; }
        }

        [DataMember]
        public long IdSeriePedimentoCompras
        {
            get { return _idSeriePedimentoCompras; }
            set { _idSeriePedimentoCompras = value; }
        }
    }

    /// <summary>
    /// Adds no members. It inherits ObservableCollection's CollectionChanged and PropertyChanged
    /// notifications on add, remove and replace.
    /// </summary>
    public class ListaArticuloIdentificado : System.Collections.ObjectModel.ObservableCollection<ArticuloIdentificado>
    {

    }
}
