/*
 * Holds one budget record for accounting: a company, a branch, a year, an account and a cost
 * center as references, a list of detail rows, and thirteen separate decimal amounts numbered
 * Importe00 through Importe12. The type only stores values. It does not total the amounts, tie
 * them to Detalle, or check that the referenced objects belong together. Every property is a
 * [DataMember], so DataContractSerializer writes each one under its property name, and renaming a
 * property changes the serialized form.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public  class PresupuestoContabilidad
    {
        #region Declaration de variables
        int _id;
        [DataMember]
        public int Id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        /// <summary>
        /// Empresa, Sucursal, CuentaContable and CentroCosto are object references that start null,
        /// so code that reads their nested fields must handle an unset reference.
        /// </summary>
        EmpresaDTO _empresa;
        [DataMember]
        public EmpresaDTO Empresa
        {
            get { return this._empresa; }
            set { this._empresa = value; }
        }
        SucursalDTO _sucursal;
        [DataMember]
        public SucursalDTO Sucursal
        {
            get { return this._sucursal; }
            set { this._sucursal = value; }
        }
        /// <summary>
        /// Anio is a plain int with no range check, so an unset record reads 0.
        /// </summary>
        int _anio;
        [DataMember]
        public int Anio
        {
            get { return this._anio; }
            set { this._anio = value; }
        }
        CuentaContable _cuentaContable;
        [DataMember]
        public CuentaContable CuentaContable
        {
            get { return this._cuentaContable; }
            set { this._cuentaContable = value; }
        }
        CentroCosto _centroCosto;
        [DataMember]
        public CentroCosto CentroCosto
        {
            get { return this._centroCosto; }
            set { this._centroCosto = value; }
        }
        /// <summary>
        /// The detail list is not created here and stays null until assigned.
        /// </summary>
        IList<PresupuestoContabilidadDetalle> _detalle;
        [DataMember]
        public IList<PresupuestoContabilidadDetalle> Detalle
        {
            get { return this._detalle; }
            set { this._detalle = value; }
        }
        /// <summary>
        /// The thirteen amounts are independent decimals that default to 0, and no property sums
        /// them. For example, Importe01 = 100 and Importe02 = 50 with the rest unset give a sum of
        /// 150 only when the caller adds them.
        /// </summary>
        decimal _importe00;
        [DataMember]
        public decimal Importe00
        {
            get { return this._importe00; }
            set { this._importe00 = value; }
        }
        decimal _importe01;
        [DataMember]
        public decimal Importe01
        {
            get { return this._importe01; }
            set { this._importe01 = value; }
        }
        decimal _importe02;
        [DataMember]
        public decimal Importe02
        {
            get { return this._importe02; }
            set { this._importe02 = value; }
        }
        decimal _importe03;
        [DataMember]
        public decimal Importe03
        {
            get { return this._importe03; }
            set { this._importe03 = value; }
        }
        decimal _importe04;
        [DataMember]
        public decimal Importe04
        {
            get { return this._importe04; }
            set { this._importe04 = value; }
        }
        decimal _importe05;
        [DataMember]
        public decimal Importe05
        {
            get { return this._importe05; }
            set { this._importe05 = value; }
        }
        decimal _importe06;
        [DataMember]
        public decimal Importe06
        {
            get { return this._importe06; }
            set { this._importe06 = value; }
        }
        decimal _importe07;
        [DataMember]
        public decimal Importe07
        {
            get { return this._importe07; }
            set { this._importe07 = value; }
        }
        decimal _importe08;
        [DataMember]
        public decimal Importe08
        {
            get { return this._importe08; }
            set { this._importe08 = value; }
        }
        decimal _importe09;
        [DataMember]
        public decimal Importe09
        {
            get { return this._importe09; }
            set { this._importe09 = value; }
        }
        decimal _importe10;
        [DataMember]
        public decimal Importe10
        {
            get { return this._importe10; }
            set { this._importe10 = value; }
        }
        decimal _importe11;
        [DataMember]
        public decimal Importe11
        {
            get { return this._importe11; }
            set { this._importe11 = value; }
        }
        /// <summary>
        /// Importe12 is the last slot, so the set runs from 00 to 12 inclusive, thirteen values
        /// rather than twelve. Code that loops over them by index must cover both ends.
        /// </summary>
        decimal _importe12;
        [DataMember]
        public decimal Importe12
        {
            get { return this._importe12; }
            set { this._importe12 = value; }
        }

        #endregion
    }
}
