/*
 * Part of the item and service page class: it declares the page's state fields and properties that
 * other parts of the class read. The properties find the enclosing pages by asking
 * AdministradorPersistencia.ObtenerPadre for an ancestor of a given type, and find the current
 * item through a data context.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Browser;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Core.GenericosSolbeRa;
using SuperADMINISTRADOR.UI.Inventario.Tab_Producto;
using System.Windows.Media.Effects;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Consultas;
using SuperADMINISTRADOR.UI.Empresa;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class ArticulosServicios : PaginaBase
    {
        /// <summary>
        /// Each access repeats the lookup instead of caching it, and the cast throws if the
        /// returned object is of another type.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        private Home.Principal PaginaPrincipal
        {
            get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); }
        }

        /// <summary>
        /// Makes the same call as PaginaPrincipal.
        /// </summary>
        private Home.Principal Principal
        {
            get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this); }
        }

        #region Propiedades
        /// <summary>
        /// Reads LayoutRoot_Fuente's DataContext on every access, so it follows whatever object is
        /// bound there; any other type makes the cast throw.
        /// </summary>
        ArticuloServicio ArticuloActual { get { return (ArticuloServicio)LayoutRoot_Fuente.DataContext; } }


        int _idEmpresaObtieneCatalogo = 0;
        int _idSucursalObtieneCatalogo = 0;
        bool _isLoad = false;
        bool _buscandoClaveSAT = false;
        bool _grabadoReciente = false;
        bool _isLostFocus = false;
        int _idEmpresaCurrent = 0;
        int _idSucursalCurrent = 0;
        /// <summary>
        /// The only flag in this class that starts true; every other one starts false.
        /// </summary>
        bool _permitirArticulosMismoNombre = true;
        bool _usaCapturaRapida = false;
        bool _preguntarDardeAltaArticuloNuevoEntodaslasSucursales = false;
        bool _otrasOpciones = false;
        bool _modificarPrecioFijo = false;
        bool _asignarCostoArticuloProveedor = false;
        bool _modificarPoliticadeDescuento = false;
        bool _manejaCEntrodeCostosEnArticuloNuevo = false;

        /// <summary>
        /// All three image streams start null.
        /// </summary>
        System.IO.Stream ImagenArticulo1;
        System.IO.Stream ImagenArticulo2;
        System.IO.Stream ImagenArticulo3;
        bool _buscandoArticulo = false;

        ArticuloDTO _articuloConversion;
        bool _manejaModuloInventario = false;

        c_ClaveProdServ _predefinidoSAT;


        #endregion

        bool abriendo = false;


        bool _lAbierto = false;

    }

}
