/*
 * Defines a named discount-control rule set: an Id, a name, a string of comprobante types it
 * applies to, and a list of detail rows. All four are data members. The detail list is null until
 * assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ControlDescuento
    {
        #region Atributos

        private int _id;
        private string _nombre;
        /// <summary>
        /// A single string; nothing here splits it into separate comprobante types.
        /// </summary>
        private string _tiposComprobantesAplica;
        private IList<ControlDescuentoDetalle> _detalle;

        #endregion
        #region Propiedades
        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public string Nombre { get { return _nombre; } set { _nombre = value; } }
        [DataMember]
        public string TiposComprobantesAplica { get { return _tiposComprobantesAplica; } set { _tiposComprobantesAplica = value; } }
        [DataMember]
        public IList<ControlDescuentoDetalle> Detalle { get { return _detalle; } set { _detalle = value; } } 
        #endregion
    }
}
