/*
 * Holds one row of a stock-and-cost result for an article and a parameter. Each row has quantities
 * in up to three units, a unit cost and an amount for each unit, lot number and identifier, and
 * price, amount and profit for the first unit. ListaExistenciaCostoParametros is an observable
 * collection of these rows. The class has no serialization attributes and no logic. Each property
 * stores its field as given, so the code that fills the row must keep any relation between
 * quantities, costs and amounts.
 */
using System.Collections.ObjectModel;
namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// An unset decimal or int reads 0, and an unset string or UnidadMedida reads null, so a fresh
    /// row shows zero costs rather than missing ones.
    /// </summary>
    public class ExistenciaCostoParametros
    {
        #region "Atributos"
        private int _id;
        private string _articuloClave;
        private string _articuloNombre;
        private int _claveParametro;
        private string _nombreParametro;
        private decimal _valorParametro;
        /// <summary>
        /// Only two unit objects are kept, while quantities, costs and amounts run to a third unit.
        /// The third unit's identity is not stored on this row.
        /// </summary>
        private UnidadMedida _unidadMedidaUno;
        private UnidadMedida _unidadMedidaDos;
        private decimal _cantidadUnidadUno;
        private decimal _cantidadUnidadDos;
        private decimal _cantidadUnidadTres;
        /// <summary>
        /// Each unit has its own unit cost and amount, and neither setter recomputes the other.
        /// Setting CostoUnitarioUM1 from 10 to 12 on a row whose ImporteCostoUM1 is 50 leaves
        /// ImporteCostoUM1 at 50.
        /// </summary>
        private decimal _costoUnitarioUM1;
        private decimal _importeCostoUM1;
        private decimal _costoUnitarioUM2;
        private decimal _importeCostoUM2;
        private decimal _costoUnitarioUM3;
        private decimal _importeCostoUM3;
        /// <summary>
        /// The lot number and the lot identifier are independent fields, and the class does not
        /// keep them consistent.
        /// </summary>
        private int _loteNumero;
        private string _loteIdentificador;
        /// <summary>
        /// Price, amount and profit exist only for the first unit. UtilidadUM1 is stored as set and
        /// is not derived from price and cost here.
        /// </summary>
        private decimal _precioUnitarioUM1;
        private decimal _importePrecioUM1;
        private decimal _utilidadUM1;
        #endregion

        #region "Propiedades"
        public int Id
        {
            get { return _id; }
            set { _id = value; }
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
        public int ClaveParametro
        {
            get { return _claveParametro; }
            set { _claveParametro = value; }
        }
        public string NombreParametro
        {
            get { return _nombreParametro; }
            set { _nombreParametro = value; }
        }
        public decimal ValorParametro
        {
            get { return _valorParametro; }
            set { _valorParametro = value; }
        }
        public UnidadMedida UnidadMedidaUno
        {
            get { return _unidadMedidaUno; }
            set { _unidadMedidaUno = value; }
        }
        public UnidadMedida UnidadMedidaDos
        {
            get { return _unidadMedidaDos; }
            set { _unidadMedidaDos = value; }
        }
        public decimal CantidadUnidadUno
        {
            get { return _cantidadUnidadUno; }
            set { _cantidadUnidadUno = value; }
        }
        public decimal CantidadUnidadDos
        {
            get { return _cantidadUnidadDos; }
            set { _cantidadUnidadDos = value; }
        }
        public decimal CantidadUnidadTres
        {
            get { return _cantidadUnidadTres; }
            set { _cantidadUnidadTres = value; }
        }
        public decimal CostoUnitarioUM1
        {
            get { return _costoUnitarioUM1; }
            set { _costoUnitarioUM1 = value; }
        }
        public decimal ImporteCostoUM1
        {
            get { return _importeCostoUM1; }
            set { _importeCostoUM1 = value; }
        }
        public decimal CostoUnitarioUM2
        {
            get { return _costoUnitarioUM2; }
            set { _costoUnitarioUM2 = value; }
        }
        public decimal ImporteCostoUM2
        {
            get { return _importeCostoUM2; }
            set { _importeCostoUM2 = value; }
        }
        public decimal CostoUnitarioUM3
        {
            get { return _costoUnitarioUM3; }
            set { _costoUnitarioUM3 = value; }
        }
        public decimal ImporteCostoUM3
        {
            get { return _importeCostoUM3; }
            set { _importeCostoUM3 = value; }
        }

        public int LoteNumero
        {
            get { return _loteNumero; }
            set { _loteNumero = value; }
        }
        public string LoteIdentificador
        {
            get { return _loteIdentificador; }
            set { _loteIdentificador = value; }
        }

        public decimal PrecioUnitarioUM1
        {
            get { return _precioUnitarioUM1; }
            set { _precioUnitarioUM1 = value; }
        }

        public decimal ImportePrecioUM1
        {
            get { return _importePrecioUM1; }
            set { _importePrecioUM1 = value; }
        }

        public decimal UtilidadUM1
        {
            get { return _utilidadUM1; }
            set { _utilidadUM1 = value; }
        }
        #endregion
    }

    /// <summary>
    /// ObservableCollection raises CollectionChanged when rows are added, removed, replaced or
    /// moved, so bound views refresh. Edits to a row's properties raise nothing, because the row
    /// class does not implement change notification.
    /// </summary>
    public class ListaExistenciaCostoParametros : ObservableCollection<ExistenciaCostoParametros>
    {

    }
}
