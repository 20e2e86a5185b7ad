// Stand-in for the mobile data server (VeriMobil), used because it can't be had here: an HTTP server
// on 127.0.0.1 whose page /SelectSqlDbo.aspx takes a posted form "SQL=<query>" (%-escapes decoded),
// runs the query on its own data store, a database of the SQL Server stand-in, and answers the rows
// as a table in XML with its schema (DataTable.WriteXml); a failing query is answered 500 with its
// message, any other page 404.
// Usage: VeriMobil.exe <port> <connection string of its database>
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace VeriMobil;

static class Program
{
	static void Main(string[] a)
	{
		if (a.Length < 2) { Console.Error.WriteLine("usage: VeriMobil.exe <port> <connection string>"); Environment.Exit(2); }
		var l = new HttpListener();
		l.Prefixes.Add("http://127.0.0.1:" + a[0] + "/");
		l.Start();
		Console.WriteLine("listening " + a[0]); Console.Out.Flush();
		while (true)
		{
			var c = l.GetContext();
			ThreadPool.QueueUserWorkItem(_ => Answer(c, a[1]));
		}
	}

	static void Answer(HttpListenerContext c, string connStr)
	{
		int code = 200; string text;
		try
		{
			string body = new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd();
			if (!c.Request.Url.AbsolutePath.Equals("/SelectSqlDbo.aspx", StringComparison.OrdinalIgnoreCase) || !body.StartsWith("SQL=", StringComparison.OrdinalIgnoreCase))
				{ code = 404; text = "no such page or no SQL"; }
			else
			{
				var dt = new DataTable("Sonuc");
				using (var scn = new SqlConnection(connStr)) new SqlDataAdapter(Uri.UnescapeDataString(body.Substring(4)), scn).Fill(dt);
				var w = new StringWriter();
				dt.WriteXml(w, XmlWriteMode.WriteSchema);
				text = w.ToString();
			}
		}
		catch (Exception e) { code = 500; text = e.Message; }
		byte[] b = Encoding.UTF8.GetBytes(text);
		c.Response.StatusCode = code;
		c.Response.ContentType = code == 200 ? "text/xml; charset=utf-8" : "text/plain; charset=utf-8";
		c.Response.ContentLength64 = b.Length;
		c.Response.OutputStream.Write(b, 0, b.Length);
		c.Response.Close();
	}
}
