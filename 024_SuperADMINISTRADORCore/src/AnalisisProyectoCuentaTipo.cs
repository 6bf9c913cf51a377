using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Project analysis grouped by account type: the type and the analysed accounts under it. Server side of the client class of the same name (same properties).
    /// </summary>
    [DataContract]
    public class AnalisisProyectoCuentaTipo : AnalisisProyectoCalculo
    {
        private CuentaProyectoTipo _cuentaTipo;
        private IList<AnalisisProyectoCuenta> _detalle;

        [DataMember]
        public CuentaProyectoTipo CuentaTipo
        {
            get { return _cuentaTipo; }
            set { _cuentaTipo = value; }
        }
        [DataMember]
        public IList<AnalisisProyectoCuenta> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
    }
}
