/*
 * Holds one fiscal comprobante: header amounts and dates, issuer, receiver, line items and taxes,
 * along with validation flags, cancellation data, reimbursement ("reposición") data and
 * accounting-entry ("póliza") data. The two data constructors check the required header fields and
 * fix Version and TipoComprobanteEmitir: "2.0" with CFD, or "3.0" with CFDI. After construction,
 * AgregarEmisor, AgregarExpedicion, AgregarReceptor, AgregarConcepto and the AgregarImpuesto
 * methods build the nested objects; AgregarEmisor must come before AgregarExpedicion for the
 * expedition address to be kept. Bad input raises CFDException with code GENERAL. Many read-only
 * properties derive grid text, icon paths and signed or formatted totals from the stored fields,
 * and only a few setters call the inherited RaisePropertyChange.
 */
#region Directivas using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Representa la información contenida en el comprobante
    /// </summary>
    public class Comprobante : PropertyChange
    {
        #region Declaracion de variables

        private long _id;
        
        /// <summary>
        /// Backing field for IdEmpresa. Only the CFD constructor assigns it; after the CFDI
        /// constructor it stays 0 until the property is set.
        /// </summary>
        private int _idEmrpesa;
        private long _idDocumento;
        private int _idTipoDocumento;
        private string _version;
        private string _serie;
        private string _serieFolio;
        private string _RfcEmisorSerieFolioEstatus;
        private string _folio;
        private DateTime _fecha;
        /// <summary>
        /// Null means no cancellation date is set; FechaCancelacionRender then shows "Seleccionar"
        /// instead of a date.
        /// </summary>
        private DateTime? _fechaCancelacion;
        private string sello;
        private long _noAprobacion;
        private int _anoAprobacion;
        private string _formaDePago;
        private string _noCertificado;
        private string _certificado;
        private string _condicionesDePago;
        private decimal _subTotal;
        private decimal _descuento;
        private string _motivoDescuento;
        private decimal _total;
        private string _metodoDePago;
        /// <summary>
        /// TotalSigno, TotalFormateado and TotalCanceladoFormateado compare this enum's name,
        /// lowercased, with "egreso" to decide whether an amount is shown negated.
        /// </summary>
        private TipoComprobante _tipoDeComprobante;
        private Emisor _emisor;
        private Receptor _receptor;
        /// <summary>
        /// Stays null until AgregarConcepto or the Conceptos setter fills it. IvaTerceros and
        /// SubTotalTerceros treat a null list as a total of zero.
        /// </summary>
        private IList<Concepto> _conceptos;
        /// <summary>
        /// Stays null until the first AgregarImpuestoTraslado or AgregarImpuestoRetencion call.
        /// Each of those creates its own list inside the Impuesto on first use.
        /// </summary>
        private Impuesto _impuesto;
        /// <summary>
        /// Drives the "C" suffix of SerieFolio, the text of EstadoComprobanteRender, the icon
        /// chosen by EstatusRenderGridUI and the blanking done in TotalFormateado.
        /// </summary>
        private EstatusDoc _estatus;

        ////Storage y nombre del archivo xml
        private string _rutaFisica;
        private string _nombreArchivo;
        //Archivo xml del comprobante
        private string _archivoXML;

        //Determina si el comprobante se ha emitido. De ser así, el archivo xml debe existir.
        private bool _emitido;

        #region Campos y Propiedades para exponer el resultado de la Validacion del Comprobante

        /// <summary>
        /// These flags are only stored here: no member of this class computes them. Each one is
        /// false until a caller sets it.
        /// </summary>
        private bool _tieneEstructuraValida;
        private bool _tieneSerieFolioValido;
        private bool _tieneFechaCertificadoValida;
        private bool _tieneCertificadoValido;
        private bool _tieneCadenaOriginalValida;
        private bool _tieneEstandarCodificacionValida;
        private bool _tieneEncabezadoValido;

        #endregion

        /// <summary>
        /// Almacena la cadena original resultado de la validación del CFD
        /// </summary>
        private string _cadenaOriginal;

        /// <summary>
        /// Almacena el importe del Iva del Comprobante.
        /// </summary>
        private decimal _totalImporteIva;

        /// <summary>
        /// Almacena los datos opcionales del Comprobante
        /// </summary>
        private string _pedimento;
        /// <summary>
        /// Kept as text rather than DateTime, so no parsing or format check happens on assignment.
        /// </summary>
        private string _fechaPedimento;
        private string _aduana;

        /// <summary>
        /// Tipo de Cambio
        /// </summary>
        private decimal _tipoCambio;

        /// <summary>
        /// Almacena el UUID del comprobate
        /// </summary>
        private string _uUID;

        /// <summary>
        /// Identifica si fue Seleccionado en el Grid
        /// </summary>
        private bool _seleccionadoGrid;

        //CANCELACIONES

        /// <summary>
        /// Variable para indicar si el documento existe
        /// </summary>
        private bool _existe = false;

        /// <summary>
        /// ColocarEstado compares this with "vigente" using an exact, case-sensitive match;
        /// "Vigente" would not match.
        /// </summary>
        private string _estado;
        /// <summary>
        /// When this is non-empty, ColocarEstado returns it ahead of Estado.
        /// </summary>
        private string _fechaCancelacionString;

        /// <summary>
        /// Stored as a plain int; this class gives its values no meaning.
        /// </summary>
        private int estatusCanceladoSAT;        

        private bool pagadoReposicion;
        /// <summary>
        /// RenderTipoReposicion turns the values 1 to 4 into labels; any other value renders as an
        /// empty string.
        /// </summary>
        private int _idTipoReposicion;
        private decimal _subtotalReponer;
        private decimal _ivaReponer;
        private decimal _totalReponer;

        /// <summary>
        /// Must have a value whenever _numeroPoliza is positive, because DatosPoliza reads .Value
        /// under that condition and an empty nullable would throw InvalidOperationException.
        /// </summary>
        private DateTime? _fechaPoliza = null;
        private int _idTipoPoliza;
        private string _tipoPoliza;
        /// <summary>
        /// Zero or negative means there is no entry: DatosPoliza then shows "Sin Póliza" and
        /// TipoNumeroPoliza returns "".
        /// </summary>
        private int _numeroPoliza;
        private string _cargoContable;
        private string _abonoContable;
        private string _iVAContable;
        private string _nombreUsuarioReposicion;
        /// <summary>
        /// EstaAsignado treats any value of 0 or less as unassigned.
        /// </summary>
        private int _idUsuarioReposicion;

        private string _nombreTipoReposicion;

        /// <summary>
        /// Both dates start as null and the paid flag starts false, so a new instance reads as not
        /// assigned and not paid.
        /// </summary>
        private DateTime? _fechaAsignacionXML = null;
        private DateTime? _fechaPagoXML = null;
        private bool _xmlPagado = false;
        private string _formaPagoReposicion;

        private int _idCajaAsignado = 0;
        /// <summary>
        /// These are whole-number percentages; this class stores them but does no arithmetic with
        /// them.
        /// </summary>
        private int _porcentajeSubtotalEspecial;
        private int _porcentajeIvaEspecial;

        private int _idConceptoPagoXml;

        private decimal _totalOtrosImpuestos;
        /// <summary>
        /// These explicit zero and false initializers equal the language defaults, so they do not
        /// change behaviour.
        /// </summary>
        private decimal _tasaIVA = 0;
        private bool _esTua = false;
        private decimal _importeTua = 0;
        private bool _tieneImpuestoLocalTrasladado = false;
        private decimal _importeImpuestoLocalTrasladado = 0;
        private decimal _totalIVARetenido = 0;
        private decimal _totalISRRetenido = 0;
        private decimal _totalImporteIEPS;

        /// <summary>
        /// Indicador auxiliar de ordenacion
        /// </summary>
        private int _orden;

        #endregion

        #region Propiedades

        /// <summary>
        /// Starts as "" rather than null, so RutaDescarga returns an empty string until it is
        /// assigned.
        /// </summary>
        private string _rutaDescarga = "";

        /// <summary>
        /// Almaneca el error de Conciliacion de tipo Object Reference
        /// </summary>
        private string _errorConciliacion = "";
        /// <summary>
        /// Backed by a field initialized to "", so it reads as empty when no reconciliation error
        /// was recorded.
        /// </summary>
        public string ErrorConciliacion
        {
            get { return _errorConciliacion; }
            set { _errorConciliacion = value; }
        }

        /// <summary>
        /// Estatus de Cancelacion en el SAT
        /// </summary>
        public int EstatusCanceladoSAT
        {
            get { return estatusCanceladoSAT; }
            set { estatusCanceladoSAT = value; }
        }

        public string FormaPagoReposicion
        {
            get { return _formaPagoReposicion; }
            set { _formaPagoReposicion = value; }
        }

        /// <summary>
        /// Returns 1 when the row is not selected in the grid and 0 when it is. An ascending sort
        /// on this value therefore puts selected rows first.
        /// </summary>
        public int EstaSeleccionado
        {
            get
            {
                int iIndicador;

                // Reads SeleccionadoGrid. EstaSeleccionado itself raises no change notification
                // when the selection changes.
                if (SeleccionadoGrid == false)
                {
                    iIndicador = 1;
                }
                else
                {
                    iIndicador = 0;
                }

                return iIndicador;
            }
        }

        /// <summary>
        /// Returns 1 when no reimbursement user is set (IdUsuarioReposicion &lt;= 0) and 0
        /// otherwise. An ascending sort on this value puts assigned rows first.
        /// </summary>
        public int EstaAsignado
        {
            get
            {
                int iIndicador;

                if (IdUsuarioReposicion <= 0)
                {
                    iIndicador = 1;
                }
                else
                {
                    iIndicador = 0;
                }

                return iIndicador;
            }
        }

        public int Orden
        {
            get
            {
                return _orden;
            }
            set
            {
                _orden = value;
            }
        }

        /// <summary>
        /// Initialized to "" so a binding gets an empty string rather than null.
        /// </summary>
        private string _nombreConceptoGasto = "";
        public string NombreConceptoGasto
        {
            get { return _nombreConceptoGasto; }
            set { _nombreConceptoGasto = value; }
        }

        public decimal TotalImporteIEPS
        {
            get { return _totalImporteIEPS; }
            set { _totalImporteIEPS = value; }
        }

        public decimal TotalISRRetenido
        {
            get { return _totalISRRetenido; }
            set { _totalISRRetenido = value; }
        }

        /// <summary>
        /// Combines the entry type, number and date into one cell text, or returns "Sin Póliza"
        /// when NumeroPoliza is 0 or less.
        /// </summary>
        public string DatosPoliza
        {
            get
            {                
                // For example, TipoPoliza "D", NumeroPoliza 12 and a set FechaPoliza give "D12 "
                // followed by the date as dd/MM/yyyy. The "/" in that date pattern is replaced by
                // the current culture's date separator.
                return NumeroPoliza > 0 ? string.Format("{0}{1} {2}", this.TipoPoliza, NumeroPoliza, FechaPoliza.Value.ToString("dd/MM/yyyy")) : "Sin Póliza";
            }
        }

        public decimal TotalIVARetenido
        {
            get { return _totalIVARetenido; }
            set { _totalIVARetenido = value; }
        }

        public decimal ImporteImpuestoLocalTrasladado
        {
            get { return _importeImpuestoLocalTrasladado; }
            set { _importeImpuestoLocalTrasladado = value; }
        }

        public bool TieneImpuestoLocalTrasladado
        {
            get { return _tieneImpuestoLocalTrasladado; }
            set { _tieneImpuestoLocalTrasladado = value; }
        }

        public decimal ImporteTua
        {
            get { return _importeTua; }
            set { _importeTua = value; }
        }

        public bool EsTua
        {
            get { return _esTua; }
            set { _esTua = value; }
        }

        public decimal TasaIVA
        {
            get { return _tasaIVA; }
            set { _tasaIVA = value; }
        }

        /// <summary>
        /// Sums IvaTerceros over every Concepto. A null list gives 0, and an empty list also gives
        /// 0 because Sum over no elements is zero.
        /// </summary>
        public decimal IvaTerceros
        {
            get
            {
                return Conceptos != null ? Conceptos.Sum(P=>P.IvaTerceros) : 0;
            }
        }
        /// <summary>
        /// Same aggregation as IvaTerceros but over each Concepto's SubTotalTerceros; a null or
        /// empty list gives 0.
        /// </summary>
        public decimal SubTotalTerceros
        {
            get
            {
                return Conceptos != null ? Conceptos.Sum(P => P.SubTotalTerceros) : 0;
            }
        }

        public decimal TotalOtrosImpuestos
        {
            get { return _totalOtrosImpuestos; }
            set { _totalOtrosImpuestos = value; }
        }

        /// <summary>
        /// Formats with grouping and exactly two decimals using the current culture. For example,
        /// 1234.5 becomes "1,234.50" in a culture that groups with commas.
        /// </summary>
        public string TotalOtrosImpuestosRender
        {
            get
            {
                return TotalOtrosImpuestos.ToString("#,##0.00");
            }
        }

        public int IdConceptoPagoXml
        {
            get { return _idConceptoPagoXml; }
            set { _idConceptoPagoXml = value; }
        }

        public int PorcentajeIvaEspecial
        {
            get { return _porcentajeIvaEspecial; }
            set { _porcentajeIvaEspecial = value; }
        }

        public int PorcentajeSubtotalEspecial
        {
            get { return _porcentajeSubtotalEspecial; }
            set { _porcentajeSubtotalEspecial = value; }
        }

        public int IdCajaAsignado
        {
            get { return _idCajaAsignado; }
            set { _idCajaAsignado = value; }
        }

        public bool XmlPagado
        {
            get { return _xmlPagado; }
            set { _xmlPagado = value; }
        }

        public DateTime? FechaPagoXML
        {
            get { return _fechaPagoXML; }
            set { _fechaPagoXML = value; }
        }

        public DateTime? FechaAsignacionXML
        {
            get { return _fechaAsignacionXML; }
            set { _fechaAsignacionXML = value; }
        }
        public string NombreTipoReposicion
        {
            get
            {                
                return _nombreTipoReposicion;
            }
            set
            {
                _nombreTipoReposicion = value;
            }
        }

        public string RenderTipoReposicion
        {
            get
            {
                switch (this.IdTipoReposicion)
                {
                    case 1: return "Todo";
                    case 2: return "Sólo IVA";
                    case 3: return "50%";
                    case 4: return "Especial";
                    default: return "";

                }
            }
        }
        public string CargoContable
        {
            get
            {                
                return _cargoContable;
            }
            set
            {
                _cargoContable = value;
            }
        }
        
        public string AbonoContable
        {
            get
            {
                return _abonoContable;
            }
            set
            {
                _abonoContable = value;
            }
        }

        public string IVAContable
        {
            get
            {
                return _iVAContable;
            }
            set
            {
                _iVAContable = value;
            }
        }

        public int NumeroPoliza
        {
            get
            {
                return _numeroPoliza;
            }
            set
            {
                _numeroPoliza = value;
            }
        }

        /// <summary>
        /// Concatenates the type and number with no separator, so "D" and 12 give "D12". A null
        /// TipoPoliza concatenates as empty and gives "12". When NumeroPoliza is not positive the
        /// result is "", with no date lookup, so it never throws.
        /// </summary>
        public string TipoNumeroPoliza
        {
            get
            {
                return NumeroPoliza > 0 ? this.TipoPoliza + NumeroPoliza.ToString() : "";
            }
        }

        public string TipoPoliza
        {
            get
            {
                return _tipoPoliza;
            }
            set
            {
                _tipoPoliza = value;
            }
        }

        public int IdTipoPoliza
        {
            get
            {
                return _idTipoPoliza;
            }
            set
            {
                _idTipoPoliza = value;
            }
        }

        public DateTime? FechaPoliza
        {
            get
            {
                return _fechaPoliza;
            }
            set
            {
                _fechaPoliza = value;
            }
        }

        /// <summary>
        /// Returns "" for a null date instead of throwing, unlike DatosPoliza. The "/" in the
        /// pattern follows the current culture's date separator.
        /// </summary>
        public string FechaPolizaRender
        {
            get
            {                
                return FechaPoliza == null ? "" : FechaPoliza.Value.ToString("dd/MM/yyyy");
            }
        }

        public decimal TotalReponer
        {
            get
            {
                return _totalReponer;
            }
            set
            {
                _totalReponer = value;
            }
        }


        public string NombreUsuarioReposicion
        {
            get
            {
                return _nombreUsuarioReposicion;
            }
            set
            {
                _nombreUsuarioReposicion = value;
            }
        }
        
        public int IdUsuarioReposicion
        {
            get
            {
                return _idUsuarioReposicion;
            }
            set
            {
                _idUsuarioReposicion = value;
            }
        }

        public decimal IvaReponer
        {
            get
            {
                return _ivaReponer;
            }
            set
            {
                _ivaReponer = value;
            }
        }
        public decimal SubtotalReponer
        {
            get
            {
                return _subtotalReponer;
            }
            set
            {
                _subtotalReponer = value;
            }
        }
        public int IdTipoReposicion
        {
            get
            {
                return _idTipoReposicion;
            }
            set
            {
                _idTipoReposicion = value;
            }
        }
        public bool PagadoReposicion
        {
            get
            {
                return pagadoReposicion;
            }
            set
            {
                pagadoReposicion = value;
            }
        }
        /// <summary>
        /// Chooses the status text by priority. A non-empty FechaCancelacionString wins. Otherwise
        /// Estado exactly equal to "vigente" gives "", and any other Estado, including null, is
        /// returned unchanged. For example, Estado "cancelado" with no cancellation string returns
        /// "cancelado".
        /// </summary>
        public string ColocarEstado
        {
            get
            {
                if (!string.IsNullOrEmpty(FechaCancelacionString))
                {
                    return FechaCancelacionString;
                }
                if (Estado == "vigente")
                {
                    return "";
                }
                else
                {
                    return Estado;
                }
            }

        }

        public string FechaCancelacionString
        {
            get
            {
                return _fechaCancelacionString;
            }
            set
            {
                _fechaCancelacionString = value;
            }
        }
        public string Estado
        {
            get
            {
                return _estado;
            }
            set
            {
                _estado = value;
            }
        }

        /// <summary>
        /// Representa la imagen que mostrará y hará la redireccion a lado del PDF
        /// </summary>
        public string VerPdf
        {
            get
                {
                    return "PDF";
                }
        }

        /// <summary>
        /// Representa la imagen que mostrará y hará la redireccion a lado del XML
        /// </summary>
        public string VerXml
        {
            get
                {
                    return "XML";
                }
        }

        decimal _totalNoCancelado;
        /// <summary>
        /// Amount shown by TotalFormateado, and also by TotalCanceladoFormateado when the document
        /// is cancelled.
        /// </summary>
        public decimal TotalNoCancelado
        {
            get
            {
                return _totalNoCancelado;
            }
            set
            {
                _totalNoCancelado = value;
                // Notifies through the PropertyChange base. Most setters in this class do not, so
                // bound views refresh on their own only for the properties that call
                // RaisePropertyChange.
                RaisePropertyChange("TotalNoCancelado");
            }
        }

        decimal _totalCancelado;
        /// <summary>
        /// Amount shown by TotalCanceladoFormateado for documents that are not cancelled.
        /// </summary>
        public decimal TotalCancelado
        {
            get
            {
                return _totalCancelado;
            }
            set
            {
                _totalCancelado = value;
                RaisePropertyChange("TotalCancelado");
            }
        }

        DateTime? _fechaCancelacionSAT;
        public DateTime? FechaCancelacionSAT
        {
            get { return _fechaCancelacionSAT; }
            set
            {
                _fechaCancelacionSAT = value;
                RaisePropertyChange("FechaCancelacionSAT");
            }
        }

        /// <summary>
        /// Returns "" when FechaCancelacionSAT is null; otherwise returns the date as dd/MM/yyyy,
        /// with "/" following the current culture's separator.
        /// </summary>
        public string FechaCancelacionSATRender
        {
            get
            {
                string fechaRender = "";
                if (FechaCancelacionSAT != null)
                {
                    fechaRender = FechaCancelacionSAT.Value.ToString("dd/MM/yyyy");
                }
                return fechaRender;
            }
            set
            { }
        }

        bool _estadoSAT;
        public bool EstadoSAT
        {
            get { return _estadoSAT; }
            set
            {
                _estadoSAT = value;
            }
        }

        /// <summary>
        /// Returns a relative image path: an accept icon when EstadoSAT is true and a delete icon
        /// when it is false.
        /// </summary>
        public string EstadoRender
        {
            get
            {
                return this.EstadoSAT ? "Content/Imagenes/accept.png" : "Content/Imagenes/BarraBotones/eliminar.png";
            }
        }

        public bool Existe
        {
            get { return _existe; }
            set
            {
                _existe = value;
            }
        }

        //Descargado
        public string ExisteRender
        {
            // True maps to "Descargado" and false maps to "Existente".
            get
            {
                return Existe ? "Descargado" : "Existente";
            }
        }

        public string RutaDescarga
        {
            get { return _rutaDescarga; }
            set
            {
                _rutaDescarga = value;
            }
        }

        /// <summary>
        /// Representa el ID en Base de Datos
        /// </summary>
        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        

        /// <summary>
        /// Almacena el UUID del comprobate
        /// </summary>
        public string UUID
        {
            get
            {
                return _uUID;
            }
            set
            {
                _uUID = value;
            }
        }

        public int IdEmpresa
        {
            get
            {
                return _idEmrpesa;
            }
            set
            {
                _idEmrpesa = value;
            }
        }
        
        public long IdDocumento
        {
            get
                {
                    return _idDocumento;
                }
            set
                {
                    _idDocumento = value;
                }
        }

        public int IdTipoDocumento
        {
            get
                {
                    return _idTipoDocumento;
                }
            set
                {
                    _idTipoDocumento = value;
                }
        }
        public string Version
        {
            get
                {
                    return _version;
                }
            set
                {
                    _version = value;
                }
        }

        public string RfcEmisorSerieFolioEstatus
        {
            get
            {
                return _RfcEmisorSerieFolioEstatus;
            }
            set
            {
                _RfcEmisorSerieFolioEstatus = value;
            }
        }
        
        /// <summary>
        /// Builds "serie folio" with a "C" appended when the document is cancelled. For example,
        /// Serie "A", Folio "15" and Estatus Cancelado give "A 15C". The getter never reads
        /// _serieFolio.
        /// </summary>
        public string SerieFolio
        {
            get
            {
                string sSerie = "";
                string sEstatus = "";

                // A null Serie becomes "", so the result keeps its leading space, for example "
                // 15".
                if (this.Serie != null)
                {
                    sSerie = this.Serie;
                }

                // Only EstatusDoc.Cancelado adds the suffix; every other status leaves it off.
                if (this.Estatus == EstatusDoc.Cancelado)
                {
                    sEstatus = "C";
                }
                else
                {
                    sEstatus = "";
                }

                return string.Format("{0} {1}{2}", sSerie, this.Folio == null ? "" : this.Folio.ToString(), sEstatus);
            }
            set
            {
                _serieFolio = value;
            }
        }

        /// <summary>
        /// Same layout as SerieFolio without the cancellation suffix, so Serie "A" and Folio "15"
        /// give "A 15" whatever the status.
        /// </summary>
        public string SerieFolioSinCancelacion
        {
            get
            {
                string sSerie = "";
                
                if (this.Serie != null)
                {
                    sSerie = this.Serie;
                }
                
                return string.Format("{0} {1}",  sSerie, this.Folio == null ? "" : this.Folio.ToString());
            }
            set
            {
                _serieFolio = value;
            }
        }

        public string Serie
        {
            get
                {
                    return _serie;
                }
            set
                {
                    _serie = value;
                }
        }
        public string Folio
        {
            get
                {
                    return _folio;
                }
            set
                {
                    _folio = value;
                }
        }

        /// <summary>
        /// Builds a sortable number. Each character of Serie is written as its character code,
        /// padded to at least three digits, and Folio's digits are appended. An empty Folio gives
        /// 0.
        /// </summary>
        public long FolioNumero
        {
            get
            {
                string sFolioNumero = string.Empty;
                if (!string.IsNullOrEmpty(this.Folio))
                {
                    if (!string.IsNullOrEmpty(Serie))
                    {
                        // Each char converts to its UTF-16 code. PadLeft only pads and never
                        // truncates, so codes above 999 add four or more digits.
                        char[] letras = Serie.ToCharArray();
                        foreach (var item in letras)
                        {
                            int numero = Convert.ToInt32(item);
                            sFolioNumero += numero.ToString().PadLeft(3, '0');
                        }
                    }


                    // For example, Serie "A" (code 65) and Folio "15" give "065" + "15" = "06515",
                    // which parses to 6515. long.Parse throws FormatException if Folio has
                    // non-digits, and OverflowException once the string passes long's range of
                    // about 19 digits, roughly a five-letter Serie with a five-digit Folio.
                    return long.Parse(sFolioNumero + this.Folio);
                }
                else
                    return 0;
            }
        }

        public DateTime Fecha
        {
            get
                {
                    return _fecha;
                }
            set
                {
                    _fecha = value;
                }
        }

        /// <summary>
        /// Fixed day/month/year layout. Because it goes through DateTime.ToString, the "/" is
        /// replaced by the current culture's date separator.
        /// </summary>
        public string FechaEmisionRender
        {
            get
            {
                return this.Fecha.ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// "Seleccionar" is shown as the cell text while no cancellation date has been set.
        /// </summary>
        public string FechaCancelacionRender
        {
            get
            {
                return FechaCancelacion == null ? "Seleccionar" : FechaCancelacion.Value.ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// Returns "Cancelado" only for EstatusDoc.Cancelado and "" for every other status.
        /// </summary>
        public string EstadoComprobanteRender
        {
            get
            {
                return Estatus == EstatusDoc.Cancelado ? "Cancelado" : "";
            }
        }

        public DateTime? FechaCancelacion
        {
            get
            {
                return _fechaCancelacion;
            }
            set
            {
                _fechaCancelacion = value;
            }
        }

        public string Sello
        {
            get
                {
                    return sello;
                }
            set
                {
                    sello = value;
                }
        }

        public long NoAprobacion
        {
            get
                    {
                        return _noAprobacion;
                    }
            set
                    {
                        _noAprobacion = value;
                    }
        }

        public int AnoAprobacion
        {
            get
                {
                    return _anoAprobacion;
                }
            set
                {
                    _anoAprobacion = value;
                }
        }

        public string FormaDePago
        {
            get
                {
                    return _formaDePago;
                }
            set
                {
                    _formaDePago = value;
                }
        }

        public string NoCertificado
        {
            get
                {
                    return _noCertificado;
                }
            set
                {
                    _noCertificado = value;
                }
        }

        public string Certificado
        {
            get
                {
                    return _certificado;
                }
            set
                {
                    _certificado = value;
                }
        }

        public string CondicionesDePago
        {
            get
                {
                    return _condicionesDePago;
                }
            set
                {
                    _condicionesDePago = value;
                }
        }

        public decimal SubTotal
        {
            get
                {
                    return _subTotal;
                }
            set
                {
                    _subTotal = value;
                }
        }

        /// <summary>
        /// Derived as SubTotal minus Descuento. For example, SubTotal 100 and Descuento 10 give 90.
        /// </summary>
        public decimal SubTotalConDescuento
        {
            get
            {
                return this.SubTotal - this.Descuento;
            }
            set
            {
                _subTotal = value;
            }
        }

        /// <summary>
        /// Formats SubTotalConDescuento with two decimals and culture grouping. For example, 90
        /// becomes "90.00".
        /// </summary>
        public string SubTotalConDescuentoRender
        {
            get
            {
                return SubTotalConDescuento.ToString("#,##0.00");
            }
        }

        public decimal Descuento
        {
            get
                {
                    return _descuento;
                }
            set
                {
                    _descuento = value;
                }
        }

        public string MotivoDescuento
        {
            get
                {
                    return _motivoDescuento;
                }
            set
                {
                    _motivoDescuento = value;
                }
        }

        public decimal Total
        {
            get
                {
                    return _total;
                }
            set
                {
                    _total = value;
                }
        }

        public string MetodoDePago
        {
            get
                {
                    return _metodoDePago;
                }
            set
                {
                    _metodoDePago = value;
                }
        }

        public TipoComprobante TipoDeComprobante
        {
            get
                {
                    return _tipoDeComprobante;
                }
            set
                {
                    _tipoDeComprobante = value;
                }
        }

        public Emisor Emisor
        {
            get
                {
                    return _emisor;
                }
            set
                {
                    _emisor = value;
                }
        }

        public Receptor Receptor
        {
            get
                {
                    return _receptor;
                }
            set
                {
                    _receptor = value;
                }
        }

        public IList<Concepto> Conceptos
        {
            get
                {
                    return _conceptos;
                }
            set
                {
                    _conceptos = value;
                }
        }

        public Impuesto Impuesto
        {
            get
                {
                    return _impuesto;
                }
            set
                {
                    _impuesto = value;
                }
        }

        public EstatusDoc Estatus
        {
            get
            {
                return _estatus;
            }
            set
            {
                _estatus = value;
            }
        }

        /// <summary>
        /// Maps Estatus to a grid icon path. Vigente, Pagado and Aprobado share the accept icon,
        /// Rechazado uses the cross icon, Cancelado uses its own icon, and Recibido gives "".
        /// </summary>
        public string EstatusRenderGridUI
        {
            get
                {
                    string sEstatusRenderGridUI = "";
                    // A status not listed in the cases leaves the initial "", so the grid shows no
                    // icon.
                    switch (Estatus)
                    {
                        case EstatusDoc.Vigente:
                        {
                            sEstatusRenderGridUI = "Content/css/iconos/accept.png";
                            break;
                        }
                        case EstatusDoc.Pagado:
                        {
                            sEstatusRenderGridUI = "Content/css/iconos/accept.png";
                            break;
                        }
                        case EstatusDoc.Recibido:
                        {
                            sEstatusRenderGridUI = "";
                            break;
                        }
                        case EstatusDoc.Rechazado:
                        {

                            sEstatusRenderGridUI = "Content/css/iconos/equis.png";
                            break;
                        }
                        case EstatusDoc.Aprobado:
                        {
                            sEstatusRenderGridUI = "Content/css/iconos/accept.png";
                            break;
                        }
                        case EstatusDoc.Cancelado:
                        {
                            sEstatusRenderGridUI = "Content/css/iconos/cancelado.png";
                            break;
                        }
                    }
                    return sEstatusRenderGridUI;
                }
        }

        public string RutaFisica
        {
            get
                {
                    return _rutaFisica;
                }
            set
                {
                    _rutaFisica = value;
                }
        }

        public string NombreArchivo
        {
            get
                {
                    return _nombreArchivo;
                }
            set
                {
                    _nombreArchivo = value;
                }
        }
        
        public string ArchivoXML
        {
            get
            {
                return _archivoXML;
            }
            set
            {
                _archivoXML = value;
            }
        }
        
        public bool Emitido
        {
            get
                {
                    return _emitido;
                }
            set
                {
                    _emitido = value;
                }
        }

        #region Propiedades para exponer el resultado de la Validacion del CFD

        public bool TieneEstructuraValida
        {
            get
                {
                    return _tieneEstructuraValida;
                }
            set
                {
                    _tieneEstructuraValida = value;
                }
        }

        public bool TieneSerieFolioValido
        {
            get
                {
                    return _tieneSerieFolioValido;
                }
            set
                {
                    _tieneSerieFolioValido = value;
                }
        }

        public bool TieneFechaCertificadoValida
        {
            get
                {
                    return _tieneFechaCertificadoValida;
                }
            set
                {
                    _tieneFechaCertificadoValida = value;
                }
        }

        public bool TieneCertificadoValido
        {
            get
                {
                    return _tieneCertificadoValido;
                }
            set
                {
                    _tieneCertificadoValido = value;
                }
        }

        public bool TieneCadenaOriginalValida
        {
            get
                {
                    return _tieneCadenaOriginalValida;
                }
            set
                {
                    _tieneCadenaOriginalValida = value;
                }
        }

        public bool TieneEstandarCodificacionValida
        {
            get
                {
                    return _tieneEstandarCodificacionValida;
                }
            set
                {
                    _tieneEstandarCodificacionValida = value;
                }
        }

        public bool TieneEncabezadoValido
        {
            get
                {
                    return _tieneEncabezadoValido;
                }
            set
                {
                    _tieneEncabezadoValido = value;
                }
        }

        public string CadenaOriginal
        {
            get
                {
                    return _cadenaOriginal;
                }
            set
                {
                    _cadenaOriginal = value;
                }
        }

        public decimal TotalImporteIva
        {
            get
                {
                    return _totalImporteIva;
                }
            set
                {
                    _totalImporteIva = value;
                }
        }

        private decimal _totalImporteISRRetenido;
        /// <summary>
        /// Stored separately from TotalISRRetenido; neither property updates the other. This setter
        /// notifies through RaisePropertyChange.
        /// </summary>
        public decimal TotalImporteISRRetenido
        {
            get
                {
                    return _totalImporteISRRetenido;
                }
            set
                {
                    _totalImporteISRRetenido = value;
                    RaisePropertyChange("TotalImporteISRRetenido");
                }
        }


        private decimal _totalImporteIVARetenido;
        /// <summary>
        /// Stored separately from TotalIVARetenido; neither property updates the other. This setter
        /// notifies through RaisePropertyChange.
        /// </summary>
        public decimal TotalImporteIVARetenido
        {
            get
            {
                return _totalImporteIVARetenido;
            }
            set
            {
                _totalImporteIVARetenido = value;
                RaisePropertyChange("TotalImporteIVARetenido");
            }
        }

        public string Pedimento
        {
            get
                {
                    return _pedimento;
                }
            set
                {
                    _pedimento = value;
                }
        }
        
        public string FechaPedimento
        {
            get
                {
                    return _fechaPedimento;
                }
            set
                {
                    _fechaPedimento = value;
                }
        }

        public string Aduana
        {
            get
                {
                    return _aduana;
                }
            set
                {
                    _aduana = value;
                }
        }
        
        public decimal TipoCambio
        {
            get
                {
                    return _tipoCambio;
                }
            set
                {
                    _tipoCambio = value;
                }
        }

        /// <summary>
        /// Identifica si fue Seleccionado en el Grid
        /// </summary>
        public bool SeleccionadoGrid
        {
            get
                {
                    return _seleccionadoGrid;
                }
            set
                {
                    // The notification names SeleccionadoGrid only. EstaSeleccionado, which is
                    // derived from it, gets no notification of its own.
                    _seleccionadoGrid = value; RaisePropertyChange("SeleccionadoGrid");
                }
        }

        #endregion
        #endregion

        #region Propeidades Auxiliares
        /// <summary>
        /// Agrega y quita signo Negativo(-) al Tipo de Comprobante Egreso
        /// </summary>
        public decimal TotalSigno
        {
            // Compares the enum's name, lowercased, with "egreso", so the rule depends on that
            // member name. For example, Total 250 on an egreso gives -250; every other type
            // returns Total as is.
            get
            {
                if (this.TipoDeComprobante.ToString().ToLower() == "egreso")
                {
                    return this.Total * -1;
                }
                else
                {
                    return this.Total;
                }
            }
            set
            {
            }
        }

        /// <summary>
        /// Text for the non-cancelled total column. It is blank for cancelled documents and for
        /// totals that round to zero, and negated for egreso.
        /// </summary>
        public string TotalFormateado
        {
            get
            {
                // Cancelled documents show nothing here; their amount appears in
                // TotalCanceladoFormateado instead.
                if (this.Estatus == EstatusDoc.Cancelado)
                {
                    return "";
                }

                // The check is on the rounded text, so a value such as 0.004 formats as "0.00" and
                // is treated as zero and left blank.
                if (TotalNoCancelado.ToString("0.00") == "0.00")
                {
                    return "";
                }

                if (this.TipoDeComprobante.ToString().ToLower() == "egreso")
                {
                    // "#,##0.00####" always shows two decimals and at most six. For example, an
                    // egreso total of 1234.5 becomes "-1,234.50", and 10.123456 stays "10.123456".
                    return (this.TotalNoCancelado * -1).ToString("#,##0.00####");
                }
                else
                {
                    return this.TotalNoCancelado.ToString("#,##0.00####");
                }
            }
            set
            {
            }
        }

        /// <summary>
        /// Text for the cancelled-total column; the branch depends on Estatus.
        /// </summary>
        public string TotalCanceladoFormateado
        {
            get
            {
                // For a cancelled document the amount comes from TotalNoCancelado and is shown
                // unnegated, even for egreso; it is blank when that amount rounds to 0.00.
                if (this.Estatus == EstatusDoc.Cancelado)
                {
                    if (TotalNoCancelado.ToString("0.00") == "0.00")
                    {
                        return "";
                    }
                    else
                    {
                        return this.TotalNoCancelado.ToString("#,##0.00####"); ;
                    }
                }

                // For a document that is not cancelled, TotalCancelado is shown. It is blank when
                // it rounds to 0.00 and negated when the type is egreso, using the same format as
                // TotalFormateado.
                if (TotalCancelado.ToString("0.00") == "0.00")
                {
                    return "";
                }
                else if (this.TipoDeComprobante.ToString().ToLower() == "egreso")
                {
                    return (this.TotalCancelado * -1).ToString("#,##0.00####");
                }
                else
                {
                    return this.TotalCancelado.ToString("#,##0.00####");
                }
            }
            set
            {
            }
        }

        /// <summary>
        /// Formats the stored SubTotal, before the discount, with two decimals and culture
        /// grouping.
        /// </summary>
        public string SubtotalRender
        {
            get
            {
                return SubTotal.ToString("#,##0.00");
            }
        }

        /// <summary>
        /// Formats TotalImporteIva with two decimals and culture grouping.
        /// </summary>
        public string IvaRender
        {
            get
            {
                return TotalImporteIva.ToString("#,##0.00");
            }
        }

        /// <summary>
        /// Builds day/month/year with literal slashes, so unlike FechaEmisionRender the separator
        /// does not follow the culture. The "0#" format pads day and month to two digits; for
        /// example, day 5 and month 3 give "05/03/" followed by the full year.
        /// </summary>
        public string FechaFormateada
        {
            get
            {
                string sFechaFormateada = "";
                DateTime fechaEntrada = this.Fecha;

                sFechaFormateada = String.Format("{0}/{1}/{2}",
                    this.Fecha.Day.ToString("0#"),
                    this.Fecha.Month.ToString("0#"),
                    this.Fecha.Year.ToString());

                return sFechaFormateada;
            }
            set
            {
            }
        }

        string _strTipoCambio;

        /// <summary>
        /// Holds the exchange rate as received by the CFDI constructor. It is separate from the
        /// decimal TipoCambio, and neither property converts to the other.
        /// </summary>
        public string StrTipoCambio
        {
            get { return _strTipoCambio; }
            set { _strTipoCambio = value; }
        }
        string _moneda;

        /// <summary>
        /// Set by the CFDI constructor or directly; the CFD constructors leave it null.
        /// </summary>
        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        /// <summary>
        /// Used when the fields will be filled through properties. It defaults the emission type to
        /// CFD, leaves Version null and marks the row unselected.
        /// </summary>
        public Comprobante()
        {
            _tipoComprobanteEmitir = EnumTipoComprobanteEmitir.CFD;
            _seleccionadoGrid = false;
        }

        /// <summary>
        /// Builds a CFD header. Version is always "2.0" and TipoComprobanteEmitir is always CFD;
        /// the optional values default to empty strings or zero.
        /// </summary>
        public Comprobante(
            string strFolio,
            DateTime dtFecha,
            int iNoAprobacion,
            int iAnoAprobacion,
            string strFormaDePago,
            decimal dSubTotal,
            decimal dTotal,
            TipoComprobante eTipoDeComprobante,
            long iIdDoc = 0,
            string strSerie = "",
            string strCondicionesDePago = "",
            decimal dDescuento = 0,
            string strMotivoDescuento = "",
            string strMetodoDePago = "",
            int iIdTipoDocto = 0,
            int idEmpresa = 0,
            int esquema = 60
)
        {
            // The four required-field checks run only when esquema is 60, which is the default.
            // Any other value skips them all and stores whatever was passed.
            if (esquema == 60)
            {
                if (string.IsNullOrEmpty(strFolio))
                {
                    throw new CFDException("Se requiere el Folio del CFD.", CFDException.eCodigoEx.GENERAL);
                }

                // Zero is treated as missing for both the approval number and the approval year.
                if (iNoAprobacion.Equals(0))
                {
                    throw new CFDException("Se requiere el Número de Aprobación del CFD.", CFDException.eCodigoEx.GENERAL);
                }

                if (iAnoAprobacion.Equals(0))
                {
                    throw new CFDException("Se requiere el Año de Aprobación del CFD.", CFDException.eCodigoEx.GENERAL);
                }

                if (string.IsNullOrEmpty(strFormaDePago))
                {
                    throw new CFDException("Se requiere la Forma de Pago del CFD.", CFDException.eCodigoEx.GENERAL);
                }
            }


            this._folio = strFolio;
            this._fecha = dtFecha;
            // The int argument widens into the long field without loss.
            this._noAprobacion = iNoAprobacion;
            this._anoAprobacion = iAnoAprobacion;
            this._formaDePago = strFormaDePago;
            this._subTotal = dSubTotal;
            this._total = dTotal;
            this._tipoDeComprobante = eTipoDeComprobante;
            this._idDocumento = iIdDoc;
            this._serie = strSerie;
            this._condicionesDePago = strCondicionesDePago;
            this._descuento = dDescuento;
            this._motivoDescuento = strMotivoDescuento;
            this._metodoDePago = strMetodoDePago;
            this._idTipoDocumento = iIdTipoDocto;
            this._tipoComprobanteEmitir = EnumTipoComprobanteEmitir.CFD;
            this._version = "2.0";
            // Only this constructor records the company id.
            _idEmrpesa = idEmpresa;
        }

        /// <summary>
        /// Builds a CFDI header. No approval number or year is taken, and tipoCambio and moneda are
        /// stored as given, without parsing.
        /// </summary>
        public Comprobante(string strFolio, DateTime dtFecha,
            string strFormaDePago,
            decimal dSubTotal, 
            decimal dTotal,
            TipoComprobante eTipoDeComprobante,
            long iIdDoc = 0, 
            string strSerie = "",
            string strCondicionesDePago = "", 
            decimal dDescuento = 0,
            string strMotivoDescuento = "", 
            string strMetodoDePago = "",
            int iIdTipoDocto = 0, 
            string tipoCambio = "", string moneda = "")
        {
            // Folio and FormaDePago are always required here; there is no scheme switch as in the
            // CFD constructor.
            if (string.IsNullOrEmpty(strFolio))
            {
                throw new CFDException("Se requiere el Folio del CFDI.", CFDException.eCodigoEx.GENERAL);
            }
            if (string.IsNullOrEmpty(strFormaDePago))
            {
                throw new CFDException("Se requiere la Forma de Pago del CFDI.", CFDException.eCodigoEx.GENERAL);
            }

            this._folio = strFolio;
            this._fecha = dtFecha;
            this._formaDePago = strFormaDePago;
            this._subTotal = dSubTotal;
            this._total = dTotal;
            this._tipoDeComprobante = eTipoDeComprobante;
            this._idDocumento = iIdDoc;
            this._serie = strSerie;
            this._condicionesDePago = strCondicionesDePago;
            this._descuento = dDescuento;
            this._motivoDescuento = strMotivoDescuento;
            this._metodoDePago = strMetodoDePago;
            this._idTipoDocumento = iIdTipoDocto;
            this._strTipoCambio = tipoCambio;
            this._moneda = moneda;

            // Fixes the CFDI markers, Version "3.0" and CFDI, whatever the arguments were.
            this._tipoComprobanteEmitir = EnumTipoComprobanteEmitir.CFDI;
            this._version = "3.0";
        } 
        #endregion

        /// <summary>
        /// Agrega el Emisor del comprobante
        /// </summary>
        /// <param name="strRfc"></param>
        /// <param name="strNombre"></param>
        /// <param name="strCalle"></param>
        /// <param name="strMunicipio"></param>
        /// <param name="strEstado"></param>
        /// <param name="strPais"></param>
        /// <param name="strCodigoPostal"></param>
        /// <param name="strNoExterior"></param>
        /// <param name="strNoInterior"></param>
        /// <param name="strColonia"></param>
        /// <param name="strLocalidad"></param>
        /// <param name="strReferencia"></param>
        /// <param name="bMismoDomicilioExpedicion"></param>
        public void AgregarEmisor(string strRfc,
                                    string strNombre,
                                    string strCalle,
                                    string strMunicipio,
                                    string strEstado,
                                    string strPais,
                                    string strCodigoPostal,
                                    string strNoExterior = "",
                                    string strNoInterior = "",
                                    string strColonia = "",
                                    string strLocalidad = "",
                                    string strReferencia = "",
                                    bool bMismoDomicilioExpedicion = false)
        {
            // Required fields are RFC, name, street, municipality, country and postal code. The
            // other address parts, including strEstado, may be empty. The first empty field found
            // raises the exception.
            if (string.IsNullOrEmpty(strRfc))
                throw new CFDException("Se requiere el RFC del Emisor del CFD.", CFDException.eCodigoEx.GENERAL);
            if (string.IsNullOrEmpty(strNombre))
                throw new CFDException("Se requiere el Nombre del Emisor del CFD.", CFDException.eCodigoEx.GENERAL);
            if (string.IsNullOrEmpty(strCalle))
                throw new CFDException("Se requiere la Calle del Domicilio Fiscal del Emisor del CFD.", CFDException.eCodigoEx.GENERAL);
            if (string.IsNullOrEmpty(strMunicipio))
                throw new CFDException("Se requiere el Municipio del Domicilio Fiscal del Emisor del CFD.", CFDException.eCodigoEx.GENERAL);
            if (string.IsNullOrEmpty(strPais))
                throw new CFDException("Se requiere el País del Domicilio Fiscal del Emisor del CFD.", CFDException.eCodigoEx.GENERAL);
            if (string.IsNullOrEmpty(strCodigoPostal))
                throw new CFDException("Se requiere el Código Postal del Domicilio Fiscal del Emisor del CFD.", CFDException.eCodigoEx.GENERAL);
            // Runs after the null and empty checks. It enforces only a minimum length of 10, with
            // no maximum or pattern, so a 9-character RFC fails and any longer one passes.
            if (strRfc.Length < 10)
                throw new CFDException("El RFC del Emisor del CFD no es válido. Verificar estructura o longitud.", CFDException.eCodigoEx.GENERAL);

            // Creates a new Emisor that replaces any earlier one. An expedition address added to
            // the previous object is not carried over, so AgregarExpedicion must be called again
            // after this.
            _emisor = new Emisor
            {
                Rfc = strRfc,
                Nombre = strNombre,
                DomicilioFiscal = new t_UbicacionFiscal
                {
                    Calle = strCalle,
                    NoExterior = strNoExterior,
                    NoInterior = strNoInterior,
                    Colonia = strColonia,
                    Localidad = strLocalidad,
                    Municipio = strMunicipio,
                    Estado = strEstado,
                    Pais = strPais,
                    CodigoPostal = strCodigoPostal,
                    Referencia = strReferencia
                }
            };
        }

        /// <summary>
        /// Copiar Domicilio Fiscal
        /// </summary>
        private void CopiarDomicilioFiscalAExpedidoEn()
        {
            // Copies each fiscal-address field into a new t_Ubicacion, so replacing
            // DomicilioFiscal later does not change ExpedidoEn. It needs _emisor and its
            // DomicilioFiscal to be non-null, otherwise member access throws
            // NullReferenceException.
            _emisor.ExpedidoEn = new t_Ubicacion
            {
                Calle = _emisor.DomicilioFiscal.Calle,
                NoExterior = _emisor.DomicilioFiscal.NoExterior,
                NoInterior = _emisor.DomicilioFiscal.NoInterior,
                Colonia = _emisor.DomicilioFiscal.Colonia,
                Localidad = _emisor.DomicilioFiscal.Localidad,
                Municipio = _emisor.DomicilioFiscal.Municipio,
                Estado = _emisor.DomicilioFiscal.Estado,
                Pais = _emisor.DomicilioFiscal.Pais,
                CodigoPostal = _emisor.DomicilioFiscal.CodigoPostal,
                Referencia = _emisor.DomicilioFiscal.Referencia
            };
        }

        /// <summary>
        /// Sets the issuer's expedition address. Only the country is required; every other part
        /// defaults to "".
        /// </summary>
        public void AgregarExpedicion(string strPais,
                                   string strCalle = "",
                                   string strNoExterior = "",
                                   string strNoInterior = "",
                                   string strColonia = "",
                                   string strCodigoPostal = "",
                                   string strMunicipio = "",
                                   string strEstado = "",
                                   string strLocalidad = "",
                                   string strReferencia = "")
        {
            // The country is checked even when there is no Emisor yet, so an empty country throws
            // regardless of call order.
            if (string.IsNullOrEmpty(strPais))
                throw new CFDException("Se requiere el País del Domicilio de Expedición del Emisor del CFD.", CFDException.eCodigoEx.GENERAL);

            // With no Emisor, nothing is stored and no error is raised, so this call has no effect
            // unless AgregarEmisor ran first.
            if (_emisor != null)
            {
                _emisor.ExpedidoEn = new t_Ubicacion
                {
                    Calle = strCalle,
                    NoExterior = strNoExterior,
                    NoInterior = strNoInterior,
                    Colonia = strColonia,
                    Localidad = strLocalidad,
                    Municipio = strMunicipio,
                    Estado = strEstado,
                    Pais = strPais,
                    CodigoPostal = strCodigoPostal,
                    Referencia = strReferencia
                };
            }
        }

        /// <summary>
        /// Sets the receiver. Only the RFC and country are required, and the name and every address
        /// part may be empty.
        /// </summary>
        public void AgregarReceptor(string strRfc,
                                    string strPais,
                                    string strNombre = "",
                                    string strCalle = "",
                                    string strNoExterior = "",
                                    string strNoInterior = "",
                                    string strColonia = "",
                                    string strCodigoPostal = "",
                                    string strMunicipio = "",
                                    string strEstado = "",
                                    string strLocalidad = "",
                                    string strReferencia = "")
        {
            if (string.IsNullOrEmpty(strRfc))
                throw new CFDException("Se requiere el RFC del Receptor del CFD.", CFDException.eCodigoEx.GENERAL);
            if (string.IsNullOrEmpty(strPais))
                throw new CFDException("Se requiere el País del Domicilio del Receptor del CFD.", CFDException.eCodigoEx.GENERAL);
            // Same minimum-length rule as for the issuer: fewer than 10 characters is rejected,
            // with no upper bound.
            if (strRfc.Length < 10)
            {
                throw new CFDException("El RFC del Receptor del CFD no es válido. Verificar estructura o longitud.", CFDException.eCodigoEx.GENERAL);
            }


            // Replaces any previous receiver.
            _receptor = new Receptor
            {
                Rfc = strRfc,
                Nombre = strNombre,
                Domicilio = new t_Ubicacion
                {
                    Calle = strCalle,
                    NoExterior = strNoExterior,
                    NoInterior = strNoInterior,
                    Colonia = strColonia,
                    Localidad = strLocalidad,
                    Municipio = strMunicipio,
                    Estado = strEstado,
                    Pais = strPais,
                    CodigoPostal = strCodigoPostal,
                    Referencia = strReferencia
                }
            };
        }

        /// <summary>
        /// Appends one line item and returns that same instance, so changes made to the returned
        /// object show in Conceptos.
        /// </summary>
        public Concepto AgregarConcepto(decimal dCantidad, string strDescripcion,
        decimal dValorUnitario, decimal dImporte, string strUnidad = "",
            string strNoIdentificacion = "", int iRenglon = 0, string campoUno = "",
        string campoDos = "", string campoTres = "", string campoCuatro = "")
        {
            // iRenglon is used only in this error message, to identify the line; it is not stored
            // on the Concepto.
            if (string.IsNullOrEmpty(strDescripcion))
                throw new CFDException("Se requiere la Descripción del Concepto " + iRenglon, CFDException.eCodigoEx.GENERAL);
            // Creates the list on first use, so Conceptos stays null until the first item is
            // added.
            if (_conceptos == null)
                _conceptos = new List<Concepto>();

            Concepto concepto = new Concepto
            {
                Cantidad = dCantidad,
                Unidad = strUnidad,
                NoIdentificacion = strNoIdentificacion,
                Descripcion = strDescripcion,
                ValorUnitario = dValorUnitario,
                Importe = dImporte,
                CampoUno = campoUno,
                CampoDos = campoDos,
                CampoTres = campoTres,
                CampoCuatro = campoCuatro
            };

            // Items are appended in call order with no duplicate check; identical calls produce
            // separate entries.
            _conceptos.Add(concepto);
            return concepto;
        }

        #region Impuesto
        /// <summary>
        /// Agrega el concepto de impuesto a la colección de traslado
        /// </summary>
        /// <param name="eTipo"></param>
        /// <param name="dImporte"></param>
        /// <param name="dTasa"></param>
        public void AgregarImpuestoTraslado(TipoImpuestoTraslado eTipo, decimal dImporte, decimal dTasa)
        {
            // Creates the Impuesto and its Traslados list on first use. An Impuesto that already
            // exists, even one assigned through the property, is reused.
            if (_impuesto == null)
                _impuesto = new Impuesto();

            if (_impuesto.Traslados == null)
                _impuesto.Traslados = new List<ImpuestoTraslado>();

            ImpuestoTraslado trasladado = new ImpuestoTraslado
            {
                Impuesto = eTipo,
                Importe = dImporte,
                Tasa = dTasa
            };

            // Entries are not merged. Two calls with the same tax type and rate produce two
            // separate entries.
            _impuesto.Traslados.Add(trasladado);
        }

        /// <summary>
        /// Adds a withheld tax with its amount only. The Impuesto and Retenciones list are created
        /// on first use, and calls are appended without merging.
        /// </summary>
        public void AgregarImpuestoRetencion(TipoImpuestoRetencion eTipo, decimal dImporte)
        {
            if (_impuesto == null)
                _impuesto = new Impuesto();

            if (_impuesto.Retenciones == null)
                _impuesto.Retenciones = new List<ImpuestoRetencion>();

            ImpuestoRetencion retenido = new ImpuestoRetencion
            {
                Impuesto = eTipo,
                Importe = dImporte
            };

            _impuesto.Retenciones.Add(retenido);
        }

        #endregion

        private decimal _subTotalQueGravaIVA;
        /// <summary>
        /// Stored only; nothing in this class computes it or keeps it consistent with SubTotal.
        /// </summary>
        public decimal SubTotalQueGravaIVA
        {
            get { return _subTotalQueGravaIVA; }
            set { _subTotalQueGravaIVA = value; }
        }

        private decimal _subtotalTasaCero;
        /// <summary>
        /// Stored only, independent of SubTotal and SubTotalQueGravaIVA.
        /// </summary>
        public decimal SubtotalTasaCero
        {
            get { return _subtotalTasaCero; }
            set { _subtotalTasaCero = value; }
        }

        private decimal _subtotalExento;
        /// <summary>
        /// Stored only, independent of the other subtotal properties.
        /// </summary>
        public decimal SubtotalExento
        {
            get { return _subtotalExento; }
            set { _subtotalExento = value; }
        }

        /// <summary>
        /// Set by every constructor, to CFD by the parameterless and CFD constructors and to CFDI
        /// by the CFDI constructor. The public setter can still change it afterwards.
        /// </summary>
        private EnumTipoComprobanteEmitir _tipoComprobanteEmitir;
        public EnumTipoComprobanteEmitir TipoComprobanteEmitir
        {
            get { return _tipoComprobanteEmitir; }
            set { _tipoComprobanteEmitir = value; }
        }

        private string _cadenaOriginalTimbre;
        /// <summary>
        /// Separate from CadenaOriginal; the two are stored independently and neither is derived
        /// from the other here.
        /// </summary>
        public string CadenaOriginalTimbre
        {
            get { return _cadenaOriginalTimbre; }
            set { _cadenaOriginalTimbre = value; }
        }
    }
}
