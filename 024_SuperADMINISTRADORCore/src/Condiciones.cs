/*
 * Defines a serializable special-conditions record with an id, a string key, a name and an
 * optional validity window. It also defines an ObservableCollection of those records, which raises
 * change notifications when items are added or removed.
 */
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class cp_CondicionesEspeciales
    {
        private int _id;
        private string _clave;
        private string _nombre;
        /// <summary>
        /// Nullable, so a missing start or end is kept as null rather than DateTime.MinValue;
        /// nothing checks that the start comes before the end.
        /// </summary>
        private DateTime? _fechaInicioVigencia;
        private DateTime? _fechaFinVigencia;

        public cp_CondicionesEspeciales()
        {
        }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public string Clave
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
        public DateTime? FechaInicioVigencia
        {
            get { return _fechaInicioVigencia; }
            set { _fechaInicioVigencia = value; }
        }

        [DataMember]
        public DateTime? FechaFinVigencia
        {
            get { return _fechaFinVigencia; }
            set { _fechaFinVigencia = value; }
        }
    }

    public class Listacp_CondicionesEspeciales : ObservableCollection<cp_CondicionesEspeciales>
    {
        public Listacp_CondicionesEspeciales()
        {
        }
    }
}
