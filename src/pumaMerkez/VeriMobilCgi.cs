using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace pumaMerkez
{
    /// <summary>
    /// A page of the mobile data server (its address is parameter prmVeriMobilIP): CgiDeger posts the
    /// form text (SQL=...) to it and reads the rows it answers, a table in XML with its schema, into datRender.
    /// </summary>
    public class VeriMobilCgi
    {
        private readonly string m_strAdres;

        /// <summary>The rows of the last answer (null before one and after a failed call).</summary>
        public DataTable datRender;

        public VeriMobilCgi(string adres)
        {
            m_strAdres = adres.Contains("://") ? adres : "http://" + adres;
        }

        /// <summary>Posts the form text; false when the server cannot be reached, refuses it or answers no table.</summary>
        public bool CgiDeger(string deger)
        {
            datRender = null;
            try
            {
                using (WebClient istemci = new WebClient { Encoding = Encoding.UTF8, Proxy = null })
                {
                    istemci.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    DataSet ds = new DataSet();
                    ds.ReadXml(new StringReader(istemci.UploadString(m_strAdres, deger)));
                    datRender = ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
                }
                return true;
            }
            catch (Exception e) when (e is WebException || e is XmlException || e is UriFormatException)
            {
                return false;
            }
        }
    }
}
