namespace VelleLio.CFDI.PAC_SW.WS_ValidaUsuario {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WS_ValidaUsuario.IwsAccount")]
    public interface IwsAccount {

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwsAccount/CreateDealer", ReplyAction="http://tempuri.org/IwsAccount/CreateDealerResponse")]
        System.Guid CreateDealer(string email, string password, string name, string surnames, string taxid, string legalName, ProfileAccount profile, long stamps, bool unlimited, bool multiRfc);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwsAccount/CreateUser", ReplyAction="http://tempuri.org/IwsAccount/CreateUserResponse")]
        System.Guid CreateUser(string email, string password, string name, string surnames, ProfileAccount profile, long stamps, System.Guid idParent, bool unlimited);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwsAccount/SaveDealer", ReplyAction="http://tempuri.org/IwsAccount/SaveDealerResponse")]
        void SaveDealer(System.Guid idUser, System.Guid idDealer, string name, string surnames, bool active, bool unlimited, bool multiRfc);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwsAccount/SaveUser", ReplyAction="http://tempuri.org/IwsAccount/SaveUserResponse")]
        void SaveUser(System.Guid idUser, string name, string surnames, bool active, bool unlimited);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwsAccount/ActivateUser", ReplyAction="http://tempuri.org/IwsAccount/ActivateUserResponse")]
        void ActivateUser(System.Guid idUser, bool active);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwsAccount/DeleteUser", ReplyAction="http://tempuri.org/IwsAccount/DeleteUserResponse")]
        void DeleteUser(System.Guid idUser);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwsAccount/GetUsers", ReplyAction="http://tempuri.org/IwsAccount/GetUsersResponse")]
        SearchResultUsers GetUsers(UserSearchCriteria sc);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwsAccount/GetDealers", ReplyAction="http://tempuri.org/IwsAccount/GetDealersResponse")]
        SearchResultDealers GetDealers(DealerSearchCriteria sc);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwsAccount/GetUserById", ReplyAction="http://tempuri.org/IwsAccount/GetUserByIdResponse")]
        Usuario GetUserById();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwsAccount/GetUser", ReplyAction="http://tempuri.org/IwsAccount/GetUserResponse")]
        Usuario GetUser(System.Guid userId);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwsAccount/GetClientById", ReplyAction="http://tempuri.org/IwsAccount/GetClientByIdResponse")]
        Cliente GetClientById();

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwsAccount/GetSaldoClientById", ReplyAction="http://tempuri.org/IwsAccount/GetSaldoClientByIdResponse")]
        SaldoCliente GetSaldoClientById(System.Nullable<System.Guid> idUser);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwsAccount/AddStampsUser", ReplyAction="http://tempuri.org/IwsAccount/AddStampsUserResponse")]
        void AddStampsUser(System.Guid idDealer, System.Guid idUser, long stamps);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwsAccount/RemoveStampsUser", ReplyAction="http://tempuri.org/IwsAccount/RemoveStampsUserResponse")]
        void RemoveStampsUser(System.Guid idDealer, System.Guid idUser, long stamps);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwsAccount/AddStampsDealer", ReplyAction="http://tempuri.org/IwsAccount/AddStampsDealerResponse")]
        void AddStampsDealer(System.Guid idDealer, long stamps);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwsAccount/RemoveStampsDealer", ReplyAction="http://tempuri.org/IwsAccount/RemoveStampsDealerResponse")]
        void RemoveStampsDealer(System.Guid idDealer, long stamps);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwsAccount/CreateManiFest", ReplyAction="http://tempuri.org/IwsAccount/CreateManiFestResponse")]
        void CreateManiFest(string Rfc, System.Nullable<System.Guid> idDealer);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwsAccount/RemoveManiFestDealer", ReplyAction="http://tempuri.org/IwsAccount/RemoveManiFestDealerResponse")]
        void RemoveManiFestDealer(string Rfc);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwsAccount/RemoveManiFestAdmin", ReplyAction="http://tempuri.org/IwsAccount/RemoveManiFestAdminResponse")]
        void RemoveManiFestAdmin(string Rfc);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwsAccount/ReAsignIdCliente", ReplyAction="http://tempuri.org/IwsAccount/ReAsignIdClienteResponse")]
        void ReAsignIdCliente(string Rfc, System.Guid idDealer);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwsAccount/GetManiFests", ReplyAction="http://tempuri.org/IwsAccount/GetManiFestsResponse")]
        SearchResultManifest GetManiFests(ManifestSearchCriteria sc);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IwsAccount/GetManiFest", ReplyAction="http://tempuri.org/IwsAccount/GetManiFestResponse")]
        Manifiesto GetManiFest(string Rfc);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProfileAccount", Namespace="http://schemas.datacontract.org/2004/07/SuFacturacion.Entidades")]
    public enum ProfileAccount : int {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Admin = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dealer = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        User = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = 4,
    }
}
