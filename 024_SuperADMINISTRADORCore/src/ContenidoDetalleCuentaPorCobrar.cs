/*
 * Identifier, key and name for a receivable-detail entry, with a link to its report, plus an
 * observable list of such entries.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core {
    [DataContract]
    public class ContenidoDetalleCuentaPorCobrar
    {
       private int _id;
       private int _clave;
       private string _nombre;
       private ReporteCuentaPorCobrar _reporteCuentaPorCobrar;

        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public int Clave { get { return _clave; } set { _clave = value; } }
        [DataMember]
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
        /// <summary>
        /// Lacks [DataMember], so this link is dropped by serialization and reads null after
        /// deserializing.
        /// </summary>
        public ReporteCuentaPorCobrar ReporteCuentaPorCobrar { get { return _reporteCuentaPorCobrar; } set { _reporteCuentaPorCobrar = value; } }
    }
    public class ListaContenidoDetalleCuentaPorCobrar : ObservableCollection<ContenidoDetalleCuentaPorCobrar> { }
}
