/*
 * Groups a Proyecto, a FaseProyecto and a list of ProyectoGastoDetalle lines under one integer id,
 * as plain settable properties.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    public class ProyectoGasto
    {
        private int _id;
        private Proyecto _proyecto;
        private FaseProyecto _fase;
        private IList<ProyectoGastoDetalle> _detalle;

        /// <summary>
        /// Assigns nothing, so Proyecto, Fase and Detalle start null; assign a list to Detalle
        /// before adding lines.
        /// </summary>
        public ProyectoGasto()
        { }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public Proyecto Proyecto
        {
            get { return _proyecto; }
            set { _proyecto = value; }
        }

        [DataMember]
        public FaseProyecto Fase
        {
            get { return _fase; }
            set { _fase = value; }
        }

        [DataMember]
        public IList<ProyectoGastoDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
    }
}
