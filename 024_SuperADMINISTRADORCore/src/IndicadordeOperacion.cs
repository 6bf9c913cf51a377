/*
 * Defines an operating indicator entity for data-contract serialization. It holds its identity,
 * descriptive text, the responsible user and area, the indicator type, a period goal, a capture
 * type, a calculation text and a list of yearly manual captures. It also holds three accumulated
 * figures. Every property is a plain get/set over a private field, so the class computes nothing
 * itself; whoever loads or fills it must supply every figure. ListaIndicadordeOperacion wraps
 * these entities in an observable collection for binding.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class IndicadordeOperacion
    {
        /// <summary>
        /// Definición de los atributos de la entidad.
        /// Los atributos de una entidad no son publicas.
        /// </summary>
        private int _id;
        /// <summary>
        /// Clave is kept apart from Id, so an entity can carry a database identity and a separate
        /// user-facing key; neither is checked for uniqueness here.
        /// </summary>
        private int _clave;
        private string _nombre;
        private string _descripcion;
        private Usuario _personaResponsable;
        private AreaDepartamento _areaResponsable;
        private TipodeIndicador _tipodeIndicador;
        private decimal _metaPeriodo;
        /// <summary>
        /// TipoCaptura is a bare int with no enum or range check, so any number is accepted and 0
        /// is the unset default.
        /// </summary>
        private int _tipoCaptura;
        /// <summary>
        /// Calculo is stored only as text; nothing in this class parses or evaluates it.
        /// </summary>
        private string _calculo;
        /// <summary>
        /// Stays null until a caller assigns a list; the constructors do not create one, so readers
        /// must check for null before iterating.
        /// </summary>
        private IList<IndicadorAnualCapturaManual> _anualCapturaManual;
        private InformacionGenerica _informacionGenerica;

        /// <summary>
        /// The three accumulated values are plain stored decimals, defaulting to 0; the class does
        /// not derive them from MetaPeriodo or from the manual captures.
        /// </summary>
        private decimal _acumuladoPeriodo;
        private decimal _acumuladoMesActual;
        private decimal _promedioMesPeriodo;


        /// <summary>
        /// Definición de las propiedades públicas serializables de la entidad.
        /// </summary>
        /// 
        [DataMember]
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
        [DataMember]
        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
            }
        }
        [DataMember]
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
            }
        }
        [DataMember]
        public string Descripcion
        {
            get
            {
                return _descripcion;
            }
            set
            {
                _descripcion = value;
            }
        }
        [DataMember]
        public TipodeIndicador TipodeIndicador
        {
            get
            {
                return _tipodeIndicador;
            }
            set
            {
                _tipodeIndicador = value;
            }
        }
        [DataMember]
        public AreaDepartamento AreaResponsable
        {
            get
            {
                return _areaResponsable;
            }
            set
            {
                _areaResponsable = value;
            }
        }
        [DataMember]
        public Usuario PersonaResponsable
        {
            get
            {
                return _personaResponsable;
            }
            set
            {
                _personaResponsable = value;
            }
        }
        [DataMember]
        public decimal MetaPeriodo
        {
            get
            {
                return _metaPeriodo;
            }
            set
            {
                _metaPeriodo = value;
            }
        }

          /// <summary>
          /// The serialized member name comes from the property name, so this member travels as
          /// AcumualdoPeriodo; renaming the property changes the data contract and breaks peers
          /// that expect the current name.
          /// </summary>
          [DataMember]
        public decimal AcumualdoPeriodo
        {
            get
            {
                return _acumuladoPeriodo;
            }
            set
            {
                _acumuladoPeriodo = value;
            }
        }
        /// <summary>
        /// Same naming rule: the wire name is AcumualdoMesActual, and it must match on both sides
        /// of the contract.
        /// </summary>
        [DataMember]
        public decimal AcumualdoMesActual
        {
            get
            {
                return _acumuladoMesActual;
            }
            set
            {
                _acumuladoMesActual= value;
            }
        }
        [DataMember]
        public decimal PromedioMesPeriodo
        {
            get
            {
                return _promedioMesPeriodo;
            }
            set
            {
                _promedioMesPeriodo = value;
            }
        }

        /// <summary>
        /// With no Order set on any [DataMember], DataContractSerializer writes members in
        /// alphabetical order, not in the order they are declared here.
        /// </summary>
        [DataMember]
        public IList<IndicadorAnualCapturaManual> AnualCapturaManual
        {
            get
            {
                return _anualCapturaManual;
            }
            set
            {
                _anualCapturaManual = value;
            }
        }
        [DataMember]
        public int TipoCaptura
        {
            get
            {
                return _tipoCaptura;
            }
            set
            {
                _tipoCaptura = value;
            }
        }
        [DataMember]
        public string Calculo
        {
            get
            {
                return _calculo;
            }
            set
            {
                _calculo = value;
            }
        }
        /// <summary>
        /// Like the other reference members, this is null unless assigned.
        /// </summary>
        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get
            {
                return _informacionGenerica;
            }
            set
            {
                _informacionGenerica = value;
            }
        }

        /// <summary>
        /// Definición de los constructores de la entidad.
        /// </summary>
        /// 

        public IndicadordeOperacion()
        { }

        /// <summary>
        /// Sets only Id; every other member keeps its default. DataContractSerializer does not run
        /// either constructor when it deserializes, so no setup code should be put here that
        /// deserialized copies rely on.
        /// </summary>
        public IndicadordeOperacion(int id)
        {
            this.Id = id;

        }
    }

    /// <summary>
    /// ObservableCollection raises change notifications as items are added or removed, which lets
    /// bound views refresh without further code.
    /// </summary>
    public class ListaIndicadordeOperacion : ObservableCollection<IndicadordeOperacion>
    {

    }
}
