/*
 * Carries twelve per-period percentage values for one Articulo in one CuentaInventario, together
 * with its Empresa and Sucursal. The values are exposed both as decimals for serialization and as
 * fixed two-decimal strings for display. The DataContract and DataMember attributes choose which
 * members a DataContractSerializer writes. ListaArticulosPorcentajeVentaReOrdenPeriodo gathers the
 * rows in an observable list. All values are stored as set; nothing computes or checks the
 * percentages.
 */
namespace SuperADMINISTRADOR.Core
{
    using System.Collections.ObjectModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// With [DataContract], DataContractSerializer writes only members marked [DataMember]. The
    /// twelve Render strings lack the attribute and have no setter, so they are left out of
    /// serialized data.
    /// </summary>
    [DataContract]
    public class ArticulosPorcentajeVentaReOrdenPeriodo
    {
        private long _id;
        /// <summary>
        /// References to other types, serialized as nested objects when set and null by default;
        /// nothing here checks that they agree with one another.
        /// </summary>
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private CuentaInventario _cuentaInventario;
        private ArticuloDTO _articulo;
        private int _clave;
        /// <summary>
        /// One field per period, twelve in all, with no array or index; code that walks the periods
        /// has to name each property in turn.
        /// </summary>
        private decimal _porcentajePeriodo1;
        private decimal _porcentajePeriodo2;
        private decimal _porcentajePeriodo3;
        private decimal _porcentajePeriodo4;
        private decimal _porcentajePeriodo5;
        private decimal _porcentajePeriodo6;
        private decimal _porcentajePeriodo7;
        private decimal _porcentajePeriodo8;
        private decimal _porcentajePeriodo9;
        private decimal _porcentajePeriodo10;
        private decimal _porcentajePeriodo11;
        private decimal _porcentajePeriodo12;
        #region Propiedades
        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember]
        public CuentaInventario CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }
        [DataMember]
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public decimal PorcentajePeriodo1
        {
            get { return _porcentajePeriodo1; }
            set { _porcentajePeriodo1 = value; }
        }
        [DataMember]
        public decimal PorcentajePeriodo2
        {
            get { return _porcentajePeriodo2; }
            set { _porcentajePeriodo2 = value; }
        }
        [DataMember]
        public decimal PorcentajePeriodo3
        {
            get { return _porcentajePeriodo3; }
            set { _porcentajePeriodo3 = value; }
        }
        [DataMember]
        public decimal PorcentajePeriodo4
        {
            get { return _porcentajePeriodo4; }
            set { _porcentajePeriodo4 = value; }
        }
        [DataMember]
        public decimal PorcentajePeriodo5
        {
            get { return _porcentajePeriodo5; }
            set { _porcentajePeriodo5 = value; }
        }
        [DataMember]
        public decimal PorcentajePeriodo6
        {
            get { return _porcentajePeriodo6; }
            set { _porcentajePeriodo6 = value; }
        }
        [DataMember]
        public decimal PorcentajePeriodo7
        {
            get { return _porcentajePeriodo7; }
            set { _porcentajePeriodo7 = value; }
        }
        [DataMember]
        public decimal PorcentajePeriodo8
        {
            get { return _porcentajePeriodo8; }
            set { _porcentajePeriodo8 = value; }
        }
        [DataMember]
        public decimal PorcentajePeriodo9
        {
            get { return _porcentajePeriodo9; }
            set { _porcentajePeriodo9 = value; }
        }
        [DataMember]
        public decimal PorcentajePeriodo10
        {
            get { return _porcentajePeriodo10; }
            set { _porcentajePeriodo10 = value; }
        }
        [DataMember]
        public decimal PorcentajePeriodo11
        {
            get { return _porcentajePeriodo11; }
            set { _porcentajePeriodo11 = value; }
        }
        [DataMember]
        public decimal PorcentajePeriodo12
        {
            get { return _porcentajePeriodo12; }
            set { _porcentajePeriodo12 = value; }
        }

        /// <summary>
        /// Formats with "##0.00": always two decimals, at least one integer digit and no group
        /// separator. So 0 gives "0.00", 5 gives "5.00" and 1234.567 gives "1234.57", and the
        /// decimal mark follows the current culture. Unlike the Render getters in AnalisisSaldoDTO,
        /// zero is not blanked.
        /// </summary>
        public string PorcentajePeriodo1Render { get { return _porcentajePeriodo1.ToString("##0.00"); } }
        public string PorcentajePeriodo2Render { get { return _porcentajePeriodo2.ToString("##0.00"); } }
        public string PorcentajePeriodo3Render { get { return _porcentajePeriodo3.ToString("##0.00"); } }
        public string PorcentajePeriodo4Render { get { return _porcentajePeriodo4.ToString("##0.00"); } }
        public string PorcentajePeriodo5Render { get { return _porcentajePeriodo5.ToString("##0.00"); } }
        public string PorcentajePeriodo6Render { get { return _porcentajePeriodo6.ToString("##0.00"); } }
        public string PorcentajePeriodo7Render { get { return _porcentajePeriodo7.ToString("##0.00"); } }
        public string PorcentajePeriodo8Render { get { return _porcentajePeriodo8.ToString("##0.00"); } }
        public string PorcentajePeriodo9Render { get { return _porcentajePeriodo9.ToString("##0.00"); } }
        public string PorcentajePeriodo10Render { get { return _porcentajePeriodo10.ToString("##0.00"); } }
        public string PorcentajePeriodo11Render { get { return _porcentajePeriodo11.ToString("##0.00"); } }
        /// <summary>
        /// Last of the twelve. Each Render getter reads its own field with the same format, so all
        /// twelve round alike.
        /// </summary>
        public string PorcentajePeriodo12Render { get { return _porcentajePeriodo12.ToString("##0.00"); } }

        #endregion

    }

    /// <summary>
    /// Adds nothing to ObservableCollection, which raises CollectionChanged when items are added,
    /// removed, replaced or moved. The item class declares no INotifyPropertyChanged, so changing a
    /// percentage on an item already in the list raises no event.
    /// </summary>
    public class ListaArticulosPorcentajeVentaReOrdenPeriodo :
        ObservableCollection<ArticulosPorcentajeVentaReOrdenPeriodo>
    {
    }
}
