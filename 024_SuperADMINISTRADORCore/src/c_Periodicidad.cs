/*
 * A serializable catalog entry with Id, Clave and Nombre, each a DataMember pass-through property
 * over a private field with no validation.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core {
   [DataContract]
   public class c_Periodicidad
   {
      private int _id;       
      private string _clave;
      private string _nombre;

      [DataMember]
      public int Id { get { return _id; } set { _id = value; } }
      [DataMember]
      public string Clave { get { return _clave; } set { _clave = value; } }
      [DataMember]
      public string Nombre { get { return _nombre; } set { _nombre = value; } }
   }
}
