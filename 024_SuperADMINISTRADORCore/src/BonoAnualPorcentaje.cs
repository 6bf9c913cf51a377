/*
 * Holds a yearly bonus-percentage set: id, key, company, branch, and a list of
 * BonoMensualPorcentaje rows, all serialized.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class BonoAnualPorcentaje
    {
        private int _id;
        private int _clave;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        /// <summary>
        /// Has no initializer and no constructor fills it, so Detalle stays null until assigned or
        /// deserialized. Callers must check for null before enumerating it.
        /// </summary>
        private IList<BonoMensualPorcentaje> _detalle;


        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Clave
        {
            get{ return _clave;}
            set{_clave = value;}
        }
       [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember]
        public IList<BonoMensualPorcentaje> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
    }
}
