/*
 * Serializable Id and Nombre pair, plus an ObservableCollection of them that raises change events
 * as items are added or removed; neither type holds logic beyond storage.
 */
using System.ServiceModel;
using VelleLio.Base;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;
using NHibernate.Transaction;
using System.Data.SqlClient;
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ObservacionCancelacion
    {

        private int _id;
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _nombre;
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

    }
    /// <summary>
    /// Subclass with no members, giving the collection its own named type.
    /// </summary>
    public class ListaObservacionCancelacion : System.Collections.ObjectModel.ObservableCollection<SuperADMINISTRADOR.Core.ObservacionCancelacion>
    {
        public ListaObservacionCancelacion()
            : base()
        {
        }
    }
}
