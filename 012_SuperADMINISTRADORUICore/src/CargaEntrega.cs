/*
 * Models one load/delivery capture row for a grid: customer, folio, address, route metrics,
 * vehicle exit, audit users and a Detalle list of CargaEntregaDetalle items. The Volumen getter
 * recomputes the total by walking Detalle and reading each item's ConversionUnidad1..4 and
 * ConversionValor1..4 properties by reflection. It converts the quantity with CalcularConversion
 * and sums only the conversions whose unit Id matches UnidadMedidaMostrar. The render properties
 * turn these values into display text. VolumenRender reads the cached field, so Volumen must be
 * read after UnidadMedidaMostrar or Detalle change for that text to be current.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{    
    /// <summary>
    /// Clase que representa los datos de una captura de cargas/entregas
    /// </summary>
        public class CargaEntrega: PropertyChange
        {
            private long _id;
            public long Id
            {
                get { return _id; }
                set { _id = value;
                RaisePropertyChange("Id");
                }
            }

            /// <summary>
            /// Selection flag for grid rows; it notifies like the other properties but feeds no
            /// value in this class.
            /// </summary>
            private bool _seleccionadoGrid;
            public bool SeleccionadoGrid
            {
                get { return _seleccionadoGrid; }
                set { _seleccionadoGrid = value;
                RaisePropertyChange("SeleccionadoGrid");
                }
            }

            /// <summary>
            /// Longitud, Latitud, RutaSugerida, RutaReal and Orden have plain setters that raise no
            /// change notification, so reassigning them does not signal bound views.
            /// </summary>
            private string _longitud;
            public string Longitud
            {
                get { return _longitud; }
                set { _longitud = value; }
            }

            private string _latitud;
            public string Latitud
            {
                get { return _latitud; }
                set { _latitud = value; }
            }

            private string _rutaSugerida;
            public string RutaSugerida
            {
                get { return _rutaSugerida; }
                set { _rutaSugerida = value; }
            }

            private string _rutaReal;
            public string RutaReal
            {
                get { return _rutaReal; }
                set { _rutaReal = value; }
            }

            private int _orden;
            public int Orden
            {
                get { return _orden; }
                set { _orden = value; }
            }

            /// <summary>
            /// Both route strings, this one and CadenaDuracionRuta, start as empty strings rather
            /// than null, so readers get text even before a route is filled in.
            /// </summary>
            private string _cadenaDistanciaRuta="";
            public string CadenaDistanciaRuta
            {
                get { return _cadenaDistanciaRuta; }
                set { 
                    _cadenaDistanciaRuta = value;
                    RaisePropertyChange("CadenaDistanciaRuta");
                }
            }

            /// <summary>
            /// DistanciaRuta and DuracionRuta are stored apart from their Cadena strings; setting
            /// the number does not rewrite the string, or the reverse.
            /// </summary>
            private int _distanciaRuta;
            public int DistanciaRuta
            {
                get { return _distanciaRuta; }
                set { 
                    _distanciaRuta = value;
                    RaisePropertyChange("DistanciaRuta");
                }
            }

            private string _cadenaDuracionRuta = "";
            public string CadenaDuracionRuta
            {
                get { return _cadenaDuracionRuta; }
                set { _cadenaDuracionRuta = value;
                    RaisePropertyChange("CadenaDuracionRuta");
                }
            }


            private int _duracionRuta;
            public int DuracionRuta
            {
                get { return _duracionRuta; }
                set { _duracionRuta = value;
                    RaisePropertyChange("DuracionRuta");
                }
            }


            private long _comprobanteId;
            public long ComprobanteId
            {
                get { return _comprobanteId; }
                set { _comprobanteId = value; 
                    RaisePropertyChange("ComprobanteId");
                }
            }
            private DateTime _fechaHora;
            public DateTime FechaHora
            {
                get { return _fechaHora; }
                set { 
                    _fechaHora = value;
                    RaisePropertyChange("FechaHora");
                }
            }

            private int _clienteId;
            public int ClienteId
            {
                get { return _clienteId; }
                set {
                    _clienteId = value;
                    RaisePropertyChange("ClienteId");
                }
            }

            private int _clienteClave=0;
            public int ClienteClave
            {
                get { return _clienteClave; }
                set { _clienteClave = value;
                RaisePropertyChange("ClienteClave");
                }
            }

            private string _clienteNombre;
            public string ClienteNombre
            {
                get { return _clienteNombre; }
                set { 
                    _clienteNombre = value;
                    RaisePropertyChange("ClienteNombre");
                }
            }

            private string _serieFolio;
            public string SerieFolio
            {
                get { return _serieFolio; }
                set { 
                    _serieFolio = value;
                RaisePropertyChange("SerieFolio");
                }
            }

            private decimal _volumen;
            public decimal Volumen
            {
                // When UnidadMedidaMostrar is null the getter does not recompute and returns
                // whatever was last stored, either by the setter or by an earlier recompute.
                get {
                    if (UnidadMedidaMostrar != null)
                    {
                        // Resetting to zero keeps repeated reads from accumulating; while a
                        // display unit is set, the field is overwritten on every read, so a value
                        // assigned through the setter is replaced at the next read.
                        _volumen = 0M;

                        // Detalle must be non-null here; the constructor creates an empty list,
                        // and an empty list leaves the total at zero.
                        foreach (CargaEntregaDetalle item in Detalle)
                        {
                            // i runs from 1 to 4, so exactly four slots are read by name;
                            // GetProperty returns null for a missing name and the chained GetValue
                            // then throws, so every detail item must expose all four
                            // ConversionUnidad/ConversionValor pairs.
                            for (int i = 1; i < 5; i++)
                            {
                                var objConversion = item.GetType().GetProperty("ConversionUnidad" + i).GetValue(item, null);
                                // A slot with a null unit is skipped, so a detail with no
                                // conversions contributes nothing.
                                if (objConversion != null)
                                {
                                    decimal valorConversion = Convert.ToDecimal(item.GetType().GetProperty("ConversionValor" + i).GetValue(item, null));
                                    // Example: with ConversionOpcion true, Cantidad 10 and
                                    // ConversionValor 2.5 the slot yields 25; with
                                    // ConversionOpcion false the same numbers yield 4.
                                    decimal resultado = CalcularConversion(item.ConversionOpcion, item.Cantidad, valorConversion);
                                    // If two slots of the same detail carry the displayed unit's
                                    // Id, both results are added to the total.
                                    if (Convert.ToInt32(objConversion.GetType().GetProperty("Id").GetValue(objConversion, null)) == (UnidadMedidaMostrar!=null?UnidadMedidaMostrar.Id:0))
                                    {
                                        _volumen += resultado;
                                    }
                                }
                            }
                        }
                    }
                    return _volumen;
                }
                // Only the setter raises RaisePropertyChange; recomputing in the getter raises
                // none, for Volumen or for VolumenRender.
                set { 
                    _volumen = value;
                    RaisePropertyChange("Volumen");
                }
            }

            private string _region;
            public string Region
            {
                get { return _region; }
                set { 
                    _region = value;
                RaisePropertyChange("Region");
                }
            }

            private string _direccion;
            public string Direccion
            {
                get { return _direccion; }
                set { _direccion = value;
                RaisePropertyChange("Direccion");
                }
            }

            private SalidaVehiculo _salida;
            public SalidaVehiculo Salida
            {
                get { return _salida; }
                set { _salida = value;
                RaisePropertyChange("Salida");
                }
            }

            private string _observaciones;
            public string Observaciones
            {
                get { return _observaciones; }
                set { _observaciones = value;
                RaisePropertyChange("Observaciones");
                }
            }



            /// <summary>
            /// Starts a new instance with an empty Detalle list and an empty Observaciones string,
            /// so the Volumen loop and text readers begin from non-null values; Observaciones is
            /// set through its setter and so notifies during construction.
            /// </summary>
            public CargaEntrega()
            {
                if (Detalle == null) { Detalle = new ListaCargaEntregaDetalle(); }
                if(Observaciones==null){Observaciones="";}
            }

            public bool EsVentaComercioElectronico { get; set; }

            private string _codigoPostal;
            public string CodigoPostal
            {
                get { return _codigoPostal; }
                set { _codigoPostal = value;
                RaisePropertyChange("CodigoPostal");
                }
            }

            private string _colonia;
            public string Colonia
            {
                get { return _colonia; }
                set { _colonia = value;
                RaisePropertyChange("Colonia");
                }
            }

            private string _ciudad;
            public string Ciudad
            {
                get { return _ciudad; }
                set { _ciudad = value;
                RaisePropertyChange("Ciudad");
                }
            }

            private string _municipio;
            public string Municipio
            {
                get { return _municipio; }
                set { _municipio = value;
                RaisePropertyChange("Municipio");
                }
            }
            private string _estado;
            public string Estado
            {
                get { return _estado; }
                set { _estado = value;
                RaisePropertyChange("Estado");
                }
            }

            /// <summary>
            /// The Detalle setter raises no notification, and replacing the list leaves the cached
            /// _volumen unchanged until Volumen is read again.
            /// </summary>
            private ListaCargaEntregaDetalle _detalle;
            public ListaCargaEntregaDetalle Detalle
            {
                get { return _detalle; }
                set { _detalle = value; }
            }

            private bool _cargaTotal;
            public bool CargaTotal
            {
                get { return _cargaTotal; }
                set { _cargaTotal = value;
                RaisePropertyChange("CargaTotal");
                }
            }

            private bool _entregaFinalizada;
            public bool EntregaFinalizada
            {
                get { return _entregaFinalizada; }
                set { _entregaFinalizada = value;
                RaisePropertyChange("EntregaFinalizada");
                }
            }
            private long _cargaVehiculoId;
            public long CargaVehiculoId
            {
                get { return _cargaVehiculoId; }
                set { _cargaVehiculoId = value;
                RaisePropertyChange("CargaVehiculoId");
                }
            }


            private UsuarioDTO _usuarioAlta;
            public UsuarioDTO UsuarioAlta
            {
                get { return _usuarioAlta; }
                set { 
                    _usuarioAlta = value;
                    RaisePropertyChange("UsuarioAlta");
                }
            }


            private UsuarioDTO _usuarioCambio;
            public UsuarioDTO UsuarioCambio
            {
                get { return _usuarioCambio; }
                set { 
                    _usuarioCambio = value;
                    RaisePropertyChange("UsuarioCambio");
                }
            }

            private DateTime? _fechaHoraCambio;
            public DateTime? FechaHoraCambio
            {
                get { return _fechaHoraCambio; }
                set { 
                    _fechaHoraCambio = value;
                    RaisePropertyChange("FechaHoraCambio");
                }
            }


            /// <summary>
            /// Setting the display unit notifies only UnidadMedidaMostrar, not Volumen or
            /// VolumenRender.
            /// </summary>
            private UnidadMedida _unidadMedidaMostrar;
            public UnidadMedida UnidadMedidaMostrar
            {
                get { return _unidadMedidaMostrar; }
                set { 
                    _unidadMedidaMostrar = value;
                    RaisePropertyChange("UnidadMedidaMostrar");
                }
            }

            private long _remisionId;
            public long RemisionId
            {
                get { return _remisionId; }
                set { _remisionId = value;
                RaisePropertyChange("RemisionId");
                }
            }

            private MotivoRegresoMaterial _motivo;
            public MotivoRegresoMaterial Motivo
            {
                get { return _motivo; }
                set { 
                    _motivo = value;
                    RaisePropertyChange("Motivo");
                }
            }

            /// <summary>
            /// FormaPago and ObservacionesFormaPago raise no change notification.
            /// </summary>
            private string _formaPago;
            public string FormaPago
            {
                get { return _formaPago; }
                set { _formaPago = value; }
            }

            private string _observacionesFormaPago;
            public string ObservacionesFormaPago
            {
                get { return _observacionesFormaPago; }
                set { _observacionesFormaPago = value; }
            }
    #region render
            /// <summary>
            /// Returns the same relative image path for every row; it does not depend on Latitud or
            /// Longitud.
            /// </summary>
            public string MapaRender
            {
                get {
                    return "Content/Imagenes/map.png";
                }
            }

            public string FechaHoraRender
            {
                get {
                    string result = "";
                    // DateTime is a value type, so this branch always runs; an unset FechaHora
                    // formats as 01/01/0001 12:00 on a 12-hour clock, followed by the culture's AM
                    // designator.
                    if (FechaHora != null)
                    {
                        result = FechaHora.ToString("dd/MM/yyyy hh:mm tt");
                    }
                    return result;
                }
                // The empty setters on this and the other render properties discard assignments,
                // so a two-way binding can write to them without changing state.
                set {
                }
            }

            public string ClienteRender
            {
                get { return ClienteNombre; }
                set { }
            }

            public string SerieFolioRender
            {
                get { return SerieFolio; }
                set { }
            }

            public string VolumenRender
            {
                // Formats the cached _volumen with grouping and at most two decimals, then a space
                // and the unit abbreviation, which is empty when the unit or its abbreviation is
                // null. Example: 1234.5 with abbreviation L gives "1,234.5 L" under comma
                // grouping, and with no unit it gives "1,234.5 " with a trailing space.
                get { return string.Format("{0} {1}", _volumen.ToString("#,##0.##"), (UnidadMedidaMostrar!=null?UnidadMedidaMostrar.Abreviacion != null ? UnidadMedidaMostrar.Abreviacion : "" : "")); }
                set { }
            }

            public string RegionRender
            {
                get { return _region; }
                set { }
            }

            public string DireccionRender
            {

                get { return Direccion; }
                set { }
            }


            public string FolioCargaRender
            {
                get { 
                    string result = "";
                    return result; }
                set { }
            }

            public string FolioSalidaRender
            {
                get { 
                    string result = "";
                    return result; 
                }
                set { }
            }


            /// <summary>
            /// Converts a quantity by one factor: opcion true multiplies, and false divides, giving
            /// 0 for a zero factor instead of throwing DivideByZeroException. Example: cantidad 12
            /// with factor 4 gives 48 or 3, and with factor 0 it gives 0 either way.
            /// </summary>
            public decimal CalcularConversion(bool opcion, decimal cantidad, decimal valorConversion)
            {
                decimal resultado = 0;
                if (opcion)
                {
                    resultado = cantidad * valorConversion;
                }
                else
                {
                    resultado = valorConversion == 0 ? 0 : cantidad / valorConversion;
                }
                return resultado;
            }
            #endregion
        }

        public class ListaCargaEntrega : ObservableCollection<CargaEntrega>
        {

        }
}
