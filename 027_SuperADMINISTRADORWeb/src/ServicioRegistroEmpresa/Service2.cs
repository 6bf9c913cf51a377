#pragma warning disable 1591

namespace SuperADMINISTRADOR.Web.ServicioRegistroEmpresa {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://registration.example/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class RegistrarInstalacionRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string Sistema;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string NombreEmpresa;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Modulos;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Clave;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Identificador;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Fecha;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string Version;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string Email;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Tipo;
        
        public RegistrarInstalacionRequestBody() {
        }

        public RegistrarInstalacionRequestBody(string Sistema, string NombreEmpresa, string Modulos, string Clave, string Identificador, string Fecha, string Version, string Email, string Tipo) {
            this.Sistema = Sistema;
            this.NombreEmpresa = NombreEmpresa;
            this.Modulos = Modulos;
            this.Clave = Clave;
            this.Identificador = Identificador;
            this.Fecha = Fecha;
            this.Version = Version;
            this.Email = Email;
            this.Tipo = Tipo;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://registration.example/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RegistrarInstalacionResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string RegistrarInstalacionResult;
        
        public RegistrarInstalacionResponseBody() {
        }
        
        public RegistrarInstalacionResponseBody(string RegistrarInstalacionResult) {
            this.RegistrarInstalacionResult = RegistrarInstalacionResult;
        }
    }
}

#pragma warning restore 1591
