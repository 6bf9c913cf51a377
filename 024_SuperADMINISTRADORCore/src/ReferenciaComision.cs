/*
 * Pairs a treasury account level (Ct) and a branch with two parallel sets of settings, one
 * prefixed Comision and one prefixed IVA. Each set is made of a reference, a concept, an
 * all-concepts flag and an accounting code. ListaReferenciaComision groups several records as an
 * ObservableCollection that reports adds and removes.
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	/// <summary>
	/// ReferenciaComision
	/// </summary>
    [DataContract]
	public class ReferenciaComision
	{
        private int _id;
        private CuentaTesoreriaNivel _ct;
        private SucursalDTO _sucursal;
        /// <summary>
        /// The Comision and IVA groups have the same four-part shape and are set independently;
        /// filling one does not fill or check the other.
        /// </summary>
        private string _comisionReferencia;
        private string _comisionConcepto;
        /// <summary>
        /// This flag is stored apart from _comisionConcepto, so a concept text can stay set while
        /// the flag is true, and nothing here clears either.
        /// </summary>
        private bool _comisionConceptoTodas;
        private string _comisionCodigoContable;
        private string _iVAReferencia;
        private string _iVAConcepto;
        private bool _iVAConceptoTodas;
        private string _iVACodigoContable;

        [DataMember]
        public int Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public CuentaTesoreriaNivel Ct { get { return _ct; } set { _ct = value; } }
        [DataMember]
        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; } }
        [DataMember]
        public string ComisionReferencia { get { return _comisionReferencia; } set { _comisionReferencia = value; } }
        [DataMember]
        public string ComisionConcepto { get { return _comisionConcepto; } set { _comisionConcepto = value; } }
        [DataMember]
        public bool ComisionConceptoTodas { get { return _comisionConceptoTodas; } set { _comisionConceptoTodas = value; } }
        [DataMember]
        public string ComisionCodigoContable { get { return _comisionCodigoContable; } set { _comisionCodigoContable = value; } }
        [DataMember]
        public string IVAReferencia { get { return _iVAReferencia; } set { _iVAReferencia = value; } }
        [DataMember]
        public string IVAConcepto { get { return _iVAConcepto; } set { _iVAConcepto = value; } }
        [DataMember]
        public bool IVAConceptoTodas { get { return _iVAConceptoTodas; } set { _iVAConceptoTodas = value; } }
        [DataMember]
        public string IVACodigoContable { get { return _iVACodigoContable; } set { _iVACodigoContable = value; } }
	}

	/// <summary>
	/// Colección de objetos ReferenciaComision
	/// </summary>
	public class ListaReferenciaComision : ObservableCollection<ReferenciaComision>{}
}
