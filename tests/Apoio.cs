/*
 * Shared scaffolding for the tests: a fixture that starts the local web service once on a free
 * loopback port, builders that make RPS, batches and batch queries with fixed values, and readers
 * that pick values out of XML replies by local name. A test builds a request with Rps, Lote or
 * ConsultaLote, hands it to the object from Plugin together with the fixture's Url, and checks the
 * reply with Valor, Numero or Valores. Complementos rewrites the complements file whose lines
 * change the plug-in's behaviour per CNPJ, so a test calls it before the plug-in call it should
 * affect.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using nfsecomum;
using nfsetipos;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    // The Betha stand-in, started once on a free loopback port for the tests that use it.
    public class ServidorFixture : IDisposable
    {
        public readonly betha_ws.ServidorBetha Servidor;

        public ServidorFixture()
        {
            // Binding port 0 lets the operating system pick an unused loopback port, read back
            // from LocalEndpoint; the listener is then stopped so the server can bind that same
            // port itself.
            TcpListener livre = new TcpListener(IPAddress.Loopback, 0);
            livre.Start();
            int porta = ((IPEndPoint)livre.LocalEndpoint).Port;
            livre.Stop();
            Servidor = new betha_ws.ServidorBetha(porta);
            Servidor.Iniciar();
        }

        public void Dispose()
        {
            Servidor.Parar();
        }
    }

    /// <summary>
    /// Ties the name used by [Collection("servidor")] to the fixture, so xUnit builds one
    /// ServidorFixture and hands the same instance to each test class in that collection.
    /// </summary>
    [CollectionDefinition("servidor")]
    public class ServidorCollection : ICollectionFixture<ServidorFixture> { }

    public static class Apoio
    {
        /// <summary>
        /// Municipality code put on each RPS service, taker address and batch complement, and on
        /// the cancel request in OperacoesTests.
        /// </summary>
        public const int MUNICIPIO = 4205407;

        // The plug-in as the host loads it.
        public static IPluginSolucao Plugin()
        {
            return new plugins.plugin_betha();
        }

        public static void Complementos(params string[] linhas)
        {
            // Overwrites the whole file, so only the lines of the latest call hold; lines take the
            // form CNPJ;option;value, and ConversoesTests shows both "SIM" and "sim" turning an
            // option on.
            File.WriteAllLines(Funcoes.FunGenericas.ARQUIVO_COMPLEMENTOS, linhas);
        }

        public static tcCpfCnpj Cnpj(string cnpj)
        {
            return new tcCpfCnpj { Item = cnpj, ItemElementName = ItemChoiceType.Cnpj };
        }

        public static tcDeclaracaoPrestacaoServico Rps(string cnpj, string numero)
        {
            // Every RPS carries the same amounts, 1000 of services with ISS 50 at 5% and IssRetido
            // 2, and the replies give a net value of 1000 when no PIS or COFINS is added;
            // Discriminacao "Servico " plus the number is what tests use to tell NFS-e apart.
            return new tcDeclaracaoPrestacaoServico
            {
                InfDeclaracaoPrestacaoServico = new tcInfDeclaracaoPrestacaoServico
                {
                    Rps = new tcInfRps { Id = "rps" + numero, IdentificacaoRps = new tcIdentificacaoRps { Numero = numero, Serie = "A", Tipo = 1 }, DataEmissao = new DateTime(2026, 12, 10), Status = 1 },
                    Competencia = new DateTime(2026, 12, 10),
                    Servico = new tcDadosServico
                    {
                        Valores = new tcValoresDeclaracaoServico { ValorServicos = 1000m, ValorIss = 50m, ValorIssSpecified = true, Aliquota = 5m, AliquotaSpecified = true },
                        IssRetido = 2,
                        ItemListaServico = "0107",
                        Discriminacao = "Servico " + numero,
                        CodigoMunicipio = MUNICIPIO,
                        ExigibilidadeISS = 1,
                    },
                    Prestador = new tcIdentificacaoPrestador { CpfCnpj = Cnpj(cnpj), InscricaoMunicipal = "12345" },
                    Tomador = new tcDadosTomador
                    {
                        IdentificacaoTomador = new tcIdentificacaoTomador { CpfCnpj = Cnpj("44555666000199") },
                        RazaoSocial = "Tomador",
                        Endereco = new tcEndereco { Endereco = "Rua A", Numero = "1", Bairro = "Centro", CodigoMunicipio = MUNICIPIO, CodigoMunicipioSpecified = true, Uf = "SC", Cep = "88010000" },
                    },
                    OptanteSimplesNacional = 2,
                    IncentivoFiscal = 2,
                }
            };
        }

        // An RPS to a taker abroad: the plug-in sends that taker without IdentificacaoTomador.
        public static tcDeclaracaoPrestacaoServico Estrangeiro(tcDeclaracaoPrestacaoServico rps)
        {
            rps.InfDeclaracaoPrestacaoServico.Tomador.Endereco.Uf = "EX";
            return rps;
        }

        public static BeltaroEnviarLoteRpsEnvio Lote(string cnpj, int municipioPrestador, params tcDeclaracaoPrestacaoServico[] listaRps)
        {
            // QuantidadeRps follows the array, so a call with no RPS builds an empty batch with a
            // count of 0, which the service refuses with E01.
            return new BeltaroEnviarLoteRpsEnvio
            {
                EnviarLoteRpsEnvio = new EnviarLoteRpsEnvio
                {
                    LoteRps = new tcLoteRps { Id = "lote", NumeroLote = "1", CpfCnpj = Cnpj(cnpj), InscricaoMunicipal = "12345", QuantidadeRps = listaRps.Length, ListaRps = listaRps }
                },
                ComplementoLote = new tcComplementoLote { DadosPrestador = new tcDadosPrestador { Endereco = new tcEndereco { CodigoMunicipio = municipioPrestador } } },
                ComplementoRps = new tcComplementoRps[0],
            };
        }

        public static BeltaroConsultarLoteRpsEnvio ConsultaLote(string cnpj, string protocolo)
        {
            return new BeltaroConsultarLoteRpsEnvio
            {
                ConsultarLoteRpsEnvio = new ConsultarLoteRpsEnvio { Prestador = new tcIdentificacaoPrestador { CpfCnpj = Cnpj(cnpj), InscricaoMunicipal = "12345" }, Protocolo = protocolo },
                Ambiente = "2",
                Credenciais = new tcCredenciais { Usuario = "usuario", Senha = "senha" },
            };
        }

        public static string Enviar(ServidorFixture fixture, BeltaroEnviarLoteRpsEnvio lote)
        {
            string resposta = "";
            // The third argument is null here and in every plug-in call of the tests; the reply
            // XML comes back through resposta.
            Plugin().BeltaroEnviarLoteRps(lote, fixture.Servidor.Url, null, ref resposta);
            return Valor(XElement.Parse(resposta), "Protocolo");
        }

        // The NFS-e that the stand-in issued from an RPS, as its own reply carries it.
        public static XElement NfseEmitida(ServidorFixture fixture, string cnpj, string numeroRps)
        {
            // The SOAP envelope is written by hand; the inner elements reset the namespace with
            // xmlns="" so they stay unqualified inside the namespaced ConsultarNfseRpsEnvio.
            string soap = "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><ConsultarNfseRpsEnvio xmlns=\"http://www.betha.com.br/e-nota-contribuinte-ws\">"
                + "<IdentificacaoRps xmlns=\"\"><Numero>" + numeroRps + "</Numero><Serie>A</Serie><Tipo>1</Tipo></IdentificacaoRps><Prestador xmlns=\"\"><Cnpj>" + cnpj + "</Cnpj></Prestador></ConsultarNfseRpsEnvio></soap:Body></soap:Envelope>";
            using (WebClient cliente = new WebClient())
            {
                cliente.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                // Posts to Url plus consultarNfsePorRps and returns the one InfNfse in the reply;
                // Single throws when the reply holds none or more than one.
                return XElement.Parse(cliente.UploadString(fixture.Servidor.Url + "consultarNfsePorRps", soap)).Descendants("InfNfse").Single();
            }
        }

        public static string Valor(XElement xml, string nome)
        {
            // Matches on local name only, so reply namespaces don't matter, and takes the first
            // match in document order; a missing element gives null, while an empty one gives "",
            // and the tests check both.
            XElement elemento = xml.Descendants().FirstOrDefault(e => e.Name.LocalName == nome);
            return elemento == null ? null : elemento.Value;
        }

        public static decimal Numero(XElement xml, string nome)
        {
            // Invariant culture makes "963.5" parse the same under any machine locale; a missing
            // element hands null to decimal.Parse, which throws.
            return decimal.Parse(Valor(xml, nome), System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string[] Valores(XElement xml, string nome)
        {
            // Keeps every match in document order, giving an empty array when there is none.
            return xml.Descendants().Where(e => e.Name.LocalName == nome).Select(e => e.Value).ToArray();
        }
    }
}
