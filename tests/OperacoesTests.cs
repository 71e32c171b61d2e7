/*
 * Drives each operation of the plug-in the way the host calls it, sending requests built by Apoio
 * to the local web service shared through ServidorFixture and checking the XML reply handed back
 * through the ref argument. Each test uses its own prestador CNPJ, so batches from other tests
 * don't show up in its queries and the NFS-e numbers it expects start at 1. Several tests first
 * send a batch with Enviar so that the queries that follow have NFS-e to find.
 */
using System.IO;
using System.Xml.Linq;
using nfsetipos;
using Xunit;
using static tests.Apoio;

namespace tests
{
    // One test per operation, through the plug-in as the host calls it, against the Betha stand-in.
    [Collection("servidor")]
    public class OperacoesTests
    {
        private readonly ServidorFixture fixture;
        /// <summary>
        /// Read through the fixture on each use, so it always gives the running server's base
        /// address.
        /// </summary>
        private string Url { get { return fixture.Servidor.Url; } }

        /// <summary>
        /// xUnit passes in the one fixture built for the "servidor" collection.
        /// </summary>
        public OperacoesTests(ServidorFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void VersaoERetornaURLs()
        {
            string versao = "", producao = "", homologacao = "";
            Plugin().Versao(ref versao);
            Plugin().RetornaURLs(ref producao, ref homologacao);
            // The version string and the production and homologation addresses the plug-in
            // reports.
            Assert.Equal("15", versao);
            Assert.Equal("https://e-gov.betha.com.br/e-nota-contribuinte-ws/", producao);
            Assert.Equal("https://e-gov.betha.com.br/e-nota-contribuinte-test-ws/", homologacao);
        }

        [Fact]
        public void EnviarLoteRps_DevolveProtocolo()
        {
            string resposta = "";
            // Two RPS in one batch; NumeroLote 1 in the reply comes from the batch built by Lote.
            Plugin().BeltaroEnviarLoteRps(Lote("10000000000101", MUNICIPIO, Rps("10000000000101", "1"), Rps("10000000000101", "2")), Url, null, ref resposta);
            XElement xml = XElement.Parse(resposta);
            Assert.Equal("EnviarLoteRpsResposta", xml.Name.LocalName);
            Assert.Equal("1", Valor(xml, "NumeroLote"));
            Assert.NotEmpty(Valor(xml, "Protocolo"));
        }

        [Fact]
        public void EnviarLoteRpsSincrono_NfseLoteRecusadoENaoProcessado()
        {
            BeltaroEnviarLoteRpsEnvio lote = Lote("10000000000202", MUNICIPIO, Rps("10000000000202", "1"), Rps("10000000000202", "2"));
            string resposta = "";
            // The synchronous call sends the batch and then queries it; the first RPS of this CNPJ
            // comes back as NFS-e number 1 with Situacao 4.
            Plugin().BeltaroEnviarLoteRpsSincrono(lote, Url, null, 2, 0, ref resposta);
            XElement xml = XElement.Parse(resposta);
            Assert.Equal("4", Valor(xml, "Situacao"));
            Assert.Equal("1", Valor(xml, "Numero"));

            // The same RPS again: processed with errors, answered by the batch query.
            Plugin().BeltaroEnviarLoteRpsSincrono(lote, Url, null, 2, 0, ref resposta);
            xml = XElement.Parse(resposta);
            Assert.Equal("3", Valor(xml, "Situacao"));
            // E10 comes once for each of the two RPS sent again.
            Assert.Equal(new[] { "E10", "E10" }, Valores(xml, "Codigo"));

            // A batch the service refuses has no protocol and comes back as a batch query reply.
            Plugin().BeltaroEnviarLoteRpsSincrono(Lote("10000000000202", MUNICIPIO), Url, null, 2, 0, ref resposta);
            xml = XElement.Parse(resposta);
            Assert.Equal("ConsultarLoteRpsResposta", xml.Name.LocalName);
            Assert.Equal("E01", Valor(xml, "Codigo"));

            // With 0 as the fourth argument instead of 2, the reply is the fallback error E99.
            Plugin().BeltaroEnviarLoteRpsSincrono(Lote("10000000000202", MUNICIPIO, Rps("10000000000202", "3")), Url, null, 0, 0, ref resposta);
            Assert.Equal("E99", Valor(XElement.Parse(resposta), "Codigo"));

            // With EnviarConsultaRps, the protocol of the send is still queried as a batch.
            Complementos("10000000000202;EnviarConsultaRps;sim");
            // RPS 4 is issued and its NFS-e comes back with Situacao 4 and its own Discriminacao.
            Plugin().BeltaroEnviarLoteRpsSincrono(Lote("10000000000202", MUNICIPIO, Rps("10000000000202", "4")), Url, null, 2, 0, ref resposta);
            xml = XElement.Parse(resposta);
            Assert.Equal("4", Valor(xml, "Situacao"));
            Assert.Equal("Servico 4", Valor(xml, "Discriminacao"));
        }

        [Fact]
        public void ConsultarLoteRps_NfseDoLoteOuMensagem()
        {
            tcDeclaracaoPrestacaoServico rps = Rps("10000000000303", "5");
            // PIS of 6.5 on RPS 5 brings its net value to 1000 - 6.5 = 993.5, while RPS 6 keeps
            // 1000.
            rps.InfDeclaracaoPrestacaoServico.Servico.Valores.ValorPis = 6.5m;
            rps.InfDeclaracaoPrestacaoServico.Servico.Valores.ValorPisSpecified = true;
            // RPS 6 goes to a taker abroad, so of the two NFS-e only one carries
            // IdentificacaoTomador, though both keep RazaoSocial.
            string protocolo = Enviar(fixture, Lote("10000000000303", MUNICIPIO, rps, Estrangeiro(Rps("10000000000303", "6"))));
            string resposta = "";
            // The batch query returns both NFS-e, in RPS order.
            Plugin().BeltaroConsultarLoteRps(ConsultaLote("10000000000303", protocolo), Url, null, ref resposta);
            XElement xml = XElement.Parse(resposta);
            Assert.Equal("4", Valor(xml, "Situacao"));
            Assert.Equal(new[] { "Servico 5", "Servico 6" }, Valores(xml, "Discriminacao"));
            Assert.Equal(2, Valores(xml, "CodigoVerificacao").Length);
            Assert.Equal(new[] { "993.5", "1000" }, Valores(xml, "ValorLiquidoNfse"));
            Assert.Equal(new[] { "Tomador", "Tomador" }, Valores(xml, "RazaoSocial"));
            Assert.Single(Valores(xml, "IdentificacaoTomador"));

            // A protocol the service never gave answers Situacao 3 with E86.
            Plugin().BeltaroConsultarLoteRps(ConsultaLote("10000000000303", "999999"), Url, null, ref resposta);
            xml = XElement.Parse(resposta);
            Assert.Equal("3", Valor(xml, "Situacao"));
            Assert.Equal("E86", Valor(xml, "Codigo"));
        }

        [Fact]
        public void ConsultarLoteRps_PorRpsComEnviarConsultaRps()
        {
            Complementos("10000000000404;EnviarConsultaRps;sim");
            Enviar(fixture, Lote("10000000000404", MUNICIPIO, Rps("10000000000404", "7")));
            // The file the plug-in writes for RPS 7 series A of this CNPJ; deleting it first,
            // which does nothing if it is absent, means the later CompNfse check passes only if
            // this query wrote it.
            string arquivo = "lotes\\10000000000404\\\\10000000000404.7.A";
            File.Delete(arquivo);
            string resposta = "";
            // With EnviarConsultaRps on, the protocol 7.A matches the number and series of the RPS
            // just sent, and the reply is its NFS-e, number 1.
            Plugin().BeltaroConsultarLoteRps(ConsultaLote("10000000000404", "7.A"), Url, null, ref resposta);
            XElement xml = XElement.Parse(resposta);
            Assert.Equal("4", Valor(xml, "Situacao"));
            Assert.Equal("1", Valor(xml, "Numero"));
            Assert.Contains("CompNfse", File.ReadAllText(arquivo));

            // An unknown RPS answers E78 with no Correcao element at all, so Valor gives null.
            Plugin().BeltaroConsultarLoteRps(ConsultaLote("10000000000404", "8.A.1"), Url, null, ref resposta);
            xml = XElement.Parse(resposta);
            Assert.Equal("3", Valor(xml, "Situacao"));
            Assert.Equal("E78", Valor(xml, "Codigo"));
            Assert.Null(Valor(xml, "Correcao"));
        }

        [Fact]
        public void ConsultarNfseRps_NfseDoRpsOuMensagem()
        {
            tcDeclaracaoPrestacaoServico rps = Estrangeiro(Rps("10000000000505", "1"));
            rps.InfDeclaracaoPrestacaoServico.Servico.Valores.ValorPis = 6.5m;
            rps.InfDeclaracaoPrestacaoServico.Servico.Valores.ValorPisSpecified = true;
            // PIS 6.5 and COFINS 30 give a net value of 1000 - 36.5 = 963.5.
            rps.InfDeclaracaoPrestacaoServico.Servico.Valores.ValorCofins = 30m;
            rps.InfDeclaracaoPrestacaoServico.Servico.Valores.ValorCofinsSpecified = true;
            Enviar(fixture, Lote("10000000000505", MUNICIPIO, rps));
            BeltaroConsultarNfseRpsEnvio envio = new BeltaroConsultarNfseRpsEnvio
            {
                ConsultarNfseRpsEnvio = new ConsultarNfseRpsEnvio
                {
                    IdentificacaoRps = new tcIdentificacaoRps { Numero = "1", Serie = "A", Tipo = 1 },
                    Prestador = new tcIdentificacaoPrestador { CpfCnpj = Cnpj("10000000000505"), InscricaoMunicipal = "12345" },
                }
            };
            string resposta = "";
            // The query for RPS 1 series A type 1 finds the NFS-e of the batch sent above.
            Plugin().BeltaroConsultarNfseRps(envio, Url, null, ref resposta);
            XElement xml = XElement.Parse(resposta);
            Assert.Equal("1", Valor(xml, "Numero"));
            Assert.Equal("10000000000505", Valor(xml, "Cnpj"));
            // PIS and COFINS come off the net value.
            Assert.Equal(963.5m, Numero(xml, "ValorLiquidoNfse"));
            Assert.Equal("Tomador", Valor(xml, "RazaoSocial"));
            Assert.Null(Valor(xml, "IdentificacaoTomador"));

            envio.ConsultarNfseRpsEnvio.IdentificacaoRps.Numero = "2";
            Plugin().BeltaroConsultarNfseRps(envio, Url, null, ref resposta);
            // RPS 2 was never sent for this CNPJ, so the query answers E78.
            Assert.Equal("E78", Valor(XElement.Parse(resposta), "Codigo"));
        }

        [Fact]
        public void ConsultarNfse_NfseDoNumeroOuMensagem()
        {
            Enviar(fixture, Lote("10000000000606", MUNICIPIO, Rps("10000000000606", "1"), Estrangeiro(Rps("10000000000606", "2"))));
            // NumeroNfseInicial 202600000000002 is read as NFS-e 2, issued from the second RPS of
            // the batch, the one whose taker is abroad.
            BeltaroConsultarNfseEnvio envio = new BeltaroConsultarNfseEnvio
            {
                ConsultarNfseFaixaEnvio = new ConsultarNfseFaixaEnvio
                {
                    Prestador = new tcIdentificacaoPrestador { CpfCnpj = Cnpj("10000000000606"), InscricaoMunicipal = "12345" },
                    Faixa = new ConsultarNfseFaixaEnvioFaixa { NumeroNfseInicial = "202600000000002" },
                }
            };
            string resposta = "";
            Plugin().BeltaroConsultarNfse(envio, Url, null, ref resposta);
            XElement xml = XElement.Parse(resposta);
            Assert.Equal("2", Valor(xml, "Numero"));
            Assert.Equal("Servico 2", Valor(xml, "Discriminacao"));
            Assert.Equal("Tomador", Valor(xml, "RazaoSocial"));
            Assert.Null(Valor(xml, "IdentificacaoTomador"));

            envio.ConsultarNfseFaixaEnvio.Faixa.NumeroNfseInicial = "202600000000009";
            Plugin().BeltaroConsultarNfse(envio, Url, null, ref resposta);
            // No ninth NFS-e exists for this CNPJ, so the number query answers E77.
            Assert.Equal("E77", Valor(XElement.Parse(resposta), "Codigo"));
        }

        [Fact]
        public void CancelarNfse_ConfirmacaoEDepoisMensagem()
        {
            Enviar(fixture, Lote("10000000000707", MUNICIPIO, Rps("10000000000707", "1")));
            BeltaroCancelarNfseEnvio envio = new BeltaroCancelarNfseEnvio
            {
                CancelarNfseEnvio = new CancelarNfseEnvio
                {
                    Pedido = new tcPedidoCancelamento
                    {
                        InfPedidoCancelamento = new tcInfPedidoCancelamento
                        {
                            Id = "c1",
                            IdentificacaoNfse = new tcIdentificacaoNfse { Numero = "202600000000001", CpfCnpj = Cnpj("10000000000707"), InscricaoMunicipal = "12345", CodigoMunicipio = MUNICIPIO },
                            CodigoCancelamento = 2,
                            CodigoCancelamentoSpecified = true,
                        }
                    }
                }
            };
            string resposta = "";
            Plugin().BeltaroCancelarNfse(envio, Url, null, ref resposta);
            XElement xml = XElement.Parse(resposta);
            // The reply echoes the number in the service's form, the first four of the 15 digits
            // dropped: 00000000001.
            Assert.Equal("00000000001", Valor(xml, "Numero"));
            Assert.Equal("10000000000707", Valor(xml, "Cnpj"));
            Assert.Equal(MUNICIPIO.ToString(), Valor(xml, "CodigoMunicipio"));
            Assert.Equal("2", Valor(xml, "CodigoCancelamento"));
            Assert.NotEmpty(Valor(xml, "DataHora"));

            // Cancelling the same NFS-e a second time gives no confirmation but E79, with a
            // Correcao element present and empty.
            Plugin().BeltaroCancelarNfse(envio, Url, null, ref resposta);
            xml = XElement.Parse(resposta);
            Assert.Null(Valor(xml, "RetCancelamento"));
            Assert.Equal("E79", Valor(xml, "Codigo"));
            Assert.Equal("", Valor(xml, "Correcao"));
        }
    }
}
