/*
 * Holds one article inside a RelacionArticulo: a serialized id and article, plus an unserialized
 * reference back to the owning header.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class RelacionArticuloDetalle
    {
        #region Miembros
        private int id;
        private ArticuloRelacion _articulo;
        private RelacionArticulo _relacionArticulo;
        #endregion

        #region Propiedades
        [DataMember]
        public int Id
        {
            get { return this.id; }
            set { id = value; }
        }
        [DataMember]
        public ArticuloRelacion Articulo
        {
            get { return this._articulo; }
            set { this._articulo = value; }
        }
        /// <summary>
        /// This reference is left out of the data contract, so the header's Detalle list serializes
        /// without looping. After deserialization it is null until it is set again.
        /// </summary>
        public RelacionArticulo RelacionArticulo
        {
            get { return this._relacionArticulo; }
            set { this._relacionArticulo = value; }
        }
        #endregion
    }
}
