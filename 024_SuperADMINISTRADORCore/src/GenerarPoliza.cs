/*
 * Carries one flat row of accounting-entry data: company, branch, sale serie and folio, entry
 * keys, a cargo or abono amount, cost center, date and state. Every member is a field behind a
 * pass-through property, so the class stores what a caller places in it and computes nothing.
 */
using System;

namespace SuperADMINISTRADOR.Core
{
    public class GenerarPoliza
    {
        /// <summary>
        /// Most string fields start as string.Empty, so readers can call string methods on a new
        /// instance without a null check. _nombre further down is the exception and starts as null.
        /// </summary>
        private string _codigoContable = string.Empty;

        public string CodigoContable
        {
            get { return _codigoContable; }
            set { _codigoContable = value; }
        }

         private int _empresaClave;

        public int EmpresaClave
        {
            get { return _empresaClave; }
            set { _empresaClave = value; }
        }

        private string _empresaNombre = string.Empty;

        public string EmpresaNombre
        {
            get { return _empresaNombre; }
            set { _empresaNombre = value; }
        }

        private int _sucursalClave;

        public int SucursalClave
        {
            get { return _sucursalClave; }
            set { _sucursalClave = value; }
        }

        private string _sucursalNombre= string.Empty;

        public string SucursalNombre
        {
            get { return _sucursalNombre; }
            set { _sucursalNombre = value; }
        }

        /// <summary>
        /// Fields with no access modifier are private by default in C#, the same as those marked
        /// private.
        /// </summary>
        Int32 _asientoContableVentaClave;

        public Int32 AsientoContableVentaClave
        {
            get { return _asientoContableVentaClave; }
            set { _asientoContableVentaClave = value; }
        }


        private string _asientoContableVentaNom = string.Empty;

        public string AsientoContableVentaNom
        {
            get { return _asientoContableVentaNom; }
            set { _asientoContableVentaNom = value; }
        }

        private string _ventaSerie = string.Empty;

        public string VentaSerie
        {
            get { return _ventaSerie; }
            set { _ventaSerie = value; }
        }

        long _ventaFolio;

        public long VentaFolio
        {
            get { return _ventaFolio; }
            set { _ventaFolio = value; }
        }

        int _documentoVentaClave;

        public int DocumentoVentaClave
        {
            get { return _documentoVentaClave; }
            set { _documentoVentaClave = value; }
        }

        /// <summary>
        /// Cargo and Abono are independent decimals that default to 0. Nothing here requires that
        /// only one of them is set or that they balance.
        /// </summary>
        decimal _cargo;

        public decimal Cargo
        {
            get { return _cargo; }
            set { _cargo = value; }
        }

        decimal _abono;

        public decimal Abono
        {
            get { return _abono; }
            set { _abono = value; }
        }

        string _centroCosto = string.Empty;

        public string CentroCosto
        {
            get { return _centroCosto; }
            set { _centroCosto = value; }
        }


        /// <summary>
        /// IdEmpresa, EmpresaClave and AsientoContableClave are stored separately. They are not
        /// checked against each other or against the matching name fields.
        /// </summary>
        int _idEmpresa;

        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        int _asientoContableClave;

        public int AsientoContableClave
        {
            get { return _asientoContableClave; }
            set { _asientoContableClave = value; }
        }

        int _ordenCA;

        public int OrdenCA
        {
            get { return _ordenCA; }
            set { _ordenCA = value; }
        }

        /// <summary>
        /// FechaEmision is a non-nullable DateTime, so an unset value reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        DateTime _fechaEmision;

        public DateTime FechaEmision
        {
            get { return _fechaEmision; }
            set { _fechaEmision = value; }
        }

        bool _estado;

        public bool Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        /// <summary>
        /// Serie is typed as object, so it accepts any value, such as a boxed number or a string,
        /// and callers must cast when reading it. VentaSerie, by contrast, is a string.
        /// </summary>
        object _serie;

        public object Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        private string _nombre;

        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        private string _clave = string.Empty;

        public string Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
    }
}
