/*
 * Defines a minimal catalog entry for a petty-cash detail type, holding an id, a key and a name.
 * Its properties are plain get/set wrappers over private fields. One constructor sets only the id.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    public class TipoCajaChicaDetalleTipo
    {
        /// <summary>
        /// Definición de los atributos de la entidad.
        /// Los atributos de una entidad no son publicas.
        /// </summary>
        /// 

        #region "Atributos"
        private int _id;
        /// <summary>
        /// Clave is stored separately from Id; neither value is checked for range or uniqueness
        /// here.
        /// </summary>
        private int _clave;
        private string _nombre;


        #endregion
        
        #region "Propiedades"
       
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
        public int Clave
        {
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
            }
        }

        [DataMember]
        public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
            }
        }


        #endregion

        #region "Constructores"
         /// <summary>
         /// Leaves Id and Clave at 0 and Nombre at null.
         /// </summary>
         public TipoCajaChicaDetalleTipo()
        { }
        /// <summary>
        /// Only Id is assigned; Clave stays 0 and Nombre null until set through the properties.
        /// </summary>
        public TipoCajaChicaDetalleTipo(int id)
        { 
        this.Id = id; 
        }
        #endregion
    }
}
