// The start: does the host program's part. It creates the plug-in as the host does, reads the
// request wrapper from a file, calls the operation and prints the reply.
using System;
using System.IO;
using System.Xml.Serialization;
using nfsecomum;
using nfsetipos;

namespace example
{
    public static class Program
    {
        private const string USO = "uso: example OPERACAO [ARQUIVO URL [TENTATIVAS INTERVALO]]\n"
            + "  Versao | RetornaURLs | EnviarLoteRps ARQUIVO URL | EnviarLoteRpsSincrono ARQUIVO URL TENTATIVAS INTERVALO\n"
            + "  ConsultarLoteRps | ConsultarNfse | ConsultarNfseRps | CancelarNfse ARQUIVO URL";

        /// <summary>
        /// Returns 0 after printing the plug-in's reply, and 2 after printing the usage text to
        /// standard error when the operation or argument count is wrong.
        /// </summary>
        public static int Main(string[] args)
        {
            IPluginSolucao plugin = new plugins.plugin_betha();
            string resposta = "";
            string operacao = args.Length > 0 ? args[0] : "";
            // Expected total argument count, operation included: "Versao" or "RetornaURLs" alone
            // is 1, "EnviarLoteRpsSincrono ARQUIVO URL 3 10" is 5, and every other name gets 3.
            int argumentos = operacao == "Versao" || operacao == "RetornaURLs" ? 1 : operacao == "EnviarLoteRpsSincrono" ? 5 : 3;
            // Clearing the operation on a count mismatch sends it to the default case, so
            // "EnviarLoteRps arq.xml" (2 of 3) prints the usage text instead of indexing past
            // args.
            if (args.Length != argumentos)
                operacao = "";
            switch (operacao)
            {
                case "Versao":
                    plugin.Versao(ref resposta);
                    break;
                case "RetornaURLs":
                    string homologacao = "";
                    plugin.RetornaURLs(ref resposta, ref homologacao);
                    // Joins the two ref outputs into two labelled lines.
                    resposta = "producao: " + resposta + Environment.NewLine + "homologacao: " + homologacao;
                    break;
                case "EnviarLoteRps":
                    plugin.BeltaroEnviarLoteRps(Le<BeltaroEnviarLoteRpsEnvio>(args[1]), args[2], null, ref resposta);
                    break;
                case "EnviarLoteRpsSincrono":
                    // int.Parse throws FormatException on a non-numeric count or interval, and
                    // nothing here catches it.
                    plugin.BeltaroEnviarLoteRpsSincrono(Le<BeltaroEnviarLoteRpsEnvio>(args[1]), args[2], null, int.Parse(args[3]), int.Parse(args[4]), ref resposta);
                    break;
                case "ConsultarLoteRps":
                    plugin.BeltaroConsultarLoteRps(Le<BeltaroConsultarLoteRpsEnvio>(args[1]), args[2], null, ref resposta);
                    break;
                case "ConsultarNfse":
                    plugin.BeltaroConsultarNfse(Le<BeltaroConsultarNfseEnvio>(args[1]), args[2], null, ref resposta);
                    break;
                case "ConsultarNfseRps":
                    plugin.BeltaroConsultarNfseRps(Le<BeltaroConsultarNfseRpsEnvio>(args[1]), args[2], null, ref resposta);
                    break;
                case "CancelarNfse":
                    plugin.BeltaroCancelarNfse(Le<BeltaroCancelarNfseEnvio>(args[1]), args[2], null, ref resposta);
                    break;
                default:
                    Console.Error.WriteLine(USO);
                    return 2;
            }
            Console.WriteLine(resposta);
            return 0;
        }

        /// <summary>
        /// Deserializes the whole file as T; a missing file or XML that does not match T's mapping
        /// throws out of Main, and the using block still closes the stream.
        /// </summary>
        private static T Le<T>(string arquivo)
        {
            using (FileStream leitor = File.OpenRead(arquivo))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(leitor);
            }
        }
    }
}
