/*
 * Holds one currency catalog entry as a data contract: id, text key, name, a decimal-typed
 * Decimales value and a string-typed PorcentajeVariacion, with no validation or conversion of any
 * member.
 */
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core {
[DataContract]
   public class c_Moneda { 
      private int _id;
      private string _clave;
      private string _nombre;
      private decimal _decimales;
      private string _porcentajeVariacion;
      /// <summary>
      /// The constructor is empty. DataContractSerializer does not run constructors when it
      /// deserializes, so any logic added here would not apply to deserialized instances.
      /// </summary>
      public c_Moneda() { 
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
             public decimal Decimales
      {
         get { return _decimales; }
         set { _decimales = value; }
      }
      [DataMember]
             public string PorcentajeVariacion
      {
         get { return _porcentajeVariacion; }
         set { _porcentajeVariacion = value; }
      }
        
   }
}
