/*
 * Describes one line of a post-production record: the article or classified raw material involved,
 * its inventory account, the entry/exit concept, the lot, quantity, cost and cancellation date.
 * Render properties turn these values into display text. The constructor fills five reference
 * properties with new objects, so they are non-null right after construction. Most setters here
 * only store the value; only Turno and MateriaPrimaClasificadaCadena call RaisePropertyChange, so
 * a bound view sees changes to the other properties only when it reads them again.
 * ListaPostProduccionDetalle collects the lines.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class PostProduccionDetalle:PropertyChange
    {
        #region Atributos
        private int _id;
        private int _folio;
        private PostProduccion _postProduccion;
        private DateTime _fecha;
        private DateTime _hora;
        private string _trazabilidadDetalle;
        private ProduccionTurno _turno;
        private ListaCalificaPostProduccionDetalle _calificacion;
        private ArticuloDTO _articuloServicio;
        private string _nombreArticulo;
        private ProduccionMateriasPrimasClasificadas _materiaPrimaClasificada;
        private string _materiaPrimaClasificadaCadena;
        private CuentaInventario _cuentaInventario;
        private ConceptoEntradaSalida _conceptoEntradaSalida;
        private MovimientoInventarioDetalle _movimientoInventarioDetalle;
        private LotesdeInventario _lotedeInventario;
        private Decimal _cantidad;
        private Decimal _costoUnitario;
        private Decimal _importeCosto;
        private Int32 _orden;
        private Decimal _cantidadEquivalente;
        private String _observaciones;
        private DateTime? _fechaCancelada;
        private Boolean _actualizado;
        #endregion
        #region Constructores

        /// <summary>
        /// The backing fields are always null at this point, so every branch runs, and each object
        /// is assigned through its public setter. Turno, Calificacion, MovimientoInventarioDetalle
        /// and LotedeInventario are not created here and stay null.
        /// </summary>
        public PostProduccionDetalle()
        {
            if (_postProduccion == null)
            {
                PostProduccion = new PostProduccion();

            }

            if (ArticuloServicio == null)
            {
                ArticuloServicio = new ArticuloDTO();

            }

            if (_materiaPrimaClasificada == null)
            {
                MateriaPrimaClasificada = new ProduccionMateriasPrimasClasificadas();

            }

            if (_cuentaInventario == null)
            {
                CuentaInventario = new CuentaInventario();

            }

            if (_conceptoEntradaSalida == null)
            {
                ConceptoEntradaSalida = new ConceptoEntradaSalida();

            }
        }
        #endregion
        #region Propiedades

        /// <summary>
        /// This setter, and the ones that follow up to Turno, store the value without raising a
        /// change.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        public int Folio
        {
            get { return _folio; }
            set
            {
                _folio = value;
            }
        }

        public PostProduccion PostProduccion
        {
            get { return _postProduccion; }
            set
            {
                _postProduccion = value;
            }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                _fecha = value;
            }
        }

        public DateTime Hora
        {
            get { return _hora; }
            set
            {
                _hora = value;
            }
        }

        public string TrazabilidadDetalle
        {
            get { return _trazabilidadDetalle; }
            set
            {
                _trazabilidadDetalle = value;
            }
        }

        /// <summary>
        /// This is one of only two setters in the class that call RaisePropertyChange. No change is
        /// raised for TurnoRender, even though its text depends on Turno.
        /// </summary>
        public ProduccionTurno Turno
        {
            get { return _turno; }
            set
            {
                _turno = value;
                RaisePropertyChange("Turno");
            }
        }

        public ListaCalificaPostProduccionDetalle Calificacion
        {
            get { return _calificacion; }
            set
            {
                _calificacion = value;
            }
        }

        public ArticuloDTO ArticuloServicio
        {
            get { return _articuloServicio; }
            set
            {
                _articuloServicio = value;
            }
        }

        public string NombreArticulo
        {
            get { return _nombreArticulo; }
            set
            {
                _nombreArticulo = value;
            }
        }

        public ProduccionMateriasPrimasClasificadas MateriaPrimaClasificada
        {
            get { return _materiaPrimaClasificada; }
            set
            {
                _materiaPrimaClasificada = value;
            }
        }

        /// <summary>
        /// Holds the classified raw material as text, separate from MateriaPrimaClasificada.
        /// Setting either one does not update the other.
        /// </summary>
        public string MateriaPrimaClasificadaCadena
        {
            get { return _materiaPrimaClasificadaCadena; }
            set
            {
                _materiaPrimaClasificadaCadena = value;
                RaisePropertyChange("MateriaPrimaClasificadaCadena");
            }
        }

        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set
            {
                _cuentaInventario = value;
            }
        }

        public ConceptoEntradaSalida ConceptoEntradaSalida
        {
            get { return _conceptoEntradaSalida; }
            set
            {
                _conceptoEntradaSalida = value;
            }
        }

        public MovimientoInventarioDetalle MovimientoInventarioDetalle
        {
            get { return _movimientoInventarioDetalle; }
            set
            {
                _movimientoInventarioDetalle = value;
            }
        }

        public LotesdeInventario LotedeInventario
        {
            get { return _lotedeInventario; }
            set
            {
                _lotedeInventario = value;
            }
        }

        public Decimal Cantidad
        {
            get { return _cantidad; }
            set
            {
                _cantidad = value;
            }
        }

        public Decimal CostoUnitario
        {
            get { return _costoUnitario; }
            set
            {
                _costoUnitario = value;
            }
        }

        /// <summary>
        /// ImporteCosto is stored exactly as given; nothing here multiplies Cantidad by
        /// CostoUnitario. Callers must keep the three values consistent themselves.
        /// </summary>
        public Decimal ImporteCosto
        {
            get { return _importeCosto; }
            set
            {
                _importeCosto = value;
            }
        }

        public Int32 Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
            }
        }

        public Decimal CantidadEquivalente
        {
            get { return _cantidadEquivalente; }
            set
            {
                _cantidadEquivalente = value;
            }
        }

        public string Observaciones
        {
            get { return _observaciones; }
            set
            {
                _observaciones = value;
            }
        }

        /// <summary>
        /// This is nullable; it stays null until a cancellation date is assigned.
        /// </summary>
        public DateTime? FechaCancelada
        {
            get { return _fechaCancelada; }
            set
            {
                _fechaCancelada = value;
            }
        }

        public Boolean Actualizado
        {
            get { return _actualizado; }
            set
            {
                _actualizado = value;
            }
        }
#endregion
#region Propiedades Redenderizacion
        
        /// <summary>
        /// Formats Cantidad with two decimals and grouping and never returns an empty string; for
        /// example, 0 gives "0.00" and 1500.256 gives "1,500.26".
        /// </summary>
        public string CantidadRender
        {
            get
            {
                return _cantidad.ToString("###,##0.00");
            }
        }

        /// <summary>
        /// Returns an empty string when the value is exactly 0. Any other value, including a
        /// negative one, gets two decimals with grouping; for example, 2500 gives "2,500.00".
        /// </summary>
        public string CantidadEquivalenteRender
        {
            get
            {
                if(_cantidadEquivalente==0)
                {
                    return "";
                }

                return _cantidadEquivalente.ToString("#,###,##0.00");
            }
        }

        /// <summary>
        /// Returns an empty string only if ConceptoEntradaSalida was set to null after
        /// construction, since the constructor creates one. Otherwise it returns the concept's
        /// Clave as text.
        /// </summary>
        public string ConceptoEntradaSalidaRender
        {
            get
            {
                if (ConceptoEntradaSalida == null)
                {
                    return "";
                }

                return ConceptoEntradaSalida.Clave.ToString();
            }
        }

        /// <summary>
        /// Returns ClaveAlterna unchanged, and that value may itself be null. The empty string is
        /// returned only when the MateriaPrimaClasificada reference is null.
        /// </summary>
        public string ClaveMateriaPrimaRender
        {
            get
            {
                if (MateriaPrimaClasificada == null)
                {
                    return "";
                }

                return MateriaPrimaClasificada.ClaveAlterna;
            }
        }

        /// <summary>
        /// Follows the same pattern as ConceptoEntradaSalidaRender and returns the account's Clave
        /// as text.
        /// </summary>
        public string CuentaInventarioRender
        {
            get
            {
                if (CuentaInventario == null)
                {
                    return "";
                }

                return CuentaInventario.Clave.ToString();
            }
        }

        /// <summary>
        /// The constructor does not create Turno, so a new line returns an empty string here until
        /// a shift is assigned.
        /// </summary>
        public string TurnoRender
        {
            get
            {
                if (Turno == null)
                {
                    return "";
                }

                return Turno.Nombre;
            }
        }

        /// <summary>
        /// Returns the same fixed relative image path for every line.
        /// </summary>
        public string AuxiliarRender
        {
            get
            {
                return "Content/Imagenes/borrar_renglon.png";
            }
        }

        #endregion
    }
    
    /// <summary>
    /// A bindable list of lines that adds no behaviour of its own.
    /// </summary>
    public class ListaPostProduccionDetalle : System.Collections.ObjectModel.ObservableCollection<PostProduccionDetalle>
    {
        public ListaPostProduccionDetalle()
        {

        }
    }
}
