/*
 * Minimal cheque reference carrying only an Id that notifies on change, plus ListaChequeDTO, an
 * observable collection of them.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;


	public class ChequeDTO : PropertyChange
	{
		private long _Id;
		public long Id 
		{ 
			get { return this._Id; } 
			set { this._Id = value; base.RaisePropertyChange("Id"); } 
		}
	}
	
	public class ListaChequeDTO : ObservableCollection< ChequeDTO> { }
}
