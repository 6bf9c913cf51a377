/*
 * Holds a numbered, named entry belonging to a ReporteContabilidad, plus an observable list type
 * for binding such entries.
 */
namespace SuperADMINISTRADOR.Core
{
    using System.ServiceModel;
    using System.Runtime.Serialization;
    using System.Collections.ObjectModel;

    [DataContract]
    public class ContenidoDetalleContabilidad
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private ReporteContabilidad _reporteContabilidad;

        public ContenidoDetalleContabilidad()
        {
        }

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
        /// This property has no [DataMember], so the owning report is not serialized with the entry
        /// and is null after deserialization.
        /// </summary>
        public ReporteContabilidad ReporteContabilidad
        {
            get { return _reporteContabilidad; }
            set { _reporteContabilidad = value; }
        }
    }

    /// <summary>
    /// ObservableCollection raises CollectionChanged on add, remove and replace, so bound views
    /// refresh.
    /// </summary>
    public class ListaContenidoDetalleContabilidad : ObservableCollection<ContenidoDetalleContabilidad>
    {
    }
}
