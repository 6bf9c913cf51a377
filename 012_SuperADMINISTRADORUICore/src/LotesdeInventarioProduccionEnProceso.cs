using System;
using VelleLio.Silverlight.Base.BO;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Inventory lot tied to a unit production; quantities are decimal and each Render property
    /// formats one of them for display.
    /// </summary>
    public class LotesdeInventarioProduccionEnProceso:PropertyChange
    {
        public LotesdeInventarioProduccionEnProceso()
		{}


        /// <summary>
        /// Se obtiene o establece el Id del Lote.
        /// </summary>
        /// <value>El Id</value>
        private int _id;
        public int Id
        {
            get { return _id; }

            set { _id = value; RaisePropertyChange("Id"); }
        }

        private EmpresaDTO _empresa;
        public EmpresaDTO Empresa
        {
            get { return _empresa; }

            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }


        private SucursalDTO _sucursal;
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }

            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        private CuentaInventarioDTO _cuentaInventario;
        public CuentaInventarioDTO CuentaInventario
        {
            get { return _cuentaInventario; }

            set { _cuentaInventario = value; RaisePropertyChange("CuentaInventario"); }
        }

        /// <summary>
        /// Se obtiene o establece el Articulo al que pertenece el Lote.
        /// </summary>
        /// <value>El Articulo</value>
        private ArticuloDTO _articulo;
        public ArticuloDTO Articulo
        {
            get { return _articulo; }

            set { _articulo = value; RaisePropertyChange("Articulo"); }
        }

        /// <summary>
        /// Se obtiene o establece la ProduccionUnitaria al que pertenece el Lote.
        /// </summary>
        /// <value>El ProduccionUnitaria</value>
        private ProduccionUnitaria _produccionPertenece;
        public ProduccionUnitaria ProduccionPertenece
        {
            get { return _produccionPertenece; }

            set { _produccionPertenece = value; RaisePropertyChange("ProduccionPertenece"); }
        }

        /// <summary>
        /// Se obtiene o establece el Número del Lote.
        /// </summary>
        /// <value>El Numero</value>
        private int _numero;
        public int Numero
        {
            get { return _numero; }

            set { _numero = value; RaisePropertyChange("Numero"); }
        }


        /// <summary>
        /// Se obtiene o establece el Número del Identificador.
        /// </summary>
        private string _identificador;
        public string Identificador
        {
            get { return _identificador; }

            set { _identificador = value; RaisePropertyChange("Identificador"); }
        }

        /// <summary>
        /// Se obtiene o establece la Fecha de registro del Lote.
        /// </summary>
        /// <value>La FechaRegistro</value>
        private DateTime _fechaRegistro;
        public DateTime FechaRegistro
        {
            get { return _fechaRegistro; }
            set { _fechaRegistro = value; RaisePropertyChange("FechaRegistro"); }
        }

        /// <summary>
        /// Se obtiene o establece la Fecha del último movimiento
        /// </summary>
        /// <value>La FechaUltimoMovimiento</value>
        private DateTime _fechaUltimoMovimiento;
        public DateTime FechaUltimoMovimiento
        {
            get { return _fechaUltimoMovimiento; }

            set { _fechaUltimoMovimiento = value; RaisePropertyChange("FechaUltimoMovimiento"); }
        }

        /// <summary>
        /// Se obtiene o establece la Fecha de Caducidad del Lote.
        /// </summary>
        /// <value>La FechaCaducidad</value>
        private DateTime? _fechaCaducidad;
        /// <summary>
        /// Nullable because a lot may have no expiry; FechaCaducidadRender then shows blank.
        /// </summary>
        public DateTime? FechaCaducidad
        {
            get { return _fechaCaducidad; }

            set { _fechaCaducidad = value; RaisePropertyChange("FechaCaducidad"); }
        }

        /// <summary>
        /// Se obtiene o establece el Código de Caducidad del Lote.
        /// </summary>
        private string _codigoCaducidad;
        public string CodigoCaducidad
        {
            get { return _codigoCaducidad; }

            set { _codigoCaducidad = value; RaisePropertyChange("CodigoCaducidad"); }
        }

        /// <summary>
        /// Se obtiene o establece el ConceptoEntradaSalida del Lote.
        /// </summary>
        /// <value>La ConceptoES</value>
        private ConceptoEntradaSalida _conceptoES;
        public ConceptoEntradaSalida ConceptoES
        {
            get { return _conceptoES; }

            set { _conceptoES = value; RaisePropertyChange("ConceptoES"); }
        }

        /// <summary>
        /// Se obtiene o establece el Concepto Entrada/Salida del último movimiento
        /// </summary>
        /// <value>El ConceptoESUltimoMovimiento</value>
        private ConceptoEntradaSalida _conceptoESUltimoMovimiento;
        public ConceptoEntradaSalida ConceptoESUltimoMovimiento
        {
            get { return _conceptoESUltimoMovimiento; }

            set { _conceptoESUltimoMovimiento = value; RaisePropertyChange("ConceptoESUltimoMovimiento"); }
        }

        /// <summary>
        /// Se obtiene o establece la CantidadOriginal el Lote.
        /// </summary>
        /// <value>La CantidadOriginal</value>
        private decimal _cantidadOriginal;
        public decimal CantidadOriginal
        {
            get { return _cantidadOriginal; }

            set { _cantidadOriginal = value; RaisePropertyChange("CantidadOriginal"); }
        }

        /// <summary>
        /// Se obtiene o establece la CantidadEnSalidas del Lote.
        /// </summary>
        /// <value>La CantidadEnSalidas</value>
        private decimal _cantidadEnSalidas;
        public decimal CantidadEnSalidas
        {
            get { return _cantidadEnSalidas; }

            set { _cantidadEnSalidas = value; RaisePropertyChange("CantidadEnSalidas"); }
        }

        /// <summary>
        /// Se obtiene o establece la CantidadEnEntradas del Lote.
        /// </summary>
        /// <value>La CantidadEnEntradas</value>
        private decimal _cantidadEnEntradas;
        public decimal CantidadEnEntradas
        {
            get { return _cantidadEnEntradas; }

            set { _cantidadEnEntradas = value; RaisePropertyChange("CantidadEnEntradas"); }
        }

        /// <summary>
        /// Se obtiene o establece la Saldo del Lote.
        /// </summary>
        /// <value>La Saldo</value>
        private decimal _saldo;
        /// <summary>
        /// Stored, not computed from the original, incoming and outgoing quantities; keeping it
        /// consistent with them is up to the code that sets it.
        /// </summary>
        public decimal Saldo
        {
            get { return _saldo; }

            set { _saldo = value; RaisePropertyChange("Saldo"); }
        }

        /// <summary>
        /// Se obtiene o establece la CantidadUltimoMovimiento del Lote.
        /// </summary>
        /// <value>La CantidadUltimoMovimiento</value>
        private decimal _cantidadUltimoMovimiento;
        public decimal CantidadUltimoMovimiento
        {
            get { return _cantidadUltimoMovimiento; }

            set { _cantidadUltimoMovimiento = value; RaisePropertyChange("CantidadUltimoMovimiento"); }
        }

        /// <summary>
        /// Se obtiene o establece la CantidadMovimientoActual del Lote.
        /// </summary>
        /// <value>La CantidadMovimientoActual</value>
        private decimal _cantidadMovimientoActual;
        public decimal CantidadMovimientoActual
        {
            get { return _cantidadMovimientoActual; }
            set { _cantidadMovimientoActual = value; RaisePropertyChange("CantidadMovimientoActual"); }
        }

        /// <summary>
        /// Se obtiene o establece la Descripción del Lote
        /// </summary>
        /// <value>La Descripcion</value>
        private string _descripcion;
        public string Descripcion
        {
            get { return _descripcion; }

            set { _descripcion = value; RaisePropertyChange("Descripcion"); }
        }

        /// <summary>
        /// Se obtiene o establece la DescripciónAdicional del Lote
        /// </summary>
        /// <value>La DescripciónAdicional</value>
        private string _descripcionAdicional;
        public string DescripcionAdicional
        {
            get { return _descripcionAdicional; }

            set { _descripcionAdicional = value; RaisePropertyChange("DescripcionAdicional"); }
        }

        /// <summary>
        /// Se obtiene o establece el Estatus del Lote
        /// </summary>
        /// <value>El Estatus</value>
        private TiposdeEstatusdeLotes _estatus;
        public TiposdeEstatusdeLotes Estatus
        {
            get { return _estatus; }

            set { _estatus = value; RaisePropertyChange("Estatus"); }
        }

        private bool _esProduccionInterna;
        public bool EsProduccionInterna
        {
            get { return _esProduccionInterna; }
            set { _esProduccionInterna = value; RaisePropertyChange("EsProduccionInterna"); }
        }

        private bool _usar;
        public bool Usar
        {
            get { return _usar; }
            set { _usar = value; RaisePropertyChange("Usar"); }
        }

        private string _nombreEstatus;
        public string NombreEstatus
        {
            get { return _nombreEstatus; }
            set { _nombreEstatus = value; RaisePropertyChange("NombreEstatus"); }
        }

        /// <summary>
        /// Zero shows as blank; otherwise at least three decimals. Example: 1500 renders as
        /// "1,500.000" and 2.5 as "2.500".
        /// </summary>
        public string CantidadOriginalRender
        {
            get
            {
                if(_cantidadOriginal!=0)
                {
                    return _cantidadOriginal.ToString("##,###,##0.000###");
                }
                else { return ""; }
            }
        }

        /// <summary>
        /// Same rule as CantidadOriginalRender: zero is blank, three to six decimals.
        /// </summary>
        public string CantidadEnSalidasRender
        {
            get
            {
                if (_cantidadEnSalidas != 0)
                {
                    return _cantidadEnSalidas.ToString("##,###,##0.000###");
                }
                else { return ""; }
            }
        }

        /// <summary>
        /// Same rule as CantidadOriginalRender: zero is blank, three to six decimals.
        /// </summary>
        public string CantidadEnEntradasRender
        {
            get
            {
                if (_cantidadEnEntradas != 0)
                {
                    return _cantidadEnEntradas.ToString("##,###,##0.000###");
                }
                else { return ""; }
            }
        }

        /// <summary>
        /// A zero balance shows blank, not "0.000"; negative balances still render.
        /// </summary>
        public string SaldoRender
        {
            get
            {
                if (_saldo != 0)
                {
                    return _saldo.ToString("##,###,##0.000###");
                }
                else { return ""; }
            }
        }

        /// <summary>
        /// Same rule as CantidadOriginalRender: zero is blank, three to six decimals.
        /// </summary>
        public string CantidadMovimientoActualRender
        {
            get
            {
                if (_cantidadMovimientoActual != 0)
                {
                    return _cantidadMovimientoActual.ToString("##,###,##0.000###");
                }
                else { return ""; }
            }
        }

        /// <summary>
        /// Day/month/year with slashes; blank when there is no expiry date.
        /// </summary>
        public string FechaCaducidadRender
        {
            get
            {
                if (_fechaCaducidad != null)
                {
                    return _fechaCaducidad.Value.ToString("dd/MM/yyyy");
                }
                else { return ""; }
            }
        }

        /// <summary>
        /// Not nullable, so an unset date still renders as DateTime.MinValue, "01/01/0001".
        /// </summary>
        public string FechaRegistroRender
        {
            get
            {
                return _fechaRegistro.ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// Unset value renders as "01/01/0001", as in FechaRegistroRender.
        /// </summary>
        public string FechaUltimoMovtoRender
        {
            get
            {
                return _fechaUltimoMovimiento.ToString("dd/MM/yyyy");
            }
        }

        /// <summary>
        /// Spanish yes/no text for the Usar flag.
        /// </summary>
        public string UsarRender
        {
            get 
            {
                if (_usar == false) { return "No"; }
                else { return "Si"; }
            }
        }
    }
}
