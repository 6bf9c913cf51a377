/*
 * Models a fuel load type by Id, Clave and Nombre, announcing each change through
 * RaisePropertyChange. It has a constructor that sets only the id, and a bindable list type.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class TipoCargaCombustibleTipo : PropertyChange
    {
        private int _id;
        private int _clave;
        private string _nombre;
        public int Id
        {
            get { return _id; }
            set {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        public int Clave {
            get { return _clave; }
            set { 
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }
        public string Nombre {
            get { return _nombre; }
            set {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }

        public TipoCargaCombustibleTipo() { }
        /// <summary>
        /// Only Id is assigned, through its setter, so RaisePropertyChange fires once; Clave stays
        /// 0 and Nombre null.
        /// </summary>
        public TipoCargaCombustibleTipo(int id)
        {
            this.Id = id;
        }
    }

    public class ListaTipoCargaCombustibleTipo : ObservableCollection<TipoCargaCombustibleTipo> { }
}
