/*
 * Holds a company record and a few small catalog entries as property bags marked for data-contract
 * serialization. Nearly all the logic is in Empresa. Its two computed properties are rebuilt on
 * every read: DetalleReporteCompleto builds an HTML report block, and part of that block comes
 * from ModulosNoContratados, which compares ModulosTodos with Modulos by Id. Reading
 * Empresa.ClaveAcceso also writes ClaveAccesoEnc as a side effect, so the value of ClaveAccesoEnc
 * depends on when ClaveAcceso was last read. The types form a chain through their
 * CodigoCatalogoEmpresa properties: Empresa points to EmpresaDTO, which points to EmpresaSesion,
 * and each step carries fewer fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelleLio.Base.Security;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Company record. Every property carries [DataMember] except NumeroUsuariosMoviles,
    /// DetalleReporteCompleto and ModulosNoContratados, so those three are not part of the
    /// contract. The mobile-user count still travels through the public field behind it.
    /// </summary>
    [DataContract]
    public class Empresa
    {
        #region Campos
        /// <summary>
        /// The backing field has no initializer, so this check is always true on a new instance.
        /// Every Empresa created through this constructor therefore starts with an empty
        /// InformacionGenerica, which DetalleReporteCompleto reads without a null check.
        /// </summary>
        public Empresa()
        {
            if (InformacionGenerica == null)
            {
                InformacionGenerica = new InformacionGenerica();
            }
        }

        /// <summary>
        /// Set to 0 explicitly, which equals the int default, so a new Empresa reports Id 0 until
        /// one is assigned.
        /// </summary>
        private int _id = 0;
        private int _clave;
        private string _nombre;
        private bool _esDemo;
        private string _tipoModulos;
        private IList<SubModulo> _modulos;
        private int _numeroEstaciones;
        /// <summary>
        /// The public field itself is the data member, so it is serialized under the name
        /// _numeroUsuariosMoviles. The NumeroUsuariosMoviles property below only wraps it and adds
        /// nothing to the contract.
        /// </summary>
        [DataMember]
        public int _numeroUsuariosMoviles;
        private ClaseEmpresa _clase;
        /// <summary>
        /// Nullable, so null means no date is set. There are three of these groups: this general
        /// one, a CXP one and a Contabilidad one, each paired with a days count and, for the
        /// general and Contabilidad groups, an update flag.
        /// </summary>
        private DateTime? _fechaMinimaProceso;
        private string _claveAcceso;
        /// <summary>
        /// Filled by the ClaveAcceso getter with the output of EncryptionHelper.Decrypt. It can
        /// also be set directly through its own property.
        /// </summary>
        private string _claveAccesoEnc;
        private bool _recordar;
        private string _rfc;
        private string _curp;
        private string _repApellidoPaterno;
        private string _repApellidoMaterno;
        private string _repNombre;
        private string _repRfc;
        private string _repCurp;
        private string _inicioOperaciones;
        private InformacionGenerica _informacionGenerica;
        private bool _validoRFCEmpresa;
        private bool _validoRFCRepresentanteLegal;
        /// <summary>
        /// Starts as an empty string instead of null, as do _nombreTimbrar and
        /// _nombreConvenioResguardo. A new instance therefore returns "" for ClaveCIEC,
        /// NombreTimbrar and NombreConvenioResguardo.
        /// </summary>
        private string _claveCIEC = "";
        private Direccion _direccion;
        private IList<Contacto> _contactos;
        private bool _esCheck = false;
        private bool _noGrabarArchivos = false;
        private ListaDePrecio _listaDePrecio;
        /// <summary>
        /// The full module catalog. ModulosNoContratados subtracts _modulos from it by Id, while
        /// _modulos alone is listed as the contracted modules in the report.
        /// </summary>
        private IList<SubModulo> _modulosTodos;
        private bool _mostrarAsistente;
        private string _horaBloqueo;
        private DireccionSAT _direccionSAT;
        private string _zonaHoraria;
        /// <summary>
        /// This flag and the days count that follows are plain stored values. Nothing in this class
        /// applies them to _fechaMinimaProceso.
        /// </summary>
        private bool _actualizaFechaMinimaProceso;
        private int _diasRestarFechaMinima;
        private DateTime? _fechaMinimaProcesoCXP;
        private int _diasRestarFechaMinimaCXP;
        private bool _usarCfdi33;
        private bool _emiteMasDe500CFDIPorDia;
        private DateTime? _fechaActivoVersion33;
        private bool _noManejaAnticiposCXC;
        private string _contrasenaClavePrivada;
        private string _certificado;
        private string _clavePrivada;
        /// <summary>
        /// Start of two parallel groups with the same shape: provider number, user, password,
        /// test-data flag and a selected flag, followed by the same five fields with a 2 suffix.
        /// Nothing in this class chooses between the two groups.
        /// </summary>
        private int _pac;
        private string _usuarioPac;
        private string _usuarioPassPac;
        private bool _UsarDatosPruebaPAC;
        private bool _pacUnoSeleccionado;
        private int _pac2;
        private string _usuarioPac2;
        private string _usuarioPassPac2;
        private bool _usarDatosPruebaPAC2;
        private bool _pacDosSeleccionado;
        private DateTime? _fechaInicioVigenciaCSD;
        private DateTime? _fechaFinVigenciaCSD;
        private bool _tieneFiel;
        private bool _aplicaEstimuloFronterizo;
        private bool _noPermitirTimbrarCFDI;
        private string _tokenInfinito;
        private bool _noPermitirCancelar;
        private string _nombreFielCer;
        private string _nombreFielKey;
        private string _contrasenaFiel;
        private string _numeroUsuariosCorporativos;
        private string _apiKeyGoogle;
        private bool _usaCFDI40;
        private string _nombreTimbrar = "";
        private bool _noCancelarEnSat;
        private bool _soloCancelarMesAnioActual;
        private int _numeroTimbresAvisar;
        private bool _mostrarNoHayRegistrosReportes;
        private string _archivoMarcaAgua1;
        private string _archivoMarcaAgua2;
        private string _archivoMarcaAgua3;
        private string _archivoMarcaAgua4;
        private string _nombreConvenioResguardo = "";
        private bool _usaCP30;
        private bool _actualizaFechaMinimaProcesoContabilidad;
        private int _diasRestarFechaMinimaContabilidad;
        private DateTime? _fechaMinimaProcesoContabilidad;
        /// <summary>
        /// Links to the reduced EmpresaDTO shape, which in turn links to EmpresaSesion.
        /// </summary>
        private EmpresaDTO _codigoCatalogoEmpresa;
        #endregion

        #region Propiedades

        /// <summary>
        /// One of four watermark slots, all stored as given with no checks on the value.
        /// </summary>
        [DataMember]
        public string ArchivoMarcaAgua1
        {
            get { return _archivoMarcaAgua1; }
            set
            {
                _archivoMarcaAgua1 = value;
            }
        }

        [DataMember]
        public string ArchivoMarcaAgua2
        {
            get { return _archivoMarcaAgua2; }
            set
            {
                _archivoMarcaAgua2 = value;
            }
        }

        [DataMember]
        public string ArchivoMarcaAgua3
        {
            get { return _archivoMarcaAgua3; }
            set
            {
                _archivoMarcaAgua3 = value;
            }
        }

        [DataMember]
        public string ArchivoMarcaAgua4
        {
            get { return _archivoMarcaAgua4; }
            set
            {
                _archivoMarcaAgua4 = value;
            }
        }

        [DataMember]
        public string NombreConvenioResguardo
        {
            get { return _nombreConvenioResguardo; }
            set { _nombreConvenioResguardo = value; }
        }

        /// <summary>
        /// Stored flag only. DetalleReporteCompleto does not read it.
        /// </summary>
        [DataMember]
        public bool MostrarNoHayRegistrosReportes
        {
            get { return _mostrarNoHayRegistrosReportes; }
            set
            {
                _mostrarNoHayRegistrosReportes = value;
            }
        }

        [DataMember]
        public int NumeroTimbresAvisar
        {
            get { return _numeroTimbresAvisar; }
            set { _numeroTimbresAvisar = value; }
        }

        [DataMember]
        public bool SoloCancelarMesAnioActual
        {
            get { return _soloCancelarMesAnioActual; }
            set { _soloCancelarMesAnioActual = value; }
        }

        [DataMember]
        public bool NoCancelarEnSat
        {
            get { return _noCancelarEnSat; }
            set { _noCancelarEnSat = value; }
        }

        /// <summary>
        /// Returns "" rather than null on a new instance because of the field initializer.
        /// </summary>
        [DataMember]
        public string NombreTimbrar
        {
            get { return _nombreTimbrar; }
            set { _nombreTimbrar = value; }
        }

        [DataMember]
        public bool UsaCFDI40
        {
            get { return _usaCFDI40; }
            set { _usaCFDI40 = value; }
        }

        [DataMember]
        public string ApiKeyGoogle
        {
            get { return _apiKeyGoogle; }
            set { _apiKeyGoogle = value; }
        }

        /// <summary>
        /// Kept as a string, unlike NumeroEstaciones and NumeroUsuariosMoviles, which are ints, so
        /// no numeric parsing happens here.
        /// </summary>
        [DataMember]
        public string NumeroUsuariosCorporativos
        {
            get { return _numeroUsuariosCorporativos; }
            set { _numeroUsuariosCorporativos = value; }
        }

        [DataMember]
        public string ContrasenaFiel
        {
            get { return _contrasenaFiel; }
            set { _contrasenaFiel = value; }
        }

        [DataMember]
        public string NombreFielKey
        {
            get { return _nombreFielKey; }
            set { _nombreFielKey = value; }
        }

        [DataMember]
        public string NombreFielCer
        {
            get { return _nombreFielCer; }
            set { _nombreFielCer = value; }
        }

        [DataMember]
        public bool NoPermitirCancelar
        {
            get { return _noPermitirCancelar; }
            set { _noPermitirCancelar = value; }
        }

        [DataMember]
        public string TokenInfinito
        {
            get { return _tokenInfinito; }
            set { _tokenInfinito = value; }
        }

        [DataMember]
        public bool NoPermitirTimbrarCFDI
        {
            get { return _noPermitirTimbrarCFDI; }
            set { _noPermitirTimbrarCFDI = value; }
        }

        [DataMember]
        public bool AplicaEstimuloFronterizo
        {
            get { return _aplicaEstimuloFronterizo; }
            set { _aplicaEstimuloFronterizo = value; }
        }

        [DataMember]
        public bool TieneFiel
        {
            get { return _tieneFiel; }
            set { _tieneFiel = value; }
        }

        [DataMember]
        public DateTime? FechaFinVigenciaCSD
        {
            get { return _fechaFinVigenciaCSD; }
            set { _fechaFinVigenciaCSD = value; }
        }

        [DataMember]
        public DateTime? FechaInicioVigenciaCSD
        {
            get { return _fechaInicioVigenciaCSD; }
            set { _fechaInicioVigenciaCSD = value; }
        }

        [DataMember]
        public bool UsaCP30
        {
            get { return _usaCP30; }
            set { _usaCP30 = value; }
        }

        [DataMember]
        public bool ActualizaFechaMinimaProcesoContabilidad
        {
            get { return _actualizaFechaMinimaProcesoContabilidad; }
            set { _actualizaFechaMinimaProcesoContabilidad = value; }
        }

        [DataMember]
        public int DiasRestarFechaMinimaContabilidad
        {
            get { return _diasRestarFechaMinimaContabilidad; }
            set { _diasRestarFechaMinimaContabilidad = value; }
        }

        /// <summary>
        /// First provider group. Its counterpart is Pac2 and the fields after it, which have the
        /// same shape.
        /// </summary>
        [DataMember]
        public int Pac
        {
            get { return _pac; }
            set { _pac = value; }
        }

        [DataMember]
        public string UsuarioPac
        {
            get { return _usuarioPac; }
            set { _usuarioPac = value; }
        }

        [DataMember]
        public string UsuarioPassPac
        {
            get { return _usuarioPassPac; }
            set { _usuarioPassPac = value; }
        }

        [DataMember]
        public bool UsarDatosPruebaPAC
        {
            get { return _UsarDatosPruebaPAC; }
            set { _UsarDatosPruebaPAC = value; }
        }

        [DataMember]
        public bool PacUnoSeleccionado
        {
            get { return _pacUnoSeleccionado; }
            set { _pacUnoSeleccionado = value; }
        }

        /// <summary>
        /// Second provider group. It mirrors Pac through PacUnoSeleccionado field for field.
        /// </summary>
        [DataMember]
        public int Pac2
        {
            get { return _pac2; }
            set { _pac2 = value; }
        }

        [DataMember]
        public string UsuarioPac2
        {
            get { return _usuarioPac2; }
            set { _usuarioPac2 = value; }
        }

        [DataMember]
        public string UsuarioPassPac2
        {
            get { return _usuarioPassPac2; }
            set { _usuarioPassPac2 = value; }
        }

        [DataMember]
        public bool UsarDatosPruebaPAC2
        {
            get { return _usarDatosPruebaPAC2; }
            set { _usarDatosPruebaPAC2 = value; }
        }

        [DataMember]
        public bool PacDosSeleccionado
        {
            get { return _pacDosSeleccionado; }
            set { _pacDosSeleccionado = value; }
        }

        /// <summary>
        /// Stored exactly as set. No encoding or decryption is applied, unlike ClaveAcceso.
        /// </summary>
        [DataMember]
        public string ClavePrivada
        {
            get { return _clavePrivada; }
            set { _clavePrivada = value; }
        }

        [DataMember]
        public string Certificado
        {
            get { return _certificado; }
            set { _certificado = value; }
        }

        [DataMember]
        public string ContrasenaClavePrivada
        {
            get { return _contrasenaClavePrivada; }
            set { _contrasenaClavePrivada = value; }
        }

        [DataMember]
        public bool NoManejaAnticiposCXC
        {
            get { return _noManejaAnticiposCXC; }
            set { _noManejaAnticiposCXC = value; }
        }

        [DataMember]
        public DateTime? FechaActivoVersion33
        {
            get { return _fechaActivoVersion33; }
            set { _fechaActivoVersion33 = value; }
        }

        [DataMember]
        public bool EmiteMasDe500CFDIPorDia
        {
            get { return _emiteMasDe500CFDIPorDia; }
            set { _emiteMasDe500CFDIPorDia = value; }
        }

        [DataMember]
        public bool UsarCfdi33
        {
            get { return _usarCfdi33; }
            set { _usarCfdi33 = value; }
        }

        /// <summary>
        /// Any int is accepted, including zero or negative values. This class never combines it
        /// with FechaMinimaProceso.
        /// </summary>
        [DataMember]
        public int DiasRestarFechaMinima
        {
            get { return _diasRestarFechaMinima; }
            set { _diasRestarFechaMinima = value; }
        }

        [DataMember]
        public int DiasRestarFechaMinimaCXP
        {
            get { return _diasRestarFechaMinimaCXP; }
            set { _diasRestarFechaMinimaCXP = value; }
        }

        /// <summary>
        /// The CXP group has only a date and a days count, with no separate update flag.
        /// </summary>
        [DataMember]
        public DateTime? FechaMinimaProcesoCXP
        {
            get { return _fechaMinimaProcesoCXP; }
            set { _fechaMinimaProcesoCXP = value; }
        }

        [DataMember]
        public bool ActualizaFechaMinimaProceso
        {
            get { return _actualizaFechaMinimaProceso; }
            set { _actualizaFechaMinimaProceso = value; }
        }

        [DataMember]
        public DateTime? FechaMinimaProcesoContabilidad
        {
            get { return _fechaMinimaProcesoContabilidad; }
            set { _fechaMinimaProcesoContabilidad = value; }
        }

        [DataMember]
        public DireccionSAT DireccionSAT
        {
            get { return _direccionSAT; }
            set { _direccionSAT = value; }
        }

        /// <summary>
        /// Holds an EmpresaDTO, not another Empresa, so only that type's reduced set of fields is
        /// carried.
        /// </summary>
        [DataMember]
        public EmpresaDTO CodigoCatalogoEmpresa
        {
            get { return _codigoCatalogoEmpresa; }
            set { _codigoCatalogoEmpresa = value; }
        }

        [DataMember]
        public string ClaveCIEC
        {
            get { return _claveCIEC; }
            set { _claveCIEC = value; }
        }

        [DataMember]
        public string HoraBloqueo
        {
            get { return _horaBloqueo; }
            set { _horaBloqueo = value; }
        }

        [DataMember]
        public bool MostrarAsistente
        {
            get { return _mostrarAsistente; }
            set { _mostrarAsistente = value; }
        }

        [DataMember]
        public ListaDePrecio ListaDePrecio
        {
            get { return _listaDePrecio; }
            set { _listaDePrecio = value; }
        }

        [DataMember]
        public bool NoGrabarArchivos
        {
            get { return _noGrabarArchivos; }
            set { _noGrabarArchivos = value; }
        }

        [DataMember]
        public bool EsCheck
        {
            get { return _esCheck; }
            set { _esCheck = value; }
        }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public bool EsDemo
        {
            get { return _esDemo; }
            set { _esDemo = value; }
        }

        [DataMember]
        public int NumeroEstaciones
        {
            get { return _numeroEstaciones; }
            set { _numeroEstaciones = value; }
        }

        /// <summary>
        /// Plain wrapper over the public field _numeroUsuariosMoviles. Writing either one changes
        /// the same value.
        /// </summary>
        public int NumeroUsuariosMoviles
        {
            get { return _numeroUsuariosMoviles; }
            set { _numeroUsuariosMoviles = value; }
        }

        [DataMember]
        public string TipoModulos
        {
            get { return _tipoModulos; }
            set { _tipoModulos = value; }
        }

        [DataMember]
        public ClaseEmpresa Clase
        {
            get { return _clase; }
            set { _clase = value; }
        }

        [DataMember]
        public DateTime? FechaMinimaProceso
        {
            get { return _fechaMinimaProceso; }
            set { _fechaMinimaProceso = value; }
        }

        /// <summary>
        /// Reading this property has a side effect: for a non-empty stored value, it decrypts that
        /// value into ClaveAccesoEnc.
        /// </summary>
        [DataMember]
        public string ClaveAcceso
        {
            get
            {
                // When the stored value is null or "", decryption is skipped and ClaveAccesoEnc
                // keeps whatever it held before.
                if (_claveAcceso != null && _claveAcceso != "")
                {
                    // The empty catch swallows any exception from Decrypt. In that case
                    // ClaveAccesoEnc is left unchanged and the getter still returns normally.
                    try
                    {
                        ClaveAccesoEnc = EncryptionHelper.Decrypt(_claveAcceso);
                    }
                    catch { }
                }
                // Returns the stored value as it is, not the decrypted text. The decrypted text
                // only lands in ClaveAccesoEnc.
                return _claveAcceso;
            }
            // Setting a new value does not touch ClaveAccesoEnc. That property keeps its old
            // content until ClaveAcceso is read again.
            set
            {
                _claveAcceso = value;
            }
        }

        /// <summary>
        /// Holds the Decrypt output written by the ClaveAcceso getter. If ClaveAcceso has not been
        /// read since the last change, this value may not match it.
        /// </summary>
        [DataMember]
        public string ClaveAccesoEnc
        {
            get { return _claveAccesoEnc; }
            set { _claveAccesoEnc = value; }
        }

        [DataMember]
        public bool Recordar
        {
            get { return _recordar; }
            set { _recordar = value; }
        }

        [DataMember]
        public string Rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }

        [DataMember]
        public string Curp
        {
            get { return _curp; }
            set { _curp = value; }
        }

        [DataMember]
        public string RepApellidoPaterno
        {
            get { return _repApellidoPaterno; }
            set { _repApellidoPaterno = value; }
        }

        [DataMember]
        public string RepApellidoMaterno
        {
            get { return _repApellidoMaterno; }
            set { _repApellidoMaterno = value; }
        }

        [DataMember]
        public string RepNombre
        {
            get { return _repNombre; }
            set { _repNombre = value; }
        }

        [DataMember]
        public string RepRfc
        {
            get { return _repRfc; }
            set { _repRfc = value; }
        }

        [DataMember]
        public string RepCurp
        {
            get { return _repCurp; }
            set { _repCurp = value; }
        }

        [DataMember]
        public string InicioOperaciones
        {
            get { return _inicioOperaciones; }
            set { _inicioOperaciones = value; }
        }

        /// <summary>
        /// The setter accepts null. DetalleReporteCompleto reads
        /// InformacionGenerica.DetalleReporteCompletoHTML unconditionally and needs a non-null
        /// value here.
        /// </summary>
        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value; }
        }

        /// <summary>
        /// The contracted modules. Both computed properties iterate this list without a null check,
        /// so it must be set before either is read.
        /// </summary>
        [DataMember]
        public IList<Core.SubModulo> Modulos
        {
            get { return _modulos; }
            set { _modulos = value; }
        }

        /// <summary>
        /// The full module catalog. When it is null, ModulosNoContratados returns "" and the report
        /// omits that line.
        /// </summary>
        [DataMember]
        public IList<Core.SubModulo> ModulosTodos
        {
            get { return _modulosTodos; }
            set { _modulosTodos = value; }
        }

        [DataMember]
        public bool ValidoRFCEmpresa
        {
            get { return _validoRFCEmpresa; }
            set { _validoRFCEmpresa = value; }
        }

        [DataMember]
        public bool ValidoRFCRepresentanteLegal
        {
            get { return _validoRFCRepresentanteLegal; }
            set { _validoRFCRepresentanteLegal = value; }
        }

        /// <summary>
        /// Virtual, so a subclass can override how the address is supplied. DetalleReporteCompleto
        /// reads it through this property.
        /// </summary>
        [DataMember]
        public virtual Direccion Direccion
        {
            get { return _direccion; }
            set { _direccion = value; }
        }

        [DataMember]
        public IList<Contacto> Contactos
        {
            get { return _contactos; }
            set { _contactos = value; }
        }

        [DataMember]
        public string ZonaHoraria
        {
            get { return _zonaHoraria; }
            set { _zonaHoraria = value; }
        }

        /// <summary>
        /// Builds an HTML fragment on each read, in this order: RFC and CURP, address, contacts,
        /// legal representative, contracted modules, modules not contracted, and the general
        /// information block. The whole fragment is wrapped in an 8pt Arial FONT tag. The result is
        /// never cached.
        /// </summary>
        public string DetalleReporteCompleto
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("<FONT style=\"font-family:Arial;font-size:8pt\" >");
                // string.Format renders a null Rfc or Curp as empty. With both null, the line is
                // just two non-breaking spaces followed by <br>.
                sb.Append(string.Format("{0}&nbsp;&nbsp;{1}<br>", Rfc, Curp));

                // Each address part is appended only when it is not blank after trimming. Calling
                // Trim requires both strings to be non-null.
                if (Direccion != null)
                {
                    if (Direccion.DireccionFormatoReporteSilverHTML.Trim() != "")
                    {
                        sb.Append(Direccion.DireccionFormatoReporteSilverHTML + "<br>");
                    }
                    if (Direccion.ReferenciaFormatoReporte2HTML.Trim() != "")
                    {
                        sb.Append(Direccion.ReferenciaFormatoReporte2HTML);
                    }
                }

                // A null Contactos list is skipped entirely. An empty list adds nothing.
                if (Contactos != null)
                {
                    foreach (Contacto contacto in Contactos)
                    {
                        // A contact is skipped when its HTML is blank or exactly equals the padded
                        // literal shown here. The second comparison is against the untrimmed
                        // string, so the padding must match exactly.
                        if (contacto.ContactoFormatoReporteHTML.Trim() != "" && contacto.ContactoFormatoReporteHTML != "      No              ")
                        {
                            sb.Append(contacto.ContactoFormatoReporteHTML + "<br>");
                        }
                    }
                }
                string strRepresentanteLegal = "";

                // The literal spaces in the format string add six spaces even when all five parts
                // are null or empty. The trimmed check below is what catches that case.
                strRepresentanteLegal = string.Format("{0} {1} {2}  {3}  {4}",
                    RepNombre, RepApellidoPaterno, RepApellidoMaterno, RepRfc, RepCurp);

                // For example, with only RepNombre set to "X", the string is "X" followed by six
                // spaces. It is not blank, so it is appended as X followed by six &nbsp; entities.
                if (strRepresentanteLegal.Trim() != "")
                {
                    // Replacing spaces with &nbsp; keeps the double gaps between name, RFC and
                    // CURP from collapsing when the HTML is rendered.
                    sb.Append(strRepresentanteLegal.Replace(" ", "&nbsp;") + "<br>");
                }

                sb.Append("Módulos&nbsp;Contratados:&nbsp;");
                // Each name is followed by ", " and the final separator is removed below. For
                // modules A and B this produces "A, B" and then ".<br>".
                foreach (SubModulo subModulo in Modulos)
                {
                    sb.Append(subModulo.Nombre + ", ");
                }
                // With an empty list nothing is removed, so the line reads
                // "Módulos&nbsp;Contratados:&nbsp;.<br>".
                if (Modulos.Count > 0)
                {
                    sb.Remove(sb.Length - 2, 2);
                }
                sb.Append(".<br>");
                // ModulosNoContratados is recomputed on every access, so this check and the append
                // below can rebuild the comparison up to three times.
                if ((ModulosNoContratados != null) && (ModulosNoContratados.Trim() != ""))
                {
                    sb.Append("<B>" + ModulosNoContratados + "</B><br>");
                }
                
                // InformacionGenerica must be non-null here. The constructor sets it, but the
                // setter can later replace it with null.
                sb.Append(InformacionGenerica.DetalleReporteCompletoHTML + "<br>");

                sb.Append("</FONT>");

                return sb.ToString();
            }
            // Assignments are discarded. The value always comes from the getter.
            set { }
        }

        /// <summary>
        /// Returns plain text listing catalog modules whose Id is missing from Modulos, or "" when
        /// ModulosTodos is null or every module is contracted. For example, a catalog with Ids 1, 2
        /// and 3 and a contracted module with Id 2 gives "Módulos No Contratados: " followed by the
        /// names of 1 and 3 and a final period.
        /// </summary>
        public string ModulosNoContratados
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (ModulosTodos != null)
                {
                    // This local list has the same name as the property. Inside this getter, the
                    // name refers to the list.
                    IList<SubModulo> ModulosNoContratados = new List<SubModulo>();
                    bool encontro;
                    foreach (SubModulo subModulo in ModulosTodos)
                    {
                        encontro = false;
                        // Matching uses Id only and scans every contracted module without stopping
                        // early, so the cost grows with catalog size times contract size. Modulos
                        // must be non-null whenever ModulosTodos is set.
                        foreach (SubModulo subModuloC in Modulos)
                        {
                            if (subModulo.Id == subModuloC.Id)
                            {
                                encontro = true;
                            }
                        }
                        // A catalog module that appears twice in ModulosTodos and is not
                        // contracted is listed twice.
                        if (!encontro)
                        {
                            ModulosNoContratados.Add(subModulo);
                        }
                    }
                    if (ModulosNoContratados.Count > 0)
                    {
                        sb.Append("Módulos No Contratados: ");
                        foreach (SubModulo subModulo in ModulosNoContratados)
                        {
                            sb.Append(subModulo.Nombre + ", ");
                        }
                        // Removes the trailing ", " left by the loop. The Count check above
                        // guarantees at least one name, so there is always a separator to remove.
                        sb.Remove(sb.Length - 2, 2);
                        sb.Append(".");
                    }
                }

                return sb.ToString();
            }
            // Assignments are discarded. The text is always derived from the two module lists.
            set { }
        }

        #endregion
    }

    /// <summary>
    /// A reduced company shape with branches, contacts, modules, address, tax identifiers, a logo
    /// name and a motto. It contains no logic, and its constructor leaves every list null.
    /// </summary>
    [DataContract]
    public class EmpresaDTO
    {
        #region Campos
        public EmpresaDTO() { }
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Starts null. Nothing in this class creates the list, so callers must assign it before
        /// adding branches.
        /// </summary>
        private IList<SucursalDTO> _sucursales;
        private IList<Contacto> _contactos;
        private IList<SubModulo> _modulos;
        private Direccion _direccion;
        private string _rfc;
        private string _curp;
        private string _nombreLogotipo;
        private string _lema;
        private bool _esCheck = false;
        private ListaDePrecio _listaDePrecio;
        private bool _noPermitirTimbrarCFDI;
        private string _apiKeyGoogle;
        /// <summary>
        /// Starts as "", matching the default in Empresa.
        /// </summary>
        private string _nombreTimbrar = "";
        /// <summary>
        /// Holds the smallest shape, EmpresaSesion, which ends the CodigoCatalogoEmpresa chain.
        /// </summary>
        private EmpresaSesion _codigoCatalogoEmpresa;
        #endregion

        #region Propiedades

        [DataMember]
        public string NombreTimbrar
        {
            get { return _nombreTimbrar; }
            set { _nombreTimbrar = value; }
        }

        [DataMember]
        public string ApiKeyGoogle
        {
            get { return _apiKeyGoogle; }
            set { _apiKeyGoogle = value; }
        }

        [DataMember]
        public bool NoPermitirTimbrarCFDI
        {
            get { return _noPermitirTimbrarCFDI; }
            set { _noPermitirTimbrarCFDI = value; }
        }

        [DataMember]
        public EmpresaSesion CodigoCatalogoEmpresa
        {
            get { return _codigoCatalogoEmpresa; }
            set { _codigoCatalogoEmpresa = value; }
        }

        [DataMember]
        public ListaDePrecio ListaDePrecio
        {
            get { return _listaDePrecio; }
            set { _listaDePrecio = value; }
        }

        [DataMember]
        public bool EsCheck
        {
            get { return _esCheck; }
            set { _esCheck = value; }
        }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember]
        public IList<SucursalDTO> Sucursales
        {
            get { return _sucursales; }
            set { _sucursales = value; }
        }

        [DataMember]
        public IList<Contacto> Contactos
        {
            get { return _contactos; }
            set { _contactos = value; }
        }

        [DataMember]
        public Direccion Direccion
        {
            get { return _direccion; }
            set { _direccion = value; }
        }

        [DataMember]
        public IList<SubModulo> Modulos
        {
            get { return _modulos; }
            set { _modulos = value; }
        }

        [DataMember]
        public string Rfc
        {
            get { return _rfc; }
            set { _rfc = value; }
        }

        [DataMember]
        public string Curp
        {
            get { return _curp; }
            set { _curp = value; }
        }

        [DataMember]
        public string NombreLogotipo
        {
            get { return _nombreLogotipo; }
            set { _nombreLogotipo = value; }
        }

        [DataMember]
        public string Lema
        {
            get { return _lema; }
            set { _lema = value; }
        }

        #endregion

    }

    /// <summary>
    /// The smallest company shape: only Id, Clave and Nombre.
    /// </summary>
    [DataContract]
    public class EmpresaSesion
    {
        #region Campos
        public EmpresaSesion() { }
        private int _id;
        private int _clave;
        private string _nombre;
        #endregion

        #region Propiedades
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        #endregion
    }

    /// <summary>
    /// A user level entry with an Id, a Clave and a name.
    /// </summary>
    [DataContract]
    public class NivelUsuario
    {
        #region Campos
        private Int32 _id;
        private Int32 _clave;
        private string _nombre;
        #endregion

        #region Propiedades
        [DataMember]
        public Int32 Id
        {
            get { return this._id; }
            set { this._id = value; }
        }

        [DataMember]
        public Int32 Clave
        {
            get { return this._clave; }
            set { this._clave = value; }
        }

        [DataMember]
        public string Nombre
        {
            get { return this._nombre; }
            set { this._nombre = value; }
        }
        #endregion

        #region Constructores
        public NivelUsuario() { }

        /// <summary>
        /// Sets the three fields directly. The parameterless constructor leaves them at 0, 0 and
        /// null.
        /// </summary>
        public NivelUsuario(int id, int clave, string nombre)
        {
            _id = id;
            _clave = clave;
            _nombre = nombre; 
        }
        #endregion
    }

    /// <summary>
    /// A catalog entry with virtual members, so a subclass can override any of them.
    /// </summary>
    [DataContract]
    public class EsquemaCFD
    {
        #region Campos
        private int _id;
        private int _clave;
        private string _nombre;
        #endregion

        #region Propiedades
        [DataMember]
        public virtual int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public virtual int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        [DataMember]
        public virtual string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        #endregion

        #region Constructores
        public EsquemaCFD()
        { }
        #endregion
    }

    /// <summary>
    /// Unlike the other types here, this one has no [DataContract] attribute, though its properties
    /// carry [DataMember].
    /// </summary>
    public class EfectoCFD
    {
        private int _id;
        /// <summary>
        /// This Clave is a string, whereas in every other type here Clave is an int.
        /// </summary>
        private string _clave;
        private string _nombre;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
    }
}
