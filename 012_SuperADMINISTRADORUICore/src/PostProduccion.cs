/*
 * Describes one component line of a post-production run. The line holds the article, the inventory
 * account and the entry/exit concept it uses, with quantity, unit cost, cost amount, order,
 * equivalent quantity and cancellation date. It can also carry the lots and identified articles
 * chosen for it, both as object lists and as strings. Three read-only Render properties turn
 * values into display text, returning an empty string when the referenced object is null. The
 * class raises no change notices, so views see new values only when they read again.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace SuperADMINISTRADOR.UI.Core
{
    public class PostProduccionComponentesDetalle
    {
        private int _id;
        private int _folio;
        /// <summary>
        /// PostProduccion points back to the parent run, and this class does not set or check it.
        /// </summary>
        private PostProduccion _postProduccion;
        private DateTime _fecha;
        /// <summary>
        /// Fecha and Hora are separate DateTime values. Nothing here combines them or keeps them
        /// consistent.
        /// </summary>
        private DateTime _hora;
        private ArticuloDTO _articuloServicio;
        private CuentaInventario _cuentaInventario;
        private ConceptoEntradaSalida _conceptoEntradaSalida;
        private decimal _cantidad;
        private decimal _costoUnitario;
        /// <summary>
        /// ImporteCosto is stored as given and is not recalculated from Cantidad and CostoUnitario
        /// in this class.
        /// </summary>
        private decimal _importeCosto;
        private int _orden;
        private decimal _cantidadEquivalente;
        private Boolean _actualizado;
        private DateTime? _fechaCancelado;
        private string _observaciones;
        /// <summary>
        /// The lot selection is held twice, as text and as ListaLotesdeInventario. Nothing here
        /// keeps the two in step, and the text format is defined by whoever fills it.
        /// </summary>
        private string _idLotesSeleccionados;
        private string _lotesSeleccionados;

        private ListaLotesdeInventario _listaLotesdeInventario;

        private ListaArticuloIdentificado _listaArticulosIdentificados;


        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public PostProduccion PostProduccion
        {
            get { return _postProduccion; }
            set { _postProduccion = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public DateTime Hora
        {
            get { return _hora; }
            set { _hora = value; }
        }

        public ArticuloDTO ArticuloServicio
        {
            get { return _articuloServicio; }
            set { _articuloServicio = value; }
        }

        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }

        public ConceptoEntradaSalida ConceptoEntradaSalida
        {
            get { return _conceptoEntradaSalida; }
            set { _conceptoEntradaSalida = value; }
        }

        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }

        public decimal CostoUnitario
        {
            get { return _costoUnitario; }
            set { _costoUnitario = value; }
        }

        public decimal ImporteCosto
        {
            get { return _importeCosto; }
            set { _importeCosto = value; }
        }

        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        public Decimal CantidadEquivalente
        {
            get { return _cantidadEquivalente; }
            set { _cantidadEquivalente = value; }
        }

        public Boolean Actualizado
        {
            get { return _actualizado; }
            set { _actualizado = value; }
        }

        public DateTime? FechaCancelado
        {
            get { return _fechaCancelado; }
            set { _fechaCancelado = value; }
        }

        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        public string IdLotesSeleccionados
        {
            get { return _idLotesSeleccionados; }
            set { _idLotesSeleccionados = value; }
        }

        public string LotesSeleccionados
        {
            get { return _lotesSeleccionados; }
            set { _lotesSeleccionados = value; }
        }

        public ListaLotesdeInventario ListaLotesdeInventario
        {
            get { return _listaLotesdeInventario; }
            set { _listaLotesdeInventario = value; }
        }

        public ListaArticuloIdentificado ListaArticulosIdentificados
        {
            get { return _listaArticulosIdentificados; }
            set { _listaArticulosIdentificados = value; }
        }

        /// <summary>
        /// Formats Cantidad with thousands grouping and exactly two decimals, using the current
        /// culture's separators. For example, 1234.5 gives "1,234.50", 0 gives "0.00" and -3 gives
        /// "-3.00" under an English culture.
        /// </summary>
        public String CantidadRender
        {
            get { return _cantidad.ToString("###,##0.00"); }
        }

        /// <summary>
        /// Returns an empty string when no concept is set, so a bound cell shows blank instead of
        /// failing. Otherwise it shows the concept's Clave as text.
        /// </summary>
        public String ConceptoEntradaSalidaRender
        {
            get
            {
                if(this.ConceptoEntradaSalida == null)
                {
                    return "";
                }
                else
                {
                    return this.ConceptoEntradaSalida.Clave.ToString();
                }
                
            }
        }

        /// <summary>
        /// Follows the same null rule as ConceptoEntradaSalidaRender: an empty string without an
        /// account, otherwise the account's Clave as text.
        /// </summary>
        public String CuentaInventarioRender
        {
            get
            {
                if (this.CuentaInventario == null)
                {
                    return "";
                }
                else
                {
                    return this.CuentaInventario.Clave.ToString();
                }

            }
        }

    }

    /// <summary>
    /// Bindable list of component detail lines.
    /// </summary>
    public class ListaPostProduccionComponentesDetalle : ObservableCollection<PostProduccionComponentesDetalle>
    {
        public ListaPostProduccionComponentesDetalle()
        {
        }
    }
}
