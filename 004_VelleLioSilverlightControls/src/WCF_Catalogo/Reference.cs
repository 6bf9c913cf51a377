#pragma warning disable 1591

namespace VelleLio.Silverlight.Controls.WCF_Catalogo {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConsultaGenericaBasica", Namespace="http://schemas.datacontract.org/2004/07/SuperADMINISTRADOR.Core")]
    public class ConsultaGenericaBasica : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string ClaveField;
        
        private string ClaveNombreField;
        
        private long IdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Clave {
            get {
                return this.ClaveField;
            }
            set {
                if ((object.ReferenceEquals(this.ClaveField, value) != true)) {
                    this.ClaveField = value;
                    this.RaisePropertyChanged("Clave");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClaveNombre {
            get {
                return this.ClaveNombreField;
            }
            set {
                if ((object.ReferenceEquals(this.ClaveNombreField, value) != true)) {
                    this.ClaveNombreField = value;
                    this.RaisePropertyChanged("ClaveNombre");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace VelleLio.Silverlight.Controls.WCF_Catalogo {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ObtenerCatalogoCajaTextoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ObtenerCatalogoCajaTextoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Collections.ObjectModel.ObservableCollection<VelleLio.Silverlight.Controls.WCF_Catalogo.ConsultaGenericaBasica> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<VelleLio.Silverlight.Controls.WCF_Catalogo.ConsultaGenericaBasica>)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
