/*
 * A sales classification type with id, key, name, a classification string and a decimal factor,
 * all serialized. It can be built empty or from id, key and name. ListaClasificacionVentaTipos
 * holds instances for binding.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ClasificacionVentaTipos
    {
        #region declaraciones
        private int _id;
        private int _clave;
        private string _nombre;
        private string _clasificacion;
        private decimal _factor;
        #endregion

         #region propiedades
          [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

          [DataMember]
          public int Clave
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
          public string Clasificacion
        {
            get { return _clasificacion; }
            set { _clasificacion = value; }
        }

          [DataMember]
          public decimal Factor
        {
            get { return _factor; }
            set { _factor = value; }
        }
        #endregion        

        #region constructor
        public ClasificacionVentaTipos() { }

        /// <summary>
        /// Writes the backing fields directly, which has the same effect as the trivial setters.
        /// Clasificacion stays null and Factor stays 0; for example, (3, 10, "X") yields Factor 0
        /// until it is set.
        /// </summary>
        public ClasificacionVentaTipos(int id, int clave, string nombre)
        {
            this._id = id;
            this._clave = clave;
            this._nombre = nombre;
        }
        #endregion
    }

    /// <summary>
    /// Adds no members; it inherits ObservableCollection's change notifications.
    /// </summary>
    public class ListaClasificacionVentaTipos : System.Collections.ObjectModel.ObservableCollection<ClasificacionVentaTipos>
    {

    }
}
