/*
 * Holds one catalogue record for DataContract serialization whose seven properties are all
 * [DataMember]; every one is a string except the int Id. Clave is a string here, not an int as in
 * the other records.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core {
    [DataContract]
    public class c_Pais {
        #region Campos
			private int _id;
			private string _clave;
			private string _nombre;
			/// <summary>
			/// The format, validation and grouping values are kept as opaque strings; the class
			/// neither applies them to input nor checks that they are well formed, so a null or
			/// empty value simply stays as set.
			/// </summary>
			private string _formatoCodigoPostal;
			private string _formatoRegistroIdentidadTributaria;
			private string _validacionRegistroIdentidadTributaria;
			private string _agrupaciones;

        #endregion
        #region Constructores
        /// <summary>
        /// Contructor por omisión
        /// </summary>
        public c_Pais() { }
        #endregion

        #region Propiedades
        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }

        [DataMember]
        public string Clave { get { return _clave; } set { _clave = value; } }


        [DataMember]
        public string Nombre { get { return _nombre; } set { _nombre = value; } }


        [DataMember]
        public string FormatoCodigoPostal { get { return _formatoCodigoPostal; } set { _formatoCodigoPostal = value; } }


        [DataMember]
        public string FormatoRegistroIdentidadTributaria { get { return _formatoRegistroIdentidadTributaria; } set { _formatoRegistroIdentidadTributaria = value; } }


        [DataMember]
        public string ValidacionRegistroIdentidadTributaria { get { return _validacionRegistroIdentidadTributaria; } set { _validacionRegistroIdentidadTributaria = value; } }


        [DataMember]
        public string Agrupaciones { get { return _agrupaciones; } set { _agrupaciones = value; } }
        #endregion
    } // !class (c_Pais)
} // !namespace (SuperADMINISTRADOR.Core)
