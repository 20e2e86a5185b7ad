using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace pumaSistem
{
    /// <summary>Records read for printing (Disks), how many (Count) and how many were read (Written); a read gives its list as Disks[0].</summary>
    public class DiskListe<T> : IDiskListe
    {
        public List<T> Disks = new List<T>();
        public int Count { get { return Disks.Count; } }
        public int Written { get { return Disks.Count; } }
        public IList Liste { get { return Disks; } }

        public DiskListe()
        {
        }

        public DiskListe(T disk)
        {
            Disks.Add(disk);
        }
    }

    /// <summary>A list of records that the box designs print line by line.</summary>
    public interface IDiskListe
    {
        IList Liste { get; }
    }

    /// <summary>A record whose fields the box designs read by name.</summary>
    public interface IOzelSaha
    {
        CustomFieldList CustomFields { get; }
    }

    /// <summary>Named values of a record (Field, Seq: where a field stands in the record, Value).</summary>
    public class CustomFieldList
    {
        public DataTable Fields = new DataTable();

        public CustomFieldList()
        {
            Fields.Columns.Add("Field", typeof(string));
            Fields.Columns.Add("Seq", typeof(string));
            Fields.Columns.Add("Value", typeof(object));
        }

        /// <summary>Every column of the row at the sequence.</summary>
        public CustomFieldList(DataRow dr, string seq) : this()
        {
            foreach (DataColumn dc in dr.Table.Columns) Add(dc.ColumnName, Convert.IsDBNull(dr[dc]) ? "" : dr[dc], seq);
        }

        public void Add(string field, object value, string seq = "")
        {
            Fields.Rows.Add(field, seq, value);
        }

        /// <summary>The value of the field as text (null when absent).</summary>
        public string Deger(string field)
        {
            DataRow[] bul = Fields.Select("Field='" + field.Replace("'", "''") + "'");
            return bul.Length == 0 ? null : Yazi(bul[0]["Value"]);
        }

        /// <summary>A value as printed: amounts with two decimals, days as dd.MM.yyyy.</summary>
        public static string Yazi(object v)
        {
            if (v is double || v is decimal || v is float) return string.Format("{0:n2}", v);
            if (v is DateTime) return ((DateTime)v).ToString("dd.MM.yyyy");
            return Convert.ToString(v);
        }

        public long[] SorgulaInt64(string field)
        {
            List<long> liste = new List<long>();
            foreach (DataRow dr in Fields.Select("Field='" + field.Replace("'", "''") + "'")) liste.Add(Convert.ToInt64(dr["Value"]));
            return liste.ToArray();
        }

        /// <summary>The fields of the name by their sequence, values as numbers (long) where they are.</summary>
        public Dictionary<string, object> SorgulaKeys(string field)
        {
            Dictionary<string, object> keys = new Dictionary<string, object>();
            foreach (DataRow dr in Fields.Select("Field='" + field.Replace("'", "''") + "'"))
            {
                long sayi;
                keys[field + "_" + dr["Seq"]] = long.TryParse(Convert.ToString(dr["Value"]), out sayi) ? (object)sayi : dr["Value"];
            }
            return keys;
        }
    }
}
