/*
 * Defines a cost catalog entry as a data contract (id, key, type code, name, description, unit
 * cost and unit of measure), plus an observable collection type for lists of them. Every property
 * is a plain get/set over its field with no checks, so any int, a null string or a negative
 * CostoUnitario is accepted.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    #region CostoDirectoIndirecto
    /// <summary>
    /// DataContractSerializer writes only members marked DataMember. All seven properties here are
    /// marked, so every field is serialized.
    /// </summary>
    [DataContract]
    public class CostoDirectoIndirecto
    {
        #region Atributos
        int _id;
        int _clave;
        /// <summary>
        /// TipoCosto is a bare int, and nothing in this class gives its values any meaning.
        /// </summary>
        int _tipoCosto;
        string _nombre;
        string _descripcion;
        decimal _costoUnitario;
        UnidadMedida _unidadMedida;
        #endregion

        #region Propiedades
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
        public int TipoCosto
        {
            get
            {
                return _tipoCosto;
            }
            set
            {
                _tipoCosto = value;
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

        [DataMember]
        public string Descripcion
        {
            get
            {
                return _descripcion;
            }
            set
            {
                _descripcion = value;
            }
        }

        [DataMember]
        public decimal CostoUnitario
        {
            get
            {
                return _costoUnitario;
            }
            set
            {
                _costoUnitario = value;
            }
        }

        [DataMember]
        public UnidadMedida UnidadMedida
        {
            get
            {
                return _unidadMedida;
            }
            set
            {
                _unidadMedida = value;
            }
        }
        #endregion
        #region Constructores
        /// <summary>
        /// Leaves the numbers at 0 and Nombre, Descripcion and UnidadMedida null.
        /// </summary>
        public CostoDirectoIndirecto()
        {
        }
        #endregion
    }
    #endregion
    #region ListaCostoDirectoIndirecto
    /// <summary>
    /// ObservableCollection raises CollectionChanged on add, remove and replace. The subclass adds
    /// nothing beyond a named type.
    /// </summary>
    public class ListaCostoDirectoIndirecto : System.Collections.ObjectModel.ObservableCollection<CostoDirectoIndirecto>
    { }
    #endregion
}
