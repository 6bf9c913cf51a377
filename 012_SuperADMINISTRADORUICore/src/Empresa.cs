/*
 * Models a company record for data binding, with the settings grouped into Empresa and two smaller
 * records. Empresa holds identity, tax ids, legal representative, certificate files, Pac settings,
 * processing-date limits and nested objects, and each of its setters passes the property's name to
 * RaisePropertyChange from the PropertyChange base. Its constructor creates the general info,
 * class, address and contact list up front. A Render region then turns those values into display
 * strings for combos and reports. EmpresaDTO is a lighter company record with branches, logo and
 * motto, and EmpresaSesion is a plain id, key and name record with no notification. Empresa points
 * to an EmpresaDTO, and EmpresaDTO to an EmpresaSesion, through their CodigoCatalogoEmpresa
 * properties.
 */
using System.Collections.ObjectModel;
using System;
using System.Linq;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Bindable company record. Every setter stores the value and then calls RaisePropertyChange
    /// with a string literal of the property's name, with no equality check, so assigning the same
    /// value again still notifies. Renaming a property means changing its literal too.
    /// </summary>
    public class Empresa : PropertyChange
    {
        /// <summary>
        /// Creates the InformacionGenerica, ClaseEmpresa, Direccion and ListaContacto objects so
        /// that bindings and the render properties find objects instead of null on a new instance.
        /// Modulos, ListaDePrecio, DireccionSAT and CodigoCatalogoEmpresa are not created here and
        /// stay null until assigned. These assignments go through the property setters, so each one
        /// also calls RaisePropertyChange during construction.
        /// </summary>
        public Empresa()
        {
            if (InformacionGenerica == null)
            {
                InformacionGenerica = new InformacionGenerica();
            }
            if (Clase == null)
            {
                Clase = new ClaseEmpresa();
            }
            // Direccion is virtual, so this check and assignment run through any override before a
            // derived class's own constructor body has run.
            if (Direccion == null)
            {
                Direccion = new Direccion();
            }
            if (Contactos == null)
            {
                Contactos = new ListaContacto();
            }
        }

        /// <summary>
        /// Backing fields for the properties below. All start at their type default (0, false or
        /// null), except _claveCIEC and _nombreTimbrar, which start as empty strings.
        /// </summary>
        private Int32 _id;
        private Int32 _clave;
        private string _nombre;
        private bool _esDemo;
        private string _tipoModulos;
        private ListaSubModulo _modulos;
        private Int32 _numeroEstaciones;
        private ClaseEmpresa _clase;
        /// <summary>
        /// The date limits are nullable, so an unset date reads as null rather than
        /// DateTime.MinValue, and callers must check HasValue before using them.
        /// </summary>
        private DateTime? _fechaMinimaProceso;
        private DateTime? _fechaMinimaProcesoCXP;
        private string _zonaHoraria;
        private string _claveAcceso;
        private string _claveAccesoEnc;
        private bool _recordar;
        private string _rfc;
        private string _curp;
        private string _repApellidoPaterno;
        private string _repApellidoMaterno;
        private string _repNombre;
        private string _repRfc;
        private string _repCurp;
        /// <summary>
        /// Starting at "" means ClaveCIEC reads as an empty string, not null, on a new instance.
        /// </summary>
        private string _claveCIEC="";
        private InformacionGenerica _informacionGenerica;
        private bool _validoRFCEmpresa;
        private bool _validoRFCRepresentanteLegal;
        private Direccion _direccion;
        private ListaContacto _contactos;
        private bool _esCheck;
        private bool _noGrabarArchivos;
        private ListaDePrecio _listaDePrecio;
        private DireccionSAT _direccionSAT;
        private bool _actualizaFechaMinimaProceso;
        private int _diasRestarFechaMinima;
        private int _diasRestarFechaMinimaCXP;
        private bool _usarCfdi33;
        private bool _emiteMasDe500CFDIPorDia;
        private DateTime? _fechaActivoVersion33;
        private bool _noManejaAnticiposCXC;
        private string _contrasenaClavePrivada;
        private string _certificado;
        private string _clavePrivada;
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
        /// <summary>
        /// Unlike the other fields this one is public, so code that writes it directly skips the
        /// NumeroUsuariosMoviles setter and its RaisePropertyChange call.
        /// </summary>
        public int _numeroUsuariosMoviles;
        private bool _noPermitirCancelar;
        private string _nombreFielCer;
        private string _nombreFielKey;
        private string _contrasenaFiel;
        /// <summary>
        /// Held as a string, while the mobile user count is an int; nothing in this class parses or
        /// checks it.
        /// </summary>
        private string _numeroUsuariosCorporativos;
        private string _apiKeyGoogle;
        private string _horaBloqueo;
        /// <summary>
        /// Starts as "" so NombreTimbrar is never null until something assigns null.
        /// </summary>
        private string _nombreTimbrar="";
        private bool _usaCFDI40;
        private string _nombreConvenioResguardo;
        private bool _actualizaFechaMinimaProcesoContabilidad;
        private int _diasRestarFechaMinimaContabilidad;
        private DateTime? _fechaMinimaProcesoContabilidad;
        /// <summary>
        /// Typed as EmpresaDTO; the DTO in turn refers to an EmpresaSesion through its own
        /// CodigoCatalogoEmpresa.
        /// </summary>
        private EmpresaDTO _codigoCatalogoEmpresa;

        public string NombreConvenioResguardo
        {
            get { return _nombreConvenioResguardo; }
            set { _nombreConvenioResguardo = value;
            RaisePropertyChange("NombreConvenioResguardo");
            }
        }

        public string NombreTimbrar
        {
            get { return _nombreTimbrar; }
            set { _nombreTimbrar = value;
            RaisePropertyChange("NombreTimbrar");
            }
        }
        /// <summary>
        /// UsaCFDI40 and UsarCfdi33 are independent flags, and nothing in this class keeps them
        /// from both being true or both false.
        /// </summary>
        public bool UsaCFDI40
        {
            get { return _usaCFDI40; }
            set { _usaCFDI40 = value;
            RaisePropertyChange("UsaCFDI40");
            }
        }

        public string HoraBloqueo
        {
            get { return _horaBloqueo; }
            set { _horaBloqueo = value;
            RaisePropertyChange("HoraBloqueo");
            }
        }

        /// <summary>
        /// Together with DiasRestarFechaMinimaContabilidad and FechaMinimaProcesoContabilidad, this
        /// mirrors the general and CXP date-limit settings for a third area. All three values are
        /// only stored here; no code in this class derives one from another.
        /// </summary>
        public bool ActualizaFechaMinimaProcesoContabilidad
        {
            get { return _actualizaFechaMinimaProcesoContabilidad; }
            set
            {
                _actualizaFechaMinimaProcesoContabilidad = value;
            RaisePropertyChange("ActualizaFechaMinimaProcesoContabilidad");
            }
        }

        public int DiasRestarFechaMinimaContabilidad
        {
            get { return _diasRestarFechaMinimaContabilidad; }
            set { _diasRestarFechaMinimaContabilidad = value;
            RaisePropertyChange("DiasRestarFechaMinimaContabilidad");
            }
        }

        public string ApiKeyGoogle
        {
            get { return _apiKeyGoogle; }
            set { _apiKeyGoogle = value;
            RaisePropertyChange("ApiKeyGoogle");
            }
        }

        public string NumeroUsuariosCorporativos
        {
            get { return _numeroUsuariosCorporativos; }
            set { _numeroUsuariosCorporativos = value;
            RaisePropertyChange("NumeroUsuariosCorporativos");
            }
        }

        public string ContrasenaFiel
        {
            get { return _contrasenaFiel; }
            set
            {
                _contrasenaFiel = value;
            RaisePropertyChange("ContrasenaFiel");
            }
        }

        public string NombreFielKey
        {
            get { return _nombreFielKey; }
            set { _nombreFielKey = value;
            RaisePropertyChange("NombreFielKey");
            }
        }

        public string NombreFielCer
        {
            get { return _nombreFielCer; }
            set { _nombreFielCer = value;
            RaisePropertyChange("NombreFielCer");
            }
        }

        public bool NoPermitirCancelar
        {
            get { return _noPermitirCancelar; }
            set { _noPermitirCancelar = value;
            RaisePropertyChange("NoPermitirCancelar");
            }
        }

        /// <summary>
        /// Reads and writes the public _numeroUsuariosMoviles field, so a direct write to the field
        /// is seen here but is not announced.
        /// </summary>
        public int NumeroUsuariosMoviles
        {
            get { return _numeroUsuariosMoviles; }
            set { _numeroUsuariosMoviles = value;
            RaisePropertyChange("NumeroUsuariosMoviles");
            }
        }

        public string TokenInfinito
        {
            get { return _tokenInfinito; }
            set { _tokenInfinito = value;
            RaisePropertyChange("TokenInfinito");
            }
        }

        public bool NoPermitirTimbrarCFDI
        {
            get { return _noPermitirTimbrarCFDI; }
            set { _noPermitirTimbrarCFDI = value;
            RaisePropertyChange("NoPermitirTimbrarCFDI");
            }
        }

        public bool AplicaEstimuloFronterizo
        {
            get { return _aplicaEstimuloFronterizo; }
            set { _aplicaEstimuloFronterizo = value;
            RaisePropertyChange("AplicaEstimuloFronterizo");
            }
        }

        public bool TieneFiel
        {
            get { return _tieneFiel; }
            set { _tieneFiel = value;
            RaisePropertyChange("TieneFiel");
            }
        }

        public DateTime? FechaFinVigenciaCSD
        {
            get { return _fechaFinVigenciaCSD; }
            set { _fechaFinVigenciaCSD = value;
            RaisePropertyChange("FechaFinVigenciaCSD");
            }
        }

        public DateTime? FechaInicioVigenciaCSD
        {
            get { return _fechaInicioVigenciaCSD; }
            set { _fechaInicioVigenciaCSD = value;
            RaisePropertyChange("FechaInicioVigenciaCSD");
            }
        }

        /// <summary>
        /// Pac through PacUnoSeleccionado form one group of settings, and Pac2 through
        /// PacDosSeleccionado form a second, parallel group. The two Seleccionado flags are
        /// separate booleans, and this class does not keep exactly one of them true.
        /// </summary>
        public int Pac
        {
            get { return _pac; }
            set { _pac = value;
            RaisePropertyChange("Pac");
            }
        }

        public string UsuarioPac
        {
            get { return _usuarioPac; }
            set
            {
                _usuarioPac = value;
            RaisePropertyChange("UsuarioPac");
            }
        }

        public string UsuarioPassPac
        {
            get { return _usuarioPassPac; }
            set { _usuarioPassPac = value;
            RaisePropertyChange("UsuarioPassPac");
            }
        }

        public bool UsarDatosPruebaPAC
        {
            get { return _UsarDatosPruebaPAC; }
            set { _UsarDatosPruebaPAC = value;
            RaisePropertyChange("UsarDatosPruebaPAC");
            }
        }

        public bool PacUnoSeleccionado
        {
            get { return _pacUnoSeleccionado; }
            set { _pacUnoSeleccionado = value;
            RaisePropertyChange("PacUnoSeleccionado");
            }
        }

        /// <summary>
        /// Second group's counterpart of Pac; changing one group never changes the other.
        /// </summary>
        public int Pac2
        {
            get { return _pac2; }
            set { _pac2 = value;
            RaisePropertyChange("Pac2");
            }
        }

        public string UsuarioPac2
        {
            get { return _usuarioPac2; }
            set { _usuarioPac2 = value;
            RaisePropertyChange("UsuarioPac2");
            }
        }

        public string UsuarioPassPac2
        {
            get { return _usuarioPassPac2; }
            set {
                _usuarioPassPac2 = value;
            RaisePropertyChange("UsuarioPassPac2");
            }
        }

        public bool UsarDatosPruebaPAC2
        {
            get { return _usarDatosPruebaPAC2; }
            set { _usarDatosPruebaPAC2 = value;
            RaisePropertyChange("UsarDatosPruebaPAC2");
            }
        }

        public bool PacDosSeleccionado
        {
            get { return _pacDosSeleccionado; }
            set { _pacDosSeleccionado = value;
            RaisePropertyChange("PacDosSeleccionado");
            }
        }

        /// <summary>
        /// ClavePrivada, Certificado and ContrasenaClavePrivada are held as plain strings, and this
        /// class does no decoding or validation of them. FechaInicioVigenciaCSD and
        /// FechaFinVigenciaCSD are likewise stored without any check against these values.
        /// </summary>
        public string ClavePrivada
        {
            get { return _clavePrivada; }
            set { _clavePrivada = value;
            RaisePropertyChange("ClavePrivada");
            }
        }

        public string Certificado
        {
            get { return _certificado; }
            set { _certificado = value;
            RaisePropertyChange("Certificado");
            }
        }

        public string ContrasenaClavePrivada
        {
            get { return _contrasenaClavePrivada; }
            set
            {
                _contrasenaClavePrivada = value;
            RaisePropertyChange("ContrasenaClavePrivada");
            }
        }

        public bool NoManejaAnticiposCXC
        {
            get { return _noManejaAnticiposCXC; }
            set { _noManejaAnticiposCXC = value;
            RaisePropertyChange("NoManejaAnticiposCXC");
            }
        }

        public DateTime? FechaActivoVersion33
        {
            get { return _fechaActivoVersion33; }
            set { _fechaActivoVersion33 = value;
            RaisePropertyChange("FechaActivoVersion33");
            }
        }

        public bool EmiteMasDe500CFDIPorDia
        {
            get { return _emiteMasDe500CFDIPorDia; }
            set { _emiteMasDe500CFDIPorDia = value;
            RaisePropertyChange("EmiteMasDe500CFDIPorDia");
            }
        }

        public bool UsarCfdi33
        {
            get { return _usarCfdi33; }
            set { _usarCfdi33 = value;
            RaisePropertyChange("UsarCfdi33");
            }
        }

        /// <summary>
        /// The DiasRestar counts are plain ints with no range check, and nothing in this class
        /// applies them to the FechaMinimaProceso dates.
        /// </summary>
        public bool ActualizaFechaMinimaProceso
        {
            get { return _actualizaFechaMinimaProceso; }
            set { _actualizaFechaMinimaProceso = value;
            RaisePropertyChange("ActualizaFechaMinimaProceso");
            }
        }

        public int DiasRestarFechaMinimaCXP
        {
            get { return _diasRestarFechaMinimaCXP; }
            set { _diasRestarFechaMinimaCXP = value;
            RaisePropertyChange("DiasRestarFechaMinimaCXP");
            }
        }

        public int DiasRestarFechaMinima
        {
            get { return _diasRestarFechaMinima; }
            set { _diasRestarFechaMinima = value;
            RaisePropertyChange("DiasRestarFechaMinima");
            }
        }

        public string ZonaHoraria
        {
            get { return _zonaHoraria; }
            set { _zonaHoraria = value;
            RaisePropertyChange("ZonaHoraria");
            }
        }

        public DateTime? FechaMinimaProcesoContabilidad
        {
            get { return _fechaMinimaProcesoContabilidad; }
            set { _fechaMinimaProcesoContabilidad = value;
            RaisePropertyChange("FechaMinimaProcesoContabilidad");
            }
        }

        public DateTime? FechaMinimaProcesoCXP
        {
            get { return _fechaMinimaProcesoCXP; }
            set { _fechaMinimaProcesoCXP = value;
            RaisePropertyChange("FechaMinimaProcesoCXP");
            }
        }

        /// <summary>
        /// Null until assigned, because the constructor does not create it.
        /// </summary>
        public EmpresaDTO CodigoCatalogoEmpresa
        {
            get { return _codigoCatalogoEmpresa; }
            set { _codigoCatalogoEmpresa = value;
            RaisePropertyChange("CodigoCatalogoEmpresa");
            }
        }

        public string ClaveCIEC
        {
            get { return _claveCIEC; }
            set { _claveCIEC = value;
            RaisePropertyChange("ClaveCIEC");
            }
        }

        public bool EsCheck
        {
            get { return _esCheck;}
            set
            {
                _esCheck = value;
            RaisePropertyChange("EsCheck");
            }
        }

        public Int32 Id
        {
            get { return _id; }
            set { _id = value;
            RaisePropertyChange("Id");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value;
            RaisePropertyChange("Nombre");
            }
        }

        public Int32 Clave
        {
            get { return _clave; }
            set { _clave = value;
            RaisePropertyChange("Clave");
            }
        }

        public bool EsDemo
        {
            get { return _esDemo; }
            set { _esDemo = value;
            RaisePropertyChange("EsDemo");
            }
        }

        /// <summary>
        /// Never reads below 1: a stored value of 0 or -3 reads back as 1, while 5 reads as 5. The
        /// setter stores the raw value, so a bound control that writes 0 will read 1 on its next
        /// refresh.
        /// </summary>
        public Int32 NumeroEstaciones
        {
            get
            {
                if (_numeroEstaciones <= 0)
                {
                    return 1;
                }
                return _numeroEstaciones;
            }
            set { _numeroEstaciones = value;
            RaisePropertyChange("NumeroEstaciones");
            }
        }

        public string TipoModulos
        {
            get { return _tipoModulos; }
            set
            {
                _tipoModulos = value;
            RaisePropertyChange("TipoModulos");
            }
        }

        public ClaseEmpresa Clase
        {
            get { return _clase; }
            set { _clase = value;
            RaisePropertyChange("Clase");
            }
        }

        public DateTime? FechaMinimaProceso
        {
            get { return _fechaMinimaProceso; }
            set
            {
                _fechaMinimaProceso = value;
            RaisePropertyChange("FechaMinimaProceso");
            }
        }

        /// <summary>
        /// ClaveAcceso and ClaveAccesoEnc are separate fields, and setting one does not update the
        /// other.
        /// </summary>
        public string ClaveAcceso
        {
            get { return _claveAcceso; }
            set
            {
                _claveAcceso = value;
            RaisePropertyChange("ClaveAcceso");
            }
        }

        public string ClaveAccesoEnc
        {
            get { return _claveAccesoEnc; }
            set
            {
                _claveAccesoEnc = value;
            RaisePropertyChange("ClaveAccesoEnc");
            }
        }

        public bool Recordar
        {
            get { return _recordar; }
            set { _recordar = value;
            RaisePropertyChange("Recordar");
            }
        }

        /// <summary>
        /// Setting Rfc or RepRfc does not reset ValidoRFCEmpresa or ValidoRFCRepresentanteLegal;
        /// the caller has to keep those flags in step.
        /// </summary>
        public string Rfc
        {
            get { return _rfc; }
            set { _rfc = value;
            RaisePropertyChange("Rfc");
            }
        }

        public string Curp
        {
            get { return _curp; }
            set
            {
                _curp = value;
            RaisePropertyChange("Curp");
            }
        }

        public string RepApellidoPaterno
        {
            get { return _repApellidoPaterno; }
            set { _repApellidoPaterno = value;
            RaisePropertyChange("RepApellidoPaterno");
            }
        }

        public string RepApellidoMaterno
        {
            get { return _repApellidoMaterno; }
            set { _repApellidoMaterno = value;
            RaisePropertyChange("RepApellidoMaterno");
            }
        }

        public string RepNombre
        {
            get { return _repNombre; }
            set { _repNombre = value;
            RaisePropertyChange("RepNombre");
            }
        }

        public string RepRfc
        {
            get { return _repRfc; }
            set { _repRfc = value;
            RaisePropertyChange("RepRfc");
            }
        }

        public string RepCurp
        {
            get { return _repCurp; }
            set { _repCurp = value;
            RaisePropertyChange("RepCurp");
            }
        }

        public InformacionGenerica InformacionGenerica
        {
            get { return _informacionGenerica; }
            set { _informacionGenerica = value;
            RaisePropertyChange("InformacionGenerica");
            }
        }

        /// <summary>
        /// Not created by the constructor, so it is null on a new instance, and ModulosRender needs
        /// it set before it is read.
        /// </summary>
        public ListaSubModulo Modulos
        {
            get { return _modulos; }
            set { _modulos = value;
            RaisePropertyChange("Modulos");
            }
        }

        /// <summary>
        /// Stored result only; no check on Rfc is run here.
        /// </summary>
        public bool ValidoRFCEmpresa
        {
            get { return _validoRFCEmpresa; }
            set { _validoRFCEmpresa = value;
            RaisePropertyChange("ValidoRFCEmpresa");
            }
        }

        public bool ValidoRFCRepresentanteLegal
        {
            get { return _validoRFCRepresentanteLegal; }
            set { _validoRFCRepresentanteLegal = value;
            RaisePropertyChange("ValidoRFCRepresentanteLegal");
            }
        }

        /// <summary>
        /// Virtual, so a derived class can change what the constructor and CalleColoniaRender see
        /// as the address.
        /// </summary>
        public virtual Direccion Direccion
        {
            get { return _direccion; }
            set { _direccion = value;
            RaisePropertyChange("Direccion");
            }
        }

        /// <summary>
        /// Contacto1Render to Contacto3Render read positions 0 to 2 of this list, so the order of
        /// its items decides which contact appears in each slot.
        /// </summary>
        public ListaContacto Contactos
        {
            get { return _contactos; }
            set { _contactos = value;
            RaisePropertyChange("Contactos");
            }
        }

        public bool NoGrabarArchivos
        {
            get { return _noGrabarArchivos; }
            set { _noGrabarArchivos = value;
            RaisePropertyChange("NoGrabarArchivos");
            }
        }

        public ListaDePrecio ListaDePrecio
        {
            get { return _listaDePrecio; }
            set
            {
                _listaDePrecio = value;
            RaisePropertyChange("ListaDePrecio");
            }
        }

        /// <summary>
        /// Separate from Direccion and not created by the constructor, so it starts as null.
        /// </summary>
        public DireccionSAT DireccionSAT { get { return _direccionSAT; } set { _direccionSAT = value; RaisePropertyChange("DireccionSAT"); } }
        #region Render

        /// <summary>
        /// Reads the fields directly. Clave 12 with Nombre "Norte" gives "12 Norte", and a null
        /// name gives "12 ". Like the other render properties, it has no setter and no notification
        /// of its own, so setting Clave or Nombre does not announce a change under this name.
        /// </summary>
        public string EtiquetaCombo
        {
            get
            {
                return string.Format("{0} {1}", _clave, _nombre);
            }
        }
        /// <summary>
        /// RepNombre and RepRfc each get an extra trailing space before going into a format that
        /// already separates with spaces. For example, A, B, C, D, E becomes "A B C  D  E". Null
        /// parts still leave their spaces, because null plus " " is " ".
        /// </summary>
        public string RepresentanteLegalRender
        {
            get
            {
                return string.Format("{0} {1} {2} {3} {4}", RepApellidoPaterno, RepApellidoMaterno, RepNombre + " ", RepRfc + " ", RepCurp);
            }
        }

        /// <summary>
        /// Maps the flag to "Si" or "No" for display.
        /// </summary>
        public string EsDemoRender
        {
            get
            {
                if (_esDemo)
                {
                    return "Si";
                }
                else
                {
                    return "No";
                }
            }
        }

        /// <summary>
        /// Appends each module name followed by two spaces, then removes only the last character.
        /// So "Ventas" and "Compras" give "Ventas  Compras ", keeping one trailing space, and an
        /// empty list gives "".
        /// </summary>
        public string ModulosRender
        {
            get
            {
                string lista = string.Empty;
                // Iterates the backing field, so a Modulos value of null throws
                // NullReferenceException here.
                foreach (SubModulo sm in _modulos)
                {
                    lista += string.Format("{0}  ", sm.Nombre);
                }
                if (!string.IsNullOrEmpty(lista))
                {
                    // Runs only when at least one module was added, so Substring never gets a
                    // negative length.
                    lista = lista.Substring(0, lista.Length - 1);
                }
                return lista;
            }
        }

        /// <summary>
        /// Adds two spaces after every part that is not null and does not trim the end. For
        /// example, calle "Juarez", exterior "10", interior null and colonia "Centro" give "Juarez
        /// 10  Centro  ". A null Direccion gives "".
        /// </summary>
        public string CalleColoniaRender
        {
            get
            {
                if (this.Direccion != null)
                {
                    string calle = this.Direccion.Calle != null ? this.Direccion.Calle +"  ": "";
                    string noExt = this.Direccion.NumeroExterior != null ? this.Direccion.NumeroExterior+"  " : "";
                    string noInt = this.Direccion.NumeroInterior != null ? this.Direccion.NumeroInterior+"  " : "";
                    string colonia = this.Direccion.Colonia != null ?  this.Direccion.Colonia +"  " : "";
                    return string.Format("{0}{1}{2}{3}", calle, noExt, noInt, colonia);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Returns the first contact's ContactoFormatoReporte, or "" when the list is null or
        /// empty, so reports can always bind to a string.
        /// </summary>
        public string Contacto1Render
        {
            get
            {
                if(this.Contactos == null)
                {return "";}
                if(this.Contactos.Count == 0)
                {return "";}
                return this.Contactos[0].ContactoFormatoReporte;
            }
        }

        /// <summary>
        /// Same as Contacto1Render for the second contact; fewer than two contacts gives "".
        /// </summary>
        public string Contacto2Render
        {
            get
            {
                if (this.Contactos == null)
                {return "";}
                if (this.Contactos.Count < 2)
                {return "";}
                return this.Contactos[1].ContactoFormatoReporte;
            }
        }
        /// <summary>
        /// Same for the third contact; fewer than three contacts gives "".
        /// </summary>
        public string Contacto3Render
        {
            get
            {
                if (this.Contactos == null)
                { return ""; }
                if (this.Contactos.Count < 3)
                { return ""; }
                return this.Contactos[2].ContactoFormatoReporte;
            }
        }
        #endregion

    }
    /// <summary>
    /// Observable list of Empresa, so bound lists are told when items are added or removed.
    /// </summary>
    public class ListaEmpresa : ObservableCollection<Empresa> { }

    /// <summary>
    /// Lighter company record that adds branches, logo name and motto but has no certificate, Pac
    /// or date settings. Its setters call RaisePropertyChange the same way Empresa's do.
    /// </summary>
    public class EmpresaDTO : PropertyChange
    {
        private Int32 _id;
        private Int32 _clave;
        private string _nombre;
        private ListaSucursalDTO _sucursales;
        private ListaContacto _contactos;
        private ListaSubModulo _modulos;
        private Direccion _direccion;
        private string _rfc;
        private string _curp;
        private string _nombreLogotipo;
        private string _lema;
        private bool _esCheck;
        private ListaDePrecio _listaDePrecio;
        private string _apiKeyGoogle;
        private string _nombreConvenioResguardo;
        private string _nombreTimbrar = "";
        /// <summary>
        /// Here the catalog code is an EmpresaSesion, one level below Empresa's EmpresaDTO.
        /// </summary>
        private EmpresaSesion _codigoCatalogoEmpresa;

        #region getter / setter

        /// <summary>
        /// Unlike Empresa's constructor, this one creates no nested objects, so Sucursales,
        /// Contactos, Modulos, Direccion and ListaDePrecio stay null until assigned.
        /// </summary>
        public EmpresaDTO()
        {

        }

        public string NombreConvenioResguardo
        {
            get { return _nombreConvenioResguardo; }
            set { _nombreConvenioResguardo = value;
            RaisePropertyChange("NombreConvenioResguardo");
            }
        }

        public string NombreTimbrar
        {
            get { return _nombreTimbrar; }
            set
            {
                _nombreTimbrar = value;
            RaisePropertyChange("NombreTimbrar");
            }
        }

        public string ApiKeyGoogle
        {
            get { return _apiKeyGoogle; }
            set
            {
                _apiKeyGoogle = value;
            RaisePropertyChange("ApiKeyGoogle");
            }
        }

        public EmpresaSesion CodigoCatalogoEmpresa
        {
            get { return _codigoCatalogoEmpresa; }
            set
            {
                _codigoCatalogoEmpresa = value;
            RaisePropertyChange("CodigoCatalogoEmpresa");
            }
        }

        public ListaDePrecio ListaDePrecio
        {
            get { return _listaDePrecio; }
            set
            {
                _listaDePrecio = value;
            RaisePropertyChange("ListaDePrecio");
            }
        }

        public bool EsCheck
        {
            get { return _esCheck; }
            set
            {
                _esCheck = value;
            RaisePropertyChange("EsCheck");
            }
        }

        public Int32 Id
        {
            get { return _id; }
            set { _id = value;
            RaisePropertyChange("Id");
            }
        }

        public Int32 Clave
        {
            get { return _clave; }
            set { _clave = value;
            RaisePropertyChange("Clave");
            }
        }

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value;
            RaisePropertyChange("Nombre");
            }
        }

        public ListaSucursalDTO Sucursales
        {
            get { return _sucursales; }
            set { _sucursales = value;
            RaisePropertyChange("Sucursales");
            }
        }

        public ListaContacto Contactos
        {
            get { return _contactos; }
            set
            {
                _contactos = value;
            RaisePropertyChange("Contactos");
            }
        }

        public Direccion Direccion
        {
            get { return _direccion; }
            set { _direccion = value;
            RaisePropertyChange("Direccion");
            }
        }

        public ListaSubModulo Modulos
        {
            get { return _modulos; }
            set { _modulos = value;
            RaisePropertyChange("Modulos");
            }
        }

        public string Rfc
        {
            get { return _rfc; }
            set { _rfc = value;
            RaisePropertyChange("Rfc");
            }
        }

        public string Curp
        {
            get { return _curp; }
            set
            {
                _curp = value;
            RaisePropertyChange("Curp");
            }
        }

        public string NombreLogotipo
        {
            get { return _nombreLogotipo; }
            set
            {
                _nombreLogotipo = value;
            RaisePropertyChange("NombreLogotipo");
            }
        }

        public string Lema
        {
            get { return _lema; }
            set { _lema = value;
            RaisePropertyChange("Lema");
            }
        }

        #endregion

        #region render

        /// <summary>
        /// Shows only the name, while Empresa.EtiquetaCombo puts the clave in front.
        /// </summary>
        public string EtiquetaCombo
        {
            get
            {
                return _nombre;
            }
        }

        #endregion
    }

    /// <summary>
    /// Minimal id, clave and name record. It does not derive from PropertyChange and its setters
    /// call nothing, so changes to it are not announced.
    /// </summary>
    public class EmpresaSesion
    {
        private int _id;
        private int _clave;
        private string _nombre;
        public int Id { get { return _id; } set { _id = value; } }
        public int Clave { get { return _clave; } set { _clave = value; } }
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
    }
    /// <summary>
    /// Observable lists of EmpresaSesion and EmpresaDTO for binding.
    /// </summary>
    public class ListaEmpresaSesion : ObservableCollection<EmpresaSesion> { }
    public class ListaEmpresaDTO : ObservableCollection<EmpresaDTO> { }
}
