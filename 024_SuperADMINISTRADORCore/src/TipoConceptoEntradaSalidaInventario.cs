using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Inventory in/out concept type catalog entry. Server side of the client class of the same name (same properties).
    /// </summary>
    [DataContract]
    public class TipoConceptoEntradaSalidaInventario
    {
        private int _id;
        private int _clave;
        private string _nombre;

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
    }
}
