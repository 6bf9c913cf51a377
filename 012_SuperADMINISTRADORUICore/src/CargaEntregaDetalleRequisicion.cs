/*
 * Describes one requisition row tied to a CargaEntregaDetalle: IdRequisicion, SerieRequisicion and
 * FolioRequisicion, a branch, a quantity, a UnidadMedida and an EntregaFinalizada flag. Setters
 * store the value and then call the inherited RaisePropertyChange with a property name. The two
 * Render properties turn the quantity and the branch into display strings on every read, and their
 * empty setters discard anything assigned.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class CargaEntregaDetalleRequisicion : PropertyChange
    {
        #region Propiedades
        /// <summary>
        /// Id is a separate long from IdRequisicion, and nothing in this class links the two
        /// values.
        /// </summary>
        private long _id;
        public long Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }

        private bool _entregaFinalizada;
        public bool EntregaFinalizada
        {
            get
            {
                return _entregaFinalizada;
            }
            set
            {
                _entregaFinalizada = value;
                RaisePropertyChange("EntregaFinalizada");
            }
        }

        private CargaEntregaDetalle _cargaEntregaDetalle;
        public CargaEntregaDetalle CargaEntregaDetalle
        {
            get
            {
                return _cargaEntregaDetalle;
            }
            set
            {
                _cargaEntregaDetalle = value;
                RaisePropertyChange("ComprobanteDetalleId");
            }
        }

        private string _textoRequisicion;
        public string TextoRequisicion
        {
            get
            {
                return "Requisiciones";
            }
            set
            {
                _textoRequisicion = value;
                RaisePropertyChange("TextoRequisicion");
            }
        }

        private SucursalDTO _sucursalRequisicion;
        public SucursalDTO SucursalRequisicion
        {
            get
            {
                return _sucursalRequisicion;
            }
            set
            {
                _sucursalRequisicion = value;
                RaisePropertyChange("SucursalRequisicion");
            }
        }

        /// <summary>
        /// CantidadRequisicion is a decimal, so fractional quantities keep their precision.
        /// CantidadRequisicionRender reads it for display.
        /// </summary>
        private decimal _cantidadRequisicion;
        public decimal CantidadRequisicion
        {
            get
            {
                return _cantidadRequisicion;
            }
            set
            {
                _cantidadRequisicion = value;
                RaisePropertyChange("CantidadRequisicion");
            }
        }

        private string _serieRequisicion;
        public string SerieRequisicion
        {
            get
            {
                return _serieRequisicion;
            }
            set
            {
                _serieRequisicion = value;
                RaisePropertyChange("SerieRequisicion");
            }
        }

        private long _folioRequisicion;
        public long FolioRequisicion
        {
            get
            {
                return _folioRequisicion;
            }
            set
            {
                _folioRequisicion = value;
                RaisePropertyChange("FolioRequisicion");
            }
        }

        private UnidadMedida _unidadMedida;
        public UnidadMedida UnidadMedida
        {
            get
            {
                return _unidadMedida;
            }
            set
            {
                _unidadMedida = value;
                RaisePropertyChange("UnidadMedida");
            }
        }

        /// <summary>
        /// IdRequisicion and FolioRequisicion are both long. A new row holds 0 in each and null in
        /// its reference-typed properties until they are assigned.
        /// </summary>
        private long _idRequisicion;
        public long IdRequisicion
        {
            get
            {
                return _idRequisicion;
            }
            set
            {
                _idRequisicion = value;
                RaisePropertyChange("IdRequisicion");
            }
        }
        #endregion

        #region Constructor
        public CargaEntregaDetalleRequisicion()
        {

        }
        #endregion

        #region Propiedades Render
        /// <summary>
        /// Formats with group separators and up to four decimals, dropping trailing zeros: 1234.5
        /// gives "1,234.5", 2 gives "2" and 0.123456 gives "0.1235". The separators follow the
        /// current culture.
        /// </summary>
        public string CantidadRequisicionRender
        {
            get
            {
                return CantidadRequisicion.ToString("#,##0.####");
            }
            set { }
        }

        /// <summary>
        /// Returns an empty string when no branch is set, so reading the cell does not dereference
        /// a null SucursalRequisicion. Otherwise it returns the branch's Clave as text.
        /// </summary>
        public string SucursalRequisicionRender
        {
            get
            {
                if (SucursalRequisicion == null)
                    return "";

                return SucursalRequisicion.Clave.ToString();
            }
            set { }
        }
        #endregion
    }
}
