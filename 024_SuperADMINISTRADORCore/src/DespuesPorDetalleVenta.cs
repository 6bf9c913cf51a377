/*
 * Serializable entry with Id, Clave and Nombre plus a link to a ReporteVenta, along with an
 * observable list type that holds such entries in bindable form.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class DespuesPorDetalleVenta
    {
        private int _id;
        private int _clave;
        private string _nombre;
        private ReporteVenta _reporteVenta;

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
        /// Left out of the contract, so the ReporteVenta link is lost in serialization and comes
        /// back null.
        /// </summary>
        public ReporteVenta ReporteVenta
        {
            get { return _reporteVenta; }
            set { _reporteVenta = value; }
        }
    }

    public class ListaDespuesPorDetalleVenta : ObservableCollection<DespuesPorDetalleVenta>
    {
        public ListaDespuesPorDetalleVenta() : base()
        {
        }
    }
}
