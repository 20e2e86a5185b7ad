// Stand-in for the e-document integrator (its e-invoice and e-waybill web services), used because it
// can't be had here: an HTTP server on 127.0.0.1 whose pages, under any service folder (/efatura,
// /eirsaliye), are: ping (answers OK); gonder?no=<number> (a posted document XML: kept in its folder
// as <ETTN>.xml, its UUID or a new one; answers the ETTN); durum?ettn=<ETTN> (the status: KABUL EDİLDİ for a kept
// document that reads as XML, else HATA: ...); kullanici?vkn=<number> (the GIB registered users of the
// identity number, lines of its data file); eposta?adres=<address> (1 when well formed, else 0).
// The data file holds one user a line: VKN, document type (Fatura/İrsaliye), label type (PK/GB),
// label, type (Özel/Resmi), title, registration day (yyyy-MM-dd), separated by tabs.
// Usage: Entegrator.exe <port> <data file> <documents folder>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace Entegrator;

static class Program
{
	static string Veri, Klasor;

	static void Main(string[] a)
	{
		if (a.Length < 3) { Console.Error.WriteLine("usage: Entegrator.exe <port> <data file> <documents folder>"); Environment.Exit(2); }
		Veri = a[1]; Klasor = a[2];
		Directory.CreateDirectory(Klasor);
		var l = new HttpListener();
		l.Prefixes.Add("http://127.0.0.1:" + a[0] + "/");
		l.Start();
		Console.WriteLine("listening " + a[0]); Console.Out.Flush();
		while (true)
		{
			var c = l.GetContext();
			ThreadPool.QueueUserWorkItem(_ => Answer(c));
		}
	}

	static string Cevap(string sayfa, Func<string, string> q, string govde)
	{
		switch (sayfa)
		{
			case "ping": return "OK";
			case "gonder":
				// The document's own UUID when it has one, else a new one.
				string ettn = Regex.Match(govde, "<cbc:UUID>([-0-9A-Fa-f]{36})</cbc:UUID>").Groups[1].Value;
				if (ettn.Length == 0) ettn = Guid.NewGuid().ToString().ToUpperInvariant();
				File.WriteAllText(Path.Combine(Klasor, ettn + ".xml"), govde, Encoding.UTF8);
				return ettn;
			case "durum":
				string dosya = Path.Combine(Klasor, Path.GetFileName(q("ettn")) + ".xml");
				if (!File.Exists(dosya)) return "HATA: belge yok";
				try { XDocument.Load(dosya); return "KABUL EDİLDİ"; }
				catch (Exception) { return "HATA: XML okunamadı"; }
			case "kullanici":
				return string.Join("\n", File.ReadAllLines(Veri, Encoding.UTF8).Where(s => s.Split('\t')[0] == q("vkn")));
			case "eposta":
				return Regex.IsMatch(q("adres"), @"^[^@\s]+@[^@\s]+\.[^@\s]+$") ? "1" : "0";
		}
		return null;
	}

	static void Answer(HttpListenerContext c)
	{
		int code = 200; string text;
		try
		{
			string govde = new StreamReader(c.Request.InputStream, Encoding.UTF8).ReadToEnd();
			text = Cevap(c.Request.Url.Segments.Last().Trim('/'), k => c.Request.QueryString[k] ?? "", govde);
			if (text == null) { code = 404; text = "no such page"; }
		}
		catch (Exception e) { code = 500; text = e.Message; }
		byte[] b = Encoding.UTF8.GetBytes(text);
		c.Response.StatusCode = code;
		c.Response.ContentType = "text/plain; charset=utf-8";
		c.Response.ContentLength64 = b.Length;
		c.Response.OutputStream.Write(b, 0, b.Length);
		c.Response.Close();
	}
}
