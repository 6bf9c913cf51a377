namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
	/// Objeto de configuracion de unidad de medida 
	/// Creado: 28-Sep-2011
	/// </summary>
    public class UnidadMedida : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private string _abreviacion;
        private int _decimales;
        private string _observaciones;
        private int _unidades;
        private TipoUnidadMedida _tipo;
        /// <summary>
        /// SAT unit code object. It may be null, and the render property below handles that case.
        /// </summary>
        private c_ClaveUnidad _unidadMedidaSAT;

        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }


        /// <summary>
        /// clave 
        /// </summary>
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave");  }
        }

        /// <summary>
        /// Nombre de la unidad de medida
        /// </summary>
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre");  }
        }

        /// <summary>
        /// Abreviacion de la unidad de medida
        /// </summary>
        public string Abreviacion
        {
            get { return _abreviacion; }
            set { _abreviacion = value; RaisePropertyChange("Abreviacion");  }
        }

        /// <summary>
        /// Numeros de unidad
        /// </summary>
        public int Unidades
        {
            get { return _unidades; }
            set { _unidades = value; RaisePropertyChange("Unidades");  }
        }

        /// <summary>
        /// Decimales de la unidad
        /// </summary>
        public int Decimales
        {
            get { return _decimales; }
            set { _decimales = value; RaisePropertyChange("Decimales");  }
        }

        /// <summary>
        /// Observcaciones de la unidad
        /// </summary>
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; RaisePropertyChange("Observaciones");  }
        }
        /// <summary>
        /// Tipo de unidad de medida
        /// </summary>
        public TipoUnidadMedida Tipo
        {
            get { return _tipo; }
            set { _tipo = value; RaisePropertyChange("Tipo"); }
        }
        /// <summary>
        /// Unidad de medida del SAT
        /// </summary>
        public c_ClaveUnidad UnidadMedidaSAT
        {
            get { return _unidadMedidaSAT; }
            set { _unidadMedidaSAT = value; RaisePropertyChange("UnidadMedidaSAT"); }
        }

        /// <summary>
        /// Renderiza la clave SAT
        /// </summary>		
        public string UnidadMedidaSATRender
        {
            get
            {
                string nombre = "";
                if (UnidadMedidaSAT != null)
                {
                    nombre = UnidadMedidaSAT.Nombre;
                }
                return nombre;
            }
            // The empty setter lets a two-way binding write to this property without error. Any
            // written value is discarded.
            set { }
        }
        /// <summary>
        /// renderiza tipo de unidad
        /// </summary>
        public string TipoRender
        {
            get
            {
                // A missing type shows as empty text instead of throwing.
                if (Tipo != null)
                {
                    return Tipo.Nombre;
                }
                return "";
            }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public UnidadMedida()
        { }

        /// <summary>
        /// Construtor con id
        /// </summary>
        /// <param name="id"></param>
        public UnidadMedida(int id)
        {
            this.Id = id;
        }
    }

    /// <summary>
    /// Lista de objetos UnidadMedida
    /// </summary>
    public class ListaUnidadMedida : System.Collections.ObjectModel.ObservableCollection<UnidadMedida>
    { }
}
