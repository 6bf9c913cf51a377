/*
 * Carries one row of a cash flow report: the company and branch it belongs to, the ledger account,
 * an amount with its concept, voucher and date, and the level values used to group and order the
 * row. Every field has a matching DataMember property, so DataContractSerializer writes all of
 * them. No member computes anything, so unset numbers stay 0, flags stay false and strings stay
 * null. ListaFlujoEfectivoReporte gathers the rows in an observable collection for binding.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class FlujoEfectivoReporte
    {
        #region Miembros
        private int _empresaId;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalId;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _cuentaContableId;
        private string _cuentaContable;
        /// <summary>
        /// CuentaContableOrder is a string, so any sort on it compares characters, not numbers. For
        /// example, "10" orders before "9" unless the values are padded to equal length.
        /// </summary>
        private string _cuentaContableOrder;
        private string _cuentaContableNombre;
        private string _concepto;
        /// <summary>
        /// Importe is decimal, which keeps cent amounts exact when they are summed, unlike float or
        /// double.
        /// </summary>
        private decimal _importe;
        private string _poliza;
        /// <summary>
        /// Fecha is nullable. A missing date is serialized as nil rather than as DateTime.MinValue,
        /// so readers must handle the null case.
        /// </summary>
        private DateTime? _fecha;
        private int _numeroNivel;
        /// <summary>
        /// SumaTotales is stored on its own and is never derived from Importe, so setting one never
        /// changes the other.
        /// </summary>
        private decimal _sumaTotales;
        /// <summary>
        /// LineaConcepto is a plain flag with no tie to Concepto. A row can carry text in Concepto
        /// while the flag is false.
        /// </summary>
        private bool _lineaConcepto;
        private int _ordenado;
        /// <summary>
        /// Nivel1 to Nivel9 are nine fixed slots with no link to NumeroNivel. Nothing checks that
        /// only the first NumeroNivel slots are filled. A tenth level would need a new field,
        /// property and DataMember.
        /// </summary>
        private int _nivel1;
        private int _nivel2;
        private int _nivel3;
        private int _nivel4;
        private int _nivel5;
        private int _nivel6;
        private int _nivel7;
        private int _nivel8;
        private int _nivel9;
        #endregion

        #region Constructor
        public FlujoEfectivoReporte() { }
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
        public int CuentaContableId
        {
            get { return _cuentaContableId; }
            set { _cuentaContableId = value; }
        }
        [DataMember]
        public string CuentaContable
        {
            get { return _cuentaContable; }
            set { _cuentaContable = value; }
        }
        [DataMember]
        public string CuentaContableOrder
        {
            get { return _cuentaContableOrder; }
            set { _cuentaContableOrder = value; }
        }
        [DataMember]
        public string CuentaContableNombre
        {
            get { return _cuentaContableNombre; }
            set { _cuentaContableNombre = value; }
        }
        [DataMember]
        public string Concepto
        {
            get { return _concepto; }
            set { _concepto = value; }
        }
        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        [DataMember]
        public string Poliza
        {
            get { return _poliza; }
            set { _poliza = value; }
        }
        [DataMember]
        public DateTime? Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        [DataMember]
        public int NumeroNivel
        {
            get { return _numeroNivel; }
            set { _numeroNivel = value; }
        }
        [DataMember]
        public decimal SumaTotales
        {
            get { return _sumaTotales; }
            set { _sumaTotales = value; }
        }
        [DataMember]
        public bool LineaConcepto
        {
            get { return _lineaConcepto; }
            set { _lineaConcepto = value; }
        }
        [DataMember]
        public int Ordenado
        {
            get { return _ordenado; }
            set { _ordenado = value; }
        }
        [DataMember]
        public int Nivel1
        {
            get { return _nivel1; }
            set { _nivel1 = value; }
        }
        [DataMember]
        public int Nivel2
        {
            get { return _nivel2; }
            set { _nivel2 = value; }
        }
        [DataMember]
        public int Nivel3
        {
            get { return _nivel3; }
            set { _nivel3 = value; }
        }
        [DataMember]
        public int Nivel4
        {
            get { return _nivel4; }
            set { _nivel4 = value; }
        }
        [DataMember]
        public int Nivel5
        {
            get { return _nivel5; }
            set { _nivel5 = value; }
        }
        [DataMember]
        public int Nivel6
        {
            get { return _nivel6; }
            set { _nivel6 = value; }
        }
        [DataMember]
        public int Nivel7
        {
            get { return _nivel7; }
            set { _nivel7 = value; }
        }
        [DataMember]
        public int Nivel8
        {
            get { return _nivel8; }
            set { _nivel8 = value; }
        }
        [DataMember]
        public int Nivel9
        {
            get { return _nivel9; }
            set { _nivel9 = value; }
        }
        #endregion

    }
    /// <summary>
    /// Starts empty and raises CollectionChanged as rows are added, so a bound report grid picks
    /// them up.
    /// </summary>
    public class ListaFlujoEfectivoReporte : ObservableCollection<FlujoEfectivoReporte>
    { 
        public ListaFlujoEfectivoReporte(){}
    }
}
