/*
 * Holds one line of a physical inventory count. It covers the inventory account, the article, the
 * entry/exit concept and order, and the system stock next to the physical count. It also stores
 * the partial and final differences, the pending quantity, cost and unit data, the user, date and
 * time, and an update flag. Lot, identified-article and customs-information lists hang off the
 * line, along with a cause of difference. Every property but the parent reference is a DataMember.
 * The class is pure storage: no property computes or checks another, so consistency depends
 * entirely on the code that fills it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class MovimientosInventarioFisicoDetalleAuditoria
    {
        #region Members

        long _id;

        /// <summary>
        /// Back-reference to the owning count header. Its property has no DataMember, so a
        /// deserialized line has this null.
        /// </summary>
        MovimientosInventarioFisicoAuditoria _movimientosInventarioFisico;

        CuentaInventarioDTO _cuentaInventario;

        ArticuloDTO _articuloServicio;

        ConceptoEntradaSalida _conceptoEntradaSalida;

        int _orden;

        decimal _existenciaSistema;

        decimal _costo;

        string _nombreUnidad;

        string _conversion;

        string _codigoProveedor;

        /// <summary>
        /// Stored independently of ExistenciaSistema. No setter recomputes Diferencia or
        /// DiferenciaParcial from the count and the stock, so changing one leaves the others
        /// untouched.
        /// </summary>
        decimal _conteoFisico;

        decimal _diferenciaParcial;

        decimal _pendienteporSurtir;

        decimal _diferencia;

        /// <summary>
        /// Kept apart from the Conversion text; nothing here keeps the decimal factor and that
        /// string in step.
        /// </summary>
        decimal _factorConversion;

        UsuarioDTO _usuario;

        /// <summary>
        /// Fecha and Hora are two separate DateTime values. The class never combines them, so each
        /// one carries whatever date and time parts it was given.
        /// </summary>
        DateTime _fecha;

        DateTime _hora;

        bool _actualizado;

        /// <summary>
        /// Nullable, unlike Fecha and Hora, so the absence of a cancellation date can be stored as
        /// null.
        /// </summary>
        DateTime? _fechaCancelado;

        /// <summary>
        /// Declared through the IList interface, while the next two use concrete list types. All
        /// three start null.
        /// </summary>
        IList<LotesdeInventarioFisico> _listaLotesdeInventario;

        ListaArticuloIdentificado _listaArticulosIdentificados;

        ListaInformacionAduanera _listaInformacionAduanera;

        CausadeDiferencia _causadeDiferencia;


        #endregion
        #region Constructor
        /// <summary>
        /// Initializes nothing, so every list and reference stays null. A caller adding lots or
        /// identified articles must assign a collection first.
        /// </summary>
        public MovimientosInventarioFisicoDetalleAuditoria() : base() { }
        #endregion
        #region Properties

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public MovimientosInventarioFisicoAuditoria MovimientosInventarioFisico
        {
            get { return _movimientosInventarioFisico; }
            set { _movimientosInventarioFisico = value; }
        }
        [DataMember]
        public CuentaInventarioDTO CuentaInventario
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
        [DataMember]
        public ConceptoEntradaSalida ConceptoEntradaSalida
        {
            get { return _conceptoEntradaSalida; }
            set { _conceptoEntradaSalida = value; }
        }
        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
        [DataMember]
        public decimal ExistenciaSistema
        {
            get { return _existenciaSistema; }
            set { _existenciaSistema = value; }
        }
        [DataMember]
        public decimal Costo
        {
            get { return _costo; }
            set { _costo = value; }
        }
        [DataMember]
        public string NombreUnidad
        {
            get { return _nombreUnidad; }
            set { _nombreUnidad = value; }
        }
        [DataMember]
        public string Conversion
        {
            get { return _conversion; }
            set { _conversion = value; }
        }
        [DataMember]
        public string CodigoProveedor
        {
            get { return _codigoProveedor; }
            set { _codigoProveedor = value; }
        }
        [DataMember]
        public decimal ConteoFisico
        {
            get { return _conteoFisico; }
            set { _conteoFisico = value; }
        }
        [DataMember]
        public decimal DiferenciaParcial
        {
            get { return _diferenciaParcial; }
            set { _diferenciaParcial = value; }
        }
        [DataMember]
        public decimal PendienteporSurtir
        {
            get { return _pendienteporSurtir; }
            set { _pendienteporSurtir = value; }
        }
        [DataMember]
        public decimal Diferencia
        {
            get { return _diferencia; }
            set { _diferencia = value; }
        }
        [DataMember]
        public decimal FactorConversion
        {
            get { return _factorConversion; }
            set { _factorConversion = value; }
        }
        [DataMember]
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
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
        public bool Actualizado
        {
            get { return _actualizado; }
            set { _actualizado = value; }
        }
        [DataMember]
        public DateTime? FechaCancelado
        {
            get { return _fechaCancelado; }
            set { _fechaCancelado = value; }
        }
        [DataMember]
        public IList<LotesdeInventarioFisico> ListaLotesdeInventario
        {
            get { return _listaLotesdeInventario; }
            set { _listaLotesdeInventario = value; }
        }
        [DataMember]
        public ListaArticuloIdentificado ListaArticulosIdentificados
        {
            get { return _listaArticulosIdentificados; }
            set { _listaArticulosIdentificados = value; }
        }
        [DataMember]
        public ListaInformacionAduanera ListaInformacionAduanera
        {
            get { return _listaInformacionAduanera; }
            set { _listaInformacionAduanera = value; }
        }
        [DataMember]
        public CausadeDiferencia CausadeDiferencia
        {
            get { return _causadeDiferencia; }
            set { _causadeDiferencia = value; }
        }
        #endregion
    }
}
