/*
 * Holds one row of article stock-and-cost figures for a parameter, plus a collection type for a
 * list of such rows. ExistenciaCostoParametros stores article key and name, the parameter's key,
 * name and value, two unit-of-measure references, quantities for three units, and cost unit/amount
 * pairs for three units. For the first unit it also stores price, price amount and profit. All
 * properties are plain fields without change notifications, so these rows are meant to be filled
 * and then displayed. The read-only Render properties turn a stored zero into an empty string and
 * format any other value with grouping and two decimals.
 */
using System.Collections.ObjectModel;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Has no PropertyChange base, so changing a value after a grid has bound to the row does not
    /// refresh the grid. The Render properties read the backing fields directly at the moment they
    /// are asked.
    /// </summary>
    public class ExistenciaCostoParametros
    {
        public ExistenciaCostoParametros() { }

        #region Propiedades
        private int _id;
        private string _articuloClave;
        private string _articuloNombre;
        private int _claveParametro;
        private string _nombreParametro;
        private decimal _valorParametro;
        /// <summary>
        /// Only two unit-of-measure references are kept, while the quantity and cost fields below
        /// have three slots (Uno/Dos/Tres and UM1/UM2/UM3).
        /// </summary>
        private UnidadMedida _unidadMedidaUno;
        private UnidadMedida _unidadMedidaDos;
        private decimal _cantidadUnidadUno;
        private decimal _cantidadUnidadDos;
        private decimal _cantidadUnidadTres;
        private decimal _costoUnitarioUM1;
        private decimal _importeCostoUM1;
        private decimal _costoUnitarioUM2;
        private decimal _importeCostoUM2;
        private decimal _costoUnitarioUM3;
        private decimal _importeCostoUM3;
        /// <summary>
        /// Price, price amount and profit exist only for the first unit. The class computes none of
        /// them from the cost or quantity fields, so whoever fills the row supplies each value.
        /// </summary>
        private decimal _precioUnitarioUM1;
        private decimal _importePrecioUM1;
        private decimal _utilidadUM1;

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
            set { _unidadMedidaDos= value; }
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

        #region Personalizadas
        /// <summary>
        /// Zero shows as an empty cell rather than "0.00". Any other value uses "#,###,##0.00", so
        /// 1234567.891 gives "1,234,567.89", 0.5 gives "0.50" and -3 gives "-3.00".
        /// </summary>
        public string CantidadUnidadUnoRender
        {
            get 
            {
                if (_cantidadUnidadUno != 0)
                {
                    return _cantidadUnidadUno.ToString("#,###,##0.00");
                }
                else 
                {
                    return ""; 
                }
            }
        }
        /// <summary>
        /// Same zero-to-blank rule and format applied to the first unit's unit cost. It has no
        /// setter, so bindings to it must be one-way.
        /// </summary>
        public string CostoUnitarioUM1Render
        {
            get
            {
                if (_costoUnitarioUM1 != 0)
                {
                    return _costoUnitarioUM1.ToString("#,###,##0.00");
                }
                else
                {
                    return "";
                }
            }
        }
        public string PrecioUnitarioUM1Render
        {
            get
            {
                if (_precioUnitarioUM1 != 0)
                {
                    return _precioUnitarioUM1.ToString("#,###,##0.00");
                }
                else
                {
                    return "";
                }
            }
        }
        public string ImporteCostoUM1Render
        {
            get
            {
                if (_importeCostoUM1 != 0)
                {
                    return _importeCostoUM1.ToString("#,###,##0.00");
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// Despite the longer name, this formats _importePrecioUM1, the same value ImportePrecioUM1
        /// exposes.
        /// </summary>
        public string ImportePrecioUnitarioUM1Render
        {
            get
            {
                if (_importePrecioUM1 != 0)
                {
                    return _importePrecioUM1.ToString("#,###,##0.00");
                }
                else
                {
                    return "";
                }
            }
        }
        public string UtilidadUM1Render
        {
            get
            {
                if (_utilidadUM1 != 0)
                {
                    return _utilidadUM1.ToString("#,###,##0.00");
                }
                else
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// The parameter value follows the same rule: blank when zero, otherwise two decimals with
        /// grouping. The cost and quantity fields for units two and three have no Render
        /// counterpart.
        /// </summary>
        public string ValorParametroRender
        {
            get
            {
                if (_valorParametro != 0)
                {
                    return _valorParametro.ToString("#,###,##0.00");
                }
                else
                {
                    return "";
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Named ObservableCollection of rows. The list raises events when rows are added or removed,
    /// but the rows themselves raise none when their values change.
    /// </summary>
    public class ListaExistenciaCostoParametros : ObservableCollection<ExistenciaCostoParametros>
    {
        public ListaExistenciaCostoParametros() { }
    }
}
