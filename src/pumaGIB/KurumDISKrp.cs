using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Xsl;

namespace pumaGIB
{
    /// <summary>The checks and the viewer of the e-document service.</summary>
    public static class KurumDISKrp
    {
        /// <summary>The registered users of an identity number: the integrator's list (its issue); none here.</summary>
        public static GibUserDataList EtiketListele(string kimlikno)
        {
            return new GibUserDataList();
        }

        /// <summary>Whether the value is well formed for its kind ("mail": an e-mail address).</summary>
        public static bool Kontrol(string tip, string deger)
        {
            return tip == "mail" && Regex.IsMatch(deger ?? "", @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        /// <summary>The invoice XML (its text) as HTML, through the stylesheet editorfatura_v1.0.xslt of the folder.</summary>
        public static string EditorDosya(string dizin, string xml)
        {
            XslCompiledTransform xslt = new XslCompiledTransform();
            xslt.Load(Path.Combine(dizin, "editorfatura_v1.0.xslt"), XsltSettings.Default, new XmlUrlResolver());
            using (XmlReader oku = XmlReader.Create(new StringReader(xml)))
            using (StringWriter html = new StringWriter())
            {
                xslt.Transform(oku, null, html);
                return html.ToString();
            }
        }
    }
}
