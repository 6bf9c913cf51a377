/*
 * Defines a technician as an id, a numeric key and a name, plus an observable list type for
 * technicians. Unlike most types beside it, neither class carries DataContract or DataMember
 * attributes.
 */
using NHibernate;
using NHibernate.Cfg;
using VelleLio.Infraestructure;
using System.Data.Common;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core {    
    public class Tecnico {
        
        private int _id;
        private int _clave;
        private string _nombre;
        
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
        
    }
    
    /// <summary>
    /// ObservableCollection raises CollectionChanged on each add, remove, replace or clear, so
    /// bound views stay current without extra code. This subclass adds no members of its own.
    /// </summary>
    public class ListaTecnico: ObservableCollection<Tecnico>
    {
    }

}
