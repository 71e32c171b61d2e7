// Stand-in for the Betha NFS-e web services (e-nota-contribuinte-ws), which can't be reached
// here: a small SOAP 1.1 server on 127.0.0.1 that keeps its batches and NFS-e in memory.
// Start: mono betha_ws.exe PORTA
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace betha_ws
{
    public class ServidorBetha
    {
        public const string NAMESPACE = "http://www.betha.com.br/e-nota-contribuinte-ws";
        private static readonly XNamespace SOAP = "http://schemas.xmlsoap.org/soap/envelope/";
        // Código IBGE da UF (dois primeiros dígitos do município) para a sigla.
        private static readonly Dictionary<string, string> UFS = "11RO 12AC 13AM 14RR 15PA 16AP 17TO 21MA 22PI 23CE 24RN 25PB 26PE 27AL 28SE 29BA 31MG 32ES 33RJ 35SP 41PR 42SC 43RS 50MS 51MT 52GO 53DF"
            .Split(' ').ToDictionary(c => c.Substring(0, 2), c => c.Substring(2));

        private class Lote
        {
            public string Cnpj;
            public List<XElement> Notas = new List<XElement>();
            public List<XElement> Mensagens = new List<XElement>();
        }

        private class Nota
        {
            public string Cnpj;
            public long Numero;
            public XElement InfNfse;
            public bool Cancelada;
        }

        private readonly HttpListener ouvinte = new HttpListener();
        private readonly Dictionary<string, Lote> lotes = new Dictionary<string, Lote>();
        private readonly List<Nota> notas = new List<Nota>();
        private readonly Dictionary<string, long> ultimosNumeros = new Dictionary<string, long>();
        private long ultimoProtocolo = 0;
        public readonly string Url;

        public ServidorBetha(int porta)
        {
            Url = "http://127.0.0.1:" + porta + "/";
            ouvinte.Prefixes.Add(Url);
        }

        public static void Main(string[] args)
        {
            ServidorBetha servidor = new ServidorBetha(int.Parse(args[0]));
            servidor.Iniciar();
            Console.WriteLine("betha_ws ouvindo em " + servidor.Url);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Iniciar()
        {
            ouvinte.Start();
            new Thread(() =>
            {
                while (ouvinte.IsListening)
                {
                    HttpListenerContext contexto;
                    try { contexto = ouvinte.GetContext(); }
                    catch (Exception) { break; }
                    // Each request is handled to the end before the next GetContext, so lotes,
                    // notas and the counters are only touched from this thread. Requests sent in
                    // parallel are served one after another, unlike the Betha service, which takes
                    // calls from many clients at once.
                    Atender(contexto);
                }
            }) { IsBackground = true }.Start();
        }

        public void Parar()
        {
            ouvinte.Close();
        }

        private void Atender(HttpListenerContext contexto)
        {
            string operacao = contexto.Request.Url.AbsolutePath.TrimEnd('/').Split('/').Last();
            XElement resposta;
            int status = 200;
            try
            {
                XElement pedido = XDocument.Load(contexto.Request.InputStream).Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
                resposta = Processar(operacao, pedido);
            }
            catch (Exception e)
            {
                status = 500;
                resposta = new XElement(SOAP + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", e.Message));
            }
            XElement envelope = new XElement(SOAP + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", SOAP), new XElement(SOAP + "Body", resposta));
            byte[] bytes = new UTF8Encoding(false).GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            contexto.Response.StatusCode = status;
            contexto.Response.ContentType = "text/xml; charset=utf-8";
            contexto.Response.ContentLength64 = bytes.Length;
            contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
            contexto.Response.Close();
        }

        private XElement Processar(string operacao, XElement pedido)
        {
            switch (operacao)
            {
                case "enviarLoteRps":
                    return Raiz("EnviarLoteRpsResposta", EnviarLoteRps(pedido));
                case "consultarSituacaoLoteRps":
                    return Resposta(pedido, "ConsultarSituacaoLoteRpsResposta", ConsultarSituacaoLoteRps(pedido));
                case "consultarLoteRps":
                    return Resposta(pedido, "ConsultarLoteRpsResposta", ConsultarLoteRps(pedido));
                case "consultarNfsePorRps":
                    return Resposta(pedido, "ConsultarNfseRpsResposta", ConsultarNfsePorRps(pedido));
                case "consultarNfse":
                    return Resposta(pedido, "ConsultarNfseResposta", ConsultarNfse(pedido));
                case "cancelarNfse":
                    return Raiz("CancelarNfseResposta", CancelarNfse(pedido));
            }
            throw new InvalidOperationException("Operação desconhecida: " + operacao);
        }

        // enviarLoteRps: guarda o lote sob um novo protocolo e o processa na hora.
        private object[] EnviarLoteRps(XElement pedido)
        {
            XElement loteRps = Filho(pedido, "LoteRps");
            List<XElement> listaRps = loteRps == null ? new List<XElement>() : loteRps.Descendants().Where(e => e.Name.LocalName == "InfRps").ToList();
            if (listaRps.Count == 0)
                return new object[] { Lista(Mensagem("E01", "Lote sem RPS", "Informe o LoteRps com ao menos um RPS")) };
            if (Valor(loteRps, "QuantidadeRps") != listaRps.Count.ToString())
                return new object[] { Lista(Mensagem("E02", "Quantidade de RPS diferente da informada no lote", "Informe em QuantidadeRps o número de RPS do lote")) };

            Lote lote = new Lote();
            lote.Cnpj = Valor(loteRps, "Cnpj");
            for (int i = 0; i < listaRps.Count; i++)
            {
                XElement identificacao = Filho(listaRps[i], "IdentificacaoRps");
                string cnpj = Valor(Filho(listaRps[i], "Prestador"), "Cnpj");
                if (notas.Any(n => n.Cnpj == cnpj && MesmoRps(Filho(n.InfNfse, "IdentificacaoRps"), identificacao))
                    || listaRps.Take(i).Any(r => Valor(Filho(r, "Prestador"), "Cnpj") == cnpj && MesmoRps(Filho(r, "IdentificacaoRps"), identificacao)))
                    lote.Mensagens.Add(Mensagem("E10", "RPS " + Valor(identificacao, "Numero") + " série " + Valor(identificacao, "Serie") + " já informado", "Informe um RPS ainda não enviado"));
            }
            // Um lote com erros não gera NFS-e.
            if (lote.Mensagens.Count == 0)
            {
                foreach (XElement rps in listaRps)
                {
                    string cnpj = Valor(Filho(rps, "Prestador"), "Cnpj");
                    long numero;
                    ultimosNumeros.TryGetValue(cnpj, out numero);
                    ultimosNumeros[cnpj] = ++numero;
                    XElement inf = Emitir(rps, cnpj, numero);
                    lote.Notas.Add(inf);
                    notas.Add(new Nota { Cnpj = cnpj, Numero = numero, InfNfse = inf });
                }
            }

            string protocolo = (++ultimoProtocolo).ToString();
            lotes[protocolo] = lote;
            return new object[] { new XElement("NumeroLote", Valor(loteRps, "NumeroLote")), new XElement("DataRecebimento", Agora()), new XElement("Protocolo", protocolo) };
        }

        private XElement Emitir(XElement rps, string cnpj, long numero)
        {
            XElement servico = Filho(rps, "Servico");
            string municipio = Valor(servico, "CodigoMunicipio");
            string uf;
            UFS.TryGetValue(municipio.Length >= 2 ? municipio.Substring(0, 2) : "", out uf);
            XElement prestador = Filho(rps, "Prestador");
            return new XElement("InfNfse", new XAttribute("id", "nfse" + numero),
                new XElement("Numero", numero),
                new XElement("CodigoVerificacao", Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper()),
                new XElement("DataEmissao", Agora()),
                Copia(rps, "IdentificacaoRps"),
                new XElement("DataEmissaoRps", Valor(rps, "DataEmissao")),
                Copia(rps, "NaturezaOperacao"),
                Copia(rps, "RegimeEspecialTributacao"),
                Copia(rps, "OptanteSimplesNacional"),
                Copia(rps, "IncentivadorCultural"),
                new XElement("Competencia", Valor(rps, "Competencia") ?? Valor(rps, "DataEmissao")),
                SemNamespace(servico),
                new XElement("PrestadorServico", new XElement("IdentificacaoPrestador", new XElement("Cnpj", cnpj), Copia(prestador, "InscricaoMunicipal"))),
                Copia(rps, "Tomador", "TomadorServico"),
                new XElement("OrgaoGerador", new XElement("CodigoMunicipio", municipio), new XElement("Uf", uf)));
        }

        // consultarSituacaoLoteRps: 4 processado, 3 processado com erros (com as mensagens).
        private object[] ConsultarSituacaoLoteRps(XElement pedido)
        {
            Lote lote = BuscaLote(pedido);
            if (lote == null)
                return new object[] { LoteNaoEncontrado() };
            if (lote.Mensagens.Count > 0)
                return new object[] { new XElement("Situacao", 3), Lista(lote.Mensagens.ToArray()) };
            return new object[] { new XElement("Situacao", 4) };
        }

        private object[] ConsultarLoteRps(XElement pedido)
        {
            Lote lote = BuscaLote(pedido);
            if (lote == null)
                return new object[] { LoteNaoEncontrado() };
            if (lote.Mensagens.Count > 0)
                return new object[] { Lista(lote.Mensagens.ToArray()) };
            return new object[] { new XElement("ListaNfse", lote.Notas.Select(ComplNfse)) };
        }

        private object[] ConsultarNfsePorRps(XElement pedido)
        {
            string cnpj = Valor(Filho(pedido, "Prestador"), "Cnpj");
            Nota nota = notas.FirstOrDefault(n => n.Cnpj == cnpj && MesmoRps(Filho(n.InfNfse, "IdentificacaoRps"), Filho(pedido, "IdentificacaoRps")));
            if (nota == null)
                return new object[] { Lista(Mensagem("E78", "Não existe NFS-e para o RPS informado", null)) };
            return new object[] { ComplNfse(nota.InfNfse) };
        }

        private object[] ConsultarNfse(XElement pedido)
        {
            Nota nota = BuscaNota(Valor(Filho(pedido, "Prestador"), "Cnpj"), Valor(pedido, "NumeroNfse"));
            if (nota == null)
                return new object[] { NotaNaoEncontrada() };
            return new object[] { new XElement("ListaNfse", ComplNfse(nota.InfNfse)) };
        }

        // cancelarNfse: marca a NFS-e como cancelada e confirma com a identificação do pedido.
        private object[] CancelarNfse(XElement pedido)
        {
            XElement infPedido = Filho(pedido, "InfPedidoCancelamento");
            XElement identificacao = Filho(infPedido, "IdentificacaoNfse");
            Nota nota = BuscaNota(Valor(identificacao, "Cnpj"), Valor(identificacao, "Numero"));
            if (nota == null)
                return new object[] { NotaNaoEncontrada() };
            if (nota.Cancelada)
                return new object[] { Lista(Mensagem("E79", "NFS-e já está cancelada", null)) };
            nota.Cancelada = true;
            return new object[] { new XElement("Cancelamento", new XElement("Confirmacao",
                new XElement("Pedido", new XElement("InfPedidoCancelamento", new XAttribute("Id", (string)infPedido.Attribute("Id") ?? ""),
                    new XElement("IdentificacaoNfse", Copia(identificacao, "Numero"), Copia(identificacao, "Cnpj"), Copia(identificacao, "InscricaoMunicipal"), Copia(identificacao, "CodigoMunicipio")),
                    Copia(infPedido, "CodigoCancelamento"))),
                new XElement("InfConfirmacaoCancelamento", new XElement("Sucesso", "true"), new XElement("DataHora", Agora())))) };
        }

        private Lote BuscaLote(XElement pedido)
        {
            Lote lote;
            if (lotes.TryGetValue(Valor(pedido, "Protocolo") ?? "", out lote) && lote.Cnpj == Valor(Filho(pedido, "Prestador"), "Cnpj"))
                return lote;
            return null;
        }

        private Nota BuscaNota(string cnpj, string numero)
        {
            long n;
            if (!long.TryParse(numero, out n))
                return null;
            return notas.FirstOrDefault(nota => nota.Cnpj == cnpj && nota.Numero == n);
        }

        private static bool MesmoRps(XElement a, XElement b)
        {
            return Valor(a, "Numero") == Valor(b, "Numero") && Valor(a, "Serie") == Valor(b, "Serie") && Valor(a, "Tipo") == Valor(b, "Tipo");
        }

        private static XElement ComplNfse(XElement infNfse)
        {
            return new XElement("ComplNfse", new XElement("Nfse", infNfse));
        }

        private static XElement LoteNaoEncontrado()
        {
            return Lista(Mensagem("E86", "Lote não encontrado para o protocolo informado", "Informe o protocolo recebido no envio do lote"));
        }

        private static XElement NotaNaoEncontrada()
        {
            return Lista(Mensagem("E77", "NFS-e não encontrada", "Informe o número de uma NFS-e emitida pelo prestador"));
        }

        // Correcao is optional in the schema: E78 and E79 go without it.
        private static XElement Mensagem(string codigo, string mensagem, string correcao)
        {
            return new XElement("MensagemRetorno", new XElement("Codigo", codigo), new XElement("Mensagem", mensagem), correcao == null ? null : new XElement("Correcao", correcao));
        }

        private static XElement Lista(params XElement[] mensagens)
        {
            return new XElement("ListaMensagemRetorno", mensagens);
        }

        // Elemento raiz no namespace da Betha, filhos sem namespace, como nos proxies.
        private static XElement Raiz(string nome, object[] filhos)
        {
            return new XElement(XName.Get(nome, NAMESPACE), new XAttribute(XNamespace.Xmlns + "ns2", NAMESPACE), filhos);
        }

        // Resposta de um proxy: o nome do pedido mais "Response", com o retorno dentro.
        private static XElement Resposta(XElement pedido, string nome, object[] filhos)
        {
            return Raiz(pedido.Name.LocalName + "Response", new object[] { new XElement(nome, filhos) });
        }

        private static XElement Filho(XElement pai, string nome)
        {
            return pai == null ? null : pai.Descendants().FirstOrDefault(e => e.Name.LocalName == nome);
        }

        private static string Valor(XElement pai, string nome)
        {
            XElement filho = Filho(pai, nome);
            return filho == null ? null : filho.Value;
        }

        private static XElement Copia(XElement pai, string nome, string novoNome = null)
        {
            XElement filho = Filho(pai, nome);
            return filho == null ? null : new XElement(novoNome ?? nome, SemNamespace(filho).Nodes());
        }

        private static XElement SemNamespace(XElement e)
        {
            return new XElement(e.Name.LocalName, e.Attributes().Where(a => !a.IsNamespaceDeclaration),
                e.Nodes().Select(n => n is XElement ? SemNamespace((XElement)n) : n));
        }

        private static string Agora()
        {
            return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
        }
    }
}
