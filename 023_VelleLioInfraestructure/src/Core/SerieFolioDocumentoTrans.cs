/*
 * Settings for one document series: its key, series and name, branch and document-type filters,
 * print formats, printer and ticket printer choices, receipt texts, tax retention flags, two sets
 * of PAC access data, purchase-request options and a history of CSDTRASN records. Apart from
 * storage, its one behaviour is ObtenerCSDVigente, which searches HistCSD for the record whose
 * validity range contains a given day. No field has an initializer, so a new instance starts with
 * null strings, lists and dates, false flags and zero numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelleLio.Infraestructure.Core
{
    public class SerieFolioDocumentoTRANS
    {
        #region Members
        private int _id;
        private int _clave;
        private string _serie;
        private string _nombre;
        /// <summary>
        /// Both filters are kept as single strings; this class never parses or checks them.
        /// </summary>
        private string _filtroSucursales;
        private string _filtroTipoDoctos;
        /// <summary>
        /// Null until HistCSD is set; ObtenerCSDVigente returns null in that case instead of
        /// throwing.
        /// </summary>
        private IList<CSDTRASN> _histCSD;
        private string _formatoImpresion;
        private string _segundoFormatoImpresion;
        private bool _razonarComprobantes;
        private string _razonesComprobantes;
        private string _razonCliente;
        private string _razonCancelacion;
        /// <summary>
        /// Declared as long, unlike the int keys; this class only stores the value and never
        /// advances it.
        /// </summary>
        private long _ultimoFolio;
        private int _numeroRegistrosPagina;
        private bool _retenerIVA;
        private bool _retenerISR;
        private bool _cartaPorte;
        /// <summary>
        /// First set of PAC data is Pac, UsuarioPac, UsuarioPassPac and UsarDatosPruebaPAC. The
        /// second set below repeats them with a 2 suffix, and ClaveAccesoPac3 stands alone.
        /// </summary>
        private int _pac;
        private string _usuarioPac;
        private string _usuarioPassPac;
        private bool _imprimirPagare;
        private string _pagare;
        private bool _imprimirObservaciones;
        /// <summary>
        /// Independent of _nombreImpresora; both can be set at once, and this class does not decide
        /// which one applies.
        /// </summary>
        private bool _imprimirImpresoraPredeterminada;
        private string _observaciones;
        private string _cuentaVentasNormales;
        private bool _noPermiteActualizacion;
        private string _nombreImpresora;

        /// <summary>
        /// Ticket printer settings are ImprimirTiquetera, NombreTiquetera and TipoTiquetera, whose
        /// int values are not defined in this class.
        /// </summary>
        private bool _imprimirTiquetera;
        private string _nombreTiquetera;
        private int _tipoTiquetera;

        private bool _noPermitirEliminarComprobante;
        private bool _UsarDatosPruebaPAC;

        private bool _observacionesComoAddenda;
        private bool _seleccionarFormato;
        private string _claveAccesoPac3;
        private string _categorias;

        /// <summary>
        /// PacUnoSeleccionado and PacDosSeleccionado are two independent flags, so nothing here
        /// keeps exactly one of them true; both or neither can be set.
        /// </summary>
        private bool _pacUnoSeleccionado;
        private bool _pacDosSeleccionado;

        private bool _usarDatosPruebaPAC2;
        private int _pac2;
        private string _usuarioPac2;
        private string _usuarioPassPac2;

        /// <summary>
        /// GeneraSolicitudCompra, SerieSoliciudCompra and CorreosSolicitudCompra are set
        /// independently; a false flag does not clear the other two.
        /// </summary>
        private bool _generaSolicitudCompra;
        private string _serieSoliciudCompra;
        private string _correosSolicitudCompra;

        private bool _permitirCancelarConRemisiones;

        private string _numeroAutorizacion;
        /// <summary>
        /// Nullable, so an absent authorization date stays null. NumeroAutorizacion and
        /// LeyendaAutorizacion can be set without it.
        /// </summary>
        private DateTime? _fechaAutorizacion;
        private string _leyendaAutorizacion;

        private string _nombreLogotipo;
        private string _nombreLogotipoTiquetera;
        private string _nombreCedula;
        private string _lema;
        private string _comentarioGlobalTicket;
        #endregion

        #region Properties
        /// <summary>
        /// Permitir al usuario mediante la parametrización 
        /// del documento cancelar el comprobante con remisiones
        /// </summary>
        public bool PermitirCancelarConRemisiones
        {
            get { return _permitirCancelarConRemisiones; }
            set { _permitirCancelarConRemisiones = value; }
        }
        public bool GeneraSolicitudCompra
        {
            get { return _generaSolicitudCompra; }
            set { _generaSolicitudCompra = value; }
        }
        public string SerieSoliciudCompra
        {
            get { return _serieSoliciudCompra; }
            set { _serieSoliciudCompra = value; }
        }
        public string CorreosSolicitudCompra
        {
            get { return _correosSolicitudCompra; }
            set { _correosSolicitudCompra = value; }
        }
        public string UsuarioPassPac2
        {
            get { return _usuarioPassPac2; }
            set { _usuarioPassPac2 = value; }
        }
        public string UsuarioPac2
        {
            get { return _usuarioPac2; }
            set { _usuarioPac2 = value; }
        }
        public bool UsarDatosPruebaPAC2
        {
            get { return _usarDatosPruebaPAC2; }
            set { _usarDatosPruebaPAC2 = value; }
        }
        public int Pac2
        {
            get { return _pac2; }
            set { _pac2 = value; }
        }
        public bool PacDosSeleccionado
        {
            get { return _pacDosSeleccionado; }
            set { _pacDosSeleccionado = value; }
        }
        public bool PacUnoSeleccionado
        {
            get { return _pacUnoSeleccionado; }
            set { _pacUnoSeleccionado = value; }
        }
        public string Categorias
        {
            get { return _categorias; }
            set { _categorias = value; }
        }
        public string ClaveAccesoPac3
        {
            get { return _claveAccesoPac3; }
            set { _claveAccesoPac3 = value; }
        }
        /// <summary>
        /// IdEmpresa and IdSucursal are auto-properties, so unlike most properties here they have
        /// no field listed in the members region.
        /// </summary>
        public int IdEmpresa
        {
            get;
            set;
        }
        public int IdSucursal
        {
            get;
            set;
        }

        public bool SeleccionarFormato
        {
            get { return _seleccionarFormato; }
            set { _seleccionarFormato = value; }
        }
        public string NombreTiquetera
        {
            get { return _nombreTiquetera; }
            set { _nombreTiquetera = value; }
        }
        public int TipoTiquetera
        {
            get { return _tipoTiquetera; }
            set { _tipoTiquetera = value; }
        }
        public bool ImprimirTiquetera
        {
            get { return _imprimirTiquetera; }
            set { _imprimirTiquetera = value; }
        }
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        public long UltimoFolio
        {
            get { return _ultimoFolio; }
            set { _ultimoFolio = value; }
        }

        /// <summary>
        /// The setter stores the given list reference itself, so later changes the caller makes to
        /// that list show up in ObtenerCSDVigente.
        /// </summary>
        public IList<CSDTRASN> HistCSD
        {
            get { return _histCSD; }
            set { _histCSD = value; }
        }
        public bool UsarDatosPruebaPAC
        {
            get { return _UsarDatosPruebaPAC; }
            set { _UsarDatosPruebaPAC = value; }
        }
        public int Pac
        {
            get { return _pac; }
            set { _pac = value; }
        }
        public string UsuarioPac
        {
            get { return _usuarioPac; }
            set { _usuarioPac = value; }
        }
        public string UsuarioPassPac
        {
            get { return _usuarioPassPac; }
            set { _usuarioPassPac = value; }
        }
        public string FiltroSucursales
        {
            get { return _filtroSucursales; }
            set { _filtroSucursales = value; }
        }
        public string FiltroTipoDoctos
        {
            get { return _filtroTipoDoctos; }
            set { _filtroTipoDoctos = value; }
        }
        public int NumeroRegistrosPagina
        {
            get { return _numeroRegistrosPagina; }
            set { _numeroRegistrosPagina = value; }
        }
        /// <summary>
        /// Two print format names are stored side by side; nothing in this class chooses between
        /// them.
        /// </summary>
        public string FormatoImpresion
        {
            get { return _formatoImpresion; }
            set { _formatoImpresion = value; ; }

        }
        public string SegundoFormatoImpresion
        {
            get { return _segundoFormatoImpresion; }
            set { _segundoFormatoImpresion = value; }
        }
        /// <summary>
        /// RazonarComprobantes and RazonesComprobantes are not linked: the flag can be true with a
        /// null text, and the reverse.
        /// </summary>
        public bool RazonarComprobantes
        {
            get { return _razonarComprobantes; }
            set { _razonarComprobantes = value; }
        }
        public string NombreImpresora
        {
            get { return _nombreImpresora; }
            set { _nombreImpresora = value; }
        }
        public string RazonesComprobantes
        {
            get { return _razonesComprobantes; }
            set { _razonesComprobantes = value; }
        }
        /// <summary>
        /// Negatively named flag, as is NoPermitirEliminarComprobante below; both start false in a
        /// new instance.
        /// </summary>
        public bool NoPermiteActualizacion
        {
            get { return _noPermiteActualizacion; }
            set { _noPermiteActualizacion = value; }
        }
        public string RazonCliente
        {
            get { return _razonCliente; }
            set { _razonCliente = value; }
        }
        public string RazonCancelacion
        {
            get { return _razonCancelacion; }
            set { _razonCancelacion = value; }
        }
        public bool RetenerISR
        {
            get { return _retenerISR; }
            set { _retenerISR = value; }
        }
        /// <summary>
        /// RetenerIVA and RetenerISR are independent flags, and no rate is stored with them here.
        /// </summary>
        public bool RetenerIVA
        {
            get { return _retenerIVA; }
            set { _retenerIVA = value; }
        }
        public bool ImprimirPagare
        {
            get { return _imprimirPagare; }
            set { _imprimirPagare = value; }
        }
        public string Pagare
        {
            get { return _pagare; }
            set { _pagare = value; }
        }
        public bool ImprimirObservaciones
        {
            get { return _imprimirObservaciones; }
            set { _imprimirObservaciones = value; }
        }
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        public string CuentaVentasNormales
        {
            get { return _cuentaVentasNormales; }
            set { _cuentaVentasNormales = value; }
        }

        public bool CartaPorte
        {
            get { return _cartaPorte; }
            set { _cartaPorte = value; }
        }
        public bool ImprimirImpresoraPredeterminada
        {
            get { return _imprimirImpresoraPredeterminada; }
            set { _imprimirImpresoraPredeterminada = value; }
        }
        public bool NoPermitirEliminarComprobante
        {
            get { return _noPermitirEliminarComprobante; }
            set { _noPermitirEliminarComprobante = value; }
        }
        public bool ObservacionesComoAddenda
        {
            get { return _observacionesComoAddenda; }
            set { _observacionesComoAddenda = value; }
        }

        public string NumeroAutorizacion
        {
            get { return _numeroAutorizacion; }
            set { _numeroAutorizacion = value; }
        }

        public DateTime? FechaAutorizacion
        {
            get { return _fechaAutorizacion; }
            set { _fechaAutorizacion = value; }
        }

        public string LeyendaAutorizacion
        {
            get { return _leyendaAutorizacion; }
            set { _leyendaAutorizacion = value; }
        }

        public string NombreLogotipo
        {
            get { return _nombreLogotipo; }
            set { _nombreLogotipo = value; }
        }

        public string NombreLogotipoTiquetera
        {
            get { return _nombreLogotipoTiquetera; }
            set { _nombreLogotipoTiquetera = value; }
        }

        public string NombreCedula
        {
            get { return _nombreCedula; }
            set { _nombreCedula = value; }
        }

        public string Lema
        {
            get { return _lema; }
            set { _lema = value; }
        }

        public string ComentarioGlobalTicket
        {
            get { return _comentarioGlobalTicket; }
            set { _comentarioGlobalTicket = value; }
        }

        /// <summary>
        /// Indica si se incluye el o los folios del comprobante
        /// en la TIQUETERA
        /// </summary>
        public bool IncluirFoliosTicket
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Returns the CSDTRASN from HistCSD whose VigDesde–VigHasta range contains the day of
        /// fecha, or null if HistCSD is null or nothing matches. Only the calendar day of fecha
        /// matters, because its time is dropped before comparing.
        /// </summary>
        public CSDTRASN ObtenerCSDVigente(DateTime fecha)
        {
            // Stays null when HistCSD is null or no record matches, so callers must handle a null
            // result.
            CSDTRASN CSDObtenido = null;

            if (HistCSD != null)
            {
                // Rebuilds fecha at midnight, dropping the time. A fecha at 15:30 on a day becomes
                // 00:00 of that day, so a record whose VigHasta is 00:00 of that day still
                // matches. The new value has DateTimeKind Unspecified, which DateTime comparison
                // ignores.
                DateTime fechaValidar = new DateTime(fecha.Year, fecha.Month, fecha.Day);

                // Both bounds are inclusive, so a record with VigDesde equal to VigHasta matches
                // exactly that one day. A null element in HistCSD makes the lambda throw
                // NullReferenceException.
                List<CSDTRASN> CSDTemp = HistCSD.Where(f => f.VigDesde <= fechaValidar && f.VigHasta >= fechaValidar).ToList();
                // A single match is returned as is.
                if (CSDTemp.Count == 1)
                {
                    CSDObtenido = CSDTemp.FirstOrDefault();
                }
                // With overlapping ranges, the one that started earliest wins. For example, take
                // one record starting ten days before fecha and one starting two days before, both
                // still open. The filter keeps both, and sorting by VigDesde puts the ten-day one
                // first and returns it. OrderBy is stable, so equal VigDesde values keep their
                // HistCSD order.
                if (CSDTemp.Count > 1)
                {
                    CSDObtenido = CSDTemp.OrderBy(f => f.VigDesde).ToList().FirstOrDefault();
                }
            }
            // Zero matches leave CSDObtenido null, which is returned here.
            return CSDObtenido;
        }
    }
}
