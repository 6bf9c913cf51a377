/*
 * Bundles criteria for a receta invoicing query: a query flag, company, branch, voucher type,
 * Serie, Folio, client, a date range and a filters string.
 */
namespace SuperADMINISTRADOR.UI.Core{
public class RecetaFacturar{

#region Miembros
	private bool _esConsulta;
	public bool EsConsulta {
		get{ return _esConsulta;}
		set{ _esConsulta = value; }
	}

	private int _idEmpresa;
	public int IdEmpresa {
		get{ return _idEmpresa;}
		set{ _idEmpresa= value; }
	}

	private int _idSucursal;
	public int IdSucursal {
		get{ return _idSucursal;}
		set{ _idSucursal= value; }
	}

	private int _idTipoComprobante;
	public int IdTipoComprobante {
		get{ return _idTipoComprobante;}
		set{ _idTipoComprobante= value; }
	}

	private string _serie;
	public string Serie {
		get{ return _serie;}
		set{ _serie = value; }
	}

	private long _folio;
	public long Folio {
		get{ return _folio;}
		set{ _folio= value; }
	}

	private int _claveCliente;
	public int ClaveCliente {
		get{ return _claveCliente;}
		set{ _claveCliente= value; }
	}

	private string _fechaInicio;
	/// <summary>
	/// FechaInicio and FechaFin are strings and are never parsed here, so neither their format nor
	/// their order is checked.
	/// </summary>
	public string FechaInicio {
		get{ return _fechaInicio;}
		set{ _fechaInicio = value; }
	}

	private string _fechaFin;
	public string FechaFin {
		get{ return _fechaFin;}
		set{ _fechaFin = value; }
	}
    private string _filtros;
    public string Filtros{get{ return _filtros;}set{ _filtros= value; }}
#endregion

#region Constructor
	/// <summary>
	/// Empty constructor; every field keeps its default, so numbers are 0, EsConsulta is false and
	/// the strings are null.
	/// </summary>
	public RecetaFacturar()
	{
	}
#endregion
}
}
