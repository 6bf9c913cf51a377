#region

using System.Runtime.Serialization;

#endregion

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Catalogue entry for an indicator type, with the usual Id, Clave and Nombre.
    /// </summary>
    [DataContract]
    public class TipodeIndicador
    {
        #region Propiedades basicas

        private int _id;
        private int _clave;
        private string _nombre;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;

            }
        }

        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set
            {
                _clave = value;

            }
        }

        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                    _nombre = value;
            }
        }

        #endregion

        #region Constructores

        /// <summary>
        /// este es el constructor por default
        /// </summary>
        public TipodeIndicador()
        {
        }

        /// <summary>
        /// Este es el constructor por omision
        /// es usado principalmente por NHibernate
        /// </summary>
        /// <param name="id">parametro por omision</param>
        public TipodeIndicador(int id)
        {
            // Sets only Id; Clave stays 0 and Nombre null until they are loaded.
            this.Id = id;
        }

        #endregion
    }
}
