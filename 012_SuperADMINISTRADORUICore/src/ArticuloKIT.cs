/*
 * Holds one line of a kit: an article with its inventory account, quantity, order number and
 * entry/exit concept, plus selection and deletion flags, and read-only Render strings for a grid.
 * Each stored property's setter passes its own name to RaisePropertyChange. The Render,
 * ArticuloNombre and PrecioListaActual getters are computed on each read, and no setter names
 * them, so changing Orden, Cantidad or Articulo raises nothing for the derived strings.
 */
using System;
using VelleLio.Silverlight.Base;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ArticuloKIT : PropertyChange
    {
        public ArticuloKIT()
        { }

        long _id;
        public long Id
        {
            get { return _id; }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        int _Orden;
        public int Orden
        {
            get { return _Orden; }
            set
            {
                _Orden = value;
                RaisePropertyChange("Orden");
            }
        }

        CuentaInventarioDTO _idCuentaInventario;
        public CuentaInventarioDTO CuentaInventario
        {
            get { return _idCuentaInventario; }
            set
            {
                _idCuentaInventario = value;
                RaisePropertyChange("CuentaInventario");
            }
        }

        ArticuloDTO _idArticulo;
        public ArticuloDTO Articulo
        {
            get { return _idArticulo; }
            set
            {
                _idArticulo = value;
                RaisePropertyChange("Articulo");
            }
        }

        decimal _cantidad;
        public decimal Cantidad
        {
            get { return _cantidad; }
            set
            {
                _cantidad = value;
                RaisePropertyChange("Cantidad");
            }
        }

        ConceptoEntradaSalida _conceptoES;
        public ConceptoEntradaSalida ConceptoES
        {
            get { return _conceptoES; }
            set
            {
                _conceptoES = value;
                RaisePropertyChange("ConceptoES");
            }
        }

        public string OrdenRender
        {
            // Blank for 0. Otherwise the "####" custom format prints every digit without padding
            // or separators, so 7 gives "7" and 12345 gives "12345".
            get
            {
                if (Orden != 0) return Orden.ToString("####");
                return string.Empty;
            }
        }

        public string CuentaInventarioRender
        {
            get
            {
                if (CuentaInventario != null) return CuentaInventario.Nombre;
                return string.Empty;
            }
        }

        public string CantidadRender
        {
            // Blank for 0. Otherwise it prints thousands separators and at least two, at most
            // eight decimals, so 1234.5 gives "1,234.50" and 0.123456789 rounds to "0.12345679".
            get
            {
                if (Cantidad != 0) return Cantidad.ToString("#,##0.00######");
                return string.Empty;
            }
        }

        public string UnidaddeMedidaRender
        {
            // Returns Articulo.UnidadMedidaUno.Abreviacion, and an empty string when either the
            // article or its UnidadMedidaUno is null.
            get
            {
                if (Articulo != null)
                {
                    if (Articulo.UnidadMedidaUno != null) return Articulo.UnidadMedidaUno.Abreviacion;
                    return string.Empty;
                }
                else return string.Empty;
            }
        }

        public string ConceptoESRender
        {
            get
            {
                if (ConceptoES != null) return ConceptoES.Nombre;
                return string.Empty;
            }
        }

        public string ArticuloNombre
        {
            // Can still return null when Articulo.Nombre is null, since only a missing article
            // falls back to the empty string. The empty setter discards writes.
            get
            {
                var nombre = "";
                if (Articulo != null)
                {
                    nombre = Articulo.Nombre;
                }
                return nombre;
            } set { }
        }

        public string PrecioListaActual
        {
            // Walks the whole price history in its stored order and keeps the PrecioBase of the
            // last entry whose Desde is earlier than now. The result therefore depends on that
            // order, not on the latest Desde: entries past 10, past 12.5 and future 15 give
            // "12.50". With no article, no history or no past entry it returns "0.00", not an
            // empty string.
            get
            {
                decimal precio = 0;
                if (Articulo != null)
                {
                    if (Articulo.HistoricosPrecioVenta != null)
                    {
                        foreach (ArticuloHistoricoPrecioVenta pv in Articulo.HistoricosPrecioVenta)
                        {
                            if (DateTime.Now > pv.Desde)
                            {
                                precio = pv.PrecioBase;
                            }
                        }
                    }
                }
                return precio.ToString("#,##0.00");
            }
            set { }
        }

        bool _seleccionado;
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set
            {
                _seleccionado = value;
                RaisePropertyChange("Seleccionado");
            }
        }

        bool _eliminado;
        public bool Eliminado
        {
            get { return _eliminado; }
            set
            {
                _eliminado = value;
                RaisePropertyChange("Eliminado");
            }
        }
    }

    public class ListaArticuloKIT : ObservableCollection<ArticuloKIT>
    { }


}
