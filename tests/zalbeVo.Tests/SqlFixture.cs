using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace zalbeVo.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in on a free port with a fresh data folder and the db/ schema,
    /// and points the program's connection setting at it.
    /// </summary>
    public class SqlFixture : IDisposable
    {
        private readonly Process m_objSunucu;
        public readonly string VeriKlasoru;
        public readonly string ConnStr;

        public SqlFixture()
        {
            string kok = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(kok, "zalbeVo.sln"))) kok = Path.GetDirectoryName(kok);

            TcpListener bos = new TcpListener(IPAddress.Loopback, 0);
            bos.Start();
            int port = ((IPEndPoint)bos.LocalEndpoint).Port;
            bos.Stop();

            VeriKlasoru = Path.Combine(Path.GetTempPath(), "zalbeVo-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(VeriKlasoru);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SqlServer.exe");
            m_objSunucu = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {port} \"{VeriKlasoru}\" \"{Path.Combine(kok, "db")}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            string satir = m_objSunucu.StandardOutput.ReadLine();
            if (satir == null || !satir.StartsWith("listening")) throw new InvalidOperationException("SQL stand-in did not start: " + satir);

            ConnStr = $"Data Source=127.0.0.1,{port};Initial Catalog=TEST;User ID=sa;Password=test;Encrypt=false";
            pumaSistem.Sistem.HedefDBConnStr = ConnStr;
        }

        /// <summary>The session of a screen test: this database as the company TEST (company 1), the manager ADMIN logged in.</summary>
        public void OturumAc()
        {
            pumaSistem.Sistem.HedefDBConnStr = ConnStr;
            pumaSistem.Ortam.Mekan = pumaSistem.Tanimlar.Mekan = "TEST";
            pumaSistem.Ortam.FirmaNo = 1;
            pumaSistem.Yonetim.AktifKullanici = new pumaSistem.Kullanici { KullaniciKodu = 1, KullaniciAdi = "ADMIN", Yonetici = true };
        }

        /// <summary>Runs one statement with @p0, @p1, ... bound to the values; gives the first column of the first row.</summary>
        public object Calistir(string sql, params object[] degerler)
        {
            using (SqlConnection scn = new SqlConnection(ConnStr))
            {
                scn.Open();
                SqlCommand cmd = new SqlCommand(sql, scn);
                for (int i = 0; i < degerler.Length; i++) cmd.Parameters.AddWithValue("@p" + i, degerler[i] ?? DBNull.Value);
                return cmd.ExecuteScalar();
            }
        }

        public void Dispose()
        {
            try { m_objSunucu.Kill(); } catch (InvalidOperationException) { }
            try { Directory.Delete(VeriKlasoru, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("sql")]
    public class SqlKoleksiyon : ICollectionFixture<SqlFixture>
    {
    }
}
