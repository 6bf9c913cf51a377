/*
 * Describes a projection period for forecasts: identity fields, a start and end date, a name, and
 * a projection month and year. All of them serialize through DataMember properties. An observable
 * list type collects them for binding.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ProyeccionesParaPronosticos
    {
        #region Miembros
        private int _id;
        private int _clave;
        /// <summary>
        /// Numero is stored next to Clave and Id with no rule tying the three together.
        /// </summary>
        private int _numero;
        /// <summary>
        /// FechaInicial and FechaFinal are non-nullable, so an unset value is DateTime.MinValue
        /// rather than null. Nothing checks that the start comes before the end.
        /// </summary>
        private DateTime _fechaInicial;
        private DateTime _fechaFinal;
        private string _nombre;
        /// <summary>
        /// MesProyeccion and AnnoProyeccion are plain ints with no range check. A month of 0 or 13
        /// is stored exactly as given.
        /// </summary>
        private int _mesProyeccion;
        private int _annoProyeccion;
        #endregion

        #region Propiedades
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
        public int Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }
        [DataMember]
        public DateTime FechaInicial
        {
            get { return _fechaInicial; }
            set { _fechaInicial = value; }
        }
        [DataMember]
        public DateTime FechaFinal
        {
            get { return _fechaFinal; }
            set { _fechaFinal = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        [DataMember]
        public int MesProyeccion
        {
            get { return _mesProyeccion; }
            set { _mesProyeccion = value; }
        }
        [DataMember]
        public int AnnoProyeccion
        {
            get { return _annoProyeccion; }
            set { _annoProyeccion = value; }
        }
        #endregion

        #region Constructor
        public ProyeccionesParaPronosticos() { }
        #endregion
    }

    public class ListaProyeccionesParaPronosticos : ObservableCollection<ProyeccionesParaPronosticos>
    {
        public ListaProyeccionesParaPronosticos() { }
    }
}
