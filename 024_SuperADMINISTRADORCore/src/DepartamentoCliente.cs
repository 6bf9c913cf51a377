/*
 * Holds a record with its own Id and Clave plus an IdCliente int that the class stores without
 * checking it against anything, so an unset value reads as 0; ListaDepartamentoCliente collects
 * these records in an ObservableCollection.
 */
namespace SuperADMINISTRADOR.Core {
    public class DepartamentoCliente {
        #region Campos
			private int _id;
			private int _clave;
			private string _nombre;
			private int _idCliente;
        #endregion
        #region Propiedades
        public int Id {
            get { return _id; }
            set { _id = value; }
        }

        public int Clave {
            get { return _clave; }
            set { _clave = value; }
        }
        public string Nombre {
            get { return _nombre; }
            set { _nombre = value; }
        }
        public int IdCliente {
            get {
                return _idCliente;
            }
            set {
                _idCliente = value;
            }
        }
        #endregion
        #region Constructores
        /// <summary>
        /// Contructor por omisión
        /// </summary>
        public DepartamentoCliente() { }
        #endregion
    } // !class (DepartamentoCliente)
} // !namespace (SuperADMINISTRADOR.Core)
