/*
 * Holds one detail line of a póliza for a verification view: company and branch, the captured
 * póliza's id, type, number, date and month, and then the line's own account, concept, charge and
 * credit amounts, order and cost-center text. Values are stored as given and no property derives
 * one from another. All members except ReferenciaConciliacion are data members, so that value
 * exists only on the local object.
 */
using System;
using System.Runtime.Serialization;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Opt-in contract: only the [DataMember] properties pass through the serializer.
    /// </summary>
    [DataContract]
    public class VerificadorPolizaDetalle
    {
        #region Atributos
        private int _empresaId;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalId;
        private int _sucursalClave;
        private string _sucursalNombre;
        /// <summary>
        /// The fields from here to _capturaPolizaConcepto describe the póliza the line belongs to;
        /// they are copied onto each line as plain values, not shared through an object reference.
        /// </summary>
        private int _capturaPolizaId;
        private int _tipoPolizaId;
        /// <summary>
        /// TipoPoliza and TipoPolizaNombre are two separate strings, and nothing here keeps them
        /// consistent.
        /// </summary>
        private string _tipoPoliza;
        private string _tipoPolizaNombre;
        private string _polizaRender;
        private int _numero;
        /// <summary>
        /// Mes is stored beside the date, not computed from it, so the two can disagree: for
        /// example, a date in March while Mes is left at 0.
        /// </summary>
        private DateTime _capturaPolizaFecha;
        private int _mes;
        private string _mesNombre;
        private string _capturaPolizaConcepto;
        /// <summary>
        /// Id is the only long id in the class; the other ids are int.
        /// </summary>
        private long _id;
        private int _cuentaContableId;
        private string _cuentaContableLineaImpresion;
        private string _cuentaContableNombre;
        /// <summary>
        /// Level and child count are copied in as plain numbers, not computed from any account tree
        /// held here.
        /// </summary>
        private int _cuentaContableNumeroNivel;
        private int _cuentaContableNumeroHijos;
        private string _concepto;
        /// <summary>
        /// Charge and credit are separate fields that both default to 0; the class does not require
        /// either of them to be zero.
        /// </summary>
        private decimal _importeCargo;
        private decimal _importeAbono;
        /// <summary>
        /// Only stored; no sorting happens here.
        /// </summary>
        private int _orden;
        /// <summary>
        /// Cost-center print line and name are plain strings and stay null when never assigned.
        /// </summary>
        private string _centroICGLineaImpresion;
        private string _centroICGNombre;
        /// <summary>
        /// Held as text rather than as a flag.
        /// </summary>
        private string _capturaSAT;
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
        public int CapturaPolizaId
        {
            get { return _capturaPolizaId; }
            set { _capturaPolizaId = value; }
        }

        [DataMember]
        public int TipoPolizaId
        {
            get { return _tipoPolizaId; }
            set { _tipoPolizaId = value; }
        }

        [DataMember]
        public string TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }

        [DataMember]
        public string TipoPolizaNombre
        {
            get { return _tipoPolizaNombre; }
            set { _tipoPolizaNombre = value; }
        }

        [DataMember]
        public string PolizaRender
        {
            get { return _polizaRender; }
            set { _polizaRender = value; }
        }

        [DataMember]
        public int Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }

        /// <summary>
        /// If never set, this reads DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime CapturaPolizaFecha
        {
            get { return _capturaPolizaFecha; }
            set { _capturaPolizaFecha = value; }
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

        [DataMember]
        public string CapturaPolizaConcepto
        {
            get { return _capturaPolizaConcepto; }
            set { _capturaPolizaConcepto = value; }
        }

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public int CuentaContableId
        {
            get { return _cuentaContableId; }
            set { _cuentaContableId = value; }
        }

        [DataMember]
        public string CuentaContableLineaImpresion
        {
            get { return _cuentaContableLineaImpresion; }
            set { _cuentaContableLineaImpresion = value; }
        }

        [DataMember]
        public string CuentaContableNombre
        {
            get { return _cuentaContableNombre; }
            set { _cuentaContableNombre = value; }
        }

        [DataMember]
        public int CuentaContableNumeroNivel
        {
            get { return _cuentaContableNumeroNivel; }
            set { _cuentaContableNumeroNivel = value; }
        }

        [DataMember]
        public int CuentaContableNumeroHijos
        {
            get { return _cuentaContableNumeroHijos; }
            set { _cuentaContableNumeroHijos = value; }
        }

        [DataMember]
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }

        [DataMember]
        public decimal ImporteCargo
        {
            get { return _importeCargo; }
            set { _importeCargo = value; }
        }

        [DataMember]
        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set { _importeAbono = value; }
        }

        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        [DataMember]
        public string CentroICGLineaImpresion
        {
            get { return _centroICGLineaImpresion; }
            set { _centroICGLineaImpresion = value; }
        }

        [DataMember]
        public string CentroICGNombre
        {
            get { return _centroICGNombre; }
            set { _centroICGNombre = value; }
        }

        [DataMember]
        public string CapturaSAT
        {
            get { return _capturaSAT; }
            set { _capturaSAT = value; }
        }
        #endregion

        #region Propiedades calculadas
        /// <summary>
        /// Auto-property without [DataMember]: it is left out of the serialized contract, so a
        /// deserialized instance has null here.
        /// </summary>
        public string ReferenciaConciliacion { get; set; }
        #endregion
    }
}
