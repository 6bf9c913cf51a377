/*
 * Plain data holder tying an article or service to a company, a branch and a location text. Each
 * value sits in a backing field behind a read-write property, with no checks and no change
 * notification.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class LocalizacionArticulo
    {
        private int _id;
        private ArticuloServicio _articulo;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private String _localizacion;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public ArticuloServicio Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
        
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        
        /// <summary>
        /// The setter stores any string as given, including null or empty.
        /// </summary>
        public String Localizacion
        {
            get { return _localizacion; }
            set { _localizacion = value; }
        }
        
        /// <summary>
        /// Leaves every field at its default: zero or null.
        /// </summary>
        public LocalizacionArticulo() { }
    }
}
