/*
 * Flattens one report row that combines several groups of data. It holds document header data
 * (company, branch, document type, serie and folio) and vehicle-load data (vehicle, motive,
 * driver, helper, odometer readings, capacity and total load). It also holds article data with
 * unit of measure and quantities, plus origin and remision document references with their
 * customer. Every member is a plain get/set property with no logic, so each value appears exactly
 * as the code filling the row assigned it.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
   /// <summary>
   /// Unlike the data-contract types beside it, this class has no DataContract attribute. Any
   /// DataContractSerializer use therefore falls back to serializing all of its public read/write
   /// properties.
   /// </summary>
   public class rptDevolucionCargaEntrega
   {
      /// <summary>
      /// Id and Folio are long, while FolioOrigen and FolioRemision are int. Copying a long folio
      /// into those int members needs an explicit cast, which overflows past int.MaxValue.
      /// </summary>
      private long _id;
      private int _empresaClave;
      private string _empresaNombre;
      private int _sucursalClave;
      private string _sucursalNombre;
      private int _tipoDocumentoClave;
      private string _tipoDocumentoNombre;
      private string _serie;
      private long _folio;
      /// <summary>
      /// IdCargaVehiculo is a long id. The vehicle, motive, driver and helper below are each stored
      /// as an int key beside a name string, and nothing here ties a key to its name.
      /// </summary>
      private long _idCargaVehiculo;
      private int _vehiculoClave;
      private string _vehiculoNombre;
      private int _motivoClave;
      private string _motivoNombre;
      /// <summary>
      /// Capacidad and CargaTotal are independent decimals; the class neither computes nor compares
      /// them, so a total above capacity is accepted.
      /// </summary>
      private decimal _capacidad;
      private decimal _cargaTotal;
      private int _choferClave;
      private string _choferNombre;
      private int _ayudanteClave;
      private string _ayudanteNombre;
      /// <summary>
      /// OdometroSalida and OdometroEntrada are separate readings, and no distance is derived here.
      /// A caller that subtracts them gets a negative result if the entrada reading was left at its
      /// default of 0.
      /// </summary>
      private decimal _odometroSalida;
      /// <summary>
      /// Fecha is nullable, so a row without a date holds null rather than DateTime.MinValue, and
      /// formatting code has to handle the null case.
      /// </summary>
      private DateTime? _fecha;
      private decimal _odometroEntrada;
      private string _observaciones;
      private string _claveArticulo;
      private string _nombreArticulo;
      /// <summary>
      /// CantidadSalida, CantidadEntrada, CantidadOriginal and Cantidad are four separate decimals,
      /// and none is derived from another. Their relationship depends entirely on the code that
      /// fills the row.
      /// </summary>
      private decimal _cantidadSalida;
      private decimal _cantidadEntrada;
      private string _comentarioDetalle;
      private int _claveUnidadMedida;
      private string _nombreUnidadMedida;
      private string _abreviacion;
      /// <summary>
      /// SerieFolio, SerieFolioOrigen and SerieFolioRemision are stored strings, not built from
      /// their Serie and Folio parts. Changing a part does not update the combined text, so the two
      /// can disagree.
      /// </summary>
      private string _serieFolio;
      private string _serieOrigen;
      private int _folioOrigen;
      private string _serieFolioOrigen;
      private string _serieRemision;
      private int _folioRemision;
      private string _serieFolioRemision;
      private int _clienteClave;
      private string _clienteNombre;
      private decimal _cantidadOriginal;
      private decimal _cantidad;

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }
        public int TipoDocumentoClave
        {
            get { return _tipoDocumentoClave; }
            set { _tipoDocumentoClave = value; }
        }
        public string TipoDocumentoNombre
        {
            get { return _tipoDocumentoNombre; }
            set { _tipoDocumentoNombre = value; }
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
        public int VehiculoClave
        {
            get { return _vehiculoClave; }
            set { _vehiculoClave = value; }
        }
        public string VehiculoNombre
        {
            get { return _vehiculoNombre; }
            set { _vehiculoNombre = value; }
        }
        public int MotivoClave
        {
            get { return _motivoClave; }
            set { _motivoClave = value; }
        }
        public string MotivoNombre
        {
            get { return _motivoNombre; }
            set { _motivoNombre = value; }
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
        public int ChoferClave
        {
            get { return _choferClave; }
            set { _choferClave = value; }
        }
        public string ChoferNombre
        {
            get { return _choferNombre; }
            set { _choferNombre = value; }
        }
        public int AyudanteClave
        {
            get { return _ayudanteClave; }
            set { _ayudanteClave = value; }
        }
        public string AyudanteNombre
        {
            get { return _ayudanteNombre; }
            set { _ayudanteNombre = value; }
        }
        public decimal OdometroSalida
        {
            get { return _odometroSalida; }
            set { _odometroSalida = value; }
        }
        public DateTime? Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        public decimal OdometroEntrada
        {
            get { return _odometroEntrada; }
            set { _odometroEntrada = value; }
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
        public int ClaveUnidadMedida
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
        public int FolioOrigen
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
        public int FolioRemision
        {
            get { return _folioRemision; }
            set { _folioRemision = value; }
        }
        public string SerieFolioRemision
        {
            get { return _serieFolioRemision; }
            set { _serieFolioRemision = value; }
        }
        public int ClienteClave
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
   }

}
