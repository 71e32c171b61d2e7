/*
 * Tests that check how the batch conversion rewrites RPS fields, by building RPS declarations,
 * sending them in batches to the shared server fixture and reading fields back from the NFS-e it
 * issues. Each test sends its batches first and only then asserts. Each test uses its own CNPJ, so
 * lookups by CNPJ and RPS number do not pick up notes issued by another test against the same
 * fixture.
 */
using System.Linq;
using System.Xml.Linq;
using nfsetipos;
using Xunit;
using static tests.Apoio;

namespace tests
{
    // The rules of ConverteEnviarLoteRpsEnvio, observed in the NFS-e the stand-in issued from the batch.
    [Collection("servidor")]
    public class RegrasEnvioTests
    {
        /// <summary>
        /// Shared by every test in the "servidor" collection, which xUnit runs one after another,
        /// so notes issued earlier stay on the server.
        /// </summary>
        private readonly ServidorFixture fixture;

        public RegrasEnvioTests(ServidorFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Looks up the issued note by provider CNPJ and RPS number. Valor on the result yields
        /// null when a field is absent, which the Assert.Null checks below rely on.
        /// </summary>
        private XElement Nfse(string cnpj, string numeroRps)
        {
            return NfseEmitida(fixture, cnpj, numeroRps);
        }

        [Fact]
        public void ExigibilidadeIssViraNaturezaOperacao()
        {
            const string cnpj = "20000000000101";
            // RPS n gets ExigibilidadeISS n.
            tcDeclaracaoPrestacaoServico[] lista = Enumerable.Range(1, 7).Select(i => Rps(cnpj, i.ToString())).ToArray();
            for (int i = 0; i < 7; i++)
                lista[i].InfDeclaracaoPrestacaoServico.Servico.ExigibilidadeISS = (sbyte)(i + 1);
            Enviar(fixture, Lote(cnpj, MUNICIPIO, lista));
            // Expected mapping by ExigibilidadeISS: 1→1, 2→3, 3→3, 4→1, 5→4, 6→5, 7→6.
            Assert.Equal(new[] { "1", "3", "3", "1", "4", "5", "6" }, Enumerable.Range(1, 7).Select(i => Valor(Nfse(cnpj, i.ToString()), "NaturezaOperacao")));
        }

        [Fact]
        public void MunicipiosComIssRetidoProprio()
        {
            const string cnpj = "20000000000202";
            // RPS 1 to 5 are marked withheld and RPS 6 is not, so RPS 6 tests only the missing
            // address.
            tcDeclaracaoPrestacaoServico mesmo = Rps(cnpj, "1"), outro = Rps(cnpj, "2"), exterior = Estrangeiro(Rps(cnpj, "3")), comum = Rps(cnpj, "4"), outroMunicipio = Rps(cnpj, "5"), semEndereco = Rps(cnpj, "6");
            foreach (tcDeclaracaoPrestacaoServico rps in new[] { mesmo, outro, exterior, comum, outroMunicipio })
                rps.InfDeclaracaoPrestacaoServico.Servico.IssRetido = 1;
            // RPS 1 and 3 name 4204608, the municipality of their batch. RPS 5 names 5102686 and
            // is sent in a 5102686 batch, so both municipalities get the same-municipality case.
            mesmo.InfDeclaracaoPrestacaoServico.Servico.CodigoMunicipio = 4204608;
            exterior.InfDeclaracaoPrestacaoServico.Servico.CodigoMunicipio = 4204608;
            outroMunicipio.InfDeclaracaoPrestacaoServico.Servico.CodigoMunicipio = 5102686;
            semEndereco.InfDeclaracaoPrestacaoServico.Tomador.Endereco = null;
            // Batches are split by municipality. RPS 2 keeps the default service municipality yet
            // travels in the 4204608 batch, so it gets NaturezaOperacao 2. RPS 4, also withheld,
            // goes in the MUNICIPIO batch and keeps 1 and 1.
            Enviar(fixture, Lote(cnpj, 4204608, mesmo, outro, exterior, semEndereco));
            Enviar(fixture, Lote(cnpj, MUNICIPIO, comum));
            Enviar(fixture, Lote(cnpj, 5102686, outroMunicipio));

            // Withheld in the provider's own municipality: IssRetido 3.
            Assert.Equal("3", Valor(Nfse(cnpj, "1"), "IssRetido"));
            Assert.Equal("1", Valor(Nfse(cnpj, "1"), "NaturezaOperacao"));
            Assert.Equal("3", Valor(Nfse(cnpj, "5"), "IssRetido"));
            // Withheld elsewhere: NaturezaOperacao 2.
            Assert.Equal("1", Valor(Nfse(cnpj, "2"), "IssRetido"));
            Assert.Equal("2", Valor(Nfse(cnpj, "2"), "NaturezaOperacao"));
            // Foreign taker: NaturezaOperacao 8, sent without IdentificacaoTomador.
            Assert.Equal("8", Valor(Nfse(cnpj, "3"), "NaturezaOperacao"));
            Assert.Null(Valor(Nfse(cnpj, "3"), "IdentificacaoTomador"));
            // A taker with no address is not foreign: it keeps its identification.
            Assert.Equal("1", Valor(Nfse(cnpj, "6"), "NaturezaOperacao"));
            Assert.Equal("44555666000199", Valor(Nfse(cnpj, "6"), "IdentificacaoTomador"));
            // Other municipalities keep IssRetido 1.
            Assert.Equal("1", Valor(Nfse(cnpj, "4"), "IssRetido"));
            Assert.Equal("1", Valor(Nfse(cnpj, "4"), "NaturezaOperacao"));
        }

        [Fact]
        public void AndradinaLevaInscricaoEstadualDoComplemento()
        {
            const string cnpj = "20000000000303";
            // Batch municipality 5006200 turns on the state registration rule.
            BeltaroEnviarLoteRpsEnvio lote = Lote(cnpj, 5006200, Rps(cnpj, "1"), Rps(cnpj, "2"));
            // The complement is matched to RPS 1 by number and series, and the value keeps its
            // spaces so the trim can be checked. RPS 2 has no complement.
            lote.ComplementoRps = new[] { new tcComplementoRps { IdentificacaoRps = new tcIdentificacaoRps { Numero = "1", Serie = "A" }, InscricaoEstadualTomador = " 123456 " } };
            Enviar(fixture, lote);
            // A complement in a batch for another municipality must be ignored.
            BeltaroEnviarLoteRpsEnvio outroMunicipio = Lote(cnpj, MUNICIPIO, Rps(cnpj, "3"));
            outroMunicipio.ComplementoRps = new[] { new tcComplementoRps { IdentificacaoRps = new tcIdentificacaoRps { Numero = "3", Serie = "A" }, InscricaoEstadualTomador = "654321" } };
            Enviar(fixture, outroMunicipio);

            Assert.Equal("123456", Valor(Nfse(cnpj, "1"), "InscricaoEstadual"));
            Assert.Null(Valor(Nfse(cnpj, "2"), "InscricaoEstadual"));
            Assert.Null(Valor(Nfse(cnpj, "3"), "InscricaoEstadual"));
        }

        [Fact]
        public void NaturezaOperacaoForaDoMunicipio()
        {
            const string cnpj = "20000000000404", invalido = "20000000000405";
            // Each setting reads as CNPJ;key;value. The second CNPJ gets a value that does not
            // parse as a number.
            Complementos(cnpj + ";NaturezaOperacao_fora_municipio;6", cnpj + ";NaturezaOperacao_Tomador_fora_municipio;7",
                invalido + ";NaturezaOperacao_fora_municipio;abc");
            tcDeclaracaoPrestacaoServico servicoFora = Rps(cnpj, "1"), tomadorFora = Rps(cnpj, "2"), ambosFora = Rps(cnpj, "3"), dentro = Rps(cnpj, "4"), semTomador = Rps(cnpj, "5"), configuracaoInvalida = Rps(invalido, "1");
            // 4209102 puts the service outside the batch municipality; the expected 6 shows this.
            servicoFora.InfDeclaracaoPrestacaoServico.Servico.CodigoMunicipio = 4209102;
            tomadorFora.InfDeclaracaoPrestacaoServico.Tomador.Endereco.CodigoMunicipio = 4209102;
            ambosFora.InfDeclaracaoPrestacaoServico.Servico.CodigoMunicipio = 4209102;
            ambosFora.InfDeclaracaoPrestacaoServico.Tomador.Endereco.CodigoMunicipio = 4209102;
            // RPS 5 has no taker, so the taker-outside rule has no address to inspect.
            semTomador.InfDeclaracaoPrestacaoServico.Tomador = null;
            configuracaoInvalida.InfDeclaracaoPrestacaoServico.Servico.CodigoMunicipio = 4209102;
            Enviar(fixture, Lote(cnpj, MUNICIPIO, servicoFora, tomadorFora, ambosFora, dentro, semTomador));
            // Sent in its own batch because the invalid setting belongs to a different CNPJ.
            Enviar(fixture, Lote(invalido, MUNICIPIO, configuracaoInvalida));

            Assert.Equal("6", Valor(Nfse(cnpj, "1"), "NaturezaOperacao"));
            Assert.Equal("7", Valor(Nfse(cnpj, "2"), "NaturezaOperacao"));
            // The taker's rule runs last and wins.
            Assert.Equal("7", Valor(Nfse(cnpj, "3"), "NaturezaOperacao"));
            Assert.Equal("1", Valor(Nfse(cnpj, "4"), "NaturezaOperacao"));
            // Without a taker the taker's rule is only logged.
            Assert.Equal("1", Valor(Nfse(cnpj, "5"), "NaturezaOperacao"));
            Assert.Null(Valor(Nfse(cnpj, "5"), "TomadorServico"));
            // A setting that is not a number is only logged.
            Assert.Equal("1", Valor(Nfse(invalido, "1"), "NaturezaOperacao"));
        }

        [Fact]
        public void ValoresBaseAliquotaIssRetidoELiquido()
        {
            const string cnpj = "20000000000505";
            tcDeclaracaoPrestacaoServico retido = Rps(cnpj, "1"), naoRetido = Rps(cnpj, "2");
            tcValoresDeclaracaoServico v = retido.InfDeclaracaoPrestacaoServico.Servico.Valores;
            retido.InfDeclaracaoPrestacaoServico.Servico.IssRetido = 1;
            // Only deductions and the unconditioned discount lower the base: 1000 − 100 − 50 =
            // 850.
            v.ValorDeducoes = 100m; v.ValorDeducoesSpecified = true;
            v.DescontoIncondicionado = 50m; v.DescontoIncondicionadoSpecified = true;
            v.DescontoCondicionado = 20m; v.DescontoCondicionadoSpecified = true;
            v.ValorPis = 6.5m; v.ValorPisSpecified = true;
            v.ValorCofins = 30m; v.ValorCofinsSpecified = true;
            v.ValorInss = 10m; v.ValorInssSpecified = true;
            v.ValorIr = 15m; v.ValorIrSpecified = true;
            v.ValorCsll = 5m; v.ValorCsllSpecified = true;
            v.OutrasRetencoes = 3m; v.OutrasRetencoesSpecified = true;
            // This sets ValorIss but not the aliquot. The expected 0.05 is 42.5 / 850, so the
            // aliquot is derived from the ISS and the base.
            v.ValorIss = 42.5m;
            Enviar(fixture, Lote(cnpj, MUNICIPIO, retido, naoRetido));

            XElement nfse = Nfse(cnpj, "1");
            Assert.Equal(850m, Numero(nfse, "BaseCalculo"));
            Assert.Equal(0.05m, Numero(nfse, "Aliquota"));
            Assert.Equal(42.5m, Numero(nfse, "ValorIssRetido"));
            // 1000 - 42.50 - 6.50 - 30 - 10 - 15 - 5 - 3 - 50 - 20
            Assert.Equal(818m, Numero(nfse, "ValorLiquidoNfse"));

            nfse = Nfse(cnpj, "2");
            // Without withholding the ISS is not subtracted, so base and net both stay at the
            // service value of 1000.
            Assert.Equal(1000m, Numero(nfse, "BaseCalculo"));
            Assert.Null(Valor(nfse, "ValorIssRetido"));
            Assert.Equal(1000m, Numero(nfse, "ValorLiquidoNfse"));
        }
    }
}
