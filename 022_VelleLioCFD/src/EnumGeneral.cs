namespace VelleLio.CFD
{
	namespace Documentos
	{
		public enum TipoCFD
		{
			Ninguno,
			CFD,
			CFDI,
			/// <summary>
			/// CFDI33 is set to 2 and so equals CFDI, which means the two compare equal and cannot
			/// be told apart.
			/// </summary>
			CFDI33=2,
			/// <summary>CFD con Código de Barras Bidimensional (folios con número y año de aprobación).</summary>
			CBB=3,
			/// <summary>Sólo facturas (filtro de la búsqueda de comprobantes).</summary>
			SoloFacturas=4,
			/// <summary>Sin tipo (filtro por omisión de IServiciosCFD): no filtra.</summary>
			NoAplica=-1
		}
		
		#region Enumeraciones Ampliadas

		public enum EstatusDoc
		{
			Pagado = 1,
			Cancelado = 2,
			Vigente = 3,
			Rechazado=4,
			Impreso=5,
			Entregado=6,
			Recibido=7,
			Aprobado=8,
			Todos=0,
			/// <summary>Sin estatus (filtro por omisión de IServiciosCFD): no filtra.</summary>
			NoAplica=-1
		}
		#endregion Enumeraciones Ampliada
	}
}
