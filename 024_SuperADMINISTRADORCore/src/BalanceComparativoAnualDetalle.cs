/*
 * Holds a detail row with an Id, a Nombre and a Cuentas string, plus an observable list type for
 * many rows. The row does no parsing, so whatever format Cuentas follows is produced and checked
 * by other code.
 */
using System.Xml.XPath;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Runtime.Serialization;

using VelleLio.Base.Data;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class BalanceComparativoAnualDetalle
    {
        public BalanceComparativoAnualDetalle()
        {
        
        }

        #region Campos

        private int _id;
        private string _nombre;
        private string _cuentas;
        #endregion Campos

        #region <Propiedades>

        [DataMember()]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember()]
        public string Cuentas
        {
            get { return _cuentas; }
            set { _cuentas = value; }
        }

        #endregion </Propiedades>
    }

    /// <summary>
    /// ObservableCollection raises CollectionChanged on each add, remove or replace, so a bound
    /// view refreshes when rows change.
    /// </summary>
    public class ListaBalanceComparativoAnualDetalle : System.Collections.ObjectModel.ObservableCollection<BalanceComparativoAnualDetalle>
    {

    }
}
