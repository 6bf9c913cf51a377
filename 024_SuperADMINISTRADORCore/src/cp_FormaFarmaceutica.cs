/*
 * Defines a pharmaceutical-form catalog entry with id, key, name and an optional validity window,
 * plus an observable list type for collections of them. Both validity dates are nullable, so a
 * missing start or end stays null instead of falling back to DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class cp_FormaFarmaceutica
    {
        private int _id;
        private string _clave;
        private string _nombre;
        private Nullable<DateTime> _fechaInicioVigencia;
        private Nullable<DateTime> _fechaFinVigencia;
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
        public Nullable<DateTime> FechaInicioVigencia
        {
            get { return _fechaInicioVigencia; }
            set { _fechaInicioVigencia = value; }
        }
        [DataMember]
        public Nullable<DateTime> FechaFinVigencia
        {
            get { return _fechaFinVigencia; }
            set { _fechaFinVigencia = value; }
        }
    }

    /// <summary>
    /// Adds no members, so it behaves exactly as ObservableCollection, raising CollectionChanged on
    /// each add, remove or replace.
    /// </summary>
    public class Listacp_FormaFarmaceutica : ObservableCollection<cp_FormaFarmaceutica>
    {
    }
}
