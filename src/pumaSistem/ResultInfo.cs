using System;
using System.Data;

namespace pumaSistem
{
    /// <summary>
    /// The outcome of a database call: the error fields, the result set (as a reader or a DataSet)
    /// and the Sonuc/Str/Return1..4 form that the pumaRapor classes use.
    /// </summary>
    public class ResultInfo
    {
        public bool ErrorFound { get; set; }
        public string ErrorCode { get; set; } = string.Empty;
        public string ErrorDescription { get; set; } = string.Empty;
        public string CustomMessage { get; set; } = string.Empty;
        public string Classname { get; set; } = string.Empty;
        public string LoadMethod { get; set; } = string.Empty;

        public bool HasResultSet { get; set; }
        /// <summary>True when the result set came back without rows.</summary>
        public bool ErrorNoRows { get; set; }
        public Int64 NumericResult { get; set; }
        public IDataReader ResultDataReader { get; set; }
        public DataSet ResultDataSet { get; set; }

        public bool Sonuc { get; set; } = true;
        /// <summary>What went wrong, in words; empty when the call succeeded.</summary>
        public string Decision { get; set; } = string.Empty;
        public string Str { get; set; } = string.Empty;
        public object Return1 { get; set; }
        public object Return2 { get; set; }
        public object Return3 { get; set; }
        public object Return4 { get; set; }

        public ResultInfo()
        {
        }

        /// <summary>A result that has succeeded (or failed) so far.</summary>
        public ResultInfo(bool sonuc)
        {
            Sonuc = sonuc;
        }

        /// <summary>Marks the result as failed with the exception's number and message.</summary>
        public ResultInfo Hata(Exception err)
        {
            ErrorFound = true;
            Sonuc = false;
            ErrorCode = err is System.Data.SqlClient.SqlException sql ? sql.Number.ToString() : err.GetType().Name;
            ErrorDescription = err.Message;
            Str = err.Message;
            return this;
        }
    }

    /// <summary>What was done to a card, as its log records it.</summary>
    public enum IslemTipi
    {
        Ekle = 1,
        Degistir = 2,
        Sil = 3
    }
}
