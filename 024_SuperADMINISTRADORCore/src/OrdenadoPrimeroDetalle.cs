/*
 * Describes one entry of a report ordering choice by id, numeric key and name, and keeps a
 * reference to a ReporteUtileria object; entries are grouped in an ObservableCollection subclass.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class OrdenadoPrimeroDetalle
    {
        #region Miembros
        private int _id;
        private int _clave;
        private string _nombre;
        private ReporteUtileria _reporteUtileria;
        #endregion

        public OrdenadoPrimeroDetalle()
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
        /// This reference is not a DataMember, so it is dropped when the object is serialized
        /// through its data contract and is null after deserialization.
        /// </summary>
        public ReporteUtileria ReporteUtileria
        {
            get { return _reporteUtileria; }
            set { _reporteUtileria = value; }
        }
    }
    public class ListaOrdenadoPrimeroDetalle : ObservableCollection<OrdenadoPrimeroDetalle>
    {
    }
}
