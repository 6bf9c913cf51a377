namespace SuperADMINISTRADOR.Core.Enumeraciones
{ 


	/// <summary>
	/// Explicit values start at 1, so a default (zero) enumModulosEmpresa matches no module; keep
	/// numbers fixed if they are stored or exchanged.
	/// </summary>
	public enum enumModulosEmpresa
	{
		/// <summary>
		/// Facturacion
		/// </summary>		
		Facturacion = 1,		
		/// <summary>
		/// CuentasPorCobrar
		/// </summary>		
		CuentasPorCobrar = 2,		
		/// <summary>
		/// Inventarios
		/// </summary>		
		Inventarios = 3,		
		/// <summary>
		/// Compras
		/// </summary>		
		Compras = 4,		
		/// <summary>
		/// CuentasPorPagar
		/// </summary>		
		CuentasPorPagar = 5,		
		/// <summary>
		/// Tesoreria
		/// </summary>		
		Tesoreria = 6,		
		/// <summary>
		/// Comisiones
		/// </summary>		
		Comisiones = 7,		
		/// <summary>
		/// GeneracionPolizas
		/// </summary>		
		GeneracionPolizas = 8,		
		/// <summary>
		/// GeneracionPercepciones
		/// </summary>		
		GeneracionPercepciones = 9,		
		/// <summary>
		/// Consolidaciones
		/// </summary>		
		Consolidaciones = 10,		
		/// <summary>
		/// Interfaz
		/// </summary>		
		Interfaz = 11,		
		/// <summary>
		/// Tiques
		/// </summary>		
		Tiques = 12,
	}


	/// <summary>
	/// Values start at 1; zero means neither capture type.
	/// </summary>
	public enum enumTipoCapturaIndicador
	{
		/// <summary>
		/// PorCalculo
		/// </summary>		
		PorCalculo = 1,		
		/// <summary>
		/// CapturaManual
		/// </summary>		
		CapturaManual = 2,
	}


	/// <summary>
	/// Unlike the other enums here, numbering starts at 0, so an unset enumTipoComprobante reads as
	/// CFD.
	/// </summary>
	public enum enumTipoComprobante
	{
		/// <summary>
		/// CFD
		/// </summary>		
		CFD = 0,		
		/// <summary>
		/// CFDI
		/// </summary>		
		CFDI = 1,		
		/// <summary>
		/// Otro
		/// </summary>		
		Otro = 2,
	}


	public enum enumTipoMovimiento
	{
		/// <summary>
		/// Todos
		/// </summary>		
		Todos = 1,		
		/// <summary>
		/// Cargos
		/// </summary>		
		Cargos = 2,		
		/// <summary>
		/// Abonos
		/// </summary>		
		Abonos = 3,
	}
}
