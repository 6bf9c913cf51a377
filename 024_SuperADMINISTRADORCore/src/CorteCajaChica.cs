/*
 * Holds one record with an Id, a Clave and a Nombre that is serialized as a data contract, plus an
 * observable list type for binding several records.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CorteCajaChica
    {
        #region Local
        int _id;
        int _clave;
        string _nombre;
        #endregion
        #region Propiedades
        [DataMember]
        public Int32 Id { get { return _id; } set { _id = value; } }
        /// <summary>
        /// The Description text pairs a label with a number after a pipe, and nothing in this class
        /// reads it.
        /// </summary>
        [DataMember]
        [Description("Clave|2")]
        public Int32 Clave { get { return _clave; } set { _clave = value; } }
        [DataMember]
        [Description("Nombre|60")]
        public String Nombre { get { return _nombre; } set { _nombre = value; } }
        #endregion
    }
    public class ListaCorteCajaChica : ObservableCollection<CorteCajaChica> { }

}
