/*
 * Holds a PostProduccion record: company, branch, date and time, folio, shift, apply and cancel
 * stamps with the users involved, entry and exit concepts, and free-text notes. PostProduccion
 * does not derive from PropertyChange, and its setters only store the value, so a UI bound to it
 * will not see later changes unless it rebinds. The constructor creates empty company, branch and
 * concept objects so those four references can be used right away, while Turno and every
 * UsuarioDTO property start null. FechaRender is the only computed member, and it formats Fecha
 * for display.
 */
using System;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class PostProduccion 
    {
        #region Constructor
        
        /// <summary>
        /// The four checks run against fields that start null, so a new PostProduccion gets fresh
        /// EmpresaDTO and SucursalDTO objects and two separate ConceptoEntradaSalida instances.
        /// Callers may still set any of them to null afterwards, because the setters do no
        /// checking.
        /// </summary>
        public PostProduccion()
        {
            if (this.Empresa == null)
            {
                this.Empresa = new EmpresaDTO();
            }

            if (this.Sucursal == null)
            {
                this.Sucursal = new SucursalDTO();
            }

            // Entries and exits get separate instances, so editing one concept object never
            // changes the other.
            if (ConceptoESSalidas == null)
            {
                ConceptoESSalidas = new ConceptoEntradaSalida();
            }
            if (ConceptoESEntradas == null)
            {
                ConceptoESEntradas = new ConceptoEntradaSalida();
            }
        }
        #endregion

        #region Propredades

        private int _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        /// <summary>
        /// _fecha and _hora are separate DateTime values that nothing combines; the date part of
        /// _hora and the time part of _fecha are whatever the caller set.
        /// </summary>
        private DateTime _fecha;
        private DateTime _hora;
        private int _folio;        
        private string _trazabilidad;
        private ProduccionTurno _turno;
        /// <summary>
        /// _aplicada is independent of _fechaAplicada and _horaAplicada; the class does not require
        /// the stamps to be set when it is true, nor cleared when it is false.
        /// </summary>
        private bool _aplicada;
        private DateTime? _fechaAplicada;
        private DateTime? _horaAplicada;        
        private ConceptoEntradaSalida _conceptoESEntradas;
        private ConceptoEntradaSalida _conceptoESSalidas;
        /// <summary>
        /// Nullable cancellation stamps; null means no cancellation date or time has been recorded.
        /// </summary>
        private DateTime? _fechaCancelada;
        private DateTime? _horaCancelada;
        private string _observaciones;
        private UsuarioDTO _jefedeTurno;
        private UsuarioDTO _usuarioElabora;
        private UsuarioDTO _usuarioAplico;
        private UsuarioDTO _usuarioCancela;
        /// <summary>
        /// Free text with no link to Aplicada; nothing clears or requires it based on that flag.
        /// </summary>
        private string _razonesNoAplicada;

        #endregion
        
        #region Prpps

        public int Id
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
        public EmpresaDTO Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                _empresa = value;
            }
        }
        public SucursalDTO Sucursal
        {
            get
            {
                return _sucursal;
            }
            set
            {
                _sucursal = value;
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
        public DateTime Hora
        {
            get
            {
                return _hora;
            }
            set
            {
                _hora = value;
            }
        }
        public int Folio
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
        public string Trazabilidad
        {
            get
            {
                return _trazabilidad;
            }
            set
            {
                _trazabilidad = value;
            }
        }
        public ProduccionTurno Turno
        {
            get
            {
                return _turno;
            }
            set
            {
                _turno = value;
            }
        }
        public bool Aplicada
        {
            get
            {
                return _aplicada;
            }
            set
            {
                _aplicada = value;
            }
        }
        public DateTime? FechaAplicada
        {
            get
            {
                return _fechaAplicada;
            }
            set
            {
                _fechaAplicada = value;
            }
        }
        public DateTime? HoraAplicada
        {
            get
            {
                return _horaAplicada;
            }
            set
            {
                _horaAplicada = value;
            }
        }        
        public ConceptoEntradaSalida ConceptoESEntradas
        {
            get
            {
                return _conceptoESEntradas;
            }
            set
            {
                _conceptoESEntradas = value;
            }
        }
        public ConceptoEntradaSalida ConceptoESSalidas
        {
            get
            {
                return _conceptoESSalidas;
            }
            set
            {
                _conceptoESSalidas = value;
            }
        }
        public DateTime? FechaCancelada
        {
            get
            {
                return _fechaCancelada;
            }
            set
            {
                _fechaCancelada = value;
            }
        }
        public DateTime? HoraCancelada
        {
            get
            {
                return _horaCancelada;
            }
            set
            {
                _horaCancelada = value;
            }
        }
        public string Observaciones
        {
            get
            {
                return _observaciones;
            }
            set
            {
                _observaciones = value;
            }
        }
        public UsuarioDTO JefedeTurno
        {
            get
            {
                return _jefedeTurno;
            }
            set
            {
                _jefedeTurno = value;
            }
        }
        public UsuarioDTO UsuarioElabora
        {
            get
            {
                return _usuarioElabora;
            }
            set
            {
                _usuarioElabora = value;
            }
        }
        public UsuarioDTO UsuarioAplico
        {
            get
            {
                return _usuarioAplico;
            }
            set
            {
                _usuarioAplico = value;
            }
        }
        public UsuarioDTO UsuarioCancela
        {
            get
            {
                return _usuarioCancela;
            }
            set
            {
                _usuarioCancela = value;
            }
        }
        public string RazonesNoAplicada
        {
            get
            {
                return _razonesNoAplicada;
            }
            set
            {
                _razonesNoAplicada = value;
            }
        }

        /// <summary>
        /// Read-only, and recomputed from _fecha on every read using the pattern dd/MM/yyyy: day
        /// and month are zero-padded to two digits, the year has four digits, and '/' becomes the
        /// current culture's date separator. Because the class raises no change notifications, a
        /// binding to FechaRender will not refresh when Fecha changes. An unset Fecha renders
        /// DateTime's minimum value.
        /// </summary>
        public string FechaRender
        {
            get
            {
                return _fecha.ToString("dd/MM/yyyy");
            }
        }

        #endregion
    }

    /// <summary>
    /// Observable list of PostProduccion; it reports items added or removed, but edits to an item's
    /// properties raise nothing.
    /// </summary>
    public class ListaPostProduccion : System.Collections.ObjectModel.ObservableCollection<PostProduccion>
    {
        public ListaPostProduccion(){}

    }
}
