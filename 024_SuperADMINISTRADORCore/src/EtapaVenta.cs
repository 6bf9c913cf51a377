using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Etapa de venta en la que se encuentra una oportunidad
    /// o en la que debe entrar para ajustarse al flujo del proceso
    /// </summary>
    public class EtapaVenta
    {
        #region Variables locales
        /// <summary>
        /// This class has no DataContract attribute, so none of its members are marked as data
        /// members.
        /// </summary>
        int _id;
        int _clave;
        int _numeroDiasEstimado;
        string _nombre;
        EtapaVentaPrimerNivel _etapaPadre;
        int _orden;
        bool _interactuar;
        string _descripcion;
        decimal _puntaje;
        /// <summary>
        /// Stays null until it is assigned; callers should check for null before reading it.
        /// </summary>
        IList<EtapaVentaRequisito> _requisitos;
        bool _Activa;
        Oportunidad _oportunidad;
        /// <summary>
        /// These lists also start as null and are only filled when they are assigned.
        /// </summary>
        IList<Llamada> _llamadas;
        IList<Reunion> _reuniones;
        IList<Tarea> _tareas;
        #endregion

        #region Props
        /// <summary>
        /// Identificador único de Etapa
        /// </summary>
        public int Id { get { return _id; } set { _id = value; } }

        /// <summary>
        /// Clave interna que mapea en ERP
        /// </summary>
        public int Clave { get { return _clave; } set { _clave = value; } }

        /// <summary>
        /// Tiempo aproximado (días) que puede transcurrir una oportunidad en esta etapa
        /// </summary>
        public int NumeroDiasEstimado { get { return _numeroDiasEstimado; } set { _numeroDiasEstimado = value; } }

        /// <summary>
        /// Nombre. 
        /// </summary>
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
        
        /// <summary>
        /// Este proceso puede contener un subproceso, si es así, se debe mapear el 
        /// identificador de proceso que contiene a la actual.
        /// </summary>
        public EtapaVentaPrimerNivel EtapaPadre { get { return _etapaPadre; } set { _etapaPadre = value; } }

        /// <summary>
        /// Orden en que se muestran las etapas.
        /// </summary>
        public int Orden { get { return _orden; } set { _orden = value; } }

        /// <summary>
        /// En esta etapa se automatizan acciones.  Por ejemplo: Se crea una llamada,
        /// se envía un mensaje, se crea una cita, etc.
        /// </summary>
        public bool Interactuar { get { return _interactuar; } set { _interactuar = value; } }

        /// <summary>
        /// Descripcion detallada de la etapa de venta.
        /// </summary>
        public string Descripcion { get { return _descripcion; } set { _descripcion = value; } }

        /// <summary>
        /// Ponderación asignada a la etapa.
        /// </summary>
        public decimal Puntaje { get { return _puntaje; } set { _puntaje = value; } }

        /// <summary>
        /// Lista de requisitos obligatorios para pasar a esta etapa.
        /// </summary>
        public IList<EtapaVentaRequisito> Requisitos { get { return _requisitos; } set { _requisitos = value; } }

        /// <summary>
        /// Whether the stage is active.
        /// </summary>
        public bool Activa { get { return _Activa; } set { _Activa = value; } }

        /// <summary>
        /// Referencia a una oportunidad de venta.
        /// </summary>
        public Oportunidad Oportunidad { get { return _oportunidad; } set { _oportunidad = value; } }

        /// <summary>
        /// Lista de llamadas agendadas al terminar esta etapa.
        /// </summary>
        public IList<Llamada> Llamadas { get { return _llamadas; } set { _llamadas = value; } }

        /// <summary>
        /// Lista de reuniones agendadas al terminar esta etapa.
        /// </summary>
        public IList<Reunion> Reuniones { get { return _reuniones; } set { _reuniones = value; } }

        /// <summary>
        /// Lista de tareas agendadas al terminar esta etapa.
        /// </summary>
        public IList<Tarea> Tareas { get { return _tareas; } set { _tareas = value; } }
        #endregion
    }
}
