/*
 * Holds one special-list article rule for a points card type: the article with its own percentage
 * over purchase and points per currency unit. All members except TipoTarjeta are DataMembers.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ListaEspecialTipoTarjeta
    {
        #region Members

        int _id;
        ArticuloListaEspecialPTP _especial;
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
        public ArticuloListaEspecialPTP Especial
        {
            get { return _especial; }
            set { _especial = value; }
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
        /// ListaEspecialDetalle, so serializing this back-reference would form a cycle. A
        /// deserialized copy has it null until reassigned.
        /// </summary>
        public TipoTarjetaParaPuntos TipoTarjeta
        {
            get { return _tipoTarjeta; }
            set { _tipoTarjeta = value; }
        }
        #endregion
    }
}
