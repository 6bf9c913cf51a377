/*
 * Carries the parameters of the rptListadoTraspasosUT report: a name and type, a date range,
 * content and ordering codes, two Salto flags, origin and destination filters, serie, folio,
 * estado and article filters, UsuarioElabora, a StrWhere string and a RangoFechas text. Every
 * property is a [DataMember] over a plain backing field, so the whole object crosses a
 * data-contract boundary as set, and nothing is computed or checked here.
 */
#region
using System;
using System.Runtime.Serialization;

#endregion

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptListadoTraspasosUT
    {
        #region Variables

        private string _nombreReporte;
        /// <summary>
        /// TipoReporte, Contenido, Orden, OrdenadoPor, OrdenadoDespuesPor and Estado are bare ints.
        /// Their valid codes are not defined here, and an unset one reads 0.
        /// </summary>
        private int _tipoReporte;
        /// <summary>
        /// Non-nullable, so an unset date is DateTime.MinValue. The class does not check that
        /// FechaInicio precedes FechaFin.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        private int _contenido;
        private int _orden;
        /// <summary>
        /// OrdenadoPor and OrdenadoDespuesPor are two sort codes held independently; nothing stops
        /// both from holding the same value.
        /// </summary>
        private int _ordenadoPor;
        private int _ordenadoDespuesPor;
        /// <summary>
        /// Two independent flags, both false until set.
        /// </summary>
        private bool _saltoEmpresa;
        private bool _saltoSucursal;
        /// <summary>
        /// The origin and destination filters are strings, so null, empty and a value are all
        /// possible, and each property keeps whatever the caller set.
        /// </summary>
        private string _empresaOrigen;
        private string _sucursalOrigen;
        private string _empresaDestino;
        private string _sucursalDestino;
        private string _serie;
        /// <summary>
        /// A string here, unlike the numeric folios in Tique and InformeIngreso, so leading zeros
        /// and non-digit characters are kept unchanged.
        /// </summary>
        private string _folio;
        private int _estado;
        private string _articulo;
        private string _categoriaArticulo;
        private string _tipoArticulo;
        private string _usuarioElabora;
        /// <summary>
        /// A plain string carried like any other member; this class neither builds nor inspects it.
        /// </summary>
        private string _strWhere;
        /// <summary>
        /// Text kept alongside FechaInicio and FechaFin but not derived from them, so a caller that
        /// changes the dates must update it separately.
        /// </summary>
        private string _rangoFechas;

        #endregion

        #region Propiedades
        [DataMember]
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }

        [DataMember]
        public int TipoReporte
        {
            get { return _tipoReporte; }
            set { _tipoReporte = value; }
        }

        [DataMember]
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        [DataMember]
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        [DataMember]
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }

        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        [DataMember]
        public int OrdenadoPor
        {
            get { return _ordenadoPor; }
            set { _ordenadoPor = value; }
        }

        [DataMember]
        public int OrdenadoDespuesPor
        {
            get { return _ordenadoDespuesPor; }
            set { _ordenadoDespuesPor = value; }
        }

        [DataMember]
        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set { _saltoEmpresa = value; }
        }

        [DataMember]
        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set { _saltoSucursal = value; }
        }

        [DataMember]
        public string EmpresaOrigen
        {
            get { return _empresaOrigen; }
            set { _empresaOrigen = value; }
        }

        [DataMember]
        public string SucursalOrigen
        {
            get { return _sucursalOrigen; }
            set { _sucursalOrigen = value; }
        }

        [DataMember]
        public string EmpresaDestino
        {
            get { return _empresaDestino; }
            set { _empresaDestino = value; }
        }

        [DataMember]
        public string SucursalDestino
        {
            get { return _sucursalDestino; }
            set { _sucursalDestino = value; }
        }

        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        [DataMember]
        public int Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        [DataMember]
        public string Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        [DataMember]
        public string CategoriaArticulo
        {
            get { return _categoriaArticulo; }
            set { _categoriaArticulo = value; }
        }

        [DataMember]
        public string TipoArticulo
        {
            get { return _tipoArticulo; }
            set { _tipoArticulo = value; }
        }

        [DataMember]
        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
        }

        [DataMember]
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; }
        }

        [DataMember]
        public string RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; }
        }
        #endregion
    }
}
