/*
 * Carries one flat report row for commissions on a sale. It holds company and branch, commission
 * and detail ids, the sale's serie, folio and date, the seller and customer, the month, and the
 * amounts Saldo, SubTotal, Utilidad, PorcentajeComision and ImporteComision. Every stored property
 * is a DataMember over its own field. Unlike ComisionCompraVentaDetalleArticulo, this class
 * computes none of its amounts, so the commission figures are stored exactly as given. SerieFolio
 * is the only derived member; it is built on read and left out of serialization.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ComisionCompraVentaReporte
    {
        private int _empresaId;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalId;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _comisionId;
        /// <summary>
        /// ComisionDetalleId and VentaId are Int64, while the company, branch, commission and
        /// person ids are int.
        /// </summary>
        private Int64 _comisionDetalleId;
        private Int64 _ventaId;
        private string _serie;
        private int _folio;
        /// <summary>
        /// Non-nullable, so a new row holds DateTime.MinValue until Fecha is set.
        /// </summary>
        private DateTime _fecha;
        private int _vendedorId;
        private int _vendedorClave;
        private string _vendedorNombre;
        /// <summary>
        /// These amounts are stored as assigned. Nothing checks that ImporteComision matches
        /// Utilidad or SubTotal combined with PorcentajeComision, and the class does not fix a
        /// scale for the percentage (5 versus 0.05).
        /// </summary>
        private decimal _saldo;
        private decimal _subTotal;
        private decimal _utilidad;
        private decimal _porcentajeComision;
        private decimal _importeComision;
        private int _clienteId;
        private int _clienteClave;
        private string _clienteNombre;
        /// <summary>
        /// Mes and MesNombre are stored separately: setting Mes does not update MesNombre. No range
        /// such as 1 to 12 is checked.
        /// </summary>
        private int _mes;
        private string _mesNombre;

        #region Constructors
        public ComisionCompraVentaReporte()
        {
        }
        #endregion
        #region Propiedades
        [DataMember]
        public int EmpresaId 
        {
            get { return _empresaId; }
            set { _empresaId = value; }
        }
        [DataMember]
        public int EmpresaClave 
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }
        [DataMember]
        public string EmpresaNombre 
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }
        [DataMember]
        public int SucursalId 
        {
            get { return _sucursalId; }
            set { _sucursalId = value; }
        }
        [DataMember]
        public int SucursalClave 
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        [DataMember]
        public string SucursalNombre 
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }
        [DataMember]
        public int ComisionId 
        {
            get { return _comisionId; }
            set { _comisionId = value; }
        }
        [DataMember]
        public Int64 ComisionDetalleId 
        {
            get { return _comisionDetalleId; }
            set { _comisionDetalleId = value; }
        }
        [DataMember]
        public Int64 VentaId 
        {
            get { return _ventaId; }
            set { _ventaId = value; }
        }
        [DataMember]
        public string Serie 
        {
            get { return _serie; }
            set { _serie = value; }
        }
        [DataMember]
        public int Folio 
        {
            get { return _folio; }
            set { _folio = value; }
        }
        [DataMember]
        public DateTime Fecha 
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public int VendedorId 
        {
            get { return _vendedorId; }
            set { _vendedorId = value; }
        }
        [DataMember]
        public int VendedorClave 
        {
            get { return _vendedorClave; }
            set { _vendedorClave = value; }
        }
        [DataMember]
        public string VendedorNombre 
        {
            get { return _vendedorNombre; }
            set { _vendedorNombre = value; }
        }
        [DataMember]
        public decimal Saldo 
        {
            get { return _saldo; }
            set { _saldo = value; }
        }
        [DataMember]
        public decimal SubTotal 
        {
            get { return _subTotal; }
            set { _subTotal = value; }
        }
        [DataMember]
        public decimal Utilidad 
        {
            get { return _utilidad; }
            set { _utilidad = value; }
        }
        [DataMember]
        public decimal PorcentajeComision 
        {
            get { return _porcentajeComision; }
            set { _porcentajeComision  = value; }
        }
        /// <summary>
        /// Stored separately from Utilidad and PorcentajeComision, and nothing recomputes it when
        /// either of them changes.
        /// </summary>
        [DataMember]
        public decimal ImporteComision 
        {
            get { return _importeComision; }
            set { _importeComision = value; }
        }
        [DataMember]
        public int ClienteId 
        {
            get { return _clienteId; }
            set { _clienteId = value; }
        }
        [DataMember]
        public int ClienteClave 
        {
            get { return _clienteClave; }
            set { _clienteClave = value; }
        }
        [DataMember]
        public string ClienteNombre 
        {
            get { return _clienteNombre; }
            set { _clienteNombre = value; }
        }
        [DataMember]
        public int Mes 
        {
            get { return _mes; }
            set { _mes = value; }
        }
        [DataMember]
        public string MesNombre 
        {
            get { return _mesNombre; }
            set { _mesNombre = value; }
        }
        /// <summary>
        /// Concatenates Serie and Folio with no separator on every read. Serie "A" with Folio 15
        /// gives "A15", and a null Serie gives just "15". The setter discards its value and the
        /// property has no DataMember, so the value is rebuilt wherever it is read rather than
        /// sent.
        /// </summary>
        public string SerieFolio 
        {
            get { return String.Format("{0}{1}", Serie, Folio); }
            set {  }
        }
        #endregion
    }
}
