/*
 * Describes a cheque as a flat, selectable row, with ids, keys and text fields in place of the
 * object references Cheque uses. Setting Seleccionado calls RaisePropertyChange and then fires
 * CambioSeleccion, so a container can react to each toggle. ImporteRender and SeleccionadoRender
 * supply display text, and ListaChequeRegenerar is an observable collection of these rows.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;


	public class ChequeRegenerar : PropertyChange
	{


        /// <summary>
        /// Raised on every Seleccionado assignment, even when the value is unchanged. The sender is
        /// the new boxed boolean rather than this row, so handlers cannot tell which row changed
        /// from the sender alone.
        /// </summary>
        public event EventHandler CambioSeleccion;

		private int _Id;
		public int Id 
		{ 
			get { return this._Id; } 
			set { this._Id = value; base.RaisePropertyChange("Id"); } 
		}
		
		private int _Folio;
		public int Folio 
		{ 
			get { return this._Folio; } 
			set { this._Folio = value; base.RaisePropertyChange("Folio"); } 
		}
		
		private int _ClaveEmpresa;
		public int ClaveEmpresa 
		{ 
			get { return this._ClaveEmpresa; } 
			set { this._ClaveEmpresa = value; base.RaisePropertyChange("ClaveEmpresa"); } 
		}
		
		private int _ClaveSucursal;
		public int ClaveSucursal 
		{ 
			get { return this._ClaveSucursal; } 
			set { this._ClaveSucursal = value; base.RaisePropertyChange("ClaveSucursal"); } 
		}
		
		private string _TipoPago;
		public string TipoPago 
		{ 
			get { return this._TipoPago; } 
			set { this._TipoPago = value; base.RaisePropertyChange("TipoPago"); } 
		}
		
		private string _Chequera;
		public string Chequera 
		{ 
			get { return this._Chequera; } 
			set { this._Chequera = value; base.RaisePropertyChange("Chequera"); } 
		}
		
		private decimal _Importe;
		public decimal Importe 
		{ 
			get { return this._Importe; } 
			set { this._Importe = value; base.RaisePropertyChange("Importe"); } 
		}

        /// <summary>
        /// Two decimals with grouping, so 1500 becomes "1,500.00" with comma grouping. The setter
        /// discards assignments.
        /// </summary>
        public string ImporteRender 
        {
			get { return Importe.ToString("#,##0.00"); } 
			set {  } 
        }

		private string _Moneda;
		public string Moneda 
		{ 
			get { return this._Moneda; } 
			set { this._Moneda = value; base.RaisePropertyChange("Moneda"); } 
		}

		private bool _Seleccionado;
		public bool Seleccionado 
		{ 
			get { return this._Seleccionado; } 
			set 
            {
                this._Seleccionado = value; 
                base.RaisePropertyChange("Seleccionado");
                if (CambioSeleccion != null)
                    CambioSeleccion(value, new EventArgs());
            } 
		}

        /// <summary>
        /// Returns "Si" when selected and "No" otherwise. The setter discards assignments.
        /// </summary>
        public string SeleccionadoRender 
        {
			get {
                if (!Seleccionado)
                    return "No";
                else
                    return "Si";
            } 
			set {  } 
        }
	}

	
	public class ListaChequeRegenerar : ObservableCollection< ChequeRegenerar> { }
}
