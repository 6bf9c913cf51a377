/*
 * Holds a flat set of keys and series strings as one record. It contains a base group of company,
 * branch, document type and series, and a second group of the same shape suffixed Fac. It also
 * holds three step document types, a SerieCotizacionFacturarSinRemision string, an inventory
 * account id, and an Anticipo group with both ids and text codes. Unlike most classes here it does
 * not derive from PropertyChange, so its setters only store values and raise no notifications.
 */
using SuperADMINISTRADOR.UI;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ConfiguraciondeMonitorDocumentosdeVentas
    {
        #region Campos
        /// <summary>
        /// Every int field starts at 0 and every string at null, so this class alone cannot tell a
        /// stored 0 from a value never loaded.
        /// </summary>
        private int _id;
        private int _idEmpresa;
        private int _idSucursal;
        private int _idTipoComprobante;
        private string _serie;
        private int _idEmpresaFac;
        private int _idSucursalFac;
        private int _idTipoComprobanteFac;
        private string _serieFac;
        /// <summary>
        /// Three document-type ids are kept as separate fields, Paso1 to Paso3, rather than as a
        /// list, so their order is fixed by name.
        /// </summary>
        private int _idTipoComprobantePaso1;
        private int _idTipoComprobantePaso2;
        private int _idTipoComprobantePaso3;
        private string _serieCotizacionFacturarSinRemision;
        private int _idCuentaInventarioProductos;
        private int _idEmpresaAnticipo;
        private int _idSucursalAnticipo;
        private int _idTipoComprobanteAnticipo;
        /// <summary>
        /// The Anticipo series is held twice, as the int IdSerieAnticipo and as the string
        /// SerieAnticipo. The article is likewise held as a long id plus a string clave. Nothing
        /// here keeps either pair in step.
        /// </summary>
        private int _idSerieAnticipo;
        private string _serieAnticipo;
        private long _idArticuloAnticipo;
        private string _claveArticuloAnticipo;

        #endregion

	    #region Propiedades
	    /// <summary>
	    /// Each property here only returns its field on get and overwrites it on set, with no
	    /// check.
	    /// </summary>
	    public int Id
	    {
		    get { return _id;}
		    set { _id = value;}
	     }

	    public int IdEmpresa
	    {
		    get { return _idEmpresa;}
		    set { _idEmpresa = value;}
	     }

	    public int IdSucursal
	    {
		    get { return _idSucursal;}
		    set { _idSucursal = value;}
	     }

	    public int IdTipoComprobante
	    {
		    get { return _idTipoComprobante;}
		    set { _idTipoComprobante = value;}
	     }

	    public string Serie
	    {
		    get { return _serie;}
		    set { _serie = value;}
	     }

	    public int IdEmpresaFac
	    {
		    get { return _idEmpresaFac;}
		    set { _idEmpresaFac = value;}
	     }

	    public int IdSucursalFac
	    {
		    get { return _idSucursalFac;}
		    set { _idSucursalFac = value;}
	     }

	    public int IdTipoComprobanteFac
	    {
		    get { return _idTipoComprobanteFac;}
		    set { _idTipoComprobanteFac = value;}
	     }

	    public string SerieFac
	    {
		    get { return _serieFac;}
		    set { _serieFac = value;}
	     }

	    public int IdTipoComprobantePaso1
	    {
		    get { return _idTipoComprobantePaso1;}
		    set { _idTipoComprobantePaso1 = value;}
	     }

	    public int IdTipoComprobantePaso2
	    {
		    get { return _idTipoComprobantePaso2;}
		    set { _idTipoComprobantePaso2 = value;}
	     }

	    public int IdTipoComprobantePaso3
	    {
		    get { return _idTipoComprobantePaso3;}
		    set { _idTipoComprobantePaso3 = value;}
	     }

	    public string SerieCotizacionFacturarSinRemision
	    {
		    get { return _serieCotizacionFacturarSinRemision;}
		    set { _serieCotizacionFacturarSinRemision = value;}
	     }

	    public int IdCuentaInventarioProductos
	    {
		    get { return _idCuentaInventarioProductos;}
		    set { _idCuentaInventarioProductos = value;}
	     }

	    public int IdEmpresaAnticipo
	    {
		    get { return _idEmpresaAnticipo;}
		    set { _idEmpresaAnticipo = value;}
	     }

	    public int IdSucursalAnticipo
	    {
		    get { return _idSucursalAnticipo;}
		    set { _idSucursalAnticipo = value;}
	     }

	    public int IdTipoComprobanteAnticipo
	    {
		    get { return _idTipoComprobanteAnticipo;}
		    set { _idTipoComprobanteAnticipo = value;}
	     }

	    public int IdSerieAnticipo
	    {
		    get { return _idSerieAnticipo;}
		    set { _idSerieAnticipo = value;}
	     }

	    public string SerieAnticipo
	    {
		    get { return _serieAnticipo;}
		    set { _serieAnticipo = value;}
	     }

	    public long IdArticuloAnticipo
	    {
		    get { return _idArticuloAnticipo;}
		    set { _idArticuloAnticipo = value;}
	     }

	    public string ClaveArticuloAnticipo
	    {
		    get { return _claveArticuloAnticipo;}
		    set { _claveArticuloAnticipo = value;}
	     }
	    #endregion

    }

}
