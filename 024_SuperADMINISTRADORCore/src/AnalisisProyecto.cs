/*
 * Project analysis that inherits its figures from AnalisisProyectoCalculo and adds the project
 * plus a list of per-phase entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class AnalisisProyecto : AnalisisProyectoCalculo
    {
        private Proyecto _proyecto;
        private List<AnalisisProyectoFase> _detalle;

        /// <summary>
        /// DataContractSerializer does not run constructors, so a deserialized object whose payload
        /// omits Detalle keeps it null.
        /// </summary>
        public AnalisisProyecto()
        {
            Detalle = new List<AnalisisProyectoFase>();
        }
        [DataMember]
        public Proyecto Proyecto
        {
            get { return _proyecto; }
            set { _proyecto = value; }
        }
        [DataMember]
        public List<AnalisisProyectoFase> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
    }
}
