using System.IO;
using System.Reflection;

namespace pumaEDevlet
{
    /// <summary>The stylesheets that ship with the program (embedded resources of pumaEDevlet).</summary>
    public class _Resources
    {
        private static string Oku(string ad)
        {
            using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("pumaEDevlet." + ad))
            using (StreamReader r = new StreamReader(s))
                return r.ReadToEnd();
        }

        /// <summary>The invoice view (editorfatura_v1.0.xslt).</summary>
        public string YoneticiX
        {
            get { return Oku("editorfatura_v1.0.xslt"); }
        }

        /// <summary>The party block it includes (YT_I.xslt).</summary>
        public string YoneticiMFF2014
        {
            get { return Oku("YT_I.xslt"); }
        }
    }
}
