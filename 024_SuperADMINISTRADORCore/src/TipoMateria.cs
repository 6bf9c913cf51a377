/*
 * A catalog entry with an integer id, a string key (unlike the integer keys used elsewhere here),
 * a name, and optional start and end validity dates, all serialized. Listacp_TipoMateria holds
 * entries for binding.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class cp_TipoMateria
    {
        #region declaraciones

        public cp_TipoMateria() { }

        private int _id;
        private string _clave;
        private string _nombre;
        /// <summary>
        /// Both validity dates are nullable, so an entry can leave either end open. No code here
        /// compares the two dates.
        /// </summary>
        private DateTime? _fechaInicioVigencia;
        private DateTime? _fechaFinVigencia;
        #endregion

        #region propiedades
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
        #endregion
    }
    /// <summary>
    /// Adds no members; it inherits ObservableCollection's change notifications.
    /// </summary>
    public class Listacp_TipoMateria : System.Collections.ObjectModel.ObservableCollection<cp_TipoMateria>
    {

    }
}
