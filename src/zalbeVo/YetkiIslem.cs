using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Office.Interop.Excel;
using DevExpress.Utils;
using pumaSistem;
using pumaStok;
using DevExpress.XtraEditors.Repository;
using pumaCari;
using DevExpress.XtraGrid.Columns;
using pumaPersonel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Controls;
using pumaArac;
using pumaMerkez;
using pumaEDevlet;
using pumaMagaza;
using DevExpress.XtraNavBar;
using pumaHavuz;
using pumaPOS;
using pumaUretim;
using pumaArsiv;
using pumaMaliyet;
using pumaIstatistik;

namespace zalbeVo
{
    /// <summary>
    /// Kinds of permission a user can hold: read, create new record, change and delete. Member
    /// order fixes the underlying values, so insert new kinds only at the end.
    /// </summary>
    public enum YetkiIslem { Okuma, YeniKayit, Degistirme, Silme }
}
