/*
 * Holds one project phase and a list of per-account-type analysis rows, on top of whatever
 * AnalisisProyectoCalculo carries. As a data contract, the phase and its rows travel together.
 */
namespace SuperADMINISTRADOR.Core
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class AnalisisProyectoFase : AnalisisProyectoCalculo
    {
        private FaseProyecto _proyectoFase;
        private List<AnalisisProyectoCuentaTipo> _detalle;

        public AnalisisProyectoFase()
		{
			// Detalle starts as an empty list, so callers can add rows without a null check; the
			// setter can still replace it with null.
			this.Detalle = new List<AnalisisProyectoCuentaTipo>();
		}

		#region Propiedades

        [DataMember]
        public FaseProyecto ProyectoFase
        {
            get { return _proyectoFase; }
            set { _proyectoFase = value; }
        }

        [DataMember]
        public List<AnalisisProyectoCuentaTipo> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

		#endregion
    }
}
