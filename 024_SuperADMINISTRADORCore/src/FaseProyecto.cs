/*
 * Holds one phase of a Proyecto: an int Id, an int Clave, a Nombre, a start and end DateTime, and
 * the owning Proyecto. Every member except the Proyecto reference is a [DataMember], so a
 * data-contract copy arrives without it. The dates are non-nullable, so an unset one reads as
 * DateTime.MinValue, and the class never compares FechaInicio with FechaFin.
 */
#region
using System;
using System.Runtime.Serialization;

#endregion

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class FaseProyecto
    {
        #region Declaraciones
        private int _id;
        private Proyecto _proyecto;
        private int _clave;
        private string _nombre;
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        #endregion

        #region Propiedades

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public Proyecto Proyecto
        {
            get { return _proyecto; }
            set { _proyecto = value; }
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

        [DataMember]
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        [DataMember]
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        #endregion
    }
}
