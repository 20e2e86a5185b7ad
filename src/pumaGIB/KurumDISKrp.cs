using System.IO;
using System.Xml;
using System.Xml.Xsl;

namespace pumaGIB
{
    /// <summary>The checks and the viewer of the e-document service.</summary>
    public static class KurumDISKrp
    {
        /// <summary>The registered users of an identity number: the list of the integrator's e-invoice service.</summary>
        public static GibUserDataList EtiketListele(string kimlikno)
        {
            return zalbeVo.Izibiz.Servis(true).Kullanicilar(kimlikno);
        }

        /// <summary>Whether the value is right for its kind ("mail": an e-mail address, as the integrator checks it).</summary>
        public static bool Kontrol(string tip, string deger)
        {
            return tip == "mail" && zalbeVo.Izibiz.Servis(true).EPosta(deger);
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
