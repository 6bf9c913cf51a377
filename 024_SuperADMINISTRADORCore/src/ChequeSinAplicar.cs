/*
 * Holds one flat row describing a cheque. It carries Id, keys paired with their display names for
 * Empresa, Sucursal, TipoPago, Chequera and Proveedor, the Folio, emission and cancellation times,
 * Beneficiario, Importe and two status flags. Every property is a DataMember pass-through to its
 * field, so the row has no logic and no references to other objects. Names travel next to keys as
 * plain strings.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ChequeSinAplicar
    {
        private long _id;
        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Seleccionado is a DataMember, so its value is carried through serialization along with
        /// the data fields.
        /// </summary>
        private bool _seleccionado;
        [DataMember]
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }

        /// <summary>
        /// Each Clave field has a matching Nombre field, and nothing here keeps them consistent.
        /// Changing a key without its name leaves the row showing the old name.
        /// </summary>
        private int _empresaClave;
        [DataMember]
        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        private string _empresaNombre;
        [DataMember]
        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        private int _sucursalClave;
        [DataMember]
        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        private string _sucursalNombre;
        [DataMember]
        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        private int _tipoPagoClave;
        [DataMember]
        public int TipoPagoClave
        {
            get { return _tipoPagoClave; }
            set { _tipoPagoClave = value; }
        }

        private string _tipoPagoNombre;
        [DataMember]
        public string TipoPagoNombre
        {
            get { return _tipoPagoNombre; }
            set { _tipoPagoNombre = value; }
        }

        private int _chequeraClave;
        [DataMember]
        public int ChequeraClave
        {
            get { return _chequeraClave; }
            set { _chequeraClave = value; }
        }

        private string _chequeraNombre;
        [DataMember]
        public string ChequeraNombre
        {
            get { return _chequeraNombre; }
            set { _chequeraNombre = value; }
        }

        /// <summary>
        /// Folio is a long, like Id. Assigning it to an int needs an explicit cast, which can
        /// overflow for large values.
        /// </summary>
        private long _folio;
        [DataMember]
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        private DateTime _fechaEmision;
        [DataMember]
        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        /// <summary>
        /// FechaEmision is a non-nullable DateTime, so an unset value reads as DateTime.MinValue.
        /// HoraEmision, FechaCancelacion and HoraCancelacion are nullable and use null for no
        /// value.
        /// </summary>
        private DateTime? _horaEmision;
        [DataMember]
        public DateTime? HoraEmision
        {
            get { return _horaEmision; }
            set { _horaEmision = value; }
        }

        private DateTime? _fechaCancelacion;
        [DataMember]
        public DateTime? FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }

        private DateTime? _horaCancelacion;
        [DataMember]
        public DateTime? HoraCancelacion
        {
            get { return _horaCancelacion; }
            set { _horaCancelacion = value; }
        }

        private int _proveedorClave;
        [DataMember]
        public int ProveedorClave
        {
            get { return _proveedorClave; }
            set { _proveedorClave = value; }
        }

        private string _proveedorNombre;
        [DataMember]
        public string ProveedorNombre
        {
            get { return _proveedorNombre; }
            set { _proveedorNombre = value; }
        }

        private string _Beneficiario;
        /// <summary>
        /// DataMember sits on the property, so the contract member is named Beneficiario whatever
        /// the backing field is called.
        /// </summary>
        [DataMember]
        public string Beneficiario
        {
            get { return _Beneficiario; }
            set { _Beneficiario = value; }
        }

        private decimal _importe;
        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        /// <summary>
        /// Estado and Aplicado are separate booleans. The class does not tie one to the other, so
        /// any combination can be set.
        /// </summary>
        private bool _estado;
        [DataMember]
        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        private bool _aplicado;
        [DataMember]
        public bool Aplicado
        {
            get { return _aplicado; }
            set { _aplicado = value; }
        }
    }
       
}
