/*
 * Flat read/write property bag that combines two groups of fields. The first group covers Empresa,
 * Sucursal, Serie and Folio, the vehicle with its capacity and load, Chofer and Ayudante, and
 * odometer and date/time readings. The second covers article, unit of measure, quantities, origin
 * and remision references, Cliente and the UsuarioElabora. Unlike the other classes here, it has
 * no DataContract or DataMember attributes. There is no logic at all: no property is computed from
 * another, so every value must be set by whoever fills the object.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class rptSalidaEntradaVehiculoCargaEntrega
    {
        #region Constructores

        /// <summary>
        /// Leaves all numbers at 0, strings at null and nullable dates at null.
        /// </summary>
        public rptSalidaEntradaVehiculoCargaEntrega() { }

        #endregion Constructores

        #region Variables

        /// <summary>
        /// Id and Folio are long, while FolioOrigen and FolioRemision are Int32. Copying a Folio
        /// into those needs an explicit narrowing cast, which throws in a checked context or wraps
        /// in an unchecked one when the value is above Int32.MaxValue.
        /// </summary>
        private long _id;
        private Int32 _empresaClave;
        private string _empresaNombre;
        private Int32 _sucursalClave;
        private string _sucursalNombre;
        private string _serie;
        private long _folio;
        /// <summary>
        /// IdCargaVehiculo is kept apart from Id, and nothing here relates the two.
        /// </summary>
        private long _idCargaVehiculo;
        private Int32 _vehiculoClave;
        private string _vehiculoNombre;
        /// <summary>
        /// Capacidad and CargaTotal are independent decimals. The class neither sums CargaTotal
        /// from line quantities nor checks it against Capacidad.
        /// </summary>
        private decimal _capacidad;
        private decimal _cargaTotal;
        private Int32 _choferClave;
        /// <summary>
        /// Two fields in one declaration. ChoferNombre and Chofer are separate values, so setting
        /// ChoferClave and ChoferNombre leaves Chofer untouched, and the caller must build any
        /// combined text.
        /// </summary>
        private string _choferNombre, _chofer;
        private Int32 _ayudanteClave;
        /// <summary>
        /// Same pattern for the Ayudante trio: AyudanteClave, AyudanteNombre and Ayudante are each
        /// stored on their own.
        /// </summary>
        private string _ayudanteNombre, _ayudante;
        /// <summary>
        /// Odometer readings are decimals with no ordering enforced. A distance, such as
        /// OdometroEntrada 1250 minus OdometroSalida 1200 giving 50, is not computed here.
        /// </summary>
        private decimal _odometroSalida;
        /// <summary>
        /// Date and hour are split into separate nullable DateTime values, where null means not
        /// recorded. This class does not combine HoraSalida with FechaSalida.
        /// </summary>
        private DateTime? _fechaSalida;
        private DateTime? _horaSalida;
        private decimal _odometroEntrada;
        private DateTime? _fechaEntrada;
        /// <summary>
        /// FechaEmision is nullable like the other dates, so readers must handle null before
        /// formatting it.
        /// </summary>
        private DateTime? _fechaEmision;
        private DateTime? _horaEntrada;
        private string _requisiciones;
        private string _observaciones;
        private string _claveArticulo;
        private string _nombreArticulo;
        /// <summary>
        /// CantidadSalida, CantidadEntrada, CantidadOriginal and Cantidad are four independent
        /// decimals. For example, CantidadSalida 10 and CantidadEntrada 3 do not produce a Cantidad
        /// of 7 here.
        /// </summary>
        private decimal _cantidadSalida;
        private decimal _cantidadEntrada;
        private string _comentarioDetalle;
        private Int32 _claveUnidadMedida;
        private string _nombreUnidadMedida;
        /// <summary>
        /// Abreviacion sits with ClaveUnidadMedida and NombreUnidadMedida but is not derived from
        /// them.
        /// </summary>
        private string _abreviacion;
        /// <summary>
        /// SerieFolio, SerieFolioOrigen and SerieFolioRemision are stored strings, not computed
        /// from their Serie and Folio parts. With Serie "A" and Folio 15, SerieFolio stays null
        /// until it is set.
        /// </summary>
        private string _serieFolio;
        private string _serieOrigen;
        private Int32 _folioOrigen;
        private string _serieFolioOrigen;
        private string _serieRemision;
        private Int32 _folioRemision;
        private string _serieFolioRemision;
        private Int32 _clienteClave;
        private string _clienteNombre;
        private decimal _cantidadOriginal;
        private decimal _cantidad;
        private Int32 _usuarioElaboraClave;
        private string _usuarioElaboraNombre;
        /// <summary>
        /// UsuarioElaboraClaveNombre is its own field, not a concatenation of UsuarioElaboraClave
        /// and UsuarioElaboraNombre.
        /// </summary>
        private string _usuarioElaboraClaveNombre;
        /// <summary>
        /// SerieFolioAfectoRem is another stored string with no link to the remision fields above.
        /// </summary>
        private string _serieFolioAfectoRem;

        #endregion Variables

        #region Propiedades

        /// <summary>
        /// Like every property below it, this one has no validation, so any value, including 0 or a
        /// negative, is accepted.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public Int32 EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }
        public Int32 SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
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
        public long IdCargaVehiculo
        {
            get { return _idCargaVehiculo; }
            set { _idCargaVehiculo = value; }
        }
        public Int32 VehiculoClave
        {
            get { return _vehiculoClave; }
            set { _vehiculoClave = value; }
        }
        public string VehiculoNombre
        {
            get { return _vehiculoNombre; }
            set { _vehiculoNombre = value; }
        }
        public decimal Capacidad
        {
            get { return _capacidad; }
            set { _capacidad = value; }
        }
        public decimal CargaTotal
        {
            get { return _cargaTotal; }
            set { _cargaTotal = value; }
        }
        public Int32 ChoferClave
        {
            get { return _choferClave; }
            set { _choferClave = value; }
        }
        public string ChoferNombre
        {
            get { return _choferNombre; }
            set { _choferNombre = value; }
        }
        public string Chofer
        {
            get { return _chofer; }
            set { _chofer = value; }
        }
        public Int32 AyudanteClave
        {
            get { return _ayudanteClave; }
            set { _ayudanteClave = value; }
        }
        public string AyudanteNombre
        {
            get { return _ayudanteNombre; }
            set { _ayudanteNombre = value; }
        }
        public string Ayudante
        {
            get { return _ayudante; }
            set { _ayudante = value; }
        }
        public decimal OdometroSalida
        {
            get { return _odometroSalida; }
            set { _odometroSalida = value; }
        }
        /// <summary>
        /// Returns null when no departure date was stored; read it with HasValue or
        /// GetValueOrDefault.
        /// </summary>
        public DateTime? FechaSalida
        {
            get { return _fechaSalida; }
            set { _fechaSalida = value; }
        }
        public DateTime? HoraSalida
        {
            get { return _horaSalida; }
            set { _horaSalida = value; }
        }
        public decimal OdometroEntrada
        {
            get { return _odometroEntrada; }
            set { _odometroEntrada = value; }
        }
        public DateTime? FechaEntrada
        {
            get { return _fechaEntrada; }
            set { _fechaEntrada = value; }
        }
        public DateTime? FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }
        public DateTime? HoraEntrada
        {
            get { return _horaEntrada; }
            set { _horaEntrada = value; }
        }
        public string Requisiciones
        {
            get { return _requisiciones; }
            set { _requisiciones = value; }
        }
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        public string ClaveArticulo
        {
            get { return _claveArticulo; }
            set { _claveArticulo = value; }
        }
        public string NombreArticulo
        {
            get { return _nombreArticulo; }
            set { _nombreArticulo = value; }
        }
        public decimal CantidadSalida
        {
            get { return _cantidadSalida; }
            set { _cantidadSalida = value; }
        }
        public decimal CantidadEntrada
        {
            get { return _cantidadEntrada; }
            set { _cantidadEntrada = value; }
        }
        public string ComentarioDetalle
        {
            get { return _comentarioDetalle; }
            set { _comentarioDetalle = value; }
        }
        public Int32 ClaveUnidadMedida
        {
            get { return _claveUnidadMedida; }
            set { _claveUnidadMedida = value; }
        }
        public string NombreUnidadMedida
        {
            get { return _nombreUnidadMedida; }
            set { _nombreUnidadMedida = value; }
        }
        public string Abreviacion
        {
            get { return _abreviacion; }
            set { _abreviacion = value; }
        }
        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }
        public string SerieOrigen
        {
            get { return _serieOrigen; }
            set { _serieOrigen = value; }
        }
        public Int32 FolioOrigen
        {
            get { return _folioOrigen; }
            set { _folioOrigen = value; }
        }
        public string SerieFolioOrigen
        {
            get { return _serieFolioOrigen; }
            set { _serieFolioOrigen = value; }
        }
        public string SerieRemision
        {
            get { return _serieRemision; }
            set { _serieRemision = value; }
        }
        public Int32 FolioRemision
        {
            get { return _folioRemision; }
            set { _folioRemision = value; }
        }
        public string SerieFolioRemision
        {
            get { return _serieFolioRemision; }
            set { _serieFolioRemision = value; }
        }
        public Int32 ClienteClave
        {
            get { return _clienteClave; }
            set { _clienteClave = value; }
        }
        public string ClienteNombre
        {
            get { return _clienteNombre; }
            set { _clienteNombre = value; }
        }
        public decimal CantidadOriginal
        {
            get { return _cantidadOriginal; }
            set { _cantidadOriginal = value; }
        }
        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }
        public Int32 UsuarioElaboraClave
        {
            get { return _usuarioElaboraClave; }
            set { _usuarioElaboraClave = value; }
        }
        public string UsuarioElaboraNombre
        {
            get { return _usuarioElaboraNombre; }
            set { _usuarioElaboraNombre = value; }
        }
        public string UsuarioElaboraClaveNombre
        {
            get { return _usuarioElaboraClaveNombre; }
            set { _usuarioElaboraClaveNombre = value; }
        }
        public string SerieFolioAfectoRem
        {
            get { return _serieFolioAfectoRem; }
            set { _serieFolioAfectoRem = value; }
        }
        #endregion Propiedades
    }
}
