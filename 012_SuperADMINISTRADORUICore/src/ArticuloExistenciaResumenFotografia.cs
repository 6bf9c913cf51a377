/*
 * Carries a stock summary snapshot. Each row is keyed by company and branch and holds a quantity
 * on hand and an amount, and a grouping row per company holds those branch rows along with its own
 * totals. None of these classes raise property change notifications, so a bound view does not see
 * edits to a row's fields; only changes to the observable lists themselves are announced.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ArticuloExistenciaResumenFotografia
    {
        private long _id;
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Company and branch are each carried three ways, as an id, a Clave and a Nombre, all set
        /// independently; nothing checks that they agree.
        /// </summary>
        private int _idEmpresa;
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        private int _idEmpresaClave;
        public int IdEmpresaClave
        {
            get { return _idEmpresaClave; }
            set { _idEmpresaClave = value; }
        }

        private String _idEmpresaNombre;
        public String IdEmpresaNombre
        {
            get { return _idEmpresaNombre; }
            set { _idEmpresaNombre = value; }
        }

        private int _idSucursal;
        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        private int _idSucursalClave;
        public int IdSucursalClave
        {
            get { return _idSucursalClave; }
            set { _idSucursalClave = value; }
        }

        private String _idSucursalNombre;
        public String IdSucursalNombre
        {
            get { return _idSucursalNombre; }
            set { _idSucursalNombre = value; }
        }

        /// <summary>
        /// Both are plain decimals set by the caller; Importe is not computed from Existencia in
        /// this class.
        /// </summary>
        private decimal _existencia;
        public decimal Existencia
        {
            get { return _existencia; }
            set { _existencia = value; }
        }

        private decimal _importe;
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
    }

    public class ListaArticuloExistenciaResumenFotografia : ObservableCollection<ArticuloExistenciaResumenFotografia>
    {

    }

    public class GrupoArticuloExistenciaResumenFotografia
    {
        private long _id;
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _idEmpresa;
        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        private int _idEmpresaClave;
        public int IdEmpresaClave
        {
            get { return _idEmpresaClave; }
            set { _idEmpresaClave = value; }
        }

        private String _idEmpresaNombre;
        public String IdEmpresaNombre
        {
            get { return _idEmpresaNombre; }
            set { _idEmpresaNombre = value; }
        }

        /// <summary>
        /// Detalle starts null and is never created here, so code that adds rows must first assign
        /// a ListaArticuloExistenciaResumenFotografia.
        /// </summary>
        private ListaArticuloExistenciaResumenFotografia _detalle;
        public ListaArticuloExistenciaResumenFotografia Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

        /// <summary>
        /// The group's Existencia and Importe are separate fields, not sums over Detalle, so they
        /// stay as assigned even when rows change.
        /// </summary>
        private decimal _existencia;
        public decimal Existencia
        {
            get { return _existencia; }
            set { _existencia = value; }
        }

        private decimal _importe;
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
    }

    public class ListaGrupoArticuloExistenciaResumenFotografia : ObservableCollection<GrupoArticuloExistenciaResumenFotografia>
    {

    }
}
