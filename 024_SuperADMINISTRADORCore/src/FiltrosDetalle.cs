/*
 * A report filter entry carried as a data contract with Id, Clave and Nombre, plus an unserialized
 * link back to its ReporteUtileria.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    #region FiltrosDetalle
    [DataContract]
    public class FiltrosDetalle
    {
        #region Atributos
        int _id;
        int _clave;
        string _nombre;
        ReporteUtileria _reporteUtileria;
        #endregion
        #region Constructor
        /// <summary>
        /// Leaves Id and Clave at 0 and Nombre and ReporteUtileria null.
        /// </summary>
        public FiltrosDetalle()
        { }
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

        /// <summary>
        /// Not a DataMember, so it is skipped during serialization and is null on a deserialized
        /// instance. Because of that, serializing ReporteUtileria's FiltrosDetalle list does not
        /// lead back to the parent. Nothing in this class sets the link.
        /// </summary>
        public ReporteUtileria ReporteUtileria
        {
            get
            {
                return _reporteUtileria;
            }
            set
            {
                _reporteUtileria = value;
            }
        }
        #endregion
    }
    #endregion
}
