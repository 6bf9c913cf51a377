/*
 * Models a deposit confirmation with a user and a nullable timestamp for each step: request,
 * response, confirmation, authorization, printing, reprinting, deletion, reactivation and
 * transfer. It also carries Puede* permission flags and links to a sale, a cut breakdown, a
 * payment movement, a partial delivery and a transfer as plain long ids. The render region adds
 * string properties that flatten the related objects into display text. Those properties have no
 * [DataMember], so they are left out of serialization. ListaConfirmacionDeposito holds instances
 * in an observable collection.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Data.SqlClient;
using NHibernate;
using NHibernate.Cfg;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ConfirmacionDeposito
    {
        #region Atributos
        private long _id;
        private int _clave;
        /// <summary>
        /// An integer code whose values are not defined in this class. No transitions are enforced,
        /// so any int is accepted.
        /// </summary>
        private int _estado;
        /// <summary>
        /// Cuenta is read by CuentaRender; Movimiento is carried but no render property reads it.
        /// </summary>
        private ConfirmacionDepositoCuenta _cuenta;
        private ConfirmacionDepositoMovimiento _movimiento;
        /// <summary>
        /// Every date field in this class is nullable, so an unset step reads as null. No render
        /// property formats these dates.
        /// </summary>
        private DateTime? _fecha;
        private string _serie;
        private long _folio;
        private decimal _importe;
        private MetodoPago _formaPago;
        /// <summary>
        /// Cliente, Empresa and Sucursal are DTO references read by the matching render properties.
        /// Each of those properties returns empty text when its reference is null.
        /// </summary>
        private ClienteDTO _cliente;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private string _observaciones;
        private int _idEntrega;
        private string _formaPagoFolio;
        private UsuarioDTO _usuario;
        private DateTime? _fechaSolicitud;
        private DateTime? _fechaRespuesta;
        private string _respuesta;
        private UsuarioDTO _usuarioConfirma;
        /// <summary>
        /// Impresa and the print dates and users are set independently. Marking the deposit printed
        /// does not fill FechaImpresion or UsuarioImprime.
        /// </summary>
        private bool _impresa;
        private DateTime? _fechaImpresion;
        private DateTime? _fechaReImpresion;
        private DateTime? _fechaAplicacion;
        private string _archivoAdjunto;
        private string _archivoAdjuntoRuta;
        private UsuarioDTO _usuarioAutoriza;
        private UsuarioDTO _usuarioImprime;
        private UsuarioDTO _usuarioReImprime;
        private UsuarioDTO _usuarioElimina;
        private DateTime? _fechaAutoriza;
        private DateTime? _fechaElimina;
        private UsuarioDTO _usuarioReactiva;
        private DateTime? _fechaReactiva;
        private string _justificacion;
        /// <summary>
        /// Eliminado and Autorizado are plain booleans. Nothing links them to the matching users
        /// and dates, or to each other.
        /// </summary>
        private bool _eliminado;
        private bool _usadoEnModulo;
        /// <summary>
        /// The linked ids are longs that read 0 until assigned. Nothing here tells a 0 apart from a
        /// real id.
        /// </summary>
        private long _idVenta;
        private long _idDesgloseCorte;
        private long _idMovimientoPago;
        private long _idEntregaParcial;
        private long _idTransfiere;
        private bool _autorizado;
        /// <summary>
        /// The Puede* flags only record permissions. No member of this class consults them before
        /// other properties are changed.
        /// </summary>
        private bool _puedeEliminar;
        private bool _puedeTransferir;
        private bool _puedeImprimir;
        private bool _puedeAutorizar;
        private bool _puedeCopiar;
        private bool _puedeReactivar;
        /// <summary>
        /// Only FormaPagoRender reads Cajero, and it prints it just before FormaPagoFolio.
        /// </summary>
        private string _cajero;
        private DateTime? _fechaVencimiento;
        private UsuarioDTO _usuarioTransfiere;
        private DateTime? _fechaTransfiere;
        #endregion

        #region Propiedades

        [DataMember]
        public long Id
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
        public int Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }
        [DataMember]
        public ConfirmacionDepositoCuenta Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; }
        }
        [DataMember]
        public ConfirmacionDepositoMovimiento Movimiento
        {
            get { return _movimiento; }
            set { _movimiento = value; }
        }
        [DataMember]
        public DateTime? Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        [DataMember]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        [DataMember]
        public MetodoPago FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }
        [DataMember]
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }
        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        [DataMember]
        public int IdEntrega
        {
            get { return _idEntrega; }
            set { _idEntrega = value; }
        }
        [DataMember]
        public string FormaPagoFolio
        {
            get { return _formaPagoFolio; }
            set { _formaPagoFolio = value; }
        }
        [DataMember]
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }
        [DataMember]
        public DateTime? FechaSolicitud
        {
            get { return _fechaSolicitud; }
            set { _fechaSolicitud = value; }
        }
        [DataMember]
        public DateTime? FechaRespuesta
        {
            get { return _fechaRespuesta; }
            set { _fechaRespuesta = value; }
        }

        [DataMember]
        public string Respuesta
        {
            get { return _respuesta; }
            set { _respuesta = value; }
        }
        [DataMember]
        public UsuarioDTO UsuarioConfirma
        {
            get { return _usuarioConfirma; }
            set { _usuarioConfirma = value; }
        }

        [DataMember]
        public bool Impresa
        {
            get { return _impresa; }
            set { _impresa = value; }
        }
        [DataMember]
        public DateTime? FechaImpresion
        {
            get { return _fechaImpresion; }
            set { _fechaImpresion = value; }
        }
        [DataMember]
        public DateTime? FechaReImpresion
        {
            get { return _fechaReImpresion; }
            set { _fechaReImpresion = value; }
        }

        [DataMember]
        public DateTime? FechaAplicacion
        {
            get { return _fechaAplicacion; }
            set { _fechaAplicacion = value; }
        }

        [DataMember]
        public string ArchivoAdjunto
        {
            get { return _archivoAdjunto; }
            set { _archivoAdjunto = value; }
        }
        [DataMember]
        public string ArchivoAdjuntoRuta
        {
            get { return _archivoAdjuntoRuta; }
            set { _archivoAdjuntoRuta = value; }
        }
        [DataMember]
        public UsuarioDTO UsuarioAutoriza
        {
            get { return _usuarioAutoriza; }
            set { _usuarioAutoriza = value; }
        }
        [DataMember]
        public UsuarioDTO UsuarioImprime
        {
            get { return _usuarioImprime; }
            set { _usuarioImprime = value; }
        }
        [DataMember]
        public UsuarioDTO UsuarioReImprime
        {
            get { return _usuarioReImprime; }
            set { _usuarioReImprime = value; }
        }
        [DataMember]
        public UsuarioDTO UsuarioElimina
        {
            get { return _usuarioElimina; }
            set { _usuarioElimina = value; }
        }
        [DataMember]
        public DateTime? FechaAutoriza
        {
            get { return _fechaAutoriza; }
            set { _fechaAutoriza = value; }
        }
        [DataMember]
        public DateTime? FechaElimina
        {
            get { return _fechaElimina; }
            set { _fechaElimina = value; }
        }
        [DataMember]
        public UsuarioDTO UsuarioReactiva
        {
            get { return _usuarioReactiva; }
            set { _usuarioReactiva = value; }
        }

        [DataMember]
        public DateTime? FechaReactiva
        {
            get { return _fechaReactiva; }
            set { _fechaReactiva = value; }
        }

        [DataMember]
        public string Justificacion
        {
            get { return _justificacion; }
            set { _justificacion = value; }
        }

        [DataMember]
        public bool Eliminado
        {
            get { return _eliminado; }
            set { _eliminado = value; }
        }

        [DataMember]
        public bool UsadoEnModulo
        {
            get { return _usadoEnModulo; }
            set { _usadoEnModulo = value; }
        }

        [DataMember]
        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }

        [DataMember]
        public long IdDesgloseCorte
        {
            get { return _idDesgloseCorte; }
            set { _idDesgloseCorte = value; }
        }

        [DataMember]
        public long IdMovimientoPago
        {
            get { return _idMovimientoPago; }
            set { _idMovimientoPago = value; }
        }

        [DataMember]
        public long IdEntregaParcial
        {
            get { return _idEntregaParcial; }
            set { _idEntregaParcial = value; }
        }

        [DataMember]
        public long IdTransfiere
        {
            get { return _idTransfiere; }
            set { _idTransfiere = value; }
        }

        [DataMember]
        public bool Autorizado
        {
            get { return _autorizado; }
            set { _autorizado = value; }
        }

        [DataMember]
        public bool PuedeEliminar
        {
            get { return _puedeEliminar; }
            set { _puedeEliminar = value; }
        }

        [DataMember]
        public bool PuedeTransferir
        {
            get { return _puedeTransferir; }
            set { _puedeTransferir = value; }
        }
        [DataMember]
        public bool PuedeImprimir
        {
            get { return _puedeImprimir; }
            set { _puedeImprimir = value; }
        }
        [DataMember]
        public bool PuedeAutorizar
        {
            get { return _puedeAutorizar; }
            set { _puedeAutorizar = value; }
        }
        [DataMember]
        public bool PuedeCopiar
        {
            get { return _puedeCopiar; }
            set { _puedeCopiar = value; }
        }
        [DataMember]
        public bool PuedeReactivar
        {
            get { return _puedeReactivar; }
            set { _puedeReactivar = value; }
        }

        [DataMember]
        public string Cajero
        {
            get { return _cajero; }
            set { _cajero = value; }
        }
        [DataMember]
        public DateTime? FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; }
        }

        [DataMember]
        public UsuarioDTO UsuarioTransfiere
        {
            get { return _usuarioTransfiere; }
            set { _usuarioTransfiere = value; }
        }

        [DataMember]
        public DateTime? FechaTransfiere
        {
            get { return _fechaTransfiere; }
            set { _fechaTransfiere = value; }
        }

        #endregion

        #region render
        /// <summary>
        /// Returns Empresa.Nombre, or an empty string when Empresa is null. A null Nombre also
        /// yields empty text, because string.Format renders null arguments as empty.
        /// </summary>
        public string EmpresaRender
        {
            get
            {
                string resultado = "";

                if (Empresa != null)
                {
                    resultado = string.Format("{0}", Empresa.Nombre);
                }

                return resultado;
            }
            // The empty setter discards any assigned value, so the getter always recomputes from
            // Empresa. Every render property below follows the same pattern.
            set
            {
            }
        }
        /// <summary>
        /// Ignores the instance and returns the current local time each time it is read, on a
        /// 12-hour clock with the culture's AM/PM designator. For example, 14:05 reads as 02:05
        /// followed by the PM marker. Two reads during one report can therefore differ.
        /// </summary>
        public string FechaReporte
        {
            get
            {
                return DateTime.Now.ToString("dd/MM/yyyy hh:mm tt");
            }
            set
            {
            }
        }

        /// <summary>
        /// Joins Sucursal.Clave and Nombre with one space, or returns empty when Sucursal is null.
        /// A null Nombre leaves a trailing space after the clave.
        /// </summary>
        public string SucursalRender
        {
            get
            {
                string resultado = "";

                if (Sucursal != null)
                {
                    resultado = string.Format("{0} {1}", Sucursal.Clave, Sucursal.Nombre);
                }

                return resultado;
            }
            set
            {
            }
        }

        /// <summary>
        /// Concatenates Serie and Folio with no separator and no null check. Serie "A" with Folio
        /// 15 gives "A15", a null Serie gives just "15", and an unset Folio shows as "0".
        /// </summary>
        public string SerieFolioRender
        {
            get
            {
                string resultado = "";

                resultado = string.Format("{0}{1}", Serie, Folio);

                return resultado;
            }
            set
            {

            }
        }

        /// <summary>
        /// Uses the same clave-space-name layout as SucursalRender, here taken from Usuario.
        /// UsuarioConfirmaRender and ClienteRender below follow it too.
        /// </summary>
        public string UsuarioRender
        {
            get
            {
                string resultado = "";

                if (Usuario != null)
                {
                    resultado = string.Format("{0} {1}", Usuario.Clave, Usuario.Nombre);
                }

                return resultado;
            }
            set
            {
            }
        }

        /// <summary>
        /// Shows only Cuenta.Nombre, with no clave, or empty text when Cuenta is null.
        /// </summary>
        public string CuentaRender
        {
            get
            {
                string resultado = "";

                if (Cuenta != null)
                {
                    resultado = string.Format("{0}", Cuenta.Nombre);                    
                }

                return resultado;
            }
            set
            {
            }
        }

        /// <summary>
        /// Builds the FormaPago clave and name, then appends Cajero and FormaPagoFolio. With clave
        /// 3, name "Cheque", Cajero "C1" and folio "778" it yields "3 Cheque C1 778". A null Cajero
        /// leaves two spaces before the folio, and a null FormaPago returns empty even when a folio
        /// is set.
        /// </summary>
        public string FormaPagoRender
        {
            get
            {
                string resultado = "";

                if (FormaPago != null)
                {
                    resultado = string.Format("{0} {1}", FormaPago.Clave, FormaPago.Nombre);
                    // IsNullOrEmpty treats both null and "" as no folio. A folio made only of
                    // spaces still counts and is appended.
                    if (!string.IsNullOrEmpty(FormaPagoFolio))
                    {
                        resultado += string.Format(" {0} {1}", Cajero, FormaPagoFolio);
                    }
                }
                

                return resultado;
            }
            set
            {
            }
        }
        /// <summary>
        /// The same layout for UsuarioConfirma; empty when it is null.
        /// </summary>
        public string UsuarioConfirmaRender
        {
            get
            {
                string resultado = "";

                if (UsuarioConfirma != null)
                {
                    resultado = string.Format("{0} {1}", UsuarioConfirma.Clave, UsuarioConfirma.Nombre);
                }

                return resultado;
            }
            set
            {
            }
        }

        public string ClienteRender
        {
            get
            {
                string resultado = "";

                if (Cliente != null)
                {
                    resultado = string.Format("{0} {1}", Cliente.Clave, Cliente.Nombre);
                }

                return resultado;
            }
            set
            {
            }
        }
        #endregion render
    }

    /// <summary>
    /// Adds no members. The collection raises CollectionChanged on add, remove and replace, but not
    /// when a property of a contained deposit changes, because ConfirmacionDeposito raises no
    /// property notifications.
    /// </summary>
    public class ListaConfirmacionDeposito : System.Collections.ObjectModel.ObservableCollection<ConfirmacionDeposito>
    {
    }
}
