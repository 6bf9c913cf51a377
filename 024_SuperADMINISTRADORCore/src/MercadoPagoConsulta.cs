/*
 * Holds filter values for a query: an action id, a sale number, a date range, a status, two folio
 * strings, a client string, a charge type and a flag for structured results, all exchanged as data
 * members. ListaMercadoPagoConsulta is an observable collection of these objects.
 * CambioCostoExcel, in the same file, shares no members with them; it is a row of company, branch,
 * supplier, cost-list and article keys with an article name and a cost.
 */
using System.Runtime.Serialization;
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class MercadoPagoConsulta
    {
        private long _idAccion;
        private long _numVenta;
        /// <summary>
        /// FechaIni and FechaFin are stored as given. Nothing checks that FechaIni is not after
        /// FechaFin, and unset dates are DateTime.MinValue.
        /// </summary>
        private DateTime _fechaIni;
        private DateTime _fechaFin;
        private string _status;
        private string _folFactSA;
        private string _folFactML;
        private string _clienteML;
        private string _cargoTipo;
        /// <summary>
        /// ConsultaEstructurados is false unless it is explicitly set.
        /// </summary>
        private bool _consultaEstructurados;

        public MercadoPagoConsulta()
        {
        }
        #region Propiedades
        [DataMember()]
        public long IdAccion
        {
            get { return _idAccion; }
            set { _idAccion = value; }
        }

        [DataMember()]
        public long NumVenta
        {
            get { return _numVenta; }
            set { _numVenta = value; }
        }

        [DataMember()]
        public DateTime FechaIni
        {
            get { return _fechaIni; }
            set { _fechaIni = value; }
        }

        [DataMember()]
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        [DataMember()]
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        [DataMember()]
        public string FolFactSA
        {
            get { return _folFactSA; }
            set { _folFactSA = value; }
        }

        [DataMember()]
        public string FolFactML
        {
            get { return _folFactML; }
            set { _folFactML = value; }
        }

        [DataMember()]
        public string ClienteML
        {
            get { return _clienteML; }
            set { _clienteML = value; }
        }

        [DataMember()]
        public string CargoTipo
        {
            get { return _cargoTipo; }
            set { _cargoTipo = value; }
        }

        [DataMember()]
        public bool ConsultaEstructurados
        {
            get { return _consultaEstructurados; }
            set { _consultaEstructurados = value; }
        }
        #endregion
    }

    /// <summary>
    /// Adds nothing to ObservableCollection; it only names the element type.
    /// </summary>
    public class ListaMercadoPagoConsulta : ObservableCollection<MercadoPagoConsulta>
    {

    }

    /// <summary>
    /// This class has no DataContract attribute. Its expression-bodied properties just read and
    /// write the backing fields, and Costo is kept as a decimal without rounding.
    /// </summary>
    public class CambioCostoExcel
    {

        private int claveEmpresa;
        private int claveSucursal;
        private int claveProveedor;
        private int claveListaCosto;
        /// <summary>
        /// ClaveArticulo is a string while the other keys are ints, so article keys keep any
        /// leading zeros or letters.
        /// </summary>
        private string claveArticulo;
        private string nombreArticulo;
        private decimal costo;

        public int ClaveEmpresa { get => claveEmpresa; set => claveEmpresa = value; }
        public int ClaveSucursal { get => claveSucursal; set => claveSucursal = value; }
        public int ClaveProveedor { get => claveProveedor; set => claveProveedor = value; }
        public int ClaveListaCosto { get => claveListaCosto; set => claveListaCosto = value; }
        public string ClaveArticulo { get => claveArticulo; set => claveArticulo = value; }
        public string NombreArticulo { get => nombreArticulo; set => nombreArticulo = value; }
        public decimal Costo { get => costo; set => costo = value; }
    }
}
