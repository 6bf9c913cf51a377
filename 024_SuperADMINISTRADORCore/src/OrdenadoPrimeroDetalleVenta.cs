/*
 * Holds an Id, Clave and Nombre as a data contract, plus a ReporteVenta object attached only in
 * memory.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class OrdenadoPrimeroDetalleVenta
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
        /// ReporteVenta has no DataMember, so it is dropped on serialization and is null after
        /// deserialization until assigned again.
        /// </summary>
        public ReporteVenta ReporteVenta
        {
            get { return _reporteVenta; }
            set { _reporteVenta = value; }
        }
    }
}
