/*
 * Checks the plug-in's conversion methods directly, with no server: how an NFS-e number is
 * rewritten for the cancel and query requests depending on the CNPJ's complement line, which
 * fields are copied into the service's request types, and how a raw cancel reply becomes the
 * host's XML, with E99 as the fallback error.
 */
using System;
using System.Xml.Linq;
using nfsetipos;
using Xunit;
using static tests.Apoio;

namespace tests
{
    // The public conversions' rules, through the plug-in's own code, with no server.
    public class ConversoesTests
    {
        /// <summary>
        /// CodigoMunicipio here differs from MUNICIPIO, and the cancel reply in the last test
        /// carries 0, so finding this code in a converted reply shows it came from the request.
        /// </summary>
        private static CancelarNfseEnvio Cancelamento(string cnpj, string numero)
        {
            return new CancelarNfseEnvio
            {
                Pedido = new tcPedidoCancelamento
                {
                    InfPedidoCancelamento = new tcInfPedidoCancelamento
                    {
                        Id = "c1",
                        IdentificacaoNfse = new tcIdentificacaoNfse { Numero = numero, CpfCnpj = Cnpj(cnpj), InscricaoMunicipal = "777", CodigoMunicipio = 4204608 },
                        CodigoCancelamento = 1,
                    }
                }
            };
        }

        [Fact]
        public void ConverteCancelarNfseEnvio_NumeroConformeConfiguracao()
        {
            // CNPJ ending 0101 uses PadraoNumeroAbrasf and 0202 PadraoNumeroLafaiete; 0303 has no
            // line and falls to the default rule.
            Complementos("30000000000101;PadraoNumeroAbrasf;SIM", "30000000000202;PadraoNumeroLafaiete;sim");
            plugins.plugin_betha plugin = new plugins.plugin_betha();

            // Abrasf keeps the whole number and only trims the surrounding spaces.
            Assert.Equal("202600000012345", plugin.ConverteCancelarNfseEnvio(Cancelamento("30000000000101", " 202600000012345 ")).Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero);
            // Lafaiete puts the current four-digit year before the last eight digits, 00012345, so
            // the expected value is built from the clock.
            Assert.Equal(DateTime.Now.ToString("yyyy") + "00012345", plugin.ConverteCancelarNfseEnvio(Cancelamento("30000000000202", "202600000012345")).Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero);
            // A five-digit number passes through the default rule unchanged.
            Assert.Equal("12345", plugin.ConverteCancelarNfseEnvio(Cancelamento("30000000000303", "12345")).Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero);

            proxy_betha_CancelarNEV01Service.CancelarNfseEnvio padrao = plugin.ConverteCancelarNfseEnvio(Cancelamento("30000000000303", "202600000012345"));
            // The default rule drops the first four of the 15 digits: 202600000012345 becomes
            // 00000012345, leading zeros kept.
            Assert.Equal("00000012345", padrao.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Numero);
            // Identification fields are copied as strings, the numeric municipality and cancel
            // codes included.
            Assert.Equal("30000000000303", padrao.Pedido.InfPedidoCancelamento.IdentificacaoNfse.Cnpj);
            Assert.Equal("777", padrao.Pedido.InfPedidoCancelamento.IdentificacaoNfse.InscricaoMunicipal);
            Assert.Equal("4204608", padrao.Pedido.InfPedidoCancelamento.IdentificacaoNfse.CodigoMunicipio);
            Assert.Equal("1", padrao.Pedido.InfPedidoCancelamento.CodigoCancelamento);
        }

        [Fact]
        public void ConverteConsultarNfseEnvio_NumeroPadrao()
        {
            ConsultarNfseFaixaEnvio envio = new ConsultarNfseFaixaEnvio
            {
                Prestador = new tcIdentificacaoPrestador { CpfCnpj = Cnpj("30000000000404"), InscricaoMunicipal = "777" },
                Faixa = new ConsultarNfseFaixaEnvioFaixa { NumeroNfseInicial = "202600000012345" },
            };
            // NumeroNfseInicial lands in the long NumeroNfse, so 202600000012345 gives 12345 once
            // the first four digits are dropped and the leading zeros vanish; NumeroNfseSpecified
            // has to be true for the serializer to send it.
            proxy_betha_ConsultarNEService.ConsultarNfseEnvio dest = new plugins.plugin_betha().ConverteConsultarNfseEnvio(envio);
            Assert.Equal(12345L, dest.NumeroNfse);
            Assert.True(dest.NumeroNfseSpecified);
            Assert.Equal("30000000000404", dest.Prestador.Cnpj);
        }

        [Fact]
        public void ConverteCancelarNfseRespostaOrig_ConfirmacaoErroEFalha()
        {
            BeltaroCancelarNfseEnvio envio = new BeltaroCancelarNfseEnvio { CancelarNfseEnvio = Cancelamento("30000000000505", "42") };
            plugins.plugin_betha plugin = new plugins.plugin_betha();

            // A Confirmacao holding InfConfirmacaoCancelamento with DataHora becomes a
            // confirmation that echoes the request's identification.
            XElement confirmacao = XElement.Parse(plugin.ConverteCancelarNfseRespostaOrig(
                "<r><Cancelamento><Confirmacao><Pedido><InfPedidoCancelamento><IdentificacaoNfse><Numero>42</Numero><Cnpj>30000000000505</Cnpj><InscricaoMunicipal>777</InscricaoMunicipal><CodigoMunicipio>0</CodigoMunicipio></IdentificacaoNfse>"
                + "<CodigoCancelamento>1</CodigoCancelamento></InfPedidoCancelamento></Pedido><InfConfirmacaoCancelamento><Sucesso>true</Sucesso><DataHora>2026-12-13T10:00:00</DataHora></InfConfirmacaoCancelamento></Confirmacao></Cancelamento></r>", envio));
            Assert.Equal("42", Valor(confirmacao, "Numero"));
            Assert.Equal("30000000000505", Valor(confirmacao, "Cnpj"));
            Assert.Equal("777", Valor(confirmacao, "InscricaoMunicipal"));
            // The reply says 0, so the expected 4204608 shows the municipality is taken from the
            // sent request, not from the reply.
            Assert.Equal("4204608", Valor(confirmacao, "CodigoMunicipio"));
            Assert.Equal("1", Valor(confirmacao, "CodigoCancelamento"));
            Assert.Equal("2026-12-13T10:00:00", Valor(confirmacao, "DataHora"));

            XElement erro = XElement.Parse(plugin.ConverteCancelarNfseRespostaOrig(
                "<r><ListaMensagemRetorno><MensagemRetorno><Codigo>E1</Codigo><Mensagem>m1</Mensagem><Correcao>c1</Correcao></MensagemRetorno>"
                + "<MensagemRetorno><Codigo>E2</Codigo><Mensagem>m2</Mensagem><Correcao>c2</Correcao></MensagemRetorno></ListaMensagemRetorno></r>", envio));
            // Each MensagemRetorno keeps its own Codigo, Mensagem and Correcao, in reply order.
            Assert.Equal(new[] { "E1", "E2" }, Valores(erro, "Codigo"));
            Assert.Equal(new[] { "m1", "m2" }, Valores(erro, "Mensagem"));
            Assert.Equal(new[] { "c1", "c2" }, Valores(erro, "Correcao"));

            // A confirmation without DataHora, or a reply that is not XML, gives E99.
            Assert.Equal("E99", Valor(XElement.Parse(plugin.ConverteCancelarNfseRespostaOrig("<r><Numero>42</Numero></r>", envio)), "Codigo"));
            Assert.Equal("E99", Valor(XElement.Parse(plugin.ConverteCancelarNfseRespostaOrig("sem xml", envio)), "Codigo"));
        }
    }
}
