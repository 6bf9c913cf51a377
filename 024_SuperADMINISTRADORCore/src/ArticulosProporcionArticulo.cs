/*
 * Holds an Id, two ArticuloDTO references and a decimal Proporcion so they can cross a service
 * boundary through DataContractSerializer. The class only stores these values and computes
 * nothing, so any meaning of the proportion is applied by the code that reads it.
 */
using System.Runtime.Serialization;


namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class ArticulosProporcionArticulo
    {
        #region Serializacion

        #region Campos

        private int _id;
        /// <summary>
        /// Both ArticuloDTO fields start null because the class has no constructor, so readers must
        /// handle a missing selection or reference article.
        /// </summary>
        private ArticuloDTO _articuloSeleccion;
        private decimal _proporcion;
        private ArticuloDTO _articuloReferencia;

        #endregion Campos

        #region Propiedades

        [DataMember()]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public ArticuloDTO ArticuloSeleccion
        {
            get { return _articuloSeleccion; }
            set { _articuloSeleccion = value; }
        }

        [DataMember()]
        public decimal Proporcion
        {
            get { return _proporcion; }
            set { _proporcion = value; }
        }

        [DataMember()]
        public ArticuloDTO ArticuloReferencia
        {
            get { return _articuloReferencia; }
            set { _articuloReferencia = value; }
        }

        #endregion Propiedades

        #endregion  Serializacion
    }
}
