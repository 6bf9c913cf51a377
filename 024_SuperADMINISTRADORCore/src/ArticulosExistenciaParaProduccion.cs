/*
 * Holds one row per article and inventory account, setting the quantity to issue against the stock
 * on hand, with the shortfall in Faltan. Every member is a plain stored value with no checks or
 * derived figures.
 */
using System.Xml.Serialization;
using System.Web;

namespace SuperADMINISTRADOR.Core
{
    public class ArticulosExistenciaParaProduccion
    {
        #region Campos
        private long _id;
        private int _idCuentaInventarioClave;
        private string _idCuentaInventarioNombre;
        private string _articuloClave;
        private string _articuloNombre;
        private decimal _cantidadSalida;
        private decimal _existencia;
        private decimal _faltan;
        private string _unidadMedida1;
        #endregion
        /// <summary>
        /// Leaves every field at its default: zero numbers and null strings.
        /// </summary>
        public ArticulosExistenciaParaProduccion()
        {

        }
        #region Propiedades
        public long Id { get { return _id; } set { _id = value; } }
        public int IdCuentaInventarioClave
        {
            get { return _idCuentaInventarioClave; }
            set { _idCuentaInventarioClave = value; }
        }
        public string IdCuentaInventarioNombre
        {
            get { return _idCuentaInventarioNombre; }
            set { _idCuentaInventarioNombre = value; }
        }
        public string ArticuloClave
        {
            get { return _articuloClave; }
            set { _articuloClave = value; }
        }
        public string ArticuloNombre
        {
            get { return _articuloNombre; }
            set { _articuloNombre = value; }
        }
        public decimal CantidadSalida
        {
            get { return _cantidadSalida; }
            set { _cantidadSalida = value; }
        }
        public decimal Existencia
        {
            get { return _existencia; }
            set { _existencia = value; }
        }
        /// <summary>
        /// Stored as given; nothing here derives it from CantidadSalida and Existencia, so callers
        /// must keep the three consistent.
        /// </summary>
        public decimal Faltan
        {
            get { return _faltan; }
            set { _faltan = value; }
        }
        public string UnidadMedida1
        {
            get { return _unidadMedida1; }
            set { _unidadMedida1 = value; }
        }
        #endregion
    }


}
