/*
 * Adapts the program's common NFS-e types to one municipal SOAP web service and back, for batch
 * sending, batch and status queries, NFSe queries by number or by RPS, and cancellation. Each
 * public Beltaro operation first maps its request with a Converte method. It then serializes the
 * request with XmlSerializer through a MemoryStream so it can be logged, and calls either a
 * generated SOAP proxy at url plus an operation path or, for sending and cancelling, Transmite,
 * which posts a hand-built envelope. The reply is mapped back to a common type and serialized
 * again into the ref string resposta. The synchronous send chains the batch send, repeated
 * ConsultarSituacaoLoteRps calls and the batch query, and per-provider configuration complements
 * can switch the batch query to a query by RPS, change NFSe number formats and override
 * NaturezaOperacao. The raw-POST operations install a process-wide certificate validation callback
 * before they transmit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using nfsetipos;
using System.Security.Cryptography.X509Certificates;
using System.Net;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Threading;
using System.Web.Services.Protocols;
using System.Net.Security;
using nfsecomum;


namespace plugins
{
    public partial class plugin_betha : nfsecomum.IPluginSolucao
    {
        /// <summary>
        /// Short version string handed out by Versao; the longer VERSAO below is used here only in
        /// log lines that mark the start of an operation.
        /// </summary>
        private const string VERSAONOVA = "15";
        private const string VERSAO = "v15 07/08/2025";
        /// <summary>
        /// Default namespace that BeltaroConsultarLoteRps puts in place of the xsd and xsi
        /// declarations in the batch query XML it writes to the log.
        /// </summary>
        private const string NAMESPACE = "http://www.betha.com.br/e-nota-contribuinte-ws";
        /// <summary>
        /// Municipality code compared with the provider's address in ConverteEnviarLoteRpsEnvio;
        /// only for a provider in that municipality is the tomador's state registration copied from
        /// ComplementoRps.
        /// </summary>
        private const int ANDRADINA = 5006200;
        private const string CABECALHO = "<cabecalho versao=\"1.00\"><versaoDados>1.00</versaoDados></cabecalho>";

        /// <summary>
        /// Fills the production and test base URLs through the ref parameters; nothing is checked
        /// or returned. The operations below extend the url they are given with an operation path,
        /// either as url + "/" + operation in Transmite or as a fixed suffix set on a proxy.
        /// </summary>
        public void RetornaURLs(ref string producao, ref string homologacao)
        {
            producao = "https://e-gov.betha.com.br/e-nota-contribuinte-ws/";
            homologacao = "https://e-gov.betha.com.br/e-nota-contribuinte-test-ws/";
        }

        /// <summary>
        /// Reports VERSAONOVA, the short form, not the longer VERSAO that appears in log lines.
        /// </summary>
        public void Versao(ref string versao)
        {
            versao = VERSAONOVA;
        }


        /// <summary>
        /// Sends a batch of RPS without a generated proxy. The common request is mapped by
        /// ConverteEnviarLoteRpsEnvio, serialized, stripped of its root xsi and xsd declarations
        /// and of its XML declaration, wrapped in a SOAP body and posted as enviarLoteRps by
        /// Transmite. The reply text is parsed, and its EnviarLoteRpsResposta element is
        /// deserialized, mapped by ConverteEnviarLoteRpsResposta and serialized back, so resposta
        /// holds common-type XML with the lote number, reception date, protocol or messages.
        /// Exceptions from serialization, transport or parsing are not caught here and reach the
        /// caller.
        /// </summary>
        public void BeltaroEnviarLoteRps(BeltaroEnviarLoteRpsEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            nfsecomum.Log.WriteLine("plugin_betha BeltaroEnviarLoteRps " + VERSAO);
            nfse_betha.EnviarLoteRpsEnvio envio2 = this.ConverteEnviarLoteRpsEnvio(envio);
            // The 512000 given to MemoryStream is only its starting capacity; the stream grows as
            // needed, and Length reports the bytes actually written, which sizes the array below.
            System.IO.Stream stmEnvio = new System.IO.MemoryStream(512000);
            System.Xml.Serialization.XmlSerializer xmsEnvio = new System.Xml.Serialization.XmlSerializer(typeof(nfse_betha.EnviarLoteRpsEnvio));
            // Serialize with a Stream writes UTF-8 bytes, which is why they are decoded with
            // Encoding.UTF8 a few lines down.
            xmsEnvio.Serialize(stmEnvio, envio2);
            // Serialize leaves the position at the end of the stream; without this rewind the Read
            // below would copy nothing and the buffer would stay zero-filled.
            stmEnvio.Seek(0, SeekOrigin.Begin);
            byte[] btbEnvio = new byte[stmEnvio.Length];
            stmEnvio.Read(btbEnvio, 0, (int)stmEnvio.Length);
            // RemoverAtributosXSDeXSI drops the xsd and xsi attributes from the root and puts
            // <?xml version="1.0"?> in front. That is the exact text EnvelopeSoap removes before
            // wrapping, because a declaration cannot sit inside soapenv:Body.
            string soap = this.EnvelopeSoap(this.RemoverAtributosXSDeXSI(System.Text.Encoding.UTF8.GetString(btbEnvio)));
            nfsecomum.Log.WriteLine("ENVIO convertido\r\n" + soap);

            // ServicePointManager is process-wide, so this callback replaces any other one and
            // applies to every later HTTPS connection in the process, including those made by the
            // generated proxies; it is assigned again on each send and cancel.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidaCertificado);
            string soapResposta = this.Transmite(url, certificado, "enviarLoteRps", soap);
            nfsecomum.Log.WriteLine("RETORNO\r\n" + soapResposta);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(soapResposta);
            System.Xml.Serialization.XmlSerializer xmsResp = new System.Xml.Serialization.XmlSerializer(typeof(nfse_betha.EnviarLoteRpsResposta));
            // GetElementsByTagName with "*" matches the local name in any namespace, so the
            // element is found inside the SOAP envelope whatever prefix the service uses;
            // XmlNodeReader lets XmlSerializer read just that subtree instead of the whole
            // envelope.
            nfse_betha.EnviarLoteRpsResposta resp = (nfse_betha.EnviarLoteRpsResposta)xmsResp.Deserialize(new XmlNodeReader(doc.GetElementsByTagName("EnviarLoteRpsResposta", "*")[0]));
            nfsetipos.EnviarLoteRpsResposta resposta2 = this.ConverteEnviarLoteRpsResposta(resp);
            //here I'll use the position with bytes (streams) of serialization 
            stmEnvio = new System.IO.MemoryStream(512000);
            // The same serialize, rewind and read round trip, now with the common
            // EnviarLoteRpsResposta type. resposta ends up as that XML text, declaration included,
            // which BeltaroEnviarLoteRpsSincrono then searches as plain text.
            xmsEnvio = new System.Xml.Serialization.XmlSerializer(typeof(nfsetipos.EnviarLoteRpsResposta));
            xmsEnvio.Serialize(stmEnvio, resposta2);
            stmEnvio.Seek(0, SeekOrigin.Begin);
            btbEnvio = new byte[stmEnvio.Length];
            stmEnvio.Read(btbEnvio, 0, (int)stmEnvio.Length);
            resposta = System.Text.Encoding.UTF8.GetString(btbEnvio);
        }

        /// <summary>
        /// Sends a batch and waits for its outcome within one call. If the send reply has no
        /// protocol, that reply is returned with its element name changed to
        /// ConsultarLoteRpsResposta. Otherwise a batch query request is built from the sent lote's
        /// provider data and the protocol, and the status is polled up to tentativas times, with
        /// intervalo seconds between attempts. The full batch query through BeltaroConsultarLoteRps
        /// runs only when the status reports 3 or 4. For example, tentativas 3 and intervalo 5 give
        /// at most three status calls and 15 seconds of sleeping.
        /// </summary>
        public void BeltaroEnviarLoteRpsSincrono(BeltaroEnviarLoteRpsEnvio envio, string url, X509Certificate2 certificado, int tentativas, int intervalo, ref string resposta)
        {
            nfsecomum.Log.WriteLine("plugin_betha BeltaroEnviarLoteRpsSincrono " + VERSAO);
            BeltaroEnviarLoteRps(envio, url, certificado, ref resposta);
            // The protocol is found by text search, so it must appear literally as <Protocolo>; a
            // reply without that text, such as one that carries only messages, takes this branch.
            if (!resposta.Contains("<Protocolo>"))
            {
                // Replace renames every occurrence, opening and closing tag alike, so the caller
                // gets a message-only reply in the shape of a batch query reply, with no Situacao
                // element.
                resposta = resposta.Replace("EnviarLoteRpsResposta", "ConsultarLoteRpsResposta");
            }
            else
            {
                // 11 is the length of "<Protocolo>", so i points at the first character of the
                // value. For "<Protocolo>987</Protocolo>", i lands on the 9, f on the closing tag,
                // and Substring yields "987".
                int i = resposta.IndexOf("<Protocolo>") + 11;
                int f = resposta.IndexOf("</Protocolo>");
                string protocolo = resposta.Substring(i, f - i);
                // Only Prestador and Protocolo are filled. The CpfCnpj value, its element name and
                // the municipal registration come from the lote that was just sent, which is what
                // ConsultarSituacaoLoteRps and the batch query read.
                BeltaroConsultarLoteRpsEnvio envioConsulta = new BeltaroConsultarLoteRpsEnvio();
                envioConsulta.ConsultarLoteRpsEnvio = new ConsultarLoteRpsEnvio();
                envioConsulta.ConsultarLoteRpsEnvio.Prestador = new tcIdentificacaoPrestador();
                envioConsulta.ConsultarLoteRpsEnvio.Prestador.CpfCnpj = new tcCpfCnpj();
                envioConsulta.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item = envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.Item;
                envioConsulta.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.ItemElementName = envio.EnviarLoteRpsEnvio.LoteRps.CpfCnpj.ItemElementName;
                envioConsulta.ConsultarLoteRpsEnvio.Prestador.InscricaoMunicipal = envio.EnviarLoteRpsEnvio.LoteRps.InscricaoMunicipal;
                envioConsulta.ConsultarLoteRpsEnvio.Protocolo = protocolo;

                // Starts at "1" so that, when no attempt reports 3 or 4, or tentativas is zero or
                // less, the not-yet-processed reply below is produced without another call.
                string situacao = "1";
                // tentativas counts status calls, not retries: with 1 there is a single call,
                // followed by one sleep if the batch is unfinished.
                for (int tentativa = 0; tentativa < tentativas; tentativa++)
                {
                    proxy_betha_ConsultarSituacaoLoteRpsService.ConsultarSituacaoLoteRpsEnvioResponse resp = this.ConsultarSituacaoLoteRps(envioConsulta, url, certificado);
                    // Null is checked first because the status reply may omit Situacao; only 3 and
                    // 4 end the polling early.
                    if (resp.ConsultarSituacaoLoteRpsResposta.Situacao != null && (resp.ConsultarSituacaoLoteRpsResposta.Situacao.Equals("3") || resp.ConsultarSituacaoLoteRpsResposta.Situacao.Equals("4")))
                    {
                        situacao = resp.ConsultarSituacaoLoteRpsResposta.Situacao;
                        break;
                    }
                    else
                    {
                        // intervalo is in seconds and Thread.Sleep takes milliseconds. The calling
                        // thread is blocked, and a sleep also follows the last failed attempt
                        // before the loop ends.
                        Thread.Sleep(intervalo * 1000);
                    }
                }
                if (situacao.Equals("1") || situacao.Equals("2"))
                {
                    // A fixed E99 reply, with no namespace and no Situacao element, tells the
                    // caller to query again later; no batch query is made.
                    resposta = "<ConsultarLoteRpsResposta><ListaMensagemRetorno><MensagemRetorno><Codigo>E99</Codigo><Mensagem>O lote ainda não foi processado</Mensagem><Correcao>Consulte o lote novamente mais tarde</Correcao></MensagemRetorno></ListaMensagemRetorno></ConsultarLoteRpsResposta>";
                }
                else
                {
                    // BeltaroConsultarLoteRps calls ConsultarSituacaoLoteRps once more before
                    // querying, so a finished batch costs one extra status request.
                    BeltaroConsultarLoteRps(envioConsulta, url, certificado, ref resposta);
                }
            }
        }

        /// <summary>
        /// Fills resposta with a ConsultarLoteRpsResposta XML string by one of two routes. On the
        /// RPS route, the NFSe-by-RPS reply is rewritten as text into a batch reply: Situacao 4
        /// with a ListaNfse, or a message list with a derived Situacao. On the batch route, the
        /// status is asked for first. An unfinished batch that returned messages is answered from
        /// those messages alone; any other case calls the consultarLoteRps proxy and maps its
        /// reply.
        /// </summary>
        public void BeltaroConsultarLoteRps(BeltaroConsultarLoteRpsEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            // With the "EnviarConsultaRps" setting at "sim", no batch query is made. The protocol
            // is read as "numero.serie[.tipo]" and the invoice is fetched by its RPS. A protocol
            // with no dot, such as the one the synchronous send passes, is queried as a batch.
            string compl = Funcoes.FunGenericas.BuscaComplementosConfigurador(envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item, "EnviarConsultaRps").ToLower();
            // ToLower makes the setting case-insensitive, and Contains(".") guarantees that Split
            // yields at least two parts, so ids[1] below is always present.
            if (compl.Equals("sim") && envio.ConsultarLoteRpsEnvio.Protocolo.Contains("."))
            {
                string respPrefeitura = "";
                BeltaroConsultarNfseRpsEnvio enviaRps = new BeltaroConsultarNfseRpsEnvio();
                enviaRps.Ambiente = envio.Ambiente;
                enviaRps.ConsultarNfseRpsEnvio = new ConsultarNfseRpsEnvio();
                enviaRps.ConsultarNfseRpsEnvio.IdentificacaoRps = new tcIdentificacaoRps();
                // Example: "150.A" gives Numero "150", Serie "A" and the default Tipo 1, while
                // "150.A.2" gives Tipo 2.
                string[] ids = envio.ConsultarLoteRpsEnvio.Protocolo.Split('.');
                enviaRps.ConsultarNfseRpsEnvio.IdentificacaoRps.Numero = ids[0];
                enviaRps.ConsultarNfseRpsEnvio.IdentificacaoRps.Serie = ids[1];
                if (ids.Length > 2)
                {
                    // sbyte.Parse throws on a third part that is not a number. It runs before the
                    // try below, so such a protocol makes the whole call throw.
                    enviaRps.ConsultarNfseRpsEnvio.IdentificacaoRps.Tipo = sbyte.Parse(ids[2]);
                }
                else
                {
                    enviaRps.ConsultarNfseRpsEnvio.IdentificacaoRps.Tipo = 1;
                }
                enviaRps.ConsultarNfseRpsEnvio.Prestador = new tcIdentificacaoPrestador();
                enviaRps.ConsultarNfseRpsEnvio.Prestador.CpfCnpj = new tcCpfCnpj();
                enviaRps.ConsultarNfseRpsEnvio.Prestador.CpfCnpj.Item = envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item;
                enviaRps.ConsultarNfseRpsEnvio.Prestador.CpfCnpj.ItemElementName = envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.ItemElementName;
                enviaRps.ConsultarNfseRpsEnvio.Prestador.InscricaoMunicipal = envio.ConsultarLoteRpsEnvio.Prestador.InscricaoMunicipal;
                enviaRps.Credenciais = new tcCredenciais();
                enviaRps.Credenciais.Usuario = envio.Credenciais.Usuario;
                enviaRps.Credenciais.Senha = envio.Credenciais.Senha;
                // The reply comes back as the serialized common ConsultarNfseRpsResposta; the
                // replacements that follow turn it into batch-reply text before it is parsed.
                BeltaroConsultarNfseRps(enviaRps, url, certificado, ref respPrefeitura);
                // Drops the declaration the serializer wrote; the next line renames the root
                // element, opening and closing tags together.
                respPrefeitura = respPrefeitura.Replace("<?xml version=\"1.0\"?>", "");
                respPrefeitura = respPrefeitura.Replace("ConsultarNfseRpsResposta", "ConsultarLoteRpsResposta");
                // The presence of CodigoVerificacao is taken to mean an NFSe was issued. Situacao
                // 4 is inserted before CompNfse, and CompNfse is wrapped in ListaNfse.
                if (respPrefeitura.Contains("CodigoVerificacao"))
                {
                    respPrefeitura = respPrefeitura.Replace("<CompNfse>", "<Situacao>4</Situacao><ListaNfse><CompNfse>");
                    respPrefeitura = respPrefeitura.Replace("</CompNfse>", "</CompNfse></ListaNfse>");
                }
                else
                {
                    // Situacao 3 goes in before the message list, but only if the text contains
                    // <ListaMensagemRetorno> literally; otherwise nothing is inserted and the
                    // defaults below decide.
                    respPrefeitura = respPrefeitura.Replace("<ListaMensagemRetorno>", "<Situacao>3</Situacao><ListaMensagemRetorno>");
                }

                try
                {
                    // From here on, any exception, including one from MontaCompNfse or from the
                    // file write, is caught below and turned into a Situacao 1 reply.
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.LoadXml(respPrefeitura);
                    // Default used when messages exist but no Situacao element is found and the L0
                    // test below does not apply.
                    String situacao = "3";
                    System.Xml.XmlNodeList vSituacao = xmldoc.GetElementsByTagName("Situacao", "*");
                    System.Xml.XmlNodeList lMsgRet = xmldoc.GetElementsByTagName("MensagemRetorno", "*");
                    // Any MensagemRetorno element anywhere in the document sends the reply down
                    // the message route, even if an NFSe is present as well.
                    if (lMsgRet != null && lMsgRet.Count > 0)
                    {
                        respPrefeitura = "";
                        foreach (XmlNode nodeMensagem in lMsgRet)
                        {
                            // Each MensagemRetorno is assumed to have its children in the order
                            // Codigo, Mensagem, Correcao, whose text is copied still escaped. A
                            // message without Correcao goes on without it.
                            respPrefeitura += "<MensagemRetorno><Codigo>" + nodeMensagem.ChildNodes.Item(0).InnerXml + "</Codigo><Mensagem>" + nodeMensagem.ChildNodes.Item(1).InnerXml + "</Mensagem>";
                            if (nodeMensagem.ChildNodes.Count > 2 && nodeMensagem.ChildNodes.Item(2).InnerText != "")
                            {
                                respPrefeitura += "<Correcao>" + nodeMensagem.ChildNodes.Item(2).InnerXml + "</Correcao>";
                            }
                            respPrefeitura += "</MensagemRetorno>";
                        }
                        if (respPrefeitura == "")
                        {
                            respPrefeitura = "<MensagemRetorno><Codigo>E99</Codigo><Mensagem>Mensagem não retornada pela prefeitura</Mensagem></MensagemRetorno>";
                        }

                        // The Situacao found is normally the one inserted above. Without one, a
                        // message with code L0 whose text contains "processado" makes the batch
                        // report 2.
                        if (vSituacao.Count > 0)
                        {
                            situacao = vSituacao[0].InnerText;
                        }
                        else
                        {
                            if (respPrefeitura.Contains("processado") && respPrefeitura.Contains("<Codigo>L0</Codigo>"))
                            {
                                situacao = "2";
                            }
                        }

                        // The rebuilt message list goes into a batch reply in the ABRASF
                        // namespace. Only the inner XML of each message's first children was
                        // copied, so attributes or prefixes on the service's message elements are
                        // not carried over.
                        resposta = "<ConsultarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><Situacao>" + situacao + "</Situacao><ListaMensagemRetorno>" + respPrefeitura + "</ListaMensagemRetorno></ConsultarLoteRpsResposta>";
                    }
                    else
                    {
                        string resp = "";
                        // MontaCompNfse receives the whole reply document and the provider CNPJ,
                        // returns the ListaNfse content, and fills resp through its ref parameter.
                        // The result is fixed at Situacao 4.
                        resposta = "<ConsultarLoteRpsResposta xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><Situacao>4</Situacao><ListaNfse>" + Funcoes.FunGenericas.MontaCompNfse(xmldoc.InnerXml, envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item, ref resp) + "</ListaNfse></ConsultarLoteRpsResposta>";
                        resposta = resposta.Replace("<Serie></Serie>", "<Serie>xx</Serie>"); //paraconsultanfspelarps nao usar serie
                        if (resp != "")
                        {
                            // A relative path, resolved against the process working directory: one
                            // folder per provider CNPJ, created on first use.
                            string path = "lotes\\" + envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item + "\\";
                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }
                            // The file name comes from the first IdentificacaoRps in the reply,
                            // read by position: first child as the number, second as the series.
                            // With none found, resp is not saved.
                            System.Xml.XmlNodeList lIdentificacaoRps = xmldoc.GetElementsByTagName("IdentificacaoRps", "*");
                            if (lIdentificacaoRps.Count > 0)
                            {
                                string nomeArquivo = path + "\\" + envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item + "." + lIdentificacaoRps[0].ChildNodes[0].InnerText + "." + lIdentificacaoRps[0].ChildNodes[1].InnerText;
                                // A StreamWriter opened on a path creates or overwrites the file,
                                // so a later query for the same RPS replaces the saved text.
                                StreamWriter sw = new StreamWriter(nomeArquivo);
                                sw.WriteLine(resp);
                                sw.Close();
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Only the message goes to the log; the full exception text, stack trace
                    // included, goes into the reply's Mensagem below.
                    nfsecomum.Log.WriteLine("ERRO: " + e.Message);
                    // Situacao 1 is the same value the synchronous send treats as not yet
                    // processed.
                    resposta = "<ConsultarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><Situacao>1</Situacao><ListaMensagemRetorno><MensagemRetorno><Codigo>E99</Codigo><Mensagem>" + e.ToString() + "</Mensagem><Correcao>Verficiar Log do integrador para identificar erro.</Correcao></MensagemRetorno></ListaMensagemRetorno></ConsultarLoteRpsResposta>";
                }
            }
            else
            {
                nfsecomum.Log.WriteLine("plugin_betha BeltaroConsultarLoteRps " + VERSAO);
                // Shared by the status branch and the full-query branch; each one reassigns them
                // before use.
                System.IO.Stream stmEnvio = null;
                System.Xml.Serialization.XmlSerializer xmsEnvio = null;
                byte[] btbEnvio = null;

                ConsultarLoteRpsResposta resposta2 = null;
                // Status comes first. The full batch query runs only when this reports 3 or 4, or
                // when an unfinished status arrives without messages.
                proxy_betha_ConsultarSituacaoLoteRpsService.ConsultarSituacaoLoteRpsEnvioResponse statusRetorno = this.ConsultarSituacaoLoteRps(envio, url, certificado);

                // A null Situacao, or any value other than 3 and 4, counts as unfinished.
                if (statusRetorno.ConsultarSituacaoLoteRpsResposta.Situacao == null || (false == statusRetorno.ConsultarSituacaoLoteRpsResposta.Situacao.Equals("3") && false == statusRetorno.ConsultarSituacaoLoteRpsResposta.Situacao.Equals("4")))
                {
                    // An unfinished status without messages falls through to the full query below.
                    if (statusRetorno.ConsultarSituacaoLoteRpsResposta.ListaMensagemRetorno != null && statusRetorno.ConsultarSituacaoLoteRpsResposta.ListaMensagemRetorno.Length > 0)
                    {
                        resposta2 = new ConsultarLoteRpsResposta();
                        ListaMensagemRetorno lstMSG = new ListaMensagemRetorno();

                        lstMSG.MensagemRetorno = new tcMensagemRetorno[statusRetorno.ConsultarSituacaoLoteRpsResposta.ListaMensagemRetorno.Length];
                        bool lNaoProcessado = false;
                        int count = 0;
                        foreach (proxy_betha_ConsultarSituacaoLoteRpsService.tcMensagemRetorno msg in statusRetorno.ConsultarSituacaoLoteRpsResposta.ListaMensagemRetorno)
                        {
                            // Example: code E92, or a message containing "não foi processado" or
                            // "nao foi processado" in any letter case, marks the batch as 2; any
                            // other set of messages leaves 3.
                            if (msg.Codigo.Equals("E92") || msg.Mensagem.ToLower().Contains("não foi processado") || msg.Mensagem.ToLower().Contains("nao foi processado"))
                            {//lote ainda não foi processado situacao = 2, caso contrário situacao = 3
                                lNaoProcessado = true;
                                nfsecomum.Log.WriteLine("msg.Codigo:" + msg.Codigo + " - msg.Mensagem:" + msg.Mensagem);
                            }
                            lstMSG.MensagemRetorno[count] = new tcMensagemRetorno();
                            lstMSG.MensagemRetorno[count].Codigo = msg.Codigo;
                            lstMSG.MensagemRetorno[count].Mensagem = msg.Mensagem;
                            lstMSG.MensagemRetorno[count].Correcao = msg.Correcao;

                            count++;
                        }
                        if (lNaoProcessado)
                            resposta2.Situacao = 2;
                        else
                            resposta2.Situacao = 3;
                        // A non-empty Situacao from the service overrides the inferred value, with
                        // its first character read as a digit: "2" gives 2. The inference above
                        // therefore counts only when Situacao is null or empty.
                        if (statusRetorno.ConsultarSituacaoLoteRpsResposta.Situacao != null && statusRetorno.ConsultarSituacaoLoteRpsResposta.Situacao.Length > 0)
                            resposta2.Situacao = (sbyte)(statusRetorno.ConsultarSituacaoLoteRpsResposta.Situacao[0] - '0');

                        resposta2.Item = lstMSG;

                        // The same serialize, rewind and read round trip as elsewhere; the early
                        // return keeps the full query from running.
                        stmEnvio = new System.IO.MemoryStream(512000);
                        xmsEnvio = new System.Xml.Serialization.XmlSerializer(typeof(ConsultarLoteRpsResposta));
                        xmsEnvio.Serialize(stmEnvio, resposta2);
                        stmEnvio.Seek(0, SeekOrigin.Begin);
                        btbEnvio = new byte[stmEnvio.Length];
                        stmEnvio.Read(btbEnvio, 0, (int)stmEnvio.Length);
                        resposta = System.Text.Encoding.UTF8.GetString(btbEnvio);
                        return;
                    }
                }

                nfsecomum.Log.WriteLine("Enviando a cosntulaLoterps:");
                
                // This overload parses Protocolo with long.Parse. A protocol that is not a number,
                // such as a dotted one when EnviarConsultaRps is not "sim", throws FormatException
                // here.
                proxy_betha_ConsultarLoteRpsService.ConsultarLoteRpsEnvio envio2 = ConverteConsultarLoteRpsEnvio(envio.ConsultarLoteRpsEnvio);
                stmEnvio = new System.IO.MemoryStream(512000);
                xmsEnvio = new System.Xml.Serialization.XmlSerializer(typeof(proxy_betha_ConsultarLoteRpsService.ConsultarLoteRpsEnvio));
                xmsEnvio.Serialize(stmEnvio, envio2);
                stmEnvio.Seek(0, SeekOrigin.Begin);
                btbEnvio = new byte[stmEnvio.Length];
                stmEnvio.Read(btbEnvio, 0, (int)stmEnvio.Length);
                // This text is built for the log; the proxy serializes envio2 by itself when the
                // service is called.
                string soap = System.Text.Encoding.UTF8.GetString(btbEnvio);
                // The search text must match the attribute order the serializer writes. If it does
                // not, the logged XML keeps the xsd and xsi declarations and gets no default
                // namespace.
                soap = soap.Replace("xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"", "xmlns=\"" + NAMESPACE + "\"");

                nfsecomum.Log.WriteLine("ENVIO convertido\r\n" + soap);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(soap);

                proxy_betha_ConsultarLoteRpsService.ConsultarLoteRpsService servico = new proxy_betha_ConsultarLoteRpsService.ConsultarLoteRpsService();
                // Each proxy call targets url plus its own operation path. The client certificate
                // is added only when url starts with lowercase "https", unlike Transmite, which
                // compares without regard to case.
                servico.Url = url + "/consultarLoteRps";
                if (url.StartsWith("https")) servico.ClientCertificates.Add(certificado);
                // The proxy raises SoapException on SOAP faults, and transport errors raise as
                // well; neither is caught here.
                proxy_betha_ConsultarLoteRpsService.ConsultarLoteRpsEnvioResponse resp = servico.ConsultarLoteRpsEnvio(envio2);
                resposta2 = ConverteConsultarLoteRpsResposta(resp.ConsultarLoteRpsResposta);
                //here I'll use the position with bytes (streams) of serialization 
                stmEnvio = new System.IO.MemoryStream(512000);
                xmsEnvio = new System.Xml.Serialization.XmlSerializer(typeof(nfsetipos.ConsultarLoteRpsResposta));
                xmsEnvio.Serialize(stmEnvio, resposta2);
                stmEnvio.Seek(0, SeekOrigin.Begin);
                btbEnvio = new byte[stmEnvio.Length];
                stmEnvio.Read(btbEnvio, 0, (int)stmEnvio.Length);
                resposta = System.Text.Encoding.UTF8.GetString(btbEnvio);

            }
        }

        /// <summary>
        /// Queries one NFSe by number through the consultarNfse proxy. ConverteConsultarNfseEnvio
        /// reduces the range request to its initial number. ConverteConsultarNfseResposta keeps
        /// either the message list or only the first NFSe returned. resposta holds the serialized
        /// common ConsultarNfseFaixaResposta.
        /// </summary>
        public void BeltaroConsultarNfse(BeltaroConsultarNfseEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            nfsecomum.Log.WriteLine("plugin_betha BeltaroConsultarNfse " + VERSAO);
            // Only the provider and the range's initial number are read from the request.
            proxy_betha_ConsultarNEService.ConsultarNfseEnvio envio2 = this.ConverteConsultarNfseEnvio(envio.ConsultarNfseFaixaEnvio);
            System.IO.Stream stmEnvio = new System.IO.MemoryStream(512000);
            System.Xml.Serialization.XmlSerializer xmsEnvio = new System.Xml.Serialization.XmlSerializer(typeof(proxy_betha_ConsultarNEService.ConsultarNfseEnvio));
            xmsEnvio.Serialize(stmEnvio, envio2);
            stmEnvio.Seek(0, SeekOrigin.Begin);
            byte[] btbEnvio = new byte[stmEnvio.Length];
            stmEnvio.Read(btbEnvio, 0, (int)stmEnvio.Length);
            string soap = System.Text.Encoding.UTF8.GetString(btbEnvio);
            nfsecomum.Log.WriteLine("ENVIO convertido\r\n" + soap);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(soap);

            proxy_betha_ConsultarNEService.ConsultarNEService servico = new proxy_betha_ConsultarNEService.ConsultarNEService();
            servico.Url = url + "/consultarNfse";
            if (url.StartsWith("https")) servico.ClientCertificates.Add(certificado);
            proxy_betha_ConsultarNEService.ConsultarNfseEnvioResponse resp = servico.ConsultarNfseEnvio(envio2);
            // The inner consultarNfseResposta must be present, since the mapping dereferences it;
            // its message list decides which shape the reply takes.
            nfsetipos.ConsultarNfseFaixaResposta resposta2 = this.ConverteConsultarNfseResposta(resp.ConsultarNfseResposta);
            //here I'll use the position with bytes (streams) of serialization 
            stmEnvio = new System.IO.MemoryStream(512000);
            xmsEnvio = new System.Xml.Serialization.XmlSerializer(typeof(nfsetipos.ConsultarNfseFaixaResposta));
            xmsEnvio.Serialize(stmEnvio, resposta2);
            stmEnvio.Seek(0, SeekOrigin.Begin);
            btbEnvio = new byte[stmEnvio.Length];
            stmEnvio.Read(btbEnvio, 0, (int)stmEnvio.Length);
            resposta = System.Text.Encoding.UTF8.GetString(btbEnvio);

        }


        /// <summary>
        /// Queries the NFSe issued for one RPS through the consultarNfsePorRps proxy, with the same
        /// convert, log, call, convert and serialize sequence as BeltaroConsultarNfse.
        /// BeltaroConsultarLoteRps calls it on its RPS route and edits the returned text, so it
        /// depends on the element names this serialization writes.
        /// </summary>
        public void BeltaroConsultarNfseRps(BeltaroConsultarNfseRpsEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            nfsecomum.Log.WriteLine("plugin_betha BeltaroConsultarNfseRps " + VERSAO);
            proxy_betha_ConsultarNEPorRpsService.ConsultarNfseRpsEnvio envio2 = this.ConverteConsultarNfseRpsEnvio(envio.ConsultarNfseRpsEnvio);
            System.IO.Stream stmEnvio = new System.IO.MemoryStream(512000);
            System.Xml.Serialization.XmlSerializer xmsEnvio = new System.Xml.Serialization.XmlSerializer(typeof(proxy_betha_ConsultarNEPorRpsService.ConsultarNfseRpsEnvio));
            xmsEnvio.Serialize(stmEnvio, envio2);
            stmEnvio.Seek(0, SeekOrigin.Begin);
            byte[] btbEnvio = new byte[stmEnvio.Length];
            stmEnvio.Read(btbEnvio, 0, (int)stmEnvio.Length);
            string soap = System.Text.Encoding.UTF8.GetString(btbEnvio);
            nfsecomum.Log.WriteLine("ENVIO convertido\r\n" + soap);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(soap);

            proxy_betha_ConsultarNEPorRpsService.ConsultarNEPorRpsService servico = new proxy_betha_ConsultarNEPorRpsService.ConsultarNEPorRpsService();
            servico.Url = url + "/consultarNfsePorRps";
            if (url.StartsWith("https")) servico.ClientCertificates.Add(certificado);
            proxy_betha_ConsultarNEPorRpsService.ConsultarNfseRpsEnvioResponse resp = servico.ConsultarNfseRpsEnvio(envio2);
            // Unless messages came back, the single ComplNfse of the reply becomes the Item.
            nfsetipos.ConsultarNfseRpsResposta resposta2 = this.ConverteConsultarNfseRpsResposta(resp.ConsultarNfseRpsResposta);
            //here I'll use the position with bytes (streams) of serialization 
            stmEnvio = new System.IO.MemoryStream(512000);
            xmsEnvio = new System.Xml.Serialization.XmlSerializer(typeof(nfsetipos.ConsultarNfseRpsResposta));
            xmsEnvio.Serialize(stmEnvio, resposta2);
            stmEnvio.Seek(0, SeekOrigin.Begin);
            btbEnvio = new byte[stmEnvio.Length];
            stmEnvio.Read(btbEnvio, 0, (int)stmEnvio.Length);
            resposta = System.Text.Encoding.UTF8.GetString(btbEnvio);
        }

        /// <summary>
        /// Cancels one NFSe by posting a hand-built envelope to cancelarNfse through Transmite, as
        /// the batch send does. The reply is not deserialized. ConverteCancelarNfseRespostaOrig
        /// inspects it as XML text, so resposta is built by string concatenation and differs in
        /// form from the typed conversions used elsewhere.
        /// </summary>
        public void BeltaroCancelarNfse(BeltaroCancelarNfseEnvio envio, string url, X509Certificate2 certificado, ref string resposta)
        {
            nfsecomum.Log.WriteLine("plugin_betha BeltaroCancelarNfse " + VERSAO);
            // ConverteCancelarNfseEnvio also rewrites the NFSe number according to the provider's
            // PadraoNumero settings.
            proxy_betha_CancelarNEV01Service.CancelarNfseEnvio envio2 = this.ConverteCancelarNfseEnvio(envio.CancelarNfseEnvio);
            System.IO.Stream stmEnvio = new System.IO.MemoryStream(512000);
            System.Xml.Serialization.XmlSerializer xmsEnvio = new System.Xml.Serialization.XmlSerializer(typeof(proxy_betha_CancelarNEV01Service.CancelarNfseEnvio));
            xmsEnvio.Serialize(stmEnvio, envio2);
            stmEnvio.Seek(0, SeekOrigin.Begin);
            byte[] btbEnvio = new byte[stmEnvio.Length];
            stmEnvio.Read(btbEnvio, 0, (int)stmEnvio.Length);
            string soap = this.EnvelopeSoap(this.RemoverAtributosXSDeXSI(System.Text.Encoding.UTF8.GetString(btbEnvio)));
            nfsecomum.Log.WriteLine("ENVIO convertido\r\n" + soap);

            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidaCertificado);
            string soapResposta = this.Transmite(url, certificado, "cancelarNfse", soap);
            nfsecomum.Log.WriteLine("RETORNO\r\n" + soapResposta);
            // The original request is passed along because the confirmation takes CodigoMunicipio
            // from the request rather than from the reply.
            resposta = this.ConverteCancelarNfseRespostaOrig(soapResposta, envio);
        }

        //método específico da betha, fora do padrão comum
        proxy_betha_ConsultarSituacaoLoteRpsService.ConsultarSituacaoLoteRpsEnvioResponse ConsultarSituacaoLoteRps(BeltaroConsultarLoteRpsEnvio envio, string url, X509Certificate2 certificado)
        {
            // Asks the status service for a batch's processing state. Only provider and protocol
            // are copied, and the protocol stays as text. The CpfCnpj value is always sent as
            // Cnpj, whatever its element name. The request is logged, and the raw proxy reply is
            // returned so that callers read Situacao and ListaMensagemRetorno themselves.
            proxy_betha_ConsultarSituacaoLoteRpsService.ConsultarSituacaoLoteRpsEnvio envio2 = new proxy_betha_ConsultarSituacaoLoteRpsService.ConsultarSituacaoLoteRpsEnvio();
            envio2.Prestador = new proxy_betha_ConsultarSituacaoLoteRpsService.tcIdentificacaoPrestador();
            envio2.Prestador.Cnpj = envio.ConsultarLoteRpsEnvio.Prestador.CpfCnpj.Item;
            envio2.Prestador.InscricaoMunicipal = envio.ConsultarLoteRpsEnvio.Prestador.InscricaoMunicipal;
            envio2.Protocolo = envio.ConsultarLoteRpsEnvio.Protocolo;
            System.IO.Stream stmEnvio = new System.IO.MemoryStream(512000);
            System.Xml.Serialization.XmlSerializer xmsEnvio = new System.Xml.Serialization.XmlSerializer(typeof(proxy_betha_ConsultarSituacaoLoteRpsService.ConsultarSituacaoLoteRpsEnvio));
            xmsEnvio.Serialize(stmEnvio, envio2);
            stmEnvio.Seek(0, SeekOrigin.Begin);
            byte[] btbEnvio = new byte[stmEnvio.Length];
            stmEnvio.Read(btbEnvio, 0, (int)stmEnvio.Length);
            string soap = System.Text.Encoding.UTF8.GetString(btbEnvio);
            nfsecomum.Log.WriteLine("ENVIO CONSULTA SITUACAO\r\n" + soap);
            proxy_betha_ConsultarSituacaoLoteRpsService.ConsultarSituacaoLoteRpsService servico = new proxy_betha_ConsultarSituacaoLoteRpsService.ConsultarSituacaoLoteRpsService();
            // Proxy exceptions are not caught here; in the synchronous send they end the polling
            // loop and reach that method's caller.
            servico.Url = url + "/consultarSituacaoLoteRps";
            if (url.StartsWith("https")) servico.ClientCertificates.Add(certificado);
            return servico.ConsultarSituacaoLoteRpsEnvio(envio2);
        }

        #region "Conversões"

        /// <summary>
        /// Maps the common batch send request, where each RPS sits inside
        /// InfDeclaracaoPrestacaoServico, onto the service's flat InfRps layout. For each RPS it
        /// copies identification, values and parties, and derives BaseCalculo, ValorIssRetido and
        /// ValorLiquidoNfse. NaturezaOperacao is chosen in passes, each later one overriding the
        /// earlier: the ExigibilidadeISS table, two municipality-specific rules, then the two
        /// NaturezaOperacao configuration complements. ComplementoLote supplies the provider's
        /// municipality, and ComplementoRps the per-RPS state registration.
        /// </summary>
        private nfse_betha.EnviarLoteRpsEnvio ConverteEnviarLoteRpsEnvio(BeltaroEnviarLoteRpsEnvio envio)
        {
            nfsetipos.EnviarLoteRpsEnvio orig = envio.EnviarLoteRpsEnvio;
            nfse_betha.EnviarLoteRpsEnvio dest = new nfse_betha.EnviarLoteRpsEnvio();
            dest.LoteRps = new nfse_betha.tcLoteRps();

            dest.LoteRps.Id = orig.LoteRps.Id;
            dest.LoteRps.NumeroLote = orig.LoteRps.NumeroLote;
            dest.LoteRps.Cnpj = orig.LoteRps.CpfCnpj.Item;
            dest.LoteRps.InscricaoMunicipal = orig.LoteRps.InscricaoMunicipal;
            dest.LoteRps.QuantidadeRps = orig.LoteRps.QuantidadeRps;
            // QuantidadeRps sizes both the array and the loop, so ListaRps must hold at least that
            // many entries; any entries beyond it are ignored.
            dest.LoteRps.ListaRps = new nfse_betha.tcRps[dest.LoteRps.QuantidadeRps];
            for (int i = 0; i < dest.LoteRps.QuantidadeRps; i++)
            {
                dest.LoteRps.ListaRps[i] = new nfse_betha.tcRps();
                dest.LoteRps.ListaRps[i].InfRps = new nfse_betha.tcInfRps();
                nfse_betha.tcInfRps infDest = dest.LoteRps.ListaRps[i].InfRps;
                // The identification, dates and status come from the Rps part of the declaration,
                // and the values from its Servico part.
                nfsetipos.tcInfRps infOrig = orig.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico.Rps;
                nfsetipos.tcInfDeclaracaoPrestacaoServico infDecOrig = orig.LoteRps.ListaRps[i].InfDeclaracaoPrestacaoServico;
                infDest.Servico = new nfse_betha.tcDadosServico();
                nfse_betha.tcDadosServico servDest = infDest.Servico;
                nfsetipos.tcDadosServico servOrig = infDecOrig.Servico;

                infDest.Id = infOrig.Id;
                infDest.IdentificacaoRps = new nfse_betha.tcIdentificacaoRps();
                infDest.IdentificacaoRps.Numero = infOrig.IdentificacaoRps.Numero;
                infDest.IdentificacaoRps.Serie = infOrig.IdentificacaoRps.Serie;
                infDest.IdentificacaoRps.Tipo = infOrig.IdentificacaoRps.Tipo;
                infDest.DataEmissao = infOrig.DataEmissao;
                // Maps ExigibilidadeISS to NaturezaOperacao: 1 and 4 give 1, 2 and 3 give 3, 5
                // gives 4, 6 gives 5, and 7 gives 6. Any other value leaves NaturezaOperacao at
                // its default, and the rules further down may still override the result.
                switch (servOrig.ExigibilidadeISS)
                {
                    case 1:
                        infDest.NaturezaOperacao = 1;
                        break;
                    case 2:
                        infDest.NaturezaOperacao = 3;
                        break;
                    case 3:
                        infDest.NaturezaOperacao = 3;
                        break;
                    case 4:
                        infDest.NaturezaOperacao = 1;
                        break;
                    case 5:
                        infDest.NaturezaOperacao = 4;
                        break;
                    case 6:
                        infDest.NaturezaOperacao = 5;
                        break;
                    case 7:
                        infDest.NaturezaOperacao = 6;
                        break;
                }
                infDest.RegimeEspecialTributacaoSpecified = infDecOrig.RegimeEspecialTributacaoSpecified;
                infDest.RegimeEspecialTributacao = infDecOrig.RegimeEspecialTributacao;
                infDest.OptanteSimplesNacional = infDecOrig.OptanteSimplesNacional;
                // The common IncentivoFiscal is sent in the IncentivadorCultural field;
                // ConverteNfse maps it back on the query side.
                infDest.IncentivadorCultural = infDecOrig.IncentivoFiscal;
                infDest.Status = infOrig.Status;
                if (infOrig.RpsSubstituido != null)
                {
                    infDest.RpsSubstituido = new nfse_betha.tcIdentificacaoRps();
                    infDest.RpsSubstituido.Numero = infOrig.RpsSubstituido.Numero;
                    infDest.RpsSubstituido.Serie = infOrig.RpsSubstituido.Serie;
                    infDest.RpsSubstituido.Tipo = infOrig.RpsSubstituido.Tipo;
                }
                servDest.Valores = new nfse_betha.tcValores();
                nfse_betha.tcValores valoresDest = servDest.Valores;
                nfsetipos.tcValoresDeclaracaoServico valoresOrig = servOrig.Valores;
                valoresDest.ValorServicos = valoresOrig.ValorServicos;
                valoresDest.ValorDeducoes = valoresOrig.ValorDeducoes;
                valoresDest.ValorDeducoesSpecified = valoresOrig.ValorDeducoesSpecified;
                valoresDest.ValorPis = valoresOrig.ValorPis;
                valoresDest.ValorPisSpecified = valoresOrig.ValorPisSpecified;
                valoresDest.ValorCofins = valoresOrig.ValorCofins;
                valoresDest.ValorCofinsSpecified = valoresOrig.ValorCofinsSpecified;
                valoresDest.ValorInss = valoresOrig.ValorInss;
                valoresDest.ValorInssSpecified = valoresOrig.ValorInssSpecified;
                valoresDest.ValorIr = valoresOrig.ValorIr;
                valoresDest.ValorIrSpecified = valoresOrig.ValorIrSpecified;
                valoresDest.ValorCsll = valoresOrig.ValorCsll;
                valoresDest.ValorCsllSpecified = valoresOrig.ValorCsllSpecified;
                // IssRetido is copied as is. For the two municipality codes below, a retained 1
                // may be rewritten to 3, while ValorIssRetido further down still reads the
                // original servOrig.IssRetido.
                infDest.Servico.Valores.IssRetido = servOrig.IssRetido;
                valoresDest.ValorIss = valoresOrig.ValorIss;
                valoresDest.ValorIssSpecified = valoresOrig.ValorIssSpecified;
                valoresDest.OutrasRetencoes = valoresOrig.OutrasRetencoes;
                valoresDest.OutrasRetencoesSpecified = valoresOrig.OutrasRetencoesSpecified;
                // BaseCalculo starts at ValorServicos and loses the deductions and the
                // unconditional discount, each only when specified, and is always marked
                // specified. Example: services 1000, deductions 100 and an unconditional discount
                // of 50 give 850; with neither specified it stays 1000.
                valoresDest.BaseCalculoSpecified = true;
                valoresDest.BaseCalculo = valoresOrig.ValorServicos;//bc = ValorServicos - ValorDeducoes - DescontoIncondicionado
                if (valoresOrig.ValorDeducoesSpecified)
                {
                    valoresDest.BaseCalculo -= valoresOrig.ValorDeducoes;
                }
                if (valoresOrig.DescontoIncondicionadoSpecified)
                {
                    valoresDest.BaseCalculo -= valoresOrig.DescontoIncondicionado;
                }
                // Divides by 100, so a rate given as 2 is sent as 0.02.
                valoresDest.Aliquota = (valoresOrig.Aliquota) / 100;
                valoresDest.AliquotaSpecified = valoresOrig.AliquotaSpecified;
                // Applies only to providers whose municipality code is one of these two. A
                // retained ISS (1) for a service in the provider's own municipality is sent as 3,
                // while a retained ISS for a service elsewhere sets NaturezaOperacao to 2. A
                // tomador with UF "EX" then sets NaturezaOperacao to 8, overriding both the table
                // and the retained case.
                if (envio.ComplementoLote.DadosPrestador.Endereco.CodigoMunicipio == 4204608 || envio.ComplementoLote.DadosPrestador.Endereco.CodigoMunicipio == 5102686)
                {
                    if (envio.ComplementoLote.DadosPrestador.Endereco.CodigoMunicipio == servOrig.CodigoMunicipio)
                    {//Se for serviço retido no mesmo municipio
                        if (infDest.Servico.Valores.IssRetido == 1)
                        {
                            infDest.Servico.Valores.IssRetido = 3;
                        }
                    }
                    else if (infDest.Servico.Valores.IssRetido == 1)
                    {//Se for serviço retido em outro municipio
                        infDest.NaturezaOperacao = 2;
                    }
                    if (infDecOrig.Tomador != null && infDecOrig.Tomador.Endereco != null)
                    {
                        if (infDecOrig.Tomador.Endereco.Uf == "EX")
                        {
                            infDest.NaturezaOperacao = 8;
                        }
                    }
                }
                // When the provider has a NaturezaOperacao_fora_municipio complement and the
                // service municipality differs from the provider's, the complement's value
                // replaces whatever NaturezaOperacao was chosen so far. If the service code or the
                // complement value cannot be converted, the error is logged and the earlier choice
                // stays; the batch is still sent.
                string cmpl = Funcoes.FunGenericas.BuscaComplementosConfigurador(orig.LoteRps.CpfCnpj.Item, "NaturezaOperacao_fora_municipio");
                if (cmpl != "")
                {
                    try
                    {
                        int cod_municipio = envio.ComplementoLote.DadosPrestador.Endereco.CodigoMunicipio;
                        int idserv = Convert.ToInt32(infDecOrig.Servico.CodigoMunicipio);

                        if (!(idserv == cod_municipio))
                        {
                            // sbyte.Parse requires a small integer such as "2"; anything else
                            // lands in the catch below.
                            infDest.NaturezaOperacao = sbyte.Parse(cmpl);
                        }
                    }
                    catch (Exception e)
                    {
                        nfsecomum.Log.WriteLine("ERRO: complemento Configurador NaturezaOperacao_fora_municipio inválido(tipo " + infDest.GetType() + "): " + e.ToString());
                    }
                }

                // The same rule based on the tomador's municipality. It runs last, so when both
                // complements apply, this one wins. A missing tomador or address raises inside the
                // try and is only logged, leaving NaturezaOperacao unchanged.
                cmpl = Funcoes.FunGenericas.BuscaComplementosConfigurador(orig.LoteRps.CpfCnpj.Item, "NaturezaOperacao_Tomador_fora_municipio");
                if (cmpl != "")
                {
                    try
                    {
                        int cod_municipio = envio.ComplementoLote.DadosPrestador.Endereco.CodigoMunicipio;
                        int idtomador = Convert.ToInt32(infDecOrig.Tomador.Endereco.CodigoMunicipio);
                        if (!(idtomador == cod_municipio))
                        {
                            infDest.NaturezaOperacao = sbyte.Parse(cmpl);
                        }
                    }
                    catch (Exception e)
                    {
                        nfsecomum.Log.WriteLine("ERRO: complemento Configurador NaturezaOperacao_Tomador_fora_municipio inválido(tipo " + infDest.GetType() + "): " + e.ToString());
                    }
                }

                #region "ValorIssRetido"
                // ValorIssRetido mirrors ValorIss only when the original IssRetido is 1; otherwise
                // it is zero and unspecified. The municipality rule above that turns 1 into 3 does
                // not affect this test.
                if (servOrig.IssRetido == 1)
                {
                    valoresDest.ValorIssRetidoSpecified = true;
                    valoresDest.ValorIssRetido = valoresDest.ValorIss;
                }
                else
                {
                    valoresDest.ValorIssRetidoSpecified = false;
                    valoresDest.ValorIssRetido = 0;
                }
                #endregion

                // Net value: ValorServicos minus the retained ISS, then minus each specified
                // withholding and both discounts. Example: services 1000, retained ISS 50, and PIS
                // 6.50 and COFINS 30 specified with nothing else gives 913.50. The unconditional
                // discount thus lowers both BaseCalculo and this value.
                valoresDest.ValorLiquidoNfseSpecified = true;
                valoresDest.ValorLiquidoNfse = valoresOrig.ValorServicos - valoresDest.ValorIssRetido;

                if (valoresOrig.ValorPisSpecified) valoresDest.ValorLiquidoNfse -= valoresOrig.ValorPis;
                if (valoresOrig.ValorCofinsSpecified) valoresDest.ValorLiquidoNfse -= valoresOrig.ValorCofins;
                if (valoresOrig.ValorInssSpecified) valoresDest.ValorLiquidoNfse -= valoresOrig.ValorInss;
                if (valoresOrig.ValorIrSpecified) valoresDest.ValorLiquidoNfse -= valoresOrig.ValorIr;
                if (valoresOrig.ValorCsllSpecified) valoresDest.ValorLiquidoNfse -= valoresOrig.ValorCsll;
                if (valoresOrig.OutrasRetencoesSpecified) valoresDest.ValorLiquidoNfse -= valoresOrig.OutrasRetencoes;
                if (valoresOrig.DescontoIncondicionadoSpecified) valoresDest.ValorLiquidoNfse -= valoresOrig.DescontoIncondicionado;
                if (valoresOrig.DescontoCondicionadoSpecified) valoresDest.ValorLiquidoNfse -= valoresOrig.DescontoCondicionado;

                valoresDest.DescontoCondicionado = valoresOrig.DescontoCondicionado;
                valoresDest.DescontoCondicionadoSpecified = valoresOrig.DescontoCondicionadoSpecified;
                valoresDest.DescontoIncondicionado = valoresOrig.DescontoIncondicionado;
                valoresDest.DescontoIncondicionadoSpecified = valoresOrig.DescontoIncondicionadoSpecified;
                infDest.Servico.ItemListaServico = servOrig.ItemListaServico;
                infDest.Servico.CodigoCnaeSpecified = servOrig.CodigoCnaeSpecified;
                infDest.Servico.CodigoCnae = servOrig.CodigoCnae;
                infDest.Servico.CodigoTributacaoMunicipio = servOrig.CodigoTributacaoMunicipio;
                infDest.Servico.Discriminacao = servOrig.Discriminacao;
                infDest.Servico.CodigoMunicipio = servOrig.CodigoMunicipio;
                // The RPS provider comes from the declaration, while the lote header above uses
                // the lote's own CpfCnpj; in both cases only the value is sent, as Cnpj.
                infDest.Prestador = new nfse_betha.tcIdentificacaoPrestador();
                infDest.Prestador.Cnpj = infDecOrig.Prestador.CpfCnpj.Item;
                infDest.Prestador.InscricaoMunicipal = infDecOrig.Prestador.InscricaoMunicipal;
                if (infDecOrig.Tomador != null)//melhoria para não informar tomador se nao existir
                {
                    infDest.Tomador = new nfse_betha.tcDadosTomador();
                    nfse_betha.tcDadosTomador tomadorDest = infDest.Tomador;
                    nfsetipos.tcDadosTomador tomadorOrig = infDecOrig.Tomador;
                    if (tomadorOrig.IdentificacaoTomador != null)
                    {
                        // A tomador with UF "EX" gets no IdentificacaoTomador at all; a tomador
                        // with no address is still identified.
                        if (infDecOrig.Tomador.Endereco == null || infDecOrig.Tomador.Endereco.Uf != "EX")
                        {
                            tomadorDest.IdentificacaoTomador = new nfse_betha.tcIdentificacaoTomador();
                            if (tomadorOrig.IdentificacaoTomador.CpfCnpj != null)
                            {
                                tomadorDest.IdentificacaoTomador.CpfCnpj = new nfse_betha.tcCpfCnpj();
                                // Only a Cnpj choice maps to Cnpj; every other element name is
                                // sent as Cpf.
                                tomadorDest.IdentificacaoTomador.CpfCnpj.ItemElementName = tomadorOrig.IdentificacaoTomador.CpfCnpj.ItemElementName == nfsetipos.ItemChoiceType.Cnpj ? nfse_betha.ItemChoiceType.Cnpj : nfse_betha.ItemChoiceType.Cpf;
                                tomadorDest.IdentificacaoTomador.CpfCnpj.Item = tomadorOrig.IdentificacaoTomador.CpfCnpj.Item;
                            }
                            tomadorDest.IdentificacaoTomador.InscricaoMunicipal = tomadorOrig.IdentificacaoTomador.InscricaoMunicipal;
                        }
                    }
                    tomadorDest.RazaoSocial = tomadorOrig.RazaoSocial;

                    // For a provider in the ANDRADINA municipality, each ComplementoRps entry
                    // whose Serie and Numero equal this RPS's copies its trimmed state
                    // registration into the tomador identification. When several entries match,
                    // the last one wins.
                    if (envio.ComplementoLote.DadosPrestador.Endereco.CodigoMunicipio == ANDRADINA)
                    {
                        int atual = 0;
                        while (atual < envio.ComplementoRps.Length)
                        {
                            if (envio.ComplementoRps[atual].IdentificacaoRps.Serie == infOrig.IdentificacaoRps.Serie && envio.ComplementoRps[atual].IdentificacaoRps.Numero == infOrig.IdentificacaoRps.Numero)
                            {
                                if (envio.ComplementoRps[atual].InscricaoEstadualTomador != null)
                                    tomadorDest.IdentificacaoTomador.InscricaoEstadual = envio.ComplementoRps[atual].InscricaoEstadualTomador.Trim();

                            }
                            atual++;
                        }
                    }

                    // The address is copied only when present, and the contact only inside that
                    // branch, so a tomador with a contact but no address goes out without the
                    // contact. CepSpecified is forced true whenever an address exists.
                    if (tomadorOrig.Endereco != null)
                    {
                        tomadorDest.Endereco = new nfse_betha.tcEndereco();
                        tomadorDest.Endereco.Endereco = tomadorOrig.Endereco.Endereco;
                         tomadorDest.Endereco.Numero = tomadorOrig.Endereco.Numero;
                        tomadorDest.Endereco.Complemento = tomadorOrig.Endereco.Complemento;
                        tomadorDest.Endereco.Bairro = tomadorOrig.Endereco.Bairro;
                        tomadorDest.Endereco.CodigoMunicipioSpecified = tomadorOrig.Endereco.CodigoMunicipioSpecified;
                        tomadorDest.Endereco.CodigoMunicipio = tomadorOrig.Endereco.CodigoMunicipio;
                        tomadorDest.Endereco.Uf = tomadorOrig.Endereco.Uf;
                        tomadorDest.Endereco.CepSpecified = true;
                        tomadorDest.Endereco.Cep = tomadorOrig.Endereco.Cep;
                        if (tomadorOrig.Contato != null)
                        {
                            tomadorDest.Contato = new nfse_betha.tcContato();
                            tomadorDest.Contato.Telefone = tomadorOrig.Contato.Telefone;
                            tomadorDest.Contato.Email = tomadorOrig.Contato.Email;
                        }
                    }
                }
            }
            return dest;
        }

        /// <summary>
        /// Builds the cancel reply from the raw SOAP text. Any element named Numero, in any
        /// namespace, is taken as success, and MontaRetCancelamento assembles the confirmation,
        /// which gets an XML declaration in front. Otherwise every MensagemRetorno is copied into a
        /// message list, which may end up empty. Any exception while parsing or assembling yields a
        /// fixed E99 reply, and the exception itself is neither logged nor returned.
        /// </summary>
        public string ConverteCancelarNfseRespostaOrig(string respPref, nfsetipos.BeltaroCancelarNfseEnvio envio)
        {
            String respPrefeitura = "";
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                System.Xml.XmlNodeList lNumero = null;

                xmldoc.LoadXml(respPref);
                lNumero = xmldoc.GetElementsByTagName("Numero", "*");

                if (lNumero != null && lNumero.Count > 0)
                {
                    respPrefeitura = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><CancelarNfseResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\">" + MontaRetCancelamento(respPref, envio) + "</CancelarNfseResposta>";
                }
                else
                {
                    // Messages are searched in the whole document, in any namespace, so a SOAP
                    // fault that carries no MensagemRetorno produces an empty list.
                    System.Xml.XmlNodeList errosRet = xmldoc.GetElementsByTagName("MensagemRetorno", "*");

                    String msgRet = "";
                    foreach (XmlNode nodeMensagem in errosRet)
                    {
                        // As in the batch query, each message is assumed to have Codigo, Mensagem
                        // and Correcao, in that order, and a missing Correcao goes out empty.
                        msgRet += "<MensagemRetorno><Codigo>" + nodeMensagem.ChildNodes.Item(0).InnerXml + "</Codigo><Mensagem>" + nodeMensagem.ChildNodes.Item(1).InnerXml + "</Mensagem><Correcao>" + (nodeMensagem.ChildNodes.Count > 2 ? nodeMensagem.ChildNodes.Item(2).InnerXml : "") + "</Correcao></MensagemRetorno>";
                    }
                    // Unlike the success branch, this reply has no XML declaration.
                    respPrefeitura = "<CancelarNfseResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno>" + msgRet + "</ListaMensagemRetorno></CancelarNfseResposta>";
                }
            }
            catch (Exception e)
            {
                nfsecomum.Log.WriteLine("Nota com erro 2: catch");
                respPrefeitura = "<CancelarNfseResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaMensagemRetorno><MensagemRetorno><Codigo>E99</Codigo><Mensagem>Erro de exceção no plugin_betha</Mensagem><Correcao>Verficiar Log do integrador para identificar erro.</Correcao></MensagemRetorno></ListaMensagemRetorno></CancelarNfseResposta>";

            }
            return respPrefeitura;
        }
        
        /// <summary>
        /// Assembles a RetCancelamento fragment from the first Numero, Cnpj, InscricaoMunicipal,
        /// CodigoCancelamento and DataHora found anywhere in the reply, plus CodigoMunicipio taken
        /// from the original request. Each of those tags must exist: a missing one leaves its list
        /// empty, indexing returns null, and InnerText throws, which
        /// ConverteCancelarNfseRespostaOrig turns into its E99 reply. The versao attribute is
        /// written as 2.01.
        /// </summary>
        public static string MontaRetCancelamento(string respPrefeitura, nfsetipos.BeltaroCancelarNfseEnvio envio)
        {
            XmlDocument xmlret = new XmlDocument();
            xmlret.LoadXml(respPrefeitura);
            XmlNodeList lCNPJ = xmlret.GetElementsByTagName("Cnpj", "*");
            XmlNodeList lDataHora = xmlret.GetElementsByTagName("DataHora", "*");
            XmlNodeList lNumero = xmlret.GetElementsByTagName("Numero", "*");
            XmlNodeList lIM = xmlret.GetElementsByTagName("InscricaoMunicipal", "*");
            XmlNodeList lCodigoCancelamento = xmlret.GetElementsByTagName("CodigoCancelamento", "*");
            string xmlresp = "<RetCancelamento><NfseCancelamento versao=\"2.01\"><Confirmacao><Pedido><InfPedidoCancelamento><IdentificacaoNfse><Numero>" + lNumero[0].InnerText + "</Numero><CpfCnpj><Cnpj>" + lCNPJ[0].InnerText + "</Cnpj></CpfCnpj><InscricaoMunicipal>" + lIM[0].InnerText + "</InscricaoMunicipal><CodigoMunicipio>" + envio.CancelarNfseEnvio.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CodigoMunicipio.ToString() + "</CodigoMunicipio></IdentificacaoNfse><CodigoCancelamento>" + lCodigoCancelamento[0].InnerText + "</CodigoCancelamento></InfPedidoCancelamento></Pedido><DataHora>" + lDataHora[0].InnerText + "</DataHora></Confirmacao></NfseCancelamento></RetCancelamento>";

            return xmlresp;
        }

        /// <summary>
        /// Requires ListaNfse to be present whenever there are no messages. Each NFSe is wrapped in
        /// a new tcCompNfse with versao 2.00 and filled by ConverteNfse, keeping the service's
        /// order.
        /// </summary>
        public nfsetipos.ConsultarLoteRpsResposta ConverteConsultarLoteRpsResposta(
            proxy_betha_ConsultarLoteRpsService.consultarNotaResp orig)
        {
            nfsetipos.ConsultarLoteRpsResposta dest = new nfsetipos.ConsultarLoteRpsResposta();
            // Any message at all makes the reply "processed with errors" (3). Otherwise it is 4,
            // and every NFSe of the list is converted, in order.
            if (orig.ListaMensagemRetorno != null && orig.ListaMensagemRetorno.Length > 0)
            {
                dest.Situacao = 3;
                dest.Item = new nfsetipos.ListaMensagemRetorno();
                // Goes through the overload for the consultarLoteRps proxy's message type, after
                // the null and length test above.
                this.ConverteListaMensagemRetorno(orig.ListaMensagemRetorno, (nfsetipos.ListaMensagemRetorno)dest.Item);
                return dest;
            }
            else
            {
                dest.Situacao = 4;
                dest.Item = new nfsetipos.ConsultarLoteRpsRespostaListaNfse();
                proxy_betha_ConsultarLoteRpsService.tcCompNfse[] origLista = orig.ListaNfse;
                nfsetipos.tcCompNfse[] lista = new nfsetipos.tcCompNfse[origLista.Length];

                for (int i = 0; i < origLista.Length; i++)
                {
                    lista[i] = new nfsetipos.tcCompNfse();
                    lista[i].Nfse = new nfsetipos.tcNfse();
                    lista[i].Nfse.versao = "2.00";
                    lista[i].Nfse.InfNfse = new nfsetipos.tcInfNfse();
                    proxy_betha_ConsultarLoteRpsService.tcInfNfse origInfNfse = origLista[i].Nfse.InfNfse;
                    nfsetipos.tcInfNfse destInfNfse = lista[i].Nfse.InfNfse;
                    this.ConverteNfse(origInfNfse, destInfNfse);
                }
                ((nfsetipos.ConsultarLoteRpsRespostaListaNfse)dest.Item).CompNfse = lista;
                return dest;
            }
        }


        /// <summary>
        /// Copies one NFSe from the consultarLoteRps proxy into the common layout. Only part of the
        /// values survives: ValorServicos and IssRetido are kept in the declaration, the other
        /// values with Specified flags are set unspecified so the serializer omits them, and
        /// ValorLiquidoNfse is recomputed. Some fields get fixed values: Rps.Status 1, CodigoPais
        /// "1058", and the provider always labelled Cnpj. The two overloads below have the same
        /// body for the other proxies, so a change here has to be repeated there.
        /// </summary>
        private void ConverteNfse(proxy_betha_ConsultarLoteRpsService.tcInfNfse nfseOrig, nfsetipos.tcInfNfse nfseDest)
        {
            //copia atributo id
            nfseDest.Id = nfseOrig.id;
            //dados da nota
            nfseDest.Numero = nfseOrig.Numero;
            nfseDest.CodigoVerificacao = nfseOrig.CodigoVerificacao;
            nfseDest.DataEmissao = nfseOrig.DataEmissao;
            nfseDest.NfseSubstituida = null;
            nfseDest.OutrasInformacoes = null;
            // Example of the net value: services 500, PIS 3.25 specified and COFINS 15 unspecified
            // give 496.75. Without Servico or Valores, no ValoresNfse is created.
            if (nfseOrig.Servico != null && nfseOrig.Servico.Valores != null)
            {
                nfseDest.ValoresNfse = new nfsetipos.tcValoresNfse();
                nfseDest.ValoresNfse.BaseCalculoSpecified = false;
                nfseDest.ValoresNfse.AliquotaSpecified = false;
                nfseDest.ValoresNfse.ValorIssSpecified = false;
                // Each tax is subtracted only when its Specified flag is set.
                nfseDest.ValoresNfse.ValorLiquidoNfse =
                    nfseOrig.Servico.Valores.ValorServicos -
                    (nfseOrig.Servico.Valores.ValorPisSpecified ? nfseOrig.Servico.Valores.ValorPis : 0) -
                    (nfseOrig.Servico.Valores.ValorCofinsSpecified ? nfseOrig.Servico.Valores.ValorCofins : 0) -
                    (nfseOrig.Servico.Valores.ValorInssSpecified ? nfseOrig.Servico.Valores.ValorInss : 0) -
                    (nfseOrig.Servico.Valores.ValorIrSpecified ? nfseOrig.Servico.Valores.ValorIr : 0) -
                    (nfseOrig.Servico.Valores.ValorCsllSpecified ? nfseOrig.Servico.Valores.ValorCsll : 0);
            }
            // The credit value is never sent back, whatever the service returned.
            nfseDest.ValorCreditoSpecified = false;
            //dados do prestador
            if (nfseOrig.PrestadorServico != null && nfseOrig.PrestadorServico.Endereco != null)
            {
                nfseDest.EnderecoPrestadorServico = new nfsetipos.tcEndereco();
                nfseDest.EnderecoPrestadorServico.Endereco = nfseOrig.PrestadorServico.Endereco.Endereco;
                nfseDest.EnderecoPrestadorServico.Numero = nfseOrig.PrestadorServico.Endereco.Numero;
                nfseDest.EnderecoPrestadorServico.Complemento = nfseOrig.PrestadorServico.Endereco.Complemento;
                nfseDest.EnderecoPrestadorServico.Bairro = nfseOrig.PrestadorServico.Endereco.Bairro;
                nfseDest.EnderecoPrestadorServico.CodigoMunicipioSpecified = nfseOrig.PrestadorServico.Endereco.CodigoMunicipioSpecified;
                nfseDest.EnderecoPrestadorServico.CodigoMunicipio = nfseOrig.PrestadorServico.Endereco.CodigoMunicipio;
                nfseDest.EnderecoPrestadorServico.Uf = nfseOrig.PrestadorServico.Endereco.Uf;
                nfseDest.EnderecoPrestadorServico.CodigoPaisSpecified = false;
                nfseDest.EnderecoPrestadorServico.Cep = nfseOrig.PrestadorServico.Endereco.Cep.ToString();
            }
            //orgao gerador
            if (nfseOrig.OrgaoGerador != null)
            {
                nfseDest.OrgaoGerador = new nfsetipos.tcIdentificacaoOrgaoGerador();
                nfseDest.OrgaoGerador.CodigoMunicipio = nfseOrig.OrgaoGerador.CodigoMunicipio;
                nfseDest.OrgaoGerador.Uf = nfseOrig.OrgaoGerador.Uf;
            }
            //declaracao prestacao de servico
            nfseDest.DeclaracaoPrestacaoServico = new nfsetipos.tcDeclaracaoPrestacaoServico();
            nfseDest.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico = new nfsetipos.tcInfDeclaracaoPrestacaoServico();
            nfsetipos.tcInfDeclaracaoPrestacaoServico declServ = nfseDest.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico;
            declServ.Rps = new nfsetipos.tcInfRps();
            if (nfseOrig.IdentificacaoRps != null)
            {
                declServ.Rps.IdentificacaoRps = new nfsetipos.tcIdentificacaoRps();
                declServ.Rps.IdentificacaoRps.Numero = nfseOrig.IdentificacaoRps.Numero;
                declServ.Rps.IdentificacaoRps.Serie = nfseOrig.IdentificacaoRps.Serie;
                declServ.Rps.IdentificacaoRps.Tipo = (sbyte)nfseOrig.IdentificacaoRps.Tipo;
            }
            declServ.Rps.DataEmissao = nfseOrig.DataEmissaoRps;
            // The RPS status is set to 1 for every NFSe rather than read from the reply, and no
            // replaced RPS is carried.
            declServ.Rps.Status = 1;
            declServ.Rps.RpsSubstituido = null;
            declServ.Competencia = nfseOrig.Competencia;
            declServ.Servico = new nfsetipos.tcDadosServico();
            proxy_betha_ConsultarLoteRpsService.tcDadosServico servicoOrig = nfseOrig.Servico;
            nfsetipos.tcDadosServico servicDest = declServ.Servico;
            if (servicoOrig.Valores != null)
            {
                declServ.Servico.Valores = new nfsetipos.tcValoresDeclaracaoServico();
                proxy_betha_ConsultarLoteRpsService.tcValores valoresOrig = servicoOrig.Valores;
                nfsetipos.tcValoresDeclaracaoServico valoresDest = servicDest.Valores;
                valoresDest.ValorServicos = valoresOrig.ValorServicos;
                // Only ValorServicos is copied; clearing each Specified flag keeps the serializer
                // from writing the other value fields, which stay at their defaults.
                valoresDest.ValorDeducoesSpecified = false; 
                valoresDest.ValorPisSpecified = false;
                valoresDest.ValorCofinsSpecified = false;
                valoresDest.ValorInssSpecified = false;
                valoresDest.ValorIrSpecified = false;
                valoresDest.ValorCsllSpecified = false;
                valoresDest.OutrasRetencoesSpecified = false;
                valoresDest.ValorIssSpecified = false;
                valoresDest.AliquotaSpecified = false;
                valoresDest.DescontoIncondicionadoSpecified = false;
                valoresDest.DescontoCondicionadoSpecified = false;
                servicDest.IssRetido = (sbyte)servicoOrig.Valores.IssRetido;
            }
            servicDest.ResponsavelRetencaoSpecified = false;
            servicDest.ItemListaServico = servicoOrig.ItemListaServico;
            servicDest.CodigoCnaeSpecified = servicoOrig.CodigoCnaeSpecified;
            servicDest.CodigoCnae = servicoOrig.CodigoCnae;
            servicDest.CodigoTributacaoMunicipio = servicoOrig.CodigoTributacaoMunicipio;
            servicDest.Discriminacao = servicoOrig.Discriminacao;
            servicDest.CodigoMunicipio = servicoOrig.CodigoMunicipio;
            // CodigoPais is the same fixed value for every NFSe mapped here.
            servicDest.CodigoPais = "1058";
            // NaturezaOperacao back to ExigibilidadeISS: 1 and 2 give 1, 3 gives 3, 4 gives 5, 5
            // gives 6, and 6 gives 7; other values, such as 8, leave the default. This is not an
            // exact inverse of ConverteEnviarLoteRpsEnvio: ExigibilidadeISS 2 and 4 come back as 3
            // and 1 after a round trip.
            switch (nfseOrig.NaturezaOperacao)
            {
                case 1:
                //Tributação no município
                case 2:
                    servicDest.ExigibilidadeISS = 1;
                    break;
                //isento
                case 3:
                    servicDest.ExigibilidadeISS = 3;
                    break;
                //imune
                case 4:
                    servicDest.ExigibilidadeISS = 5;
                    break;
                //patio autorizado
                case 5:
                    servicDest.ExigibilidadeISS = 6;
                    break;
                //isencao parcelada NFS
                case 6:
                    servicDest.ExigibilidadeISS = 7;
                    break;
            }
            servicDest.MunicipioIncidenciaSpecified = false;
            servicDest.NumeroProcesso = null;
            //prestador
            if (nfseOrig.PrestadorServico != null)
            {
                declServ.Prestador = new nfsetipos.tcIdentificacaoPrestador();
                declServ.Prestador.CpfCnpj = new nfsetipos.tcCpfCnpj();
                // The provider is always labelled Cnpj here, with the value taken from the
                // service's Cnpj field.
                declServ.Prestador.CpfCnpj.ItemElementName = nfsetipos.ItemChoiceType.Cnpj;
                declServ.Prestador.CpfCnpj.Item = nfseOrig.PrestadorServico.IdentificacaoPrestador.Cnpj;
                declServ.Prestador.InscricaoMunicipal = nfseOrig.PrestadorServico.IdentificacaoPrestador.InscricaoMunicipal;
            }
            if (nfseOrig.TomadorServico != null)
            {
                declServ.Tomador = new nfsetipos.tcDadosTomador();
                if (nfseOrig.TomadorServico.IdentificacaoTomador != null)
                {
                    declServ.Tomador.IdentificacaoTomador = new nfsetipos.tcIdentificacaoTomador();
                    declServ.Tomador.IdentificacaoTomador.CpfCnpj = new nfsetipos.tcCpfCnpj();
                    // The tomador is labelled Cnpj when the service's Cnpj is non-null, and Cpf
                    // otherwise; the intermediary below follows the same rule. CpfCnpj must be
                    // present once IdentificacaoTomador exists, since it is dereferenced.
                    declServ.Tomador.IdentificacaoTomador.CpfCnpj.ItemElementName =
                        nfseOrig.TomadorServico.IdentificacaoTomador.CpfCnpj.Cnpj != null ?
                        nfsetipos.ItemChoiceType.Cnpj : nfsetipos.ItemChoiceType.Cpf;
                    if (nfseOrig.TomadorServico.IdentificacaoTomador.CpfCnpj.Cnpj != null)
                        declServ.Tomador.IdentificacaoTomador.CpfCnpj.Item = nfseOrig.TomadorServico.IdentificacaoTomador.CpfCnpj.Cnpj;
                    else
                        declServ.Tomador.IdentificacaoTomador.CpfCnpj.Item = nfseOrig.TomadorServico.IdentificacaoTomador.CpfCnpj.Cpf;
                    declServ.Tomador.IdentificacaoTomador.InscricaoMunicipal = nfseOrig.TomadorServico.IdentificacaoTomador.InscricaoMunicipal;
                }
                declServ.Tomador.RazaoSocial = nfseOrig.TomadorServico.RazaoSocial;
                if (nfseOrig.TomadorServico.Endereco != null)
                {
                    declServ.Tomador.Endereco = new nfsetipos.tcEndereco();
                    declServ.Tomador.Endereco.Endereco = nfseOrig.TomadorServico.Endereco.Endereco;
                    declServ.Tomador.Endereco.Numero = nfseOrig.TomadorServico.Endereco.Numero;
                    declServ.Tomador.Endereco.Complemento = nfseOrig.TomadorServico.Endereco.Complemento;
                    declServ.Tomador.Endereco.Bairro = nfseOrig.TomadorServico.Endereco.Bairro;
                    declServ.Tomador.Endereco.CodigoMunicipioSpecified = nfseOrig.TomadorServico.Endereco.CodigoMunicipioSpecified;
                    declServ.Tomador.Endereco.CodigoMunicipio = nfseOrig.TomadorServico.Endereco.CodigoMunicipio;
                    declServ.Tomador.Endereco.Uf = nfseOrig.TomadorServico.Endereco.Uf;
                    declServ.Tomador.Endereco.CodigoPaisSpecified = false;
                    declServ.Tomador.Endereco.Cep = nfseOrig.TomadorServico.Endereco.Cep.ToString();
                }
                if (nfseOrig.TomadorServico.Contato != null)
                {
                    declServ.Tomador.Contato = new nfsetipos.tcContato();
                    declServ.Tomador.Contato.Email = nfseOrig.TomadorServico.Contato.Email;
                    declServ.Tomador.Contato.Telefone = nfseOrig.TomadorServico.Contato.Telefone;
                }
            }
            if (nfseOrig.IntermediarioServico != null && nfseOrig.IntermediarioServico.CpfCnpj != null)
            {
                declServ.Intermediario = new nfsetipos.tcDadosIntermediario();
                declServ.Intermediario.IdentificacaoIntermediario = new nfsetipos.tcIdentificacaoIntermediario();
                declServ.Intermediario.IdentificacaoIntermediario.CpfCnpj = new nfsetipos.tcCpfCnpj();
                declServ.Intermediario.IdentificacaoIntermediario.CpfCnpj.ItemElementName =
                    nfseOrig.IntermediarioServico.CpfCnpj.Cnpj != null ?
                    nfsetipos.ItemChoiceType.Cnpj : nfsetipos.ItemChoiceType.Cpf;
                if (nfseOrig.IntermediarioServico.CpfCnpj.Cnpj != null)
                    declServ.Intermediario.IdentificacaoIntermediario.CpfCnpj.Item = nfseOrig.IntermediarioServico.CpfCnpj.Cnpj;
                else
                    declServ.Intermediario.IdentificacaoIntermediario.CpfCnpj.Item = nfseOrig.IntermediarioServico.CpfCnpj.Cpf;
                declServ.Intermediario.IdentificacaoIntermediario.InscricaoMunicipal = nfseOrig.IntermediarioServico.InscricaoMunicipal;
                declServ.Intermediario.RazaoSocial = nfseOrig.IntermediarioServico.RazaoSocial;
            }
            declServ.ConstrucaoCivil = null;
            declServ.RegimeEspecialTributacaoSpecified = false;
            declServ.OptanteSimplesNacional = (sbyte)nfseOrig.OptanteSimplesNacional;
            //incentivo fiscal - ABRASF 2 diferencia SIM de NAO: na Betha identifcar ONLY como SIM     
            declServ.IncentivoFiscal = (sbyte)nfseOrig.IncentivadorCultural;
            if (declServ.IncentivoFiscal == 0)
                declServ.IncentivoFiscal = 1;
        }

        /// <summary>
        /// The same mapping as the ConverteNfse overload above, for the tcInfNfse of the
        /// consultarNfsePorRps proxy; ConverteConsultarNfseRpsResposta uses it, and it must change
        /// together with the other two overloads.
        /// </summary>
        private void ConverteNfse(proxy_betha_ConsultarNEPorRpsService.tcInfNfse nfseOrig, nfsetipos.tcInfNfse nfseDest)
        {
            //copia atributo id
            nfseDest.Id = nfseOrig.id;
            //dados da nota
            nfseDest.Numero = nfseOrig.Numero;
            nfseDest.CodigoVerificacao = nfseOrig.CodigoVerificacao;
            nfseDest.DataEmissao = nfseOrig.DataEmissao;
            nfseDest.NfseSubstituida = null;
            nfseDest.OutrasInformacoes = null;
            if (nfseOrig.Servico != null && nfseOrig.Servico.Valores != null)
            {
                nfseDest.ValoresNfse = new nfsetipos.tcValoresNfse();
                nfseDest.ValoresNfse.BaseCalculoSpecified = false;
                nfseDest.ValoresNfse.AliquotaSpecified = false;
                nfseDest.ValoresNfse.ValorIssSpecified = false;
                nfseDest.ValoresNfse.ValorLiquidoNfse =
                    nfseOrig.Servico.Valores.ValorServicos -
                    (nfseOrig.Servico.Valores.ValorPisSpecified ? nfseOrig.Servico.Valores.ValorPis : 0) -
                    (nfseOrig.Servico.Valores.ValorCofinsSpecified ? nfseOrig.Servico.Valores.ValorCofins : 0) -
                    (nfseOrig.Servico.Valores.ValorInssSpecified ? nfseOrig.Servico.Valores.ValorInss : 0) -
                    (nfseOrig.Servico.Valores.ValorIrSpecified ? nfseOrig.Servico.Valores.ValorIr : 0) -
                    (nfseOrig.Servico.Valores.ValorCsllSpecified ? nfseOrig.Servico.Valores.ValorCsll : 0);
            }
            nfseDest.ValorCreditoSpecified = false;
            //dados do prestador
            if (nfseOrig.PrestadorServico != null && nfseOrig.PrestadorServico.Endereco != null)
            {
                nfseDest.EnderecoPrestadorServico = new nfsetipos.tcEndereco();
                nfseDest.EnderecoPrestadorServico.Endereco = nfseOrig.PrestadorServico.Endereco.Endereco;
                nfseDest.EnderecoPrestadorServico.Numero = nfseOrig.PrestadorServico.Endereco.Numero;
                nfseDest.EnderecoPrestadorServico.Complemento = nfseOrig.PrestadorServico.Endereco.Complemento;
                nfseDest.EnderecoPrestadorServico.Bairro = nfseOrig.PrestadorServico.Endereco.Bairro;
                nfseDest.EnderecoPrestadorServico.CodigoMunicipioSpecified = nfseOrig.PrestadorServico.Endereco.CodigoMunicipioSpecified;
                nfseDest.EnderecoPrestadorServico.CodigoMunicipio = nfseOrig.PrestadorServico.Endereco.CodigoMunicipio;
                nfseDest.EnderecoPrestadorServico.Uf = nfseOrig.PrestadorServico.Endereco.Uf;
                nfseDest.EnderecoPrestadorServico.CodigoPaisSpecified = false;
                nfseDest.EnderecoPrestadorServico.Cep = nfseOrig.PrestadorServico.Endereco.Cep.ToString();
            }
            //orgao gerador
            if (nfseOrig.OrgaoGerador != null)
            {
                nfseDest.OrgaoGerador = new nfsetipos.tcIdentificacaoOrgaoGerador();
                nfseDest.OrgaoGerador.CodigoMunicipio = nfseOrig.OrgaoGerador.CodigoMunicipio;
                nfseDest.OrgaoGerador.Uf = nfseOrig.OrgaoGerador.Uf;
            }
            //declaracao prestacao de servico
            nfseDest.DeclaracaoPrestacaoServico = new nfsetipos.tcDeclaracaoPrestacaoServico();
            nfseDest.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico = new nfsetipos.tcInfDeclaracaoPrestacaoServico();
            nfsetipos.tcInfDeclaracaoPrestacaoServico declServ = nfseDest.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico;
            declServ.Rps = new nfsetipos.tcInfRps();
            if (nfseOrig.IdentificacaoRps != null)
            {
                declServ.Rps.IdentificacaoRps = new nfsetipos.tcIdentificacaoRps();
                declServ.Rps.IdentificacaoRps.Numero = nfseOrig.IdentificacaoRps.Numero;
                declServ.Rps.IdentificacaoRps.Serie = nfseOrig.IdentificacaoRps.Serie;
                declServ.Rps.IdentificacaoRps.Tipo = (sbyte)nfseOrig.IdentificacaoRps.Tipo;
            }
            declServ.Rps.DataEmissao = nfseOrig.DataEmissaoRps;
            declServ.Rps.Status = 1;
            declServ.Rps.RpsSubstituido = null;
            declServ.Competencia = nfseOrig.Competencia;
            declServ.Servico = new nfsetipos.tcDadosServico();
            proxy_betha_ConsultarNEPorRpsService.tcDadosServico servicoOrig = nfseOrig.Servico;
            nfsetipos.tcDadosServico servicDest = declServ.Servico;
            if (servicoOrig.Valores != null)
            {
                declServ.Servico.Valores = new nfsetipos.tcValoresDeclaracaoServico();
                proxy_betha_ConsultarNEPorRpsService.tcValores valoresOrig = servicoOrig.Valores;
                nfsetipos.tcValoresDeclaracaoServico valoresDest = servicDest.Valores;
                valoresDest.ValorServicos = valoresOrig.ValorServicos;
                valoresDest.ValorDeducoesSpecified = false;
                valoresDest.ValorPisSpecified = false;
                valoresDest.ValorCofinsSpecified = false;
                valoresDest.ValorInssSpecified = false;
                valoresDest.ValorIrSpecified = false;
                valoresDest.ValorCsllSpecified = false;
                valoresDest.OutrasRetencoesSpecified = false;
                valoresDest.ValorIssSpecified = false;
                valoresDest.AliquotaSpecified = false;
                valoresDest.DescontoIncondicionadoSpecified = false;
                valoresDest.DescontoCondicionadoSpecified = false;
                servicDest.IssRetido = (sbyte)servicoOrig.Valores.IssRetido;
            }
            servicDest.ResponsavelRetencaoSpecified = false;
            servicDest.ItemListaServico = servicoOrig.ItemListaServico;
            servicDest.CodigoCnaeSpecified = servicoOrig.CodigoCnaeSpecified;
            servicDest.CodigoCnae = servicoOrig.CodigoCnae;
            servicDest.CodigoTributacaoMunicipio = servicoOrig.CodigoTributacaoMunicipio;
            servicDest.Discriminacao = servicoOrig.Discriminacao;
            servicDest.CodigoMunicipio = servicoOrig.CodigoMunicipio;
            servicDest.CodigoPais = "1058";
            switch (nfseOrig.NaturezaOperacao)
            {
                case 1:
                //Tributação no município
                case 2:
                    servicDest.ExigibilidadeISS = 1;
                    break;
                //isento
                case 3:
                    servicDest.ExigibilidadeISS = 3;
                    break;
                //imune
                case 4:
                    servicDest.ExigibilidadeISS = 5;
                    break;
                //patio autorizado
                case 5:
                    servicDest.ExigibilidadeISS = 6;
                    break;
                //isencao parcelada NFS
                case 6:
                    servicDest.ExigibilidadeISS = 7;
                    break;
            }
            servicDest.MunicipioIncidenciaSpecified = false;
            servicDest.NumeroProcesso = null;
            //prestador
            if (nfseOrig.PrestadorServico != null)
            {
                declServ.Prestador = new nfsetipos.tcIdentificacaoPrestador();
                declServ.Prestador.CpfCnpj = new nfsetipos.tcCpfCnpj();
                declServ.Prestador.CpfCnpj.ItemElementName = nfsetipos.ItemChoiceType.Cnpj;
                declServ.Prestador.CpfCnpj.Item = nfseOrig.PrestadorServico.IdentificacaoPrestador.Cnpj;
                declServ.Prestador.InscricaoMunicipal = nfseOrig.PrestadorServico.IdentificacaoPrestador.InscricaoMunicipal;
            }
            if (nfseOrig.TomadorServico != null)
            {
                declServ.Tomador = new nfsetipos.tcDadosTomador();
                if (nfseOrig.TomadorServico.IdentificacaoTomador != null)
                {
                    declServ.Tomador.IdentificacaoTomador = new nfsetipos.tcIdentificacaoTomador();
                    declServ.Tomador.IdentificacaoTomador.CpfCnpj = new nfsetipos.tcCpfCnpj();
                    declServ.Tomador.IdentificacaoTomador.CpfCnpj.ItemElementName =
                        nfseOrig.TomadorServico.IdentificacaoTomador.CpfCnpj.Cnpj != null ?
                        nfsetipos.ItemChoiceType.Cnpj : nfsetipos.ItemChoiceType.Cpf;
                    if (nfseOrig.TomadorServico.IdentificacaoTomador.CpfCnpj.Cnpj != null)
                        declServ.Tomador.IdentificacaoTomador.CpfCnpj.Item = nfseOrig.TomadorServico.IdentificacaoTomador.CpfCnpj.Cnpj;
                    else
                        declServ.Tomador.IdentificacaoTomador.CpfCnpj.Item = nfseOrig.TomadorServico.IdentificacaoTomador.CpfCnpj.Cpf;
                    declServ.Tomador.IdentificacaoTomador.InscricaoMunicipal = nfseOrig.TomadorServico.IdentificacaoTomador.InscricaoMunicipal;
                }
                declServ.Tomador.RazaoSocial = nfseOrig.TomadorServico.RazaoSocial;
                if (nfseOrig.TomadorServico.Endereco != null)
                {
                    declServ.Tomador.Endereco = new nfsetipos.tcEndereco();
                    declServ.Tomador.Endereco.Endereco = nfseOrig.TomadorServico.Endereco.Endereco;
                    declServ.Tomador.Endereco.Numero = nfseOrig.TomadorServico.Endereco.Numero;
                    declServ.Tomador.Endereco.Complemento = nfseOrig.TomadorServico.Endereco.Complemento;
                    declServ.Tomador.Endereco.Bairro = nfseOrig.TomadorServico.Endereco.Bairro;
                    declServ.Tomador.Endereco.CodigoMunicipioSpecified = nfseOrig.TomadorServico.Endereco.CodigoMunicipioSpecified;
                    declServ.Tomador.Endereco.CodigoMunicipio = nfseOrig.TomadorServico.Endereco.CodigoMunicipio;
                    declServ.Tomador.Endereco.Uf = nfseOrig.TomadorServico.Endereco.Uf;
                    declServ.Tomador.Endereco.CodigoPaisSpecified = false;
                    declServ.Tomador.Endereco.Cep = nfseOrig.TomadorServico.Endereco.Cep.ToString();
                }
                if (nfseOrig.TomadorServico.Contato != null)
                {
                    declServ.Tomador.Contato = new nfsetipos.tcContato();
                    declServ.Tomador.Contato.Email = nfseOrig.TomadorServico.Contato.Email;
                    declServ.Tomador.Contato.Telefone = nfseOrig.TomadorServico.Contato.Telefone;
                }
            }
            if (nfseOrig.IntermediarioServico != null && nfseOrig.IntermediarioServico.CpfCnpj != null)
            {
                declServ.Intermediario = new nfsetipos.tcDadosIntermediario();
                declServ.Intermediario.IdentificacaoIntermediario = new nfsetipos.tcIdentificacaoIntermediario();
                declServ.Intermediario.IdentificacaoIntermediario.CpfCnpj = new nfsetipos.tcCpfCnpj();
                declServ.Intermediario.IdentificacaoIntermediario.CpfCnpj.ItemElementName =
                    nfseOrig.IntermediarioServico.CpfCnpj.Cnpj != null ?
                    nfsetipos.ItemChoiceType.Cnpj : nfsetipos.ItemChoiceType.Cpf;
                if (nfseOrig.IntermediarioServico.CpfCnpj.Cnpj != null)
                    declServ.Intermediario.IdentificacaoIntermediario.CpfCnpj.Item = nfseOrig.IntermediarioServico.CpfCnpj.Cnpj;
                else
                    declServ.Intermediario.IdentificacaoIntermediario.CpfCnpj.Item = nfseOrig.IntermediarioServico.CpfCnpj.Cpf;
                declServ.Intermediario.IdentificacaoIntermediario.InscricaoMunicipal = nfseOrig.IntermediarioServico.InscricaoMunicipal;
                declServ.Intermediario.RazaoSocial = nfseOrig.IntermediarioServico.RazaoSocial;
            }
            declServ.ConstrucaoCivil = null;
            declServ.RegimeEspecialTributacaoSpecified = false;
            declServ.OptanteSimplesNacional = (sbyte)nfseOrig.OptanteSimplesNacional;
            //incentivo fiscal - ABRASF 2 diferencia SIM de NAO: na Betha identifcar ONLY como SIM     
            declServ.IncentivoFiscal = (sbyte)nfseOrig.IncentivadorCultural;
            if (declServ.IncentivoFiscal == 0)
                declServ.IncentivoFiscal = 1;
        }
        /// <summary>
        /// The same mapping again, for the consultarNfse proxy's tcInfNfse;
        /// ConverteConsultarNfseResposta uses it.
        /// </summary>
        private void ConverteNfse(proxy_betha_ConsultarNEService.tcInfNfse nfseOrig, nfsetipos.tcInfNfse nfseDest)
        {
            //copia atributo id
            nfseDest.Id = nfseOrig.id;
            //dados da nota
            nfseDest.Numero = nfseOrig.Numero;
            nfseDest.CodigoVerificacao = nfseOrig.CodigoVerificacao;
            nfseDest.DataEmissao = nfseOrig.DataEmissao;
            nfseDest.NfseSubstituida = null;
            nfseDest.OutrasInformacoes = null;
            if (nfseOrig.Servico != null && nfseOrig.Servico.Valores != null)
            {
                nfseDest.ValoresNfse = new nfsetipos.tcValoresNfse();
                nfseDest.ValoresNfse.BaseCalculoSpecified = false;
                nfseDest.ValoresNfse.AliquotaSpecified = false;
                nfseDest.ValoresNfse.ValorIssSpecified = false;
                nfseDest.ValoresNfse.ValorLiquidoNfse =
                    nfseOrig.Servico.Valores.ValorServicos -
                    (nfseOrig.Servico.Valores.ValorPisSpecified ? nfseOrig.Servico.Valores.ValorPis : 0) -
                    (nfseOrig.Servico.Valores.ValorCofinsSpecified ? nfseOrig.Servico.Valores.ValorCofins : 0) -
                    (nfseOrig.Servico.Valores.ValorInssSpecified ? nfseOrig.Servico.Valores.ValorInss : 0) -
                    (nfseOrig.Servico.Valores.ValorIrSpecified ? nfseOrig.Servico.Valores.ValorIr : 0) -
                    (nfseOrig.Servico.Valores.ValorCsllSpecified ? nfseOrig.Servico.Valores.ValorCsll : 0);
            }
            nfseDest.ValorCreditoSpecified = false;
            //dados do prestador
            if (nfseOrig.PrestadorServico != null && nfseOrig.PrestadorServico.Endereco != null)
            {
                nfseDest.EnderecoPrestadorServico = new nfsetipos.tcEndereco();
                nfseDest.EnderecoPrestadorServico.Endereco = nfseOrig.PrestadorServico.Endereco.Endereco;
                nfseDest.EnderecoPrestadorServico.Numero = nfseOrig.PrestadorServico.Endereco.Numero;
                nfseDest.EnderecoPrestadorServico.Complemento = nfseOrig.PrestadorServico.Endereco.Complemento;
                nfseDest.EnderecoPrestadorServico.Bairro = nfseOrig.PrestadorServico.Endereco.Bairro;
                nfseDest.EnderecoPrestadorServico.CodigoMunicipioSpecified = nfseOrig.PrestadorServico.Endereco.CodigoMunicipioSpecified;
                nfseDest.EnderecoPrestadorServico.CodigoMunicipio = nfseOrig.PrestadorServico.Endereco.CodigoMunicipio;
                nfseDest.EnderecoPrestadorServico.Uf = nfseOrig.PrestadorServico.Endereco.Uf;
                nfseDest.EnderecoPrestadorServico.CodigoPaisSpecified = false;
                nfseDest.EnderecoPrestadorServico.Cep = nfseOrig.PrestadorServico.Endereco.Cep.ToString();
            }
            //orgao gerador
            if (nfseOrig.OrgaoGerador != null)
            {
                nfseDest.OrgaoGerador = new nfsetipos.tcIdentificacaoOrgaoGerador();
                nfseDest.OrgaoGerador.CodigoMunicipio = nfseOrig.OrgaoGerador.CodigoMunicipio;
                nfseDest.OrgaoGerador.Uf = nfseOrig.OrgaoGerador.Uf;
            }
            //declaracao prestacao de servico
            nfseDest.DeclaracaoPrestacaoServico = new nfsetipos.tcDeclaracaoPrestacaoServico();
            nfseDest.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico = new nfsetipos.tcInfDeclaracaoPrestacaoServico();
            nfsetipos.tcInfDeclaracaoPrestacaoServico declServ = nfseDest.DeclaracaoPrestacaoServico.InfDeclaracaoPrestacaoServico;
            declServ.Rps = new nfsetipos.tcInfRps();
            if (nfseOrig.IdentificacaoRps != null)
            {
                declServ.Rps.IdentificacaoRps = new nfsetipos.tcIdentificacaoRps();
                declServ.Rps.IdentificacaoRps.Numero = nfseOrig.IdentificacaoRps.Numero;
                declServ.Rps.IdentificacaoRps.Serie = nfseOrig.IdentificacaoRps.Serie;
                declServ.Rps.IdentificacaoRps.Tipo = (sbyte)nfseOrig.IdentificacaoRps.Tipo;
            }
            declServ.Rps.DataEmissao = nfseOrig.DataEmissaoRps;
            declServ.Rps.Status = 1;
            declServ.Rps.RpsSubstituido = null;
            declServ.Competencia = nfseOrig.Competencia;
            declServ.Servico = new nfsetipos.tcDadosServico();
            proxy_betha_ConsultarNEService.tcDadosServico servicoOrig = nfseOrig.Servico;
            nfsetipos.tcDadosServico servicDest = declServ.Servico;
            if (servicoOrig.Valores != null)
            {
                declServ.Servico.Valores = new nfsetipos.tcValoresDeclaracaoServico();
                proxy_betha_ConsultarNEService.tcValores valoresOrig = servicoOrig.Valores;
                nfsetipos.tcValoresDeclaracaoServico valoresDest = servicDest.Valores;
                valoresDest.ValorServicos = valoresOrig.ValorServicos;
                valoresDest.ValorDeducoesSpecified = false;
                valoresDest.ValorPisSpecified = false;
                valoresDest.ValorCofinsSpecified = false;
                valoresDest.ValorInssSpecified = false;
                valoresDest.ValorIrSpecified = false;
                valoresDest.ValorCsllSpecified = false;
                valoresDest.OutrasRetencoesSpecified = false;
                valoresDest.ValorIssSpecified = false;
                valoresDest.AliquotaSpecified = false;
                valoresDest.DescontoIncondicionadoSpecified = false;
                valoresDest.DescontoCondicionadoSpecified = false;
                servicDest.IssRetido = (sbyte)servicoOrig.Valores.IssRetido;
            }
            servicDest.ResponsavelRetencaoSpecified = false;
            servicDest.ItemListaServico = servicoOrig.ItemListaServico;
            servicDest.CodigoCnaeSpecified = servicoOrig.CodigoCnaeSpecified;
            servicDest.CodigoCnae = servicoOrig.CodigoCnae;
            servicDest.CodigoTributacaoMunicipio = servicoOrig.CodigoTributacaoMunicipio;
            servicDest.Discriminacao = servicoOrig.Discriminacao;
            servicDest.CodigoMunicipio = servicoOrig.CodigoMunicipio;
            servicDest.CodigoPais = "1058";
            switch (nfseOrig.NaturezaOperacao)
            {
                case 1:
                //Tributação no município
                case 2:
                    servicDest.ExigibilidadeISS = 1;
                    break;
                //isento
                case 3:
                    servicDest.ExigibilidadeISS = 3;
                    break;
                //imune
                case 4:
                    servicDest.ExigibilidadeISS = 5;
                    break;
                //patio autorizado
                case 5:
                    servicDest.ExigibilidadeISS = 6;
                    break;
                //isencao parcelada NFS
                case 6:
                    servicDest.ExigibilidadeISS = 7;
                    break;
            }
            servicDest.MunicipioIncidenciaSpecified = false;
            servicDest.NumeroProcesso = null;
            //prestador
            if (nfseOrig.PrestadorServico != null)
            {
                declServ.Prestador = new nfsetipos.tcIdentificacaoPrestador();
                declServ.Prestador.CpfCnpj = new nfsetipos.tcCpfCnpj();
                declServ.Prestador.CpfCnpj.ItemElementName = nfsetipos.ItemChoiceType.Cnpj;
                declServ.Prestador.CpfCnpj.Item = nfseOrig.PrestadorServico.IdentificacaoPrestador.Cnpj;
                declServ.Prestador.InscricaoMunicipal = nfseOrig.PrestadorServico.IdentificacaoPrestador.InscricaoMunicipal;
            }
            if (nfseOrig.TomadorServico != null)
            {
                declServ.Tomador = new nfsetipos.tcDadosTomador();
                if (nfseOrig.TomadorServico.IdentificacaoTomador != null)
                {
                    declServ.Tomador.IdentificacaoTomador = new nfsetipos.tcIdentificacaoTomador();
                    declServ.Tomador.IdentificacaoTomador.CpfCnpj = new nfsetipos.tcCpfCnpj();
                    declServ.Tomador.IdentificacaoTomador.CpfCnpj.ItemElementName =
                        nfseOrig.TomadorServico.IdentificacaoTomador.CpfCnpj.Cnpj != null ?
                        nfsetipos.ItemChoiceType.Cnpj : nfsetipos.ItemChoiceType.Cpf;
                    if (nfseOrig.TomadorServico.IdentificacaoTomador.CpfCnpj.Cnpj != null)
                        declServ.Tomador.IdentificacaoTomador.CpfCnpj.Item = nfseOrig.TomadorServico.IdentificacaoTomador.CpfCnpj.Cnpj;
                    else
                        declServ.Tomador.IdentificacaoTomador.CpfCnpj.Item = nfseOrig.TomadorServico.IdentificacaoTomador.CpfCnpj.Cpf;
                    declServ.Tomador.IdentificacaoTomador.InscricaoMunicipal = nfseOrig.TomadorServico.IdentificacaoTomador.InscricaoMunicipal;
                }
                declServ.Tomador.RazaoSocial = nfseOrig.TomadorServico.RazaoSocial;
                if (nfseOrig.TomadorServico.Endereco != null)
                {
                    declServ.Tomador.Endereco = new nfsetipos.tcEndereco();
                    declServ.Tomador.Endereco.Endereco = nfseOrig.TomadorServico.Endereco.Endereco;
                    declServ.Tomador.Endereco.Numero = nfseOrig.TomadorServico.Endereco.Numero;
                    declServ.Tomador.Endereco.Complemento = nfseOrig.TomadorServico.Endereco.Complemento;
                    declServ.Tomador.Endereco.Bairro = nfseOrig.TomadorServico.Endereco.Bairro;
                    declServ.Tomador.Endereco.CodigoMunicipioSpecified = nfseOrig.TomadorServico.Endereco.CodigoMunicipioSpecified;
                    declServ.Tomador.Endereco.CodigoMunicipio = nfseOrig.TomadorServico.Endereco.CodigoMunicipio;
                    declServ.Tomador.Endereco.Uf = nfseOrig.TomadorServico.Endereco.Uf;
                    declServ.Tomador.Endereco.CodigoPaisSpecified = false;
                    declServ.Tomador.Endereco.Cep = nfseOrig.TomadorServico.Endereco.Cep.ToString();
                }
                if (nfseOrig.TomadorServico.Contato != null)
                {
                    declServ.Tomador.Contato = new nfsetipos.tcContato();
                    declServ.Tomador.Contato.Email = nfseOrig.TomadorServico.Contato.Email;
                    declServ.Tomador.Contato.Telefone = nfseOrig.TomadorServico.Contato.Telefone;
                }
            }
            if (nfseOrig.IntermediarioServico != null && nfseOrig.IntermediarioServico.CpfCnpj != null)
            {
                declServ.Intermediario = new nfsetipos.tcDadosIntermediario();
                declServ.Intermediario.IdentificacaoIntermediario = new nfsetipos.tcIdentificacaoIntermediario();
                declServ.Intermediario.IdentificacaoIntermediario.CpfCnpj = new nfsetipos.tcCpfCnpj();
                declServ.Intermediario.IdentificacaoIntermediario.CpfCnpj.ItemElementName =
                    nfseOrig.IntermediarioServico.CpfCnpj.Cnpj != null ?
                    nfsetipos.ItemChoiceType.Cnpj : nfsetipos.ItemChoiceType.Cpf;
                if (nfseOrig.IntermediarioServico.CpfCnpj.Cnpj != null)
                    declServ.Intermediario.IdentificacaoIntermediario.CpfCnpj.Item = nfseOrig.IntermediarioServico.CpfCnpj.Cnpj;
                else
                    declServ.Intermediario.IdentificacaoIntermediario.CpfCnpj.Item = nfseOrig.IntermediarioServico.CpfCnpj.Cpf;
                declServ.Intermediario.IdentificacaoIntermediario.InscricaoMunicipal = nfseOrig.IntermediarioServico.InscricaoMunicipal;
                declServ.Intermediario.RazaoSocial = nfseOrig.IntermediarioServico.RazaoSocial;
            }
            declServ.ConstrucaoCivil = null;
            declServ.RegimeEspecialTributacaoSpecified = false;
            declServ.OptanteSimplesNacional = (sbyte)nfseOrig.OptanteSimplesNacional;
            //incentivo fiscal - ABRASF 2 diferencia SIM de NAO: na Betha identifcar ONLY como SIM     
            declServ.IncentivoFiscal = (sbyte)nfseOrig.IncentivadorCultural;
            if (declServ.IncentivoFiscal == 0)
                declServ.IncentivoFiscal = 1;
        }
        /// <summary>
        /// Copies Codigo, Mensagem and Correcao, keeping their order. An empty array leaves
        /// dest.MensagemRetorno null, and a null array throws, so ConverteEnviarLoteRpsResposta
        /// tests for null before calling. The overloads below do the same for each proxy's message
        /// type.
        /// </summary>
        private void ConverteListaMensagemRetorno(nfse_betha.ListaMensagemRetorno orig, nfsetipos.ListaMensagemRetorno dest)
        {
            if (orig.MensagemRetorno.Length == 0)
                return;
            dest.MensagemRetorno = new nfsetipos.tcMensagemRetorno[orig.MensagemRetorno.Length];
            for (int i = 0; i < orig.MensagemRetorno.Length; i++)
            {
                dest.MensagemRetorno[i] = new nfsetipos.tcMensagemRetorno();
                dest.MensagemRetorno[i].Codigo = orig.MensagemRetorno[i].Codigo;
                dest.MensagemRetorno[i].Mensagem = orig.MensagemRetorno[i].Mensagem;
                dest.MensagemRetorno[i].Correcao = orig.MensagemRetorno[i].Correcao;
            }
        }
        /// <summary>
        /// Overload for the consultarLoteRps proxy; ConverteConsultarLoteRpsResposta calls it only
        /// after checking for null and length.
        /// </summary>
        private void ConverteListaMensagemRetorno(proxy_betha_ConsultarLoteRpsService.tcMensagemRetorno[] orig, nfsetipos.ListaMensagemRetorno dest)
        {
            if (orig.Length == 0)
                return;
            dest.MensagemRetorno = new nfsetipos.tcMensagemRetorno[orig.Length];
            for (int i = 0; i < orig.Length; i++)
            {
                dest.MensagemRetorno[i] = new nfsetipos.tcMensagemRetorno();
                dest.MensagemRetorno[i].Codigo = orig[i].Codigo;
                dest.MensagemRetorno[i].Mensagem = orig[i].Mensagem;
                dest.MensagemRetorno[i].Correcao = orig[i].Correcao;
            }
        }
        /// <summary>
        /// Overload for the consultarNfsePorRps proxy, used by ConverteConsultarNfseRpsResposta
        /// after its null and length test.
        /// </summary>
        private void ConverteListaMensagemRetorno(proxy_betha_ConsultarNEPorRpsService.tcMensagemRetorno[] orig, nfsetipos.ListaMensagemRetorno dest)
        {
            if (orig.Length == 0)
                return;
            dest.MensagemRetorno = new nfsetipos.tcMensagemRetorno[orig.Length];
            for (int i = 0; i < orig.Length; i++)
            {
                dest.MensagemRetorno[i] = new nfsetipos.tcMensagemRetorno();
                dest.MensagemRetorno[i].Codigo = orig[i].Codigo;
                dest.MensagemRetorno[i].Mensagem = orig[i].Mensagem;
                dest.MensagemRetorno[i].Correcao = orig[i].Correcao;
            }
        }
        /// <summary>
        /// Overload for the consultarNfse proxy, used by ConverteConsultarNfseResposta after its
        /// null and length test.
        /// </summary>
        private void ConverteListaMensagemRetorno(proxy_betha_ConsultarNEService.tcMensagemRetorno[] orig, nfsetipos.ListaMensagemRetorno dest)
        {
            if (orig.Length == 0)
                return;
            dest.MensagemRetorno = new nfsetipos.tcMensagemRetorno[orig.Length];
            for (int i = 0; i < orig.Length; i++)
            {
                dest.MensagemRetorno[i] = new nfsetipos.tcMensagemRetorno();
                dest.MensagemRetorno[i].Codigo = orig[i].Codigo;
                dest.MensagemRetorno[i].Mensagem = orig[i].Mensagem;
                dest.MensagemRetorno[i].Correcao = orig[i].Correcao;
            }
        }
        /// <summary>
        /// Overload for the first cancel proxy, used by ConverteCancelarNfseResposta. That caller
        /// does not test MensagemRetorno for null, so a null list throws here.
        /// </summary>
        private void ConverteListaMensagemRetorno(proxy_betha_CancelarNEV01Service.tcMensagemRetorno[] orig, nfsetipos.ListaMensagemRetorno dest)
        {
            if (orig.Length == 0)
                return;
            dest.MensagemRetorno = new nfsetipos.tcMensagemRetorno[orig.Length];
            for (int i = 0; i < orig.Length; i++)
            {
                dest.MensagemRetorno[i] = new nfsetipos.tcMensagemRetorno();
                dest.MensagemRetorno[i].Codigo = orig[i].Codigo;
                dest.MensagemRetorno[i].Mensagem = orig[i].Mensagem;
                dest.MensagemRetorno[i].Correcao = orig[i].Correcao;
            }
        }

        /// <summary>
        /// Carries its own name for the second cancel proxy's message type and is called from
        /// ConverteCancelarNfseResposta2; the copying is the same.
        /// </summary>
        private void ConverteListaMensagemRetorno2(proxy_betha_CancelarNEV02Service.tcMensagemRetorno[] orig, nfsetipos.ListaMensagemRetorno dest)
        {
            if (orig.Length == 0)
                return;
            dest.MensagemRetorno = new nfsetipos.tcMensagemRetorno[orig.Length];
            for (int i = 0; i < orig.Length; i++)
            {
                dest.MensagemRetorno[i] = new nfsetipos.tcMensagemRetorno();
                dest.MensagemRetorno[i].Codigo = orig[i].Codigo;
                dest.MensagemRetorno[i].Mensagem = orig[i].Mensagem;
                dest.MensagemRetorno[i].Correcao = orig[i].Correcao;
            }
        }
        /// <summary>
        /// Maps the send reply's choice arrays, which run in parallel: ItemsElementName[i] names
        /// the element that Items[i] holds. NumeroLote, DataRecebimento and Protocolo are copied by
        /// reference, while a message list is converted into a new common list. An element name
        /// outside these four leaves both slots at their defaults. The numbered log lines trace how
        /// far the conversion got.
        /// </summary>
        private nfsetipos.EnviarLoteRpsResposta ConverteEnviarLoteRpsResposta(nfse_betha.EnviarLoteRpsResposta orig)
        {
            nfsetipos.EnviarLoteRpsResposta dest = new nfsetipos.EnviarLoteRpsResposta();
            // Both arrays are sized from orig.Items, so the service's ItemsElementName must be at
            // least as long.
            dest.Items = new object[orig.Items.Length];
            dest.ItemsElementName = new ItemsChoiceType3[orig.Items.Length];
            nfsecomum.Log.WriteLine("1");
            for (int i = 0; i < orig.Items.Length; i++)
            {
                nfsecomum.Log.WriteLine("2:" + orig.ItemsElementName[i]);
                if (orig.ItemsElementName[i] == nfse_betha.ItemsChoiceType.NumeroLote)
                {
                    dest.ItemsElementName[i] = nfsetipos.ItemsChoiceType3.NumeroLote;
                    dest.Items[i] = orig.Items[i];
                }
                else if (orig.ItemsElementName[i] == nfse_betha.ItemsChoiceType.DataRecebimento)
                {
                    dest.ItemsElementName[i] = nfsetipos.ItemsChoiceType3.DataRecebimento;
                    dest.Items[i] = orig.Items[i];
                }
                else if (orig.ItemsElementName[i] == nfse_betha.ItemsChoiceType.Protocolo)
                {
                    dest.ItemsElementName[i] = nfsetipos.ItemsChoiceType3.Protocolo;
                    dest.Items[i] = orig.Items[i];
                }
                else if (orig.ItemsElementName[i] == nfse_betha.ItemsChoiceType.ListaMensagemRetorno)
                {
                    nfsecomum.Log.WriteLine("3");
                    dest.ItemsElementName[i] = nfsetipos.ItemsChoiceType3.ListaMensagemRetorno;
                    // The new list is stored before the null test, so continue still leaves an
                    // empty ListaMensagemRetorno in the reply.
                    dest.Items[i] = new nfsetipos.ListaMensagemRetorno();
                    nfse_betha.ListaMensagemRetorno lista = (nfse_betha.ListaMensagemRetorno)orig.Items[i];
                    if (lista.MensagemRetorno == null)
                        continue;
                    this.ConverteListaMensagemRetorno(lista, (nfsetipos.ListaMensagemRetorno)dest.Items[i]);
                }
            }
            return dest;
        }

        /// <summary>
        /// Maps to the serializable query type and keeps Protocolo as text; the proxy overload
        /// below parses it as a number instead.
        /// </summary>
        public nfse_betha.ConsultarLoteRpsEnvio ConverteConsultarLoteRpsEnvio(nfsetipos.BeltaroConsultarLoteRpsEnvio envio)
        {
            nfsetipos.ConsultarLoteRpsEnvio orig = envio.ConsultarLoteRpsEnvio;
            nfse_betha.ConsultarLoteRpsEnvio dest = new nfse_betha.ConsultarLoteRpsEnvio();
            dest.Prestador = new nfse_betha.tcIdentificacaoPrestador();
            dest.Prestador.Cnpj = orig.Prestador.CpfCnpj.Item;
            dest.Prestador.InscricaoMunicipal = orig.Prestador.InscricaoMunicipal;
            dest.Protocolo = orig.Protocolo;
            return dest;
        }

        public
            proxy_betha_ConsultarLoteRpsService.ConsultarLoteRpsEnvio ConverteConsultarLoteRpsEnvio(
                nfsetipos.ConsultarLoteRpsEnvio orig)
        {
            proxy_betha_ConsultarLoteRpsService.ConsultarLoteRpsEnvio dest =
                new proxy_betha_ConsultarLoteRpsService.ConsultarLoteRpsEnvio();
            dest.Prestador = new proxy_betha_ConsultarLoteRpsService.tcIdentificacaoPrestador();
            dest.Prestador.Cnpj = orig.Prestador.CpfCnpj.Item;
            dest.Prestador.InscricaoMunicipal = orig.Prestador.InscricaoMunicipal;
            // long.Parse throws FormatException on anything but digits and OverflowException
            // beyond the range of long. ProtocoloSpecified has to be set, or the serializer leaves
            // the protocol out.
            dest.Protocolo = long.Parse(orig.Protocolo);
            dest.ProtocoloSpecified = true;
            return dest;
        }
        /// <summary>
        /// Builds the request for the first cancel proxy. The NFSe number is rewritten by the first
        /// setting that reads "sim", PadraoNumeroAbrasf before PadraoNumeroLafaiete; with neither,
        /// the default rule applies. The length tests use the trimmed text, but the cuts are made
        /// on the number as given.
        /// </summary>
        public
            proxy_betha_CancelarNEV01Service.CancelarNfseEnvio ConverteCancelarNfseEnvio(
                nfsetipos.CancelarNfseEnvio orig)
        {
            proxy_betha_CancelarNEV01Service.CancelarNfseEnvio dest =
                new proxy_betha_CancelarNEV01Service.CancelarNfseEnvio();
            dest.Pedido = new proxy_betha_CancelarNEV01Service.tcPedidoCancelamento();
            dest.Pedido.InfPedidoCancelamento = new proxy_betha_CancelarNEV01Service.tcInfPedidoCancelamento();
            dest.Pedido.InfPedidoCancelamento.Id = orig.Pedido.InfPedidoCancelamento.Id;
            dest.Pedido.InfPedidoCancelamento.IdentificacaoNfse = new proxy_betha_CancelarNEV01Service.tcIdentificacaoNfse();
            dest.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Cnpj = orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item;
            dest.Pedido.InfPedidoCancelamento.IdentificacaoNfse.InscricaoMunicipal = orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.InscricaoMunicipal;

            string paraCancelar = "";
            // PadraoNumeroAbrasf sends the number only trimmed, whatever its length.
            if (Funcoes.FunGenericas.BuscaComplementosConfigurador(orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item, "PadraoNumeroAbrasf").ToLower() == "sim")
            {
                paraCancelar = orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero.Trim();
            }
            else if (Funcoes.FunGenericas.BuscaComplementosConfigurador(orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item, "PadraoNumeroLafaiete").ToLower() == "sim")
            {
                // A number longer than 11 characters loses its first 7, and the current four-digit
                // year is put in front, even for a short number. Example: "123456789012345"
                // becomes the year followed by "89012345".
                string n_notaf = orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero.Trim().Length > 11 ? orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero.Substring(7) : orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero;
                paraCancelar = DateTime.Now.ToString("yyyy") + n_notaf;
            }
            else
            {
                // Default rule: a number longer than 11 characters loses its first 4, so
                // "123456789012345" becomes "56789012345"; a shorter number passes as given.
                paraCancelar = orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero.Trim().Length > 11 ? orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero.Substring(4) : orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero;
            }
            nfsecomum.Log.WriteLine("NumeroNFSe: " + paraCancelar);
            dest.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero = paraCancelar;
            // CodigoMunicipio and CodigoCancelamento are numbers in the common type and text in
            // the proxy, hence the ToString calls.
            dest.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CodigoMunicipio = orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CodigoMunicipio.ToString();
            dest.Pedido.InfPedidoCancelamento.CodigoCancelamento = orig.Pedido.InfPedidoCancelamento.CodigoCancelamento.ToString();
            return dest;
        }

        /// <summary>
        /// Builds the request for the second cancel proxy with the default number rule only,
        /// ignoring both PadraoNumero settings: a number longer than 11 characters after trimming
        /// loses its first 4.
        /// </summary>
        public proxy_betha_CancelarNEV02Service.CancelarNfseEnvio ConverteCancelarNfseEnvio2(nfsetipos.CancelarNfseEnvio orig)
        {
            proxy_betha_CancelarNEV02Service.CancelarNfseEnvio dest =
                new proxy_betha_CancelarNEV02Service.CancelarNfseEnvio();
            dest.Pedido = new proxy_betha_CancelarNEV02Service.tcPedidoCancelamento();
            dest.Pedido.InfPedidoCancelamento = new proxy_betha_CancelarNEV02Service.tcInfPedidoCancelamento();
            dest.Pedido.InfPedidoCancelamento.Id = orig.Pedido.InfPedidoCancelamento.Id;
            dest.Pedido.InfPedidoCancelamento.IdentificacaoNfse = new proxy_betha_CancelarNEV02Service.tcIdentificacaoNfse();
            dest.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Cnpj =
                orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item;
            dest.Pedido.InfPedidoCancelamento.IdentificacaoNfse.InscricaoMunicipal =
                orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.InscricaoMunicipal;
            string paraCancelar = orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero.Trim().Length > 11 ? orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero.Substring(4) : orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero;            
            dest.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero =
                paraCancelar;
            dest.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CodigoMunicipio =
                orig.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CodigoMunicipio.ToString();
            dest.Pedido.InfPedidoCancelamento.CodigoCancelamento =
                orig.Pedido.InfPedidoCancelamento.CodigoCancelamento.ToString();
            return dest;
        }

        /// <summary>
        /// Maps the typed reply of the first cancel proxy. Each item is matched by its exact
        /// runtime type, and a message list and a cancellation both write dest.Item, so when both
        /// are present the later item in the array is kept. A cancellation is rebuilt as a single
        /// NfseCancelamento with versao 2.00.
        /// </summary>
        public nfsetipos.CancelarNfseResposta ConverteCancelarNfseResposta(
            proxy_betha_CancelarNEV01Service.cancelarNfseResposta orig)
        {
            nfsetipos.CancelarNfseResposta dest = new nfsetipos.CancelarNfseResposta();
            foreach (object tipo in orig.Items)
            {
                if (tipo.GetType() == typeof(proxy_betha_CancelarNEV01Service.tcListaMensagemRetorno))
                {
                    dest.Item = new nfsetipos.ListaMensagemRetorno();
                    proxy_betha_CancelarNEV01Service.tcListaMensagemRetorno msgsOrig =
                        (proxy_betha_CancelarNEV01Service.tcListaMensagemRetorno)tipo;
                    this.ConverteListaMensagemRetorno(msgsOrig.MensagemRetorno,
                        (nfsetipos.ListaMensagemRetorno)dest.Item);
                }
                if (tipo.GetType() == typeof(proxy_betha_CancelarNEV01Service.tcCancelamentoNfse))
                {
                    nfsetipos.RetCancelamento ret = new nfsetipos.RetCancelamento();
                    ret.NfseCancelamento = new nfsetipos.tcCancelamentoNfse[1];
                    ret.NfseCancelamento[0] = new nfsetipos.tcCancelamentoNfse();
                    ret.NfseCancelamento[0].versao = "2.00";
                    nfsetipos.tcConfirmacaoCancelamento confirm2 = new nfsetipos.tcConfirmacaoCancelamento();
                    proxy_betha_CancelarNEV01Service.tcConfirmacaoCancelamento confirm =
                        ((proxy_betha_CancelarNEV01Service.tcCancelamentoNfse)tipo).Confirmacao;
                    confirm2.Pedido = new nfsetipos.tcPedidoCancelamento();
                    confirm2.Pedido.InfPedidoCancelamento = new nfsetipos.tcInfPedidoCancelamento();
                    confirm2.Pedido.InfPedidoCancelamento.Id = confirm.Pedido.InfPedidoCancelamento.Id;
                    try
                    {
                        // A code that does not parse is only logged and keeps its default value.
                        // CodigoCancelamentoSpecified is still set below, so that default is
                        // serialized.
                        confirm2.Pedido.InfPedidoCancelamento.CodigoCancelamento =
                                (sbyte)
                                    Int32.Parse(confirm.Pedido.InfPedidoCancelamento.CodigoCancelamento);
                    }
                    catch
                    {
                        nfsecomum.Log.WriteLine("ERRO: Conversão do CodigoCancelamento");
                    }
                    confirm2.Pedido.InfPedidoCancelamento.CodigoCancelamentoSpecified = true;
                    confirm2.Pedido.InfPedidoCancelamento.IdentificacaoNfse = new nfsetipos.tcIdentificacaoNfse();
                    confirm2.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj = new nfsetipos.tcCpfCnpj();
                    confirm2.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.ItemElementName = nfsetipos.ItemChoiceType.Cnpj;
                    confirm2.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item =
                        confirm.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Cnpj;
                    confirm2.Pedido.InfPedidoCancelamento.IdentificacaoNfse.InscricaoMunicipal =
                        confirm.Pedido.InfPedidoCancelamento.IdentificacaoNfse.InscricaoMunicipal;
                    try
                    {
                        // A municipality code that does not parse is logged and left at its
                        // default; the rest of the confirmation is still filled.
                        confirm2.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CodigoMunicipio =
                                Int32.Parse(confirm.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CodigoMunicipio);
                    }
                    catch
                    {
                        nfsecomum.Log.WriteLine("ERRO: Conversão do CodigoMunicipio");
                    }
                    confirm2.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero =
                        confirm.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero;
                    confirm2.DataHora = confirm.InfConfirmacaoCancelamento.DataHora;
                    ret.NfseCancelamento[0].Confirmacao = confirm2;
                    dest.Item = ret;
                }
            }
            return dest;
        }

        /// <summary>
        /// The same mapping for the second cancel proxy, except that CodigoCancelamento and
        /// CodigoMunicipio are parsed without try, so a bad value throws out of this method.
        /// </summary>
        public nfsetipos.CancelarNfseResposta ConverteCancelarNfseResposta2(proxy_betha_CancelarNEV02Service.cancelarNfseResposta orig)
        {
            nfsetipos.CancelarNfseResposta dest = new nfsetipos.CancelarNfseResposta();
            foreach (object tipo in orig.Items)
            {
                if (tipo.GetType() == typeof(proxy_betha_CancelarNEV02Service.tcListaMensagemRetorno))
                {
                    dest.Item = new nfsetipos.ListaMensagemRetorno();
                    proxy_betha_CancelarNEV02Service.tcListaMensagemRetorno msgsOrig =
                        (proxy_betha_CancelarNEV02Service.tcListaMensagemRetorno)tipo;
                    this.ConverteListaMensagemRetorno2(msgsOrig.MensagemRetorno,
                        (nfsetipos.ListaMensagemRetorno)dest.Item);
                }
                if (tipo.GetType() == typeof(proxy_betha_CancelarNEV02Service.tcCancelamentoNfse))
                {
                    nfsetipos.RetCancelamento ret = new nfsetipos.RetCancelamento();
                    ret.NfseCancelamento = new nfsetipos.tcCancelamentoNfse[1];
                    ret.NfseCancelamento[0] = new nfsetipos.tcCancelamentoNfse();
                    ret.NfseCancelamento[0].versao = "2.00";
                    nfsetipos.tcConfirmacaoCancelamento confirm2 = new nfsetipos.tcConfirmacaoCancelamento();
                    proxy_betha_CancelarNEV02Service.tcConfirmacaoCancelamento confirm =
                        ((proxy_betha_CancelarNEV02Service.tcCancelamentoNfse)tipo).Confirmacao;
                    confirm2.Pedido = new nfsetipos.tcPedidoCancelamento();
                    confirm2.Pedido.InfPedidoCancelamento = new nfsetipos.tcInfPedidoCancelamento();
                    confirm2.Pedido.InfPedidoCancelamento.Id = confirm.Pedido.InfPedidoCancelamento.Id;
                    confirm2.Pedido.InfPedidoCancelamento.CodigoCancelamento =
                            (sbyte)
                                Int32.Parse(confirm.Pedido.InfPedidoCancelamento.CodigoCancelamento);
                    confirm2.Pedido.InfPedidoCancelamento.CodigoCancelamentoSpecified = true;
                    confirm2.Pedido.InfPedidoCancelamento.IdentificacaoNfse = new nfsetipos.tcIdentificacaoNfse();
                    confirm2.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj = new nfsetipos.tcCpfCnpj();
                    confirm2.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.ItemElementName = nfsetipos.ItemChoiceType.Cnpj;
                    confirm2.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CpfCnpj.Item =
                        confirm.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Cnpj;
                    confirm2.Pedido.InfPedidoCancelamento.IdentificacaoNfse.InscricaoMunicipal =
                        confirm.Pedido.InfPedidoCancelamento.IdentificacaoNfse.InscricaoMunicipal;
                    confirm2.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CodigoMunicipio =
                            Int32.Parse(confirm.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CodigoMunicipio);
                    confirm2.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero =
                        confirm.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero;
                    confirm2.DataHora = confirm.InfConfirmacaoCancelamento.DataHora;
                    ret.NfseCancelamento[0].Confirmacao = confirm2;
                    dest.Item = ret;
                }
            }
            return dest;
        }

        /// <summary>
        /// Turns the range query into a single-number query. Only NumeroNfseInicial is used,
        /// rewritten by the same PadraoNumero rules as ConverteCancelarNfseEnvio and then parsed as
        /// long. Example: "123456789012345" is sent as 56789012345 under the default rule. A number
        /// that still contains anything but digits after the rewrite makes long.Parse throw.
        /// </summary>
        public
            proxy_betha_ConsultarNEService.ConsultarNfseEnvio ConverteConsultarNfseEnvio(
                nfsetipos.ConsultarNfseFaixaEnvio orig)
        {
            proxy_betha_ConsultarNEService.ConsultarNfseEnvio dest = new proxy_betha_ConsultarNEService.ConsultarNfseEnvio();
            dest.Prestador = new proxy_betha_ConsultarNEService.tcIdentificacaoPrestador();
            dest.Prestador.Cnpj = orig.Prestador.CpfCnpj.Item;
            dest.Prestador.InscricaoMunicipal = orig.Prestador.InscricaoMunicipal;

            string paraConsultarNfs = "";
            if (Funcoes.FunGenericas.BuscaComplementosConfigurador(orig.Prestador.CpfCnpj.Item, "PadraoNumeroAbrasf").ToLower() == "sim")
            {
                paraConsultarNfs = orig.Faixa.NumeroNfseInicial.Trim();
            }
            else if( Funcoes.FunGenericas.BuscaComplementosConfigurador(orig.Prestador.CpfCnpj.Item, "PadraoNumeroLafaiete").ToLower() == "sim") 
            {
                // Under PadraoNumeroLafaiete, the year prefix is added even to a short number, so
                // "123" is sent as the year followed by 123.
                string n_notaf = orig.Faixa.NumeroNfseInicial.Trim().Length > 11 ? orig.Faixa.NumeroNfseInicial.Substring(7) : orig.Faixa.NumeroNfseInicial;
                paraConsultarNfs = DateTime.Now.ToString("yyyy") + n_notaf;
            }
            else
            {
                paraConsultarNfs = orig.Faixa.NumeroNfseInicial.Trim().Length > 11 ? orig.Faixa.NumeroNfseInicial.Substring(4) : orig.Faixa.NumeroNfseInicial;
            }
            nfsecomum.Log.WriteLine("NumeroNFSe: " + paraConsultarNfs);
            dest.NumeroNfse = long.Parse(paraConsultarNfs);
            dest.NumeroNfseSpecified = true;            
            return dest;
        }

        /// <summary>
        /// A message list takes precedence. Otherwise only the first entry of ListaNfse is mapped
        /// and any others are dropped, so the list must hold at least one entry.
        /// </summary>
        public nfsetipos.ConsultarNfseFaixaResposta ConverteConsultarNfseResposta(
            proxy_betha_ConsultarNEService.consultarNfseResposta orig)
        {
            nfsetipos.ConsultarNfseFaixaResposta dest = new nfsetipos.ConsultarNfseFaixaResposta();
            if (orig.ListaMensagemRetorno != null && orig.ListaMensagemRetorno.Length > 0)
            {
                dest.Item = new nfsetipos.ListaMensagemRetorno();
                this.ConverteListaMensagemRetorno(orig.ListaMensagemRetorno, (nfsetipos.ListaMensagemRetorno)dest.Item);
            }
            else
            {
                dest.Item = new nfsetipos.ConsultarNfseFaixaRespostaListaNfse();
                nfsetipos.tcCompNfse[] lista = new nfsetipos.tcCompNfse[1];
                lista[0] = new nfsetipos.tcCompNfse();
                proxy_betha_ConsultarNEService.tcCompNfse[] origLista = orig.ListaNfse;
                lista[0].Nfse = new nfsetipos.tcNfse();
                lista[0].Nfse.versao = "2.00";
                lista[0].Nfse.InfNfse = new nfsetipos.tcInfNfse();
                proxy_betha_ConsultarNEService.tcInfNfse origInfNfse = origLista[0].Nfse.InfNfse;
                nfsetipos.tcInfNfse destInfNfse = lista[0].Nfse.InfNfse;
                this.ConverteNfse(origInfNfse, destInfNfse);
                ((nfsetipos.ConsultarNfseFaixaRespostaListaNfse)dest.Item).CompNfse = lista;
            }
            return dest;
        }

        /// <summary>
        /// Copies the provider and the RPS identification; only the CpfCnpj value is sent, as Cnpj.
        /// </summary>
        public
            proxy_betha_ConsultarNEPorRpsService.ConsultarNfseRpsEnvio ConverteConsultarNfseRpsEnvio(
                nfsetipos.ConsultarNfseRpsEnvio orig)
        {
            proxy_betha_ConsultarNEPorRpsService.ConsultarNfseRpsEnvio dest =
                new proxy_betha_ConsultarNEPorRpsService.ConsultarNfseRpsEnvio();
            dest.Prestador = new proxy_betha_ConsultarNEPorRpsService.tcIdentificacaoPrestador();
            dest.Prestador.Cnpj = orig.Prestador.CpfCnpj.Item;
            dest.Prestador.InscricaoMunicipal = orig.Prestador.InscricaoMunicipal;
            dest.IdentificacaoRps = new proxy_betha_ConsultarNEPorRpsService.tcIdentificacaoRps();
            dest.IdentificacaoRps.Numero = orig.IdentificacaoRps.Numero;
            dest.IdentificacaoRps.Serie = orig.IdentificacaoRps.Serie;
            dest.IdentificacaoRps.Tipo = orig.IdentificacaoRps.Tipo;
            return dest;
        }

        /// <summary>
        /// With no messages, the single ComplNfse of the reply is mapped and becomes the Item
        /// directly, not wrapped in a list, so ComplNfse must be present.
        /// </summary>
        public nfsetipos.ConsultarNfseRpsResposta ConverteConsultarNfseRpsResposta(
            proxy_betha_ConsultarNEPorRpsService.consultarNfseRpsResposta orig)
        {
            nfsetipos.ConsultarNfseRpsResposta dest = new nfsetipos.ConsultarNfseRpsResposta();
            if (orig.ListaMensagemRetorno != null && orig.ListaMensagemRetorno.Length > 0)
            {
                dest.Item = new nfsetipos.ListaMensagemRetorno();
                this.ConverteListaMensagemRetorno(orig.ListaMensagemRetorno, (nfsetipos.ListaMensagemRetorno)dest.Item);
            }
            else
            {
                nfsetipos.tcCompNfse aux = new nfsetipos.tcCompNfse();
                proxy_betha_ConsultarNEPorRpsService.tcCompNfse origAux = orig.ComplNfse;
                aux.Nfse = new nfsetipos.tcNfse();
                aux.Nfse.versao = "2.00";
                aux.Nfse.InfNfse = new nfsetipos.tcInfNfse();
                proxy_betha_ConsultarNEPorRpsService.tcInfNfse origInfNfse = origAux.Nfse.InfNfse;
                nfsetipos.tcInfNfse destInfNfse = aux.Nfse.InfNfse;
                this.ConverteNfse(origInfNfse, destInfNfse);
                dest.Item = aux;
            }
            return dest;
        }
        #endregion
        /// <summary>
        /// Posts a complete SOAP envelope to url + "/" + operacao and returns the response body as
        /// text. The client certificate is attached only for https URLs, compared without regard to
        /// case. A non-success HTTP status, which is how SOAP 1.1 faults arrive, makes GetResponse
        /// throw WebException, and that exception reaches the caller.
        /// </summary>
        private string Transmite(string url, X509Certificate2 certificado, string operacao, string soap)
        {
            HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(url + "/" + operacao);
            if (url.ToLower().StartsWith("https"))
            {
                webrequest.ClientCertificates.Add(certificado);
            }
            webrequest.Method = "POST";
            webrequest.ContentType = "text/xml; charset=utf-8";
            // An empty quoted SOAPAction header; SOAP 1.1 over HTTP expects the header to be
            // present even when it carries no action.
            webrequest.Headers.Add("SOAPAction", "\"\"");
            // ContentLength must be the byte count of the UTF-8 text, not its character count:
            // "Número" is 6 characters but 7 bytes, because ú takes two.
            UTF8Encoding encoding = new UTF8Encoding();
            Byte[] byteArray = encoding.GetBytes(soap);
            webrequest.ContentLength = byteArray.Length;
            Stream webpagestream = webrequest.GetRequestStream();
            webpagestream.Write(byteArray, 0, byteArray.Length);
            webpagestream.Close();
            WebResponse webresponse = webrequest.GetResponse();
            StreamReader sr = new StreamReader(webresponse.GetResponseStream());
            string soapResponse = sr.ReadToEnd();
            sr.Close();
            return soapResponse;
        }

        /// <summary>
        /// Puts the request, without its XML declaration, in the body of a SOAP 1.1 envelope for Transmite.
        /// </summary>
        private string EnvelopeSoap(string xml)
        {
            // Only the exact text <?xml version="1.0"?> is removed. The newline
            // RemoverAtributosXSDeXSI adds after it stays as whitespace inside the body.
            return "<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\"><soapenv:Body>" + xml.Replace("<?xml version=\"1.0\"?>", "") + "</soapenv:Body></soapenv:Envelope>";
        }

        /// <summary>
        /// Static so that ServicePointManager can hold it as a delegate for every connection. It
        /// logs the server certificate's subject and accepts the connection only when the TLS stack
        /// reported no policy error, so chain or name problems make the request fail.
        /// </summary>
        private static bool ValidaCertificado(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            Log.WriteLine("Validando certificado: " + certificate.GetName());
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Parses the XML and removes, from the root element only, attributes whose local name is
        /// xsd or xsi, such as the xmlns:xsd and xmlns:xsi declarations the serializer adds;
        /// descendants are not touched. The result is the declaration, a newline and
        /// XElement.ToString(), which is indented text. Malformed input makes XElement.Parse throw.
        /// </summary>
        public string RemoverAtributosXSDeXSI(string xmlString)
        {

            Log.WriteLine("RemoverAtributosXSDeXSI\n");
            //carrega o xmlstring em um XElement
            System.Xml.Linq.XElement xml = System.Xml.Linq.XElement.Parse(xmlString);

            //seleciona os atributos que começam com xsd e xsi                    
            var atributosXSDXSI = xml.Attributes().Where(attr => attr.Name.LocalName.Equals("xsd") || attr.Name.LocalName.Equals("xsi")).ToList();

            //em cada um deles remove dos atributos do xml
            foreach (var attr in atributosXSDXSI) attr.Remove();

            //retorna o xml após remover
            var xmlRetorno = "<?xml version=\"1.0\"?>" + Environment.NewLine + xml;
            return xmlRetorno;

        }
    }
}
