/*
 * Holds one category-level rule for a points card type: an article category with its own
 * percentage over purchase and points per currency unit, each in a private field behind a plain
 * get/set property. All members except TipoTarjeta are DataMembers.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CategoriasTipoTarjeta
    {
        #region Members

        int _id;
        CategoriaArticulo _categoria;
        decimal _porcentajeSobreCompra;
        decimal _puntosPorUnidaddeMoneda;
        TipoTarjetaParaPuntos _tipoTarjeta;

        #endregion
        #region Properties
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public CategoriaArticulo Categoria
        {
            get { return _categoria; }
            set { _categoria = value; }
        }
        [DataMember]
        public decimal PorcentajeSobreCompra
        {
            get { return _porcentajeSobreCompra; }
            set { _porcentajeSobreCompra = value; }
        }
        [DataMember]
        public decimal PuntosPorUnidaddeMoneda
        {
            get { return _puntosPorUnidaddeMoneda; }
            set { _puntosPorUnidaddeMoneda = value; }
        }
        /// <summary>
        /// Not a DataMember. The owning TipoTarjetaParaPuntos lists this object in
        /// CategoriasDetalle, so serializing this back-reference would form a cycle. A deserialized
        /// copy therefore has TipoTarjeta null until it is set again.
        /// </summary>
        public TipoTarjetaParaPuntos TipoTarjeta
        {
            get { return _tipoTarjeta; }
            set { _tipoTarjeta = value; }
        }
        #endregion
    }
}
