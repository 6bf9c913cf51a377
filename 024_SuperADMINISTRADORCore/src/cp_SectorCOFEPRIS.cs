using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// COFEPRIS sector catalog entry of the waybill complement, with its validity dates. Server side of the client class of the same name (same properties).
    /// </summary>
    [DataContract]
    public class cp_SectorCOFEPRIS
    {
        private Int32 _id;
        private String _clave;
        private String _descripcion;
        private DateTime _fechaInicioVigencia;
        private DateTime _fechaFinVigencia;

        [DataMember]
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public String Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public String Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }
        [DataMember]
        public DateTime FechaInicioVigencia
        {
            get { return _fechaInicioVigencia; }
            set { _fechaInicioVigencia = value; }
        }
        [DataMember]
        public DateTime FechaFinVigencia
        {
            get { return _fechaFinVigencia; }
            set { _fechaFinVigencia = value; }
        }
    }
}
