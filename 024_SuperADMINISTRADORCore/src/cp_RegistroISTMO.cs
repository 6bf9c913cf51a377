/*
 * Holds one catalog entry with Id, Clave, Nombre and an optional validity window made of nullable
 * start and end dates. It also defines an observable list of entries. All five properties are data
 * members, and nothing checks that the start precedes the end.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class cp_RegistroISTMO
    {
        private int _id;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _clave;

        [DataMember]
        public string Clave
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
        /// Nullable, so an unset date stays null through serialization instead of becoming
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaInicioVigencia;

        [DataMember]
        public DateTime? FechaInicioVigencia
        {
            get { return _fechaInicioVigencia; }
            set { _fechaInicioVigencia = value; }
        }
        private DateTime? _fechaFinVigencia;

        [DataMember]
        public DateTime? FechaFinVigencia
        {
            get { return _fechaFinVigencia; }
            set { _fechaFinVigencia = value; }
        }
    }
    public class Listacp_RegistroISTMO : System.Collections.ObjectModel.ObservableCollection<cp_RegistroISTMO>
    {
    }
}
