/*
 * Four permission operations, implicitly numbered zero to three: reading, new record, change and
 * delete.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using pumaSistem;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using pumaArac;
using pumaPOS;
using pumaUretim;

namespace zalbeVo
{
    public enum YetkiIslem { Okuma, YeniKayit, Degistirme, Silme }
}
