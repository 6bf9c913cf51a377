/*
 * Holds one usage entry against a parent DetalleEntregasParcialesaCajaGeneral: an id, a used
 * amount, observations text, a TipoEntregaParcial and a back reference to the parent. The parent
 * holds these entries in its DetalleUtilizado list. The back reference has no DataMember, so
 * serializing a parent with its list never cycles back to the parent.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class EntregasParcialesaCajaGeneralUtilizado
    {
        private int _id;
        /// <summary>
        /// The amount used by this entry alone; the parent's Utilizado is not updated when this
        /// value changes.
        /// </summary>
        private decimal _utilizado;
        private string _observaciones;
        private TipoEntregaParcial _tipo;
        /// <summary>
        /// Not set automatically when an entry is added to the parent's list; the caller must
        /// assign it to keep both directions consistent.
        /// </summary>
        private DetalleEntregasParcialesaCajaGeneral _detalle;

        [DataMember]
        public int Id
       {
               get
               {
                  return _id;
               }

               set
               {
                  _id = value;
               }
       }

        [DataMember]
        public decimal Utilizado
       {
               get
               {
                  return _utilizado;
               }

               set
               {
                  _utilizado = value;
               }
       }

        [DataMember]
        public string Observaciones
       {
               get
               {
                  return _observaciones;
               }

               set
               {
                  _observaciones = value;
               }
       }

        [DataMember]
        public TipoEntregaParcial Tipo
       {
               get
               {
                  return _tipo;
               }

               set
               {
                  _tipo = value;
               }
       }

        /// <summary>
        /// Excluded from the contract, so entries deserialized through a parent arrive with Detalle
        /// null.
        /// </summary>
        public DetalleEntregasParcialesaCajaGeneral Detalle
       {
               get
               {
                  return _detalle;
               }

               set
               {
                  _detalle = value;
               }
       }
    }
}
