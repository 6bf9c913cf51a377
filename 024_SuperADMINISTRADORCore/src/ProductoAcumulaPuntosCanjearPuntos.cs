/*
 * Describes one row of a points listing. The row records the Tipo it belongs to and the
 * EmpresaClave, SucursalClave and ArticuloClave it applies to, each beside a matching name, plus
 * two decimals, ValorEnPuntos and ValorEnMoneda. Every field is a data member, so the whole row is
 * serialized as is. The class does no lookups or arithmetic; names and values are whatever was
 * stored.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Clase para ver la lista de articulos que acumulan puntos para canjear.
    /// </summary>
    [DataContract]
    public class ProductoAcumulaPuntosCanjearPuntos
    {
        private int _id;
        /// <summary>
        /// Tipo and TipoNombre are set separately, and changing the number does not update the
        /// name. Keep them in step when editing a row, as with the Empresa and Sucursal pairs.
        /// </summary>
        private int _tipo;
        private string _tipoNombre;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        /// <summary>
        /// Unlike the other keys, which are ints, the article key is a string. Comparisons on it
        /// are textual, so leading zeros or spaces count.
        /// </summary>
        private string _articuloClave;
        private string _articuloNombre;
        /// <summary>
        /// The two values are stored independently and no rate links them. A row can hold points
        /// and a money amount that match no conversion.
        /// </summary>
        private decimal _valorEnPuntos;
        private decimal _valorEnMoneda;
        private string _observaciones;

        public ProductoAcumulaPuntosCanjearPuntos()
        { }

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
        [DataMember]
        public string TipoNombre
        {
            get { return _tipoNombre; }
            set { _tipoNombre = value; }
        }
        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }
        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }
        [DataMember]
        public string ArticuloClave
        {
            get { return _articuloClave; }
            set { _articuloClave = value; }
        }
        [DataMember]
        public string ArticuloNombre
        {
            get { return _articuloNombre; }
            set { _articuloNombre = value; }
        }
        [DataMember]
        public decimal ValorEnPuntos
        {
            get { return _valorEnPuntos; }
            set { _valorEnPuntos = value; }
        }
        [DataMember]
        public decimal ValorEnMoneda
        {
            get { return _valorEnMoneda; }
            set { _valorEnMoneda = value; }
        }
        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

    }//Fin del Class ProductoAcumulaPuntosCanjearPuntos
}//fin del namespace SuperADMINISTRADOR.Core
