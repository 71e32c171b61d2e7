namespace proxy_betha_ConsultarSituacaoLoteRpsService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    
    
    [
        System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.1.0.8000-736b5b66"),
        System.Diagnostics.DebuggerStepThroughAttribute(),
        System.ComponentModel.DesignerCategoryAttribute("code"),
        System.Web.Services.WebServiceBindingAttribute(Name="ConsultarSituacaoLoteRpsBinding", Namespace="http://www.betha.com.br/e-nota-contribuinte-ws")
    ]
    public class ConsultarSituacaoLoteRpsService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public ConsultarSituacaoLoteRpsService() {
            this.Url = "http://e-gov.betha.com.br/e-nota-contribuinte-ws/consultarSituacaoLoteRps";
        }
        
        [
        
        return: System.Xml.Serialization.XmlElementAttribute("ConsultarSituacaoLoteRpsEnvioResponse", Namespace="http://www.betha.com.br/e-nota-contribuinte-ws")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public ConsultarSituacaoLoteRpsEnvioResponse ConsultarSituacaoLoteRpsEnvio([System.Xml.Serialization.XmlElementAttribute("ConsultarSituacaoLoteRpsEnvio", Namespace="http://www.betha.com.br/e-nota-contribuinte-ws")] ConsultarSituacaoLoteRpsEnvio ConsultarSituacaoLoteRpsEnvio1) {
            object[] results = this.Invoke("ConsultarSituacaoLoteRpsEnvio", new object[] {
                        ConsultarSituacaoLoteRpsEnvio1});
            return ((ConsultarSituacaoLoteRpsEnvioResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginConsultarSituacaoLoteRpsEnvio(ConsultarSituacaoLoteRpsEnvio ConsultarSituacaoLoteRpsEnvio1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConsultarSituacaoLoteRpsEnvio", new object[] {
                        ConsultarSituacaoLoteRpsEnvio1}, callback, asyncState);
        }
        
        public ConsultarSituacaoLoteRpsEnvioResponse EndConsultarSituacaoLoteRpsEnvio(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ConsultarSituacaoLoteRpsEnvioResponse)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.1.0.8000-736b5b66")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.betha.com.br/e-nota-contribuinte-ws")]
    [System.Serializable()]
    public class ConsultarSituacaoLoteRpsEnvio {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public tcIdentificacaoPrestador Prestador;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="integer")]
        public string Protocolo;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.1.0.8000-736b5b66")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.betha.com.br/e-nota-contribuinte-ws")]
    [System.Serializable()]
    public class tcIdentificacaoPrestador {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Cnpj;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string InscricaoMunicipal;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.1.0.8000-736b5b66")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.betha.com.br/e-nota-contribuinte-ws")]
    public class ConsultarSituacaoLoteRpsEnvioResponse {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public consultarSituacaoLoteRpsResposta ConsultarSituacaoLoteRpsResposta;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.1.0.8000-736b5b66")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.betha.com.br/e-nota-contribuinte-ws")]
    public class consultarSituacaoLoteRpsResposta {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Situacao;
        
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("MensagemRetorno", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public tcMensagemRetorno[] ListaMensagemRetorno;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("SharpDevelop", "4.1.0.8000-736b5b66")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.betha.com.br/e-nota-contribuinte-ws")]
    public class tcMensagemRetorno {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Codigo;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Mensagem;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Correcao;
    }
}
