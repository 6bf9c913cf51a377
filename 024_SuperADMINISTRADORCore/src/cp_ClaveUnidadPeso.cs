/*
 * A catalog entry with Id, Clave, Nombre, Simbolo and Bandera, each a pass-through property over a
 * private field. Unlike c_Periodicidad, it carries no DataContract or DataMember attributes.
 */
namespace SuperADMINISTRADOR.Core {
   public class cp_ClaveUnidadPeso {

      private int _id;
      private string _clave;
      private string _nombre;
      private string _simbolo;
      private string _bandera;

      public int Id { get { return _id; } set { _id = value; } }
      public string Clave { get { return _clave; } set { _clave = value; } }
      public string Nombre { get { return _nombre; } set { _nombre = value; } }
      public string Simbolo { get { return _simbolo; } set { _simbolo = value; } }
      public string Bandera { get { return _bandera; } set { _bandera = value; } }
      
   }
}
