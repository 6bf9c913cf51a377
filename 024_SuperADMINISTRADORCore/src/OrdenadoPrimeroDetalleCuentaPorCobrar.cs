/*
 * Holds an Id, Clave and Nombre entry together with a reference to a ReporteCuentaPorCobrar, plus
 * an observable list of such entries.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class OrdenadoPrimeroDetalleCuentaPorCobrar
    {
        #region Miembros
        private int _id;
        private int _clave;
        private string _nombre;
        private ReporteCuentaPorCobrar _reporteCuentaPorCobrar;
        #endregion

        #region Constructor

        public OrdenadoPrimeroDetalleCuentaPorCobrar()
        { }

        #endregion

        #region Propiedades

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        /// <summary>
        /// Without DataMember this reference is not serialized and comes back null after a
        /// DataContractSerializer round trip, so it must be reassigned on the receiving side.
        /// </summary>
        public ReporteCuentaPorCobrar ReporteCuentaPorCobrar
        {
            get { return _reporteCuentaPorCobrar; }
            set { _reporteCuentaPorCobrar = value; }
        }
        #endregion
    }

    public class ListaOrdenadoPrimeroDetalleCuentaPorCobrar : ObservableCollection<OrdenadoPrimeroDetalleCuentaPorCobrar>
    {
        public ListaOrdenadoPrimeroDetalleCuentaPorCobrar() { }
    }
}
