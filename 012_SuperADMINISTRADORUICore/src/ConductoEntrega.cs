/*
 * Defines a ConductoEntrega catalog entry with Id, Clave, Nombre and a TipoConductoEntrega,
 * calling RaisePropertyChange on each set, plus a plain type record and an ObservableCollection
 * list of entries.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.UI.Core {
    public class ConductoEntrega : PropertyChange {
        #region Propiedades
        private int _id;

        public int Id {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }
        private int _clave;

        public int Clave {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }
        private string _nombre;

        public string Nombre {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }
        private TipoConductoEntrega _tipo;

        public TipoConductoEntrega Tipo {
            get { return _tipo; }
            set { _tipo = value; RaisePropertyChange("Tipo"); }
        }
        #endregion

        public ConductoEntrega() { }

        /// <summary>
        /// Sets only Id, leaving Clave at 0 and Nombre and Tipo null; the Id setter still calls
        /// RaisePropertyChange during construction.
        /// </summary>
        public ConductoEntrega(int id) {
            this.Id = id;
        }
    }

    /// <summary>
    /// Unlike ConductoEntrega, this type has no base class, so its setters raise nothing; its
    /// properties carry DataMember attributes from System.Runtime.Serialization.
    /// </summary>
    public class TipoConductoEntrega {
        #region Propiedades
        private int _id;

        [DataMember]
        public int Id {
            get { return _id; }
            set { _id = value; }
        }
        private int _clave;

        [DataMember]
        public int Clave {
            get { return _clave; }
            set { _clave = value; }
        }
        private string _nombre;

        [DataMember]
        public string Nombre {
            get { return _nombre; }
            set { _nombre = value; }
        }
        #endregion
    }

    public class ListaConductoEntrega : ObservableCollection<ConductoEntrega> {
    }
}
