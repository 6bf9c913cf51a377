namespace SuperADMINISTRADOR.UI.Core
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// Product set to earn loyalty points for a company and branch.
    /// </summary>
    public class ProductoAcumulaPuntos : PropertyChange
    {
        public ProductoAcumulaPuntos() { }

        #region ID
        /// <summary>
        /// Register Get an Set private variables for Id atributte
        /// </summary>
        private int _id;
        /// <summary>
        /// Register Get an Set for Id atributte
        /// </summary>
        public int Id
        {
            get { return this._id; }
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }
        #endregion

        #region Empresa
        /// <summary>
        /// Register Get an Set private variables for Empresa atributte
        /// </summary>
        private EmpresaDTO _Empresa;
        /// <summary>
        /// Register Get an Set for Empresa atributte
        /// </summary>
        public EmpresaDTO Empresa
        {
            // Stores the DTO reference itself, so changes made to the DTO's own fields raise no
            // notification from this class.
            get { return this._Empresa; }
            set
            {
                this._Empresa = value;
                RaisePropertyChange("Empresa");
            }
        }
        #endregion

        #region Sucursal
        /// <summary>
        /// Register Get an Set private variables for Sucursal atributte
        /// </summary>
        private SucursalDTO _Sucursal;
        /// <summary>
        /// Register Get an Set for Sucursal atributte
        /// </summary>
        public SucursalDTO Sucursal
        {
            get { return this._Sucursal; }
            set
            {
                this._Sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }
        #endregion

        #region Articulo
        /// <summary>
        /// Register Get an Set private variables for Articulo atributte
        /// </summary>
        private ArticuloServicio _articulo;
        /// <summary>
        /// Register Get an Set for Articulo atributte
        /// </summary>
        public ArticuloServicio Articulo
        {
            get { return this._articulo; }
            set
            {
                this._articulo = value;
                RaisePropertyChange("Articulo");
            }
        }
        #endregion

        #region TipoBeneficioPuntos
        /// <summary>
        /// Register Get an Set private variables for TipoBeneficioPuntos atributte
        /// </summary>
        private TipoBeneficioPuntos _tipoBeneficioPuntos;
        /// <summary>
        /// Register Get an Set for TipoBeneficioPuntos atributte
        /// </summary>
        public TipoBeneficioPuntos TipoBeneficioPuntos
        {
            get { return this._tipoBeneficioPuntos; }
            set { this._tipoBeneficioPuntos = value; }
        }
        #endregion

        #region Observaciones
        /// <summary>
        /// Register Get an Set private variables for Observaciones atributte
        /// </summary>
        private string _observaciones;
        /// <summary>
        /// Register Get an Set for Observaciones atributte
        /// </summary>
        public string Observaciones
        {
            get { return this._observaciones; }
            set
            {
                this._observaciones = value;
                RaisePropertyChange("Observaciones");
            }
        }
        #endregion
    }

    public class ListaProductoAcumulaPuntos : ObservableCollection<ProductoAcumulaPuntos> 
    {
        public ListaProductoAcumulaPuntos() { }
    }
}
