/*
 * Holds one flat sale-line row: the seller, company, branch and client as separate Id, Clave and
 * name values rather than DTOs, the document's Serie, Folio and dates, and the article with
 * Cantidad, PrecioBase, Subtotal, Bono and Porcentaje. Only members marked DataMember cross a
 * DataContract serializer; FechaPago, SerieFolio and Bono are left out, so a received copy has
 * FechaPago at DateTime.MinValue and Bono at zero, while SerieFolio is rebuilt from the
 * transferred Serie and Folio.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class VentaBono
    {
        #region Atributos
        /// <summary>
        /// VentaId is a long while every other id in this class is an int.
        /// </summary>
        private long _ventaId;
        private int _vendedorId;
        private int _vendedorClave;
        private string _vendedorNombre;
        private int _empresaId;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalId;
        private int _sucursalClave;
        private string _sucursalNombre;
        private DateTime _fechaEmision;
        private DateTime _fechaPago;
        private string _serie;
        private int _folio;
        private int _clienteId;
        private int _clienteClave;
        private string _clienteNombre;

        private int _articuloId;
        /// <summary>
        /// ArticuloClave is a string, while the other Clave values here are ints.
        /// </summary>
        private string _articuloClave;
        private string _articuloNombre;
        private decimal _cantidad;
        private decimal _precioBase;
        private decimal _subtotal;
        private decimal _bono;
        private decimal _porcentaje;
        #endregion

        [DataMember()]
        public long VentaId { get { return _ventaId; } set { _ventaId = value; } }
        [DataMember()]
        public int VendedorId { get { return _vendedorId; } set { _vendedorId = value; } }
        [DataMember()]
        public int VendedorClave { get { return _vendedorClave; } set { _vendedorClave = value; } }
        [DataMember()]
        public string VendedorNombre { get { return _vendedorNombre; } set { _vendedorNombre = value; } }
        [DataMember()]
        public int EmpresaId { get { return _empresaId; } set { _empresaId = value; } }
        [DataMember()]
        public int EmpresaClave { get { return _empresaClave; } set { _empresaClave = value; } }
        [DataMember()]
        public string EmpresaNombre { get { return _empresaNombre; } set { _empresaNombre = value; } }
        [DataMember()]
        public int SucursalId { get { return _sucursalId; } set { _sucursalId = value; } }
        [DataMember()]
        public int SucursalClave { get { return _sucursalClave; } set { _sucursalClave = value; } }
        [DataMember()]
        public string SucursalNombre { get { return _sucursalNombre; } set { _sucursalNombre = value; } }
        [DataMember()]
        public DateTime FechaEmision { get { return _fechaEmision; } set { _fechaEmision = value; } }
        /// <summary>
        /// Kept apart from FechaEmision; nothing here relates the two dates.
        /// </summary>
        public DateTime FechaPago { get { return _fechaPago; } set { _fechaPago = value; } }
        [DataMember()]
        public string Serie { get { return _serie; } set { _serie = value; } }
        [DataMember()]
        public int Folio { get { return _folio; } set { _folio = value; } }
        /// <summary>
        /// Built on each read by joining Serie and Folio with no separator or padding: Serie "A"
        /// and Folio 15 give "A15", Folio 7 gives "A7", and a null Serie gives just "15". The empty
        /// setter lets code assign the property without error, but the value is always dropped.
        /// </summary>
        public string SerieFolio { get { return String.Format("{0}{1}", Serie, Folio); } set { } }
        [DataMember()]
        public int ClienteId { get { return _clienteId; } set { _clienteId = value; } }
        [DataMember()]
        public int ClienteClave { get { return _clienteClave; } set { _clienteClave = value; } }
        [DataMember()]
        public string ClienteNombre { get { return _clienteNombre; } set { _clienteNombre = value; } }

        [DataMember()]
        public int ArticuloId { get { return _articuloId; } set { _articuloId = value; } }
        [DataMember()]
        public string ArticuloClave { get { return _articuloClave; } set { _articuloClave = value; } }
        [DataMember()]
        public string ArticuloNombre { get { return _articuloNombre; } set { _articuloNombre = value; } }
        [DataMember()]
        public decimal Cantidad { get { return _cantidad; } set { _cantidad = value; } }
        [DataMember()]
        public decimal PrecioBase { get { return _precioBase; } set { _precioBase = value; } }
        /// <summary>
        /// Subtotal, Bono and Porcentaje are stored as given; nothing here multiplies Cantidad by
        /// PrecioBase or applies Porcentaje to any amount.
        /// </summary>
        [DataMember()]
        public decimal Subtotal { get { return _subtotal; } set { _subtotal = value; } }
        public decimal Bono { get { return _bono; } set { _bono = value; } }
        [DataMember()]
        public decimal Porcentaje { get { return _porcentaje; } set { _porcentaje = value; } }
    }
}
