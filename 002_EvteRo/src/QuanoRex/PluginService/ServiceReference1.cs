namespace QuanoRex.PluginService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QuanoRexConnectionStatus", Namespace="http://schemas.datacontract.org/2004/07/QuanoRex.PluginService")]
    public enum QuanoRexConnectionStatus : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STATUS_NA = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONNECTION_OK = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONNECTION_FAIL = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CONNECTION_REFUSED = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HAS_CLIENT_CONNECTION = 4,
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="QuanoRexInputLanguage", Namespace="http://schemas.datacontract.org/2004/07/QuanoRex.PluginService")]
    public class QuanoRexInputLanguage {

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LCID { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name { get; set; }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name="QuanoRexMessage", Namespace="http://schemas.datacontract.org/2004/07/QuanoRex.PluginService")]
    public class QuanoRexMessage {

        /// <summary>
        /// The scanned text; empty or null when the scan failed.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text { get; set; }
    }
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="ICPenPluginService", CallbackContract=typeof(ICPenPluginServiceCallback), SessionMode=System.ServiceModel.SessionMode.Required)]
public interface ICPenPluginService {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICPenPluginService/Connect", ReplyAction="http://tempuri.org/ICPenPluginService/ConnectResponse")]
    bool Connect(out QuanoRex.PluginService.QuanoRexConnectionStatus status, string clientName);

    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICPenPluginService/Disconnect", ReplyAction="http://tempuri.org/ICPenPluginService/DisconnectResponse")]
    void Disconnect(string clientName);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICPenPluginService/TextFromClient")]
    void TextFromClient(string clientName, string text);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICPenPluginService/KeepAlive", ReplyAction="http://tempuri.org/ICPenPluginService/KeepAliveResponse")]
    bool KeepAlive();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICPenPluginService/UpdateClientProfile", ReplyAction="http://tempuri.org/ICPenPluginService/UpdateClientProfileResponse")]
    bool UpdateClientProfile(QuanoRex.PluginService.QuanoRexClient client);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICPenPluginService/GetProfileSettings", ReplyAction="http://tempuri.org/ICPenPluginService/GetProfileSettingsResponse")]
    QuanoRex.PluginService.QuanoRexClient GetProfileSettings(string clientName);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICPenPluginService/GetActiveProfileName", ReplyAction="http://tempuri.org/ICPenPluginService/GetActiveProfileNameResponse")]
    string GetActiveProfileName();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICPenPluginService/GetAvailableLanguages", ReplyAction="http://tempuri.org/ICPenPluginService/GetAvailableLanguagesResponse")]
    QuanoRex.PluginService.QuanoRexInputLanguage[] GetAvailableLanguages();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICPenPluginService/LCIDToQuanoRexInputLanguage", ReplyAction="http://tempuri.org/ICPenPluginService/LCIDToQuanoRexInputLanguageResponse")]
    QuanoRex.PluginService.QuanoRexInputLanguage[] LCIDToQuanoRexInputLanguage(int[] LCIDs);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICPenPluginService/IsPenConnected", ReplyAction="http://tempuri.org/ICPenPluginService/IsPenConnectedResponse")]
    bool IsPenConnected();

    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICPenPluginService/GetPenType", ReplyAction="http://tempuri.org/ICPenPluginService/GetPenTypeResponse")]
    string GetPenType();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICPenPluginService/GetQuanoRexCoreVersion", ReplyAction="http://tempuri.org/ICPenPluginService/GetQuanoRexCoreVersionResponse")]
    string GetQuanoRexCoreVersion();

    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICPenPluginService/GetQuanoRexSerialNr", ReplyAction="http://tempuri.org/ICPenPluginService/GetQuanoRexSerialNrResponse")]
    string GetQuanoRexSerialNr();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICPenPluginService/GetQuanoRexFWVersion", ReplyAction="http://tempuri.org/ICPenPluginService/GetQuanoRexFWVersionResponse")]
    string GetQuanoRexFWVersion();
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
public interface ICPenPluginServiceCallback {
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICPenPluginService/NewScanComplete")]
    void NewScanComplete(QuanoRex.PluginService.QuanoRexMessage msg);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICPenPluginService/ServerClosing")]
    void ServerClosing();
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICPenPluginService/ButtonDown")]
    void ButtonDown();
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICPenPluginService/PenConnect")]
    void PenConnect(bool connect);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ICPenPluginService/PingFromServer", ReplyAction="http://tempuri.org/ICPenPluginService/PingFromServerResponse")]
    void PingFromServer();
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICPenPluginService/ActiveButton")]
    void ActiveButton(int buttonId);
    
    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/ICPenPluginService/ActiveProfileChanged")]
    void ActiveProfileChanged(string profileName);
}
