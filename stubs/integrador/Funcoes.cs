// Stand-in for the host program's library Funcoes: the per-issuer settings of the
// configurator ("complementos") and the assembly of the CompNfse list of a reply.
using System.IO;
using System.Xml;

namespace Funcoes
{
    public static class FunGenericas
    {
        public const string ARQUIVO_COMPLEMENTOS = "complementos.txt";

        // Each line of complementos.txt is "cnpj;nome;valor". Returns "" when there is no such line.
        public static string BuscaComplementosConfigurador(string cnpj, string nome)
        {
            if (!File.Exists(ARQUIVO_COMPLEMENTOS))
                return "";
            foreach (string linha in File.ReadAllLines(ARQUIVO_COMPLEMENTOS))
            {
                string[] campos = linha.Split(new char[] { ';' }, 3);
                if (campos.Length == 3 && campos[0].Trim() == cnpj && campos[1].Trim().Equals(nome, System.StringComparison.OrdinalIgnoreCase))
                    return campos[2].Trim();
            }
            return "";
        }

        // Returns the CompNfse elements of the reply, and the same text in resp.
        public static string MontaCompNfse(string xml, string cnpj, ref string resp)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            resp = "";
            foreach (XmlNode comp in doc.GetElementsByTagName("CompNfse", "*"))
                resp += comp.OuterXml;
            return resp;
        }
    }
}
