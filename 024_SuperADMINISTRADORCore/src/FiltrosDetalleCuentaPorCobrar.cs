/*
 * Holds a filter entry with an Id, a Clave and a Nombre, serialized as a data contract, plus a
 * link to a ReporteCuentaPorCobrar and a list type for binding entries.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class FiltrosDetalleCuentaPorCobrar
    {
        #region Local
        int _id;
        int _clave;
        string _nombre;

        ReporteCuentaPorCobrar _reporteCuentaPorCobrar;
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
        /// This property has no DataMember, so the data contract serializer leaves the report link
        /// out, and a deserialized entry has it null.
        /// </summary>
        public ReporteCuentaPorCobrar ReporteCuentaPorCobrar
        {
            get { return _reporteCuentaPorCobrar; }
            set { _reporteCuentaPorCobrar = value; }
        }
        #endregion
    }
    public class ListaFiltrosDetalleCuentaPorCobrar : ObservableCollection<FiltrosDetalleCuentaPorCobrar> { }
}
