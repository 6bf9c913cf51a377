/*
 * A catalog entry holding Id, Clave and Nombre as plain pass-through properties, without
 * data-contract attributes.
 */
namespace SuperADMINISTRADOR.Core {
   public class cp_DerechosDePaso {
      
      private int _id;
      private string _clave;
      private string _nombre;

      public int Id { get { return _id; } set { _id = value; } }
      public string Clave { get { return _clave; } set { _clave = value; } }
      public string Nombre { get { return _nombre; } set { _nombre = value; } }
      
   }
}
