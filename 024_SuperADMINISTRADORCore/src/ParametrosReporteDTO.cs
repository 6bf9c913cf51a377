/*
 * Carries the settings for one report request: the company and entity, query text, titles and
 * labels, layout flags, ordering, two configuration objects and up to four untyped data objects.
 * It has no serialization attributes and no validation, and its only logic is the constructor
 * default.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class ParametrosReporteDTO
    {
        private string _nombreEmpresa;
        private string _idEntidad;
        private string _entidad;
        /// <summary>
        /// The query text is stored as given; this class neither checks it nor builds it, and the
        /// same holds for WhereRPX.
        /// </summary>
        private string _hql;
        private string _titulo;
        private string _tipoReporte;
        private string _nombrePantalla;
        /// <summary>
        /// Held as text rather than as a number, so any conversion to a digit count is left to
        /// whoever reads it.
        /// </summary>
        private string _numeroCeros;

        /// <summary>
        /// Despite the Is prefix this is a string, so it defaults to null rather than false and is
        /// read as text.
        /// </summary>
        private string  _isTotalesDetalles;
        private string _reporte;
        private string _seleccion;
        private string _rango;
        private string _extraParams;
        private string _etiquetaClave;
        private string _etiquetaTotales;
        private string _whereRPX;
        private bool _ocultarEncabezado;
        private bool _ocultarEncabezadosPrimerHoja;
        private int _tipoContenido;
        private bool _esTamanoOficio;
        private int _idOrdenado;
        private ConfiguracionEnvioPlataforma _configPlataforma;
        private ConfiguracionVentasPorLinea _configVentaPorLinea;
        private int _idEmpresa;
        private bool _imprimirFechaHora;

        /// <summary>
        /// Typed as Object so any list or value can be attached. Readers have to cast it back, and
        /// an explicit cast to the wrong type throws InvalidCastException only at run time.
        /// </summary>
        private Object _listObject;
        private Object _listObject2;
        private Object _listObject3;
        private Object _listObject4;

        /// <summary>
        /// ImprimirFechaHora is the only member given a non-default starting value, true. Every
        /// other flag starts false, every number at zero and every reference at null.
        /// </summary>
        public ParametrosReporteDTO()
        {
            ImprimirFechaHora = true;
        }

        /// <summary>
        /// Auto-implemented, unlike most members here, so it has no named backing field; it
        /// defaults to false.
        /// </summary>
        public bool DetalleNombreCliente { get; set; }

        public int IdOrdenado
        {
            get { return _idOrdenado; }
            set { _idOrdenado = value; }
        }

        public ConfiguracionEnvioPlataforma ConfigPlataforma
        {
            get { return _configPlataforma; }
            set { _configPlataforma = value; }
        }

        public ConfiguracionVentasPorLinea ConfigVentaPorLinea
        {
            get { return _configVentaPorLinea; }
            set { _configVentaPorLinea = value; }
        }

        public bool OcultarEncabezadosPrimerHoja
        {
            get { return _ocultarEncabezadosPrimerHoja; }
            set { _ocultarEncabezadosPrimerHoja = value; }
        }

        public int TipoContenido
        {
            get { return _tipoContenido; }
            set { _tipoContenido = value; }
        }

        public string NombreEmpresa
        {
            get { return _nombreEmpresa; }
            set { _nombreEmpresa = value; }
        }
        
        /// <summary>
        /// The numeric company id is independent of the text IdEntidad and NombreEmpresa; nothing
        /// here keeps them consistent.
        /// </summary>
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        public string IdEntidad
        {
            get { return _idEntidad; }
            set { _idEntidad = value; }
        }

        public bool OcultarEncabezados
        {
            get { return _ocultarEncabezado; }
            set { _ocultarEncabezado = value; }
        }

        public bool OcultarNumeroPaginas { get; set; }

       public bool ImprimirFechaHora
        {
            get { return _imprimirFechaHora; }
            set { _imprimirFechaHora = value; }
        }

        public string ExtraParams
        {
            get { return _extraParams; }
            set { _extraParams = value; }
        }

        public string Entidad
        {
            get { return _entidad; }
            set { _entidad = value; }
        }

        public string Hql
        {
            get { return _hql; }
            set { _hql = value; }
        }

        public string Titulo
        {
            get { return _titulo; }
            set { _titulo = value; }
        }

        public string TipoReporte
        {
            get { return _tipoReporte; }
            set { _tipoReporte = value; }
        }

        public string NombrePantalla
        {
            get { return _nombrePantalla; }
            set { _nombrePantalla = value; }
        }

        public string NumeroCeros
        {
            get { return _numeroCeros; }
            set { _numeroCeros = value; }
        }

        public string IsTotalesDetalles
        {
            get { return _isTotalesDetalles; }
            set { _isTotalesDetalles = value; }
        }

        public string Reporte
        {
            get { return _reporte; }
            set { _reporte = value; }
        }

        public string Seleccion
        {
            get { return _seleccion; }
            set { _seleccion = value; }
        }

        public string Rango
        {
            get { return _rango; }
            set { _rango = value; }
        }

        public string EtiquetaClave
        {
            get { return _etiquetaClave; }
            set { _etiquetaClave = value; }
        }

        public string EtiquetaTotales
        {
            get { return _etiquetaTotales; }
            set { _etiquetaTotales = value; }
        }

        public bool EsTamanoOficio
        {
            get { return _esTamanoOficio; }
            set { _esTamanoOficio = value; }
        }

        public string WhereRPX
        {
            get { return _whereRPX; }
            set { _whereRPX = value; }
        }

        public Object ListObject
        {
            get { return _listObject; }
            set { _listObject = value; }
        }

        public Object ListObject2
        {
            get { return _listObject2; }
            set { _listObject2 = value; }
        }

        public Object ListObject3
        {
            get { return _listObject3; }
            set { _listObject3 = value; }
        }

        public Object ListObject4
        {
            get { return _listObject4; }
            set { _listObject4 = value; }
        }
    }
}
