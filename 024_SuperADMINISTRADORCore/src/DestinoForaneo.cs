/*
 * A serializable data contract that links an EmpresaDTO and a SucursalDTO to a list of
 * DestinoForaneoDetalle entries. It holds state only, and each [DataMember] property reads and
 * writes its own private field.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class DestinoForaneo 
    {
        private Int32 _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private IList<DestinoForaneoDetalle> _detalle;

        public DestinoForaneo()
        {
        }

        [DataMember]
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        [DataMember]
        public SucursalDTO Clave
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        
        [DataMember]
        public IList<DestinoForaneoDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
    }
}
