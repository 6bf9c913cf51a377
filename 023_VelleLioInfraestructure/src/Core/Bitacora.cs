/*
 * Holds one audit record of something a user did within a company and branch: who acted, which
 * catalog was touched, what kind of movement it was, when it happened, and a free-text
 * description. The full constructor fills every field and stamps the record with the local clock.
 * The parameterless constructor leaves every field at its default, so callers set the properties
 * one by one.
 */
using System;
namespace VelleLio.Infraestructure.Core
{
    public class Bitacora
    {
        #region Miembros

        private int _idEmpresa;
        private int _idSucursal;
        private string _nombreEmpresa;
        private string _nombreSucursal;
        private int _idUsuario;
        private string _nombreUsuario;
        private string _catalogo;
        /// <summary>
        /// Left at the enum's zero value when the parameterless constructor is used.
        /// </summary>
        private EnumTipoMovimiento _tipoMovimiento;
        /// <summary>
        /// Local server time, not UTC, when filled by the full constructor; DateTime.MinValue after
        /// the parameterless one.
        /// </summary>
        private DateTime _fecha;
        private string _descripcion;

        #endregion

        #region Propiedades

        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        public string NombreEmpresa
        {
            get { return _nombreEmpresa; }
            set { _nombreEmpresa = value; }
        }

        public string NombreSucursal
        {
            get { return _nombreSucursal; }
            set { _nombreSucursal = value; }
        }

        public int IdUsuario
        {
            get { return _idUsuario; }
            set { _idUsuario = value; }
        }

        public string NombreUsuario
        {
            get { return _nombreUsuario; }
            set { _nombreUsuario = value; }
        }

        public string Catalogo
        {
            get { return _catalogo; }
            set { _catalogo = value; }
        }

        public EnumTipoMovimiento TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set { _tipoMovimiento = value; }
        }

        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public string Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }

        #endregion

        #region Constructor

        public Bitacora()
        {
        }

        /// <summary>
        /// Parameters interleave id and name per level (company id, company name, branch id, branch
        /// name), which differs from the field order, so arguments must follow this order.
        /// </summary>
        public Bitacora(int idEmp, string nombreEmp, int idSuc, string nombreSuc, int idUsu, string nombreUsuario, string catalogo,
            EnumTipoMovimiento tipo, string descripcion)
        {
            IdEmpresa = idEmp;
            IdSucursal = idSuc;
            NombreEmpresa = nombreEmp;
            NombreSucursal = nombreSuc;
            IdUsuario = idUsu;
            NombreUsuario = nombreUsuario;
            Catalogo = catalogo;
            TipoMovimiento = tipo;
            // The time is taken here rather than passed in, so the record reflects when the object
            // was built, not when the action happened.
            Fecha = DateTime.Now;
            Descripcion = descripcion;
        }

        #endregion

    }
}
