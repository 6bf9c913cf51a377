/*
 * Holds one report row for a cuenta contable in a given Anio. It carries company, branch, account
 * and cost-centre identity, twelve amounts Importe01 to Importe12, a separate ImporteMes with its
 * MesNombre, and hierarchy data (parent id, child count, level). Only members marked DataMember
 * are serialized under the class's DataContract. Cuenta, Total and Centro are therefore not sent
 * but are recomputed from serialized fields whenever read, while CuentaContablePadreId,
 * NumeroHijos, NumeroNivel and MesNombre arrive with default values. The three computed properties
 * ignore writes.
 */
using System.Resources;

namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Runtime.Serialization;
    using System.Linq.Expressions;
    using VelleLio.Infraestructure;

    [DataContractAttribute]
    public class PresupuestoContabilidadReporte
    {
        #region Attributes
        private int _id;
        private int _empresaId;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalId;
        private int _sucursalClave;
        private string _sucursalNombre;
        private int _cuentaContableId;
        private string _cuentaContableClave;
        private string _cuentaContableNombre;
        /// <summary>
        /// An int rather than int?, so an unset parent reads as 0.
        /// </summary>
        private int _cuentaContablePadreId;
        private int _numeroHijos;
        private int _numeroNivel;
        private int _anio;
        private decimal _importe01;
        private decimal _importe02;
        private decimal _importe03;
        private decimal _importe04;
        private decimal _importe05;
        private decimal _importe06;
        private decimal _importe07;
        private decimal _importe08;
        private decimal _importe09;
        private decimal _importe10;
        private decimal _importe11;
        private decimal _importe12;
        /// <summary>
        /// ImporteMes is independent of the twelve monthly fields and is not part of Total.
        /// </summary>
        private decimal _importeMes;
        private string _mesNombre;
        private int _centroCostoId;
        private string _centroCostoClave;
        private string _centroCostoNombre;
        #endregion

        #region Constructor
        public PresupuestoContabilidadReporte() { }
        #endregion

        #region Properties

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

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
        public string CuentaContableClave
        {
            get { return _cuentaContableClave; }
            set { _cuentaContableClave = value; }
        }
        [DataMember]
        public string CuentaContableNombre
        {
            get { return _cuentaContableNombre; }
            set { _cuentaContableNombre = value; }
        }

        /// <summary>
        /// Joins clave and nombre with one space. A null part formats as empty, so clave "101" with
        /// no nombre yields "101 " with a trailing space.
        /// </summary>
        public string Cuenta
        {
            get { return string.Format("{0} {1}", CuentaContableClave, CuentaContableNombre); }
            // Assignments are accepted and discarded; the value always comes from the two account
            // fields.
            set { }
        }

        public int CuentaContablePadreId
        {
            get { return _cuentaContablePadreId; }
            set { _cuentaContablePadreId = value; }
        }

        public int NumeroHijos
        {
            get { return _numeroHijos; }
            set { _numeroHijos = value; }
        }

        public int NumeroNivel
        {
            get { return _numeroNivel; }
            set { _numeroNivel = value; }
        }
        [DataMember]
        public int Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }
        [DataMember]
        public decimal Importe01
        {
            get { return _importe01; }
            set { _importe01 = value; }
        }
        [DataMember]
        public decimal Importe02
        {
            get { return _importe02; }
            set { _importe02 = value; }
        }
        [DataMember]
        public decimal Importe03
        {
            get { return _importe03; }
            set { _importe03 = value; }
        }
        [DataMember]
        public decimal Importe04
        {
            get { return _importe04; }
            set { _importe04 = value; }
        }
        [DataMember]
        public decimal Importe05
        {
            get { return _importe05; }
            set { _importe05 = value; }
        }
        [DataMember]
        public decimal Importe06
        {
            get { return _importe06; }
            set { _importe06 = value; }
        }
        [DataMember]
        public decimal Importe07
        {
            get { return _importe07; }
            set { _importe07 = value; }
        }
        [DataMember]
        public decimal Importe08
        {
            get { return _importe08; }
            set { _importe08 = value; }
        }
        [DataMember]
        public decimal Importe09
        {
            get { return _importe09; }
            set { _importe09 = value; }
        }
        [DataMember]
        public decimal Importe10
        {
            get { return _importe10; }
            set { _importe10 = value; }
        }
        [DataMember]
        public decimal Importe11
        {
            get { return _importe11; }
            set { _importe11 = value; }
        }
        [DataMember]
        public decimal Importe12
        {
            get { return _importe12; }
            set { _importe12 = value; }
        }

        /// <summary>
        /// Sums Importe01 through Importe12 by reflection on every read; for Importe01 = 100,
        /// Importe02 = 50 and the rest 0, Total is 150.
        /// </summary>
        public decimal Total
        {
            get
            {
                decimal _total = 0m;
                // The loop runs i from 1 to 12, and the "0#" format pads to two digits. For
                // example, i = 3 gives "Importe03" and i = 11 gives "Importe11", matching the
                // property names.
                for (int i = 1; i < 13; i++)
                {
                    // GetProperty returns null if an ImporteNN property is renamed or removed, and
                    // the GetValue call then throws, so the twelve names must stay in this exact
                    // pattern.
                    _total += Convert.ToDecimal(GetType().GetProperty("Importe" + i.ToString("0#")).GetValue(this, null));
                }
                return _total;
            }
            // Writes to Total are ignored.
            set { }
        }

        [DataMember]
        public decimal ImporteMes
        {
            get { return _importeMes; }
            set { _importeMes = value; }
        }

        public string MesNombre
        {
            get { return _mesNombre; }
            set { _mesNombre = value; }
        }
        [DataMember]
        public int CentroCostoId
        {
            get { return _centroCostoId; }
            set { _centroCostoId = value; }
        }
        [DataMember]
        public string CentroCostoClave
        {
            get { return _centroCostoClave; }
            set { _centroCostoClave = value; }
        }
        [DataMember]
        public string CentroCostoNombre
        {
            get { return _centroCostoNombre; }
            set { _centroCostoNombre = value; }
        }

        /// <summary>
        /// Returns "clave nombre" only when CentroCostoId is greater than zero. With an id of 0 or
        /// below the result is the empty string, even if clave and nombre are set.
        /// </summary>
        public string Centro
        {
            get
            {
                var _centro = "";
                if (CentroCostoId > 0)
                {
                    _centro = string.Format("{0} {1}", CentroCostoClave, CentroCostoNombre);
                }
                return _centro;
            }
            // Assignments are discarded.
            set { }
        }

        #endregion
    }
}
