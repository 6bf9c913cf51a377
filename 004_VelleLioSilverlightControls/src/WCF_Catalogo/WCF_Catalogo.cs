using System;
using System.Windows.Controls;
using System.Windows;
using System.Collections.ObjectModel;

namespace VelleLio.Silverlight.Controls.WCF_Catalogo
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "", ConfigurationName = "WCF_Catalogo.WCF_Catalogo")]
    public interface WCF_Catalogo
    {
        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "urn:WCF_Catalogo/DoWork", ReplyAction = "urn:WCF_Catalogo/DoWorkResponse")]
        IAsyncResult BeginDoWork(AsyncCallback callback, object asyncState);

        void EndDoWork(IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "urn:WCF_Catalogo/ObtenerCatalogoCajaTexto", ReplyAction = "urn:WCF_Catalogo/ObtenerCatalogoCajaTextoResponse")]
        IAsyncResult BeginObtenerCatalogoCajaTexto(int idEmpresa, int idSucursal, string catalogo, int ceros, string filtro, AsyncCallback callback, object asyncState);

        ObservableCollection<ConsultaGenericaBasica> EndObtenerCatalogoCajaTexto(IAsyncResult result);
    }
}
