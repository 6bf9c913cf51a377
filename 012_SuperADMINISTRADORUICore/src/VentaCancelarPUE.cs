/*
 * Plain grid row of stored values and a selection flag, plus read-only properties that build
 * display text and image paths from those values. Setters only store values and notify nothing.
 * The EsCancelarPPD and EsCancelarPUE flags decide which paths FormaPagoRender and ConceptoRender
 * return, so changing the flags changes what those getters give.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class VentaCancelarPUE
    {
        private string _UUID;
        private int _idFormaPago;
        private string _primeraDescripcion;
        private int _diasRestantes;
        private bool _seleccionadoGrid;
        private long _idVenta;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private int _idTipoComprobante;
        private string _serie;
        private long _folio;
        private DateTime _fechaEmision;
        private string _cliente;
        private int _idCliente;
        private decimal _total;
        private decimal _pagado;
        private long _idCFD;
        /// <summary>
        /// The only field with an initializer: EsCancelar starts true, while EsCancelarPPD and
        /// EsCancelarPUE start false.
        /// </summary>
        private bool _esCancelar = true;
        private bool _esCancelarPPD;
        private bool _esCancelarPUE;
        /// <summary>
        /// Nullable, unlike FechaEmision, so a missing date can be stored as null instead of
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaVencimiento;

        public string UUID
        {
            get { return _UUID; }
            set { _UUID = value; }
        }

        public int IdFormaPago
        {
            get { return _idFormaPago; }
            set { _idFormaPago = value; }
        }

        public string PrimeraDescripcion
        {
            get { return _primeraDescripcion; }
            set { _primeraDescripcion = value; }
        }

        /// <summary>
        /// Stored as given; nothing here derives it from FechaEmision or FechaVencimiento.
        /// </summary>
        public int DiasRestantes
        {
            get { return _diasRestantes; }
            set { _diasRestantes = value; }
        }

        public bool SeleccionadoGrid
        {
            get { return _seleccionadoGrid; }
            set { _seleccionadoGrid = value; }
        }

        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }

        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        public int IdTipoComprobante
        {
            get { return _idTipoComprobante; }
            set { _idTipoComprobante = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        public int IdCliente
        {
            get { return _idCliente; }
            set { _idCliente = value; }
        }

        public decimal Total
        {
            get { return _total; }
            set { _total = value; }
        }

        public decimal Pagado
        {
            get { return _pagado; }
            set { _pagado = value; }
        }

        public long IdCFD
        {
            get { return _idCFD; }
            set { _idCFD = value; }
        }


        /// <summary>
        /// A null or empty Serie is replaced by empty text: Serie "F" with Folio 42 gives "F42",
        /// and no Serie gives "42".
        /// </summary>
        public string SerieFolio { get { return (string.IsNullOrEmpty(Serie) ? "" : Serie) + this.Folio.ToString(); } }
        public string EmisionRender { get { return FechaEmision.ToString("dd/MM/yyyy"); } }
        /// <summary>
        /// Both amounts use culture grouping and exactly two decimals, so 1500 shows as 1,500.00.
        /// </summary>
        public string PagadoRender { get { return Pagado.ToString("#,##0.00"); } }
        public string TotalRender { get { return Total.ToString("#,##0.00"); } }
        /// <summary>
        /// VerPdf and VerXml return fixed labels, the same for every row.
        /// </summary>
        public string VerPdf { get { return "PDF"; } }
        public string VerXml { get { return "XML"; } }
        /// <summary>
        /// None of the Render properties in this class reads EsCancelar.
        /// </summary>
        public bool EsCancelar
        {
            get { return _esCancelar; }
            set { _esCancelar = value; }
        }

        public bool EsCancelarPPD
        {
            get { return _esCancelarPPD; }
            set { _esCancelarPPD = value; }
        }

        public bool EsCancelarPUE
        {
            get { return _esCancelarPUE; }
            set { _esCancelarPUE = value; }
        }
        /// <summary>
        /// ConceptoRender below is wider: its path appears when either EsCancelarPPD or
        /// EsCancelarPUE is true. A row with only EsCancelarPPD set therefore gets a path there but
        /// empty text here.
        /// </summary>
        public string FormaPagoRender
        {
            get
            {
                return (EsCancelarPUE) ? "Content/Imagenes/layout.png" : "";
            }
        }
        /// <summary>
        /// Same path for every row, whatever the flags are.
        /// </summary>
        public string CorreoRender
        {
            get { return "Content/Imagenes/comment_add.png"; }
        }
        public string ConceptoRender
        {
            get
            {
                return (EsCancelarPPD || EsCancelarPUE) ? "Content/Imagenes/insertar_renglon.png" : "";
            }
        }

        public DateTime? FechaVencimiento
        {
            get { return _fechaVencimiento; }
            set { _fechaVencimiento = value; }
        }
    }
}
