/*
 * Declares the state of a plan form: a stock card, a reference stock list, a plan table with a
 * table of its operations, and an array of operation days. These sit beside a plan grid with
 * operation, depot name, day, number, group and order columns, a reference stock picker, and
 * buttons to build a plan, delete it and close.
 */
using System.ComponentModel;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using pumaStok;

namespace zalbeVo
{
    public class frmSIPGoruntu : XtraForm
    {
        StokKarti StokSecim;
        StokKartiList ReferansStokListe;
        DataTable StokPlanTablo;
        DataTable StokPlanIslemTablosu;
        string[] IslemGunListe;

        private IContainer components;
        private PanelControl pnlUst;
        private PanelControl pnlPlan;
        private GridControl gctPlan;
        private GridView grvPlan;
        private SimpleButton cmdKapat;
        private LabelControl lblRefStok;
        private LookUpEdit lueRefStok;
        private SimpleButton cmdPlanOlustur;
        private GridColumn grcIslem;
        private GridColumn grcDepoIsim;
        private GridColumn grcIslemGun;
        private GridColumn grcIslemNo;
        private GridColumn grcGurup;
        private GridColumn grcSiraNo;
        private SimpleButton cmdPlanSil;
    }
}
