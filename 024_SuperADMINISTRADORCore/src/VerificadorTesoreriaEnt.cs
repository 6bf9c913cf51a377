/*
 * Serializable treasury-verification row describing one payment. It covers company, branch,
 * payment type, payment concept, checkbook and supplier, mostly as Id, Clave and Nombre trios,
 * plus folio, optional date, beneficiary, amount, a selection value and two id lists kept as text.
 * Each member is a DataMember get/set over a private field with no validation. The object is
 * therefore a flat copy of values and holds no links to the entities those ids refer to.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core {
    [DataContract]
    public class VerificadorTesoreriaEnt
    {
        #region Atributos
        
        /// <summary>
        /// The only 64-bit key in the class, while the related entity ids below are int.
        /// </summary>
        private long _id;

        private int _empresaId;
        private int _empresaClave;
        private string _empresaNombre;

        private int _sucursalId;
        private int _sucursalClave;
        private string _sucursalNombre;

        private int _tipoPagoId;
        private int _tipoPagoClave;
        private string _tipoPagoNombre;

        /// <summary>
        /// The payment concept has only a Clave and a Nombre, with no Id field, unlike the other
        /// groups here.
        /// </summary>
        private int _conceptoPagoClave;
        private string _conceptoPagoNombre;

        private int _chequeraId;
        private int _chequeraClave;
        private string _chequeraNombre;

        /// <summary>
        /// Folio is text, so leading zeros or letters are kept exactly as assigned.
        /// </summary>
        private string _folio;
        /// <summary>
        /// Nullable, so null marks that no date was set, rather than the DateTime minimum being
        /// used.
        /// </summary>
        private DateTime? _fecha;

        private int _proveedorId;
        private int _proveedorClave;
        private string _proveedorNombre;

        /// <summary>
        /// Stored separately from ProveedorNombre. The class does not fill one from the other, so
        /// they may differ.
        /// </summary>
        private string _beneficiario;
        private decimal _importe;

        /// <summary>
        /// A decimal stored as given, and the class assigns no meaning to particular values such as
        /// 0.
        /// </summary>
        private decimal _seleccionado;

        /// <summary>
        /// Each id list is kept as a single string that this class neither parses nor validates, so
        /// no separator or format is enforced here.
        /// </summary>
        private string _idsDetalleCajaChica;
        private string _idsGastos;

        #endregion

        #region Propiedades

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int EmpresaId {
            get { return _empresaId; }
            set { _empresaId = value; }
        }
        [DataMember]
        public int EmpresaClave {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        [DataMember]
        public string EmpresaNombre {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        [DataMember]
        public int SucursalId {
            get { return _sucursalId; }
            set { _sucursalId = value; }
        }

        [DataMember]
        public int SucursalClave {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }
        [DataMember]
        public string SucursalNombre {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        [DataMember]
        public int TipoPagoId {
            get { return _tipoPagoId; }
            set { _tipoPagoId = value; }
        }
        [DataMember]
        public int TipoPagoClave {
            get { return _tipoPagoClave; }
            set { _tipoPagoClave = value; }
        }
        [DataMember]
        public string TipoPagoNombre {
            get { return _tipoPagoNombre; }
            set { _tipoPagoNombre = value; }
        }
        [DataMember]
        public int ConceptoPagoClave {
            get { return _conceptoPagoClave; }
            set { _conceptoPagoClave = value; }
        }

        [DataMember]
        public string ConceptoPagoNombre {
            get { return _conceptoPagoNombre; }
            set { _conceptoPagoNombre = value; }
        }
        [DataMember]
        public int ChequeraId {
            get { return _chequeraId; }
            set { _chequeraId = value; }
        }

        [DataMember]
        public int ChequeraClave {
            get { return _chequeraClave; }
            set { _chequeraClave = value; }
        }

        [DataMember]
        public string ChequeraNombre {
            get { return _chequeraNombre; }
            set { _chequeraNombre = value; }
        }
        [DataMember]
        public string Folio {
            get { return _folio; }
            set { _folio = value; }
        }

        [DataMember]
        public DateTime? Fecha {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public int ProveedorId {
            get { return _proveedorId; }
            set { _proveedorId = value; }
        }

        [DataMember]
        public int ProveedorClave {
            get { return _proveedorClave; }
            set { _proveedorClave = value; }
        }
        [DataMember]
        public string ProveedorNombre {
            get { return _proveedorNombre; }
            set { _proveedorNombre = value; }

        }
        [DataMember]
        public string Beneficiario {
            get { return _beneficiario; }
            set { _beneficiario = value; }
        }

        [DataMember]
        public decimal Importe {
            get { return _importe; }
            set { _importe = value; }
        }

        [DataMember]
        public decimal Seleccionado {
            get { return _seleccionado; }
            set { _seleccionado = value; }
        }
        [DataMember]
        public string IdsDetalleCajaChica
        {
            get { return _idsDetalleCajaChica; }
            set { _idsDetalleCajaChica = value; }
        }
        [DataMember]
        public string IdsGastos
        {
            get { return _idsGastos; }
            set { _idsGastos = value; }
        }
        #endregion
    }
}
