/*
 * Serializable record that holds an Id, a Clave and a Nombre as a WCF data contract, with no logic
 * beyond storing them.
 */
using System.ServiceModel;
using System.Runtime.Serialization;
using VelleLio.Base;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;
using NHibernate.Transaction;
using System.Data.SqlClient;
namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ClaseCentroCosto
    {
        private int _id;
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _clave;
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        private string _nombre;
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        /// <summary>
        /// Sets only Id, so Clave stays 0 and Nombre stays null until they are assigned.
        /// </summary>
        public ClaseCentroCosto(int id)
        {
            this.Id = id;
        }

        public ClaseCentroCosto()
        {

        }
    }
}
