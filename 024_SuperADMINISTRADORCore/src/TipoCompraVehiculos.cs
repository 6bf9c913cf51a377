/*
 * Describes a vehicle purchase type with an id, a numeric key, a name, an accounting account and a
 * cost center, plus references to a CategoriaArticulo object and a TipoCompraVehiculosTipo object.
 * Description attributes attach a pipe-separated name and number to four of the scalar members for
 * code that reads them by reflection. ListaTipoCompraVehiculos groups instances in an observable
 * collection.
 */
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core {
[DataContract]
   public class TipoCompraVehiculos { 
      private int _id;
      private int _clave;
      private string _nombre;
      private CategoriaArticulo _categoria;
      private TipoCompraVehiculosTipo _tipo;
      private string _cuentaContable;
      private string _centroCosto;
      public TipoCompraVehiculos() { 
      }
            [DataMember]
             public int Id
      {
         get { return _id; }
         set { _id = value; }
      }
            /// <summary>
            /// The description text is the member name, a pipe, then a number. Nothing in this
            /// class reads or enforces that number, so a longer Clave is still stored as given.
            /// </summary>
            [DataMember]
            [Description("Clave|6")]
            public int Clave
      {
         get { return _clave; }
         set { _clave = value; }
      }
      [DataMember]
      [Description("Nombre|60")]
            public string Nombre
      {
         get { return _nombre; }
         set { _nombre = value; }
      }
      /// <summary>
      /// Categoria and Tipo hold whole object references rather than keys, so serializing this
      /// contract also serializes those objects, which must themselves be serializable.
      /// </summary>
      [DataMember]
            
            public CategoriaArticulo Categoria
      {
        get { return _categoria; }
        set { _categoria = value; }
      }
      [DataMember]
      public TipoCompraVehiculosTipo Tipo
      {
          get { return _tipo; }
          set { _tipo = value; }
      }
            /// <summary>
            /// CuentaContable and CentroCosto are strings, unlike the int keys here, so leading
            /// zeros and non-digit characters are kept as entered.
            /// </summary>
            [DataMember]
            [Description("CuentaContable|60")]
            public string CuentaContable
            {
                get { return _cuentaContable; }
                set { _cuentaContable = value; }
            }
            [DataMember]
            [Description("CentroCosto|6")]
            public string CentroCosto
            {
                get { return _centroCosto; }
                set { _centroCosto = value; }
            }
   }
   public class ListaTipoCompraVehiculos: ObservableCollection<TipoCompraVehiculos>
   {
   }   
}
