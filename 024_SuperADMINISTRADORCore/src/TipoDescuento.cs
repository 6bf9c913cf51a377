/*
 * Stores an Id, a Clave and a Nombre; Clave and Nombre carry Description attributes whose
 * @-separated strings are metadata read through reflection and never change the values.
 */
using System.ServiceModel;
using VelleLio.Base;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;
using NHibernate.Transaction;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Resources;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    public class TipoDescuento
    {
        private int _id;
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _clave;
        /// <summary>
        /// The attribute text is fixed at compile time, and nothing in this class parses it.
        /// </summary>
        [Description("Impto. Tras.@2@true@0|13")]
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }

        private string _nombre;
        [Description("Nombre@3@true@1|15")]
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

    }
}
