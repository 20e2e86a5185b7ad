/*
 * Edits program parameters read through PrmUI in a grid grouped by module. ParametreTablosu_Doldur
 * copies each parameter into ParametreTablosu. After a list parameter compared as Degisken, it
 * adds one option row per option, with Baslik '-'. CustomRowCellEdit chooses each Veri cell's
 * editor from the row's Tip. CellValueChanged walks a fresh PrmUI and writes every parameter's
 * value back from the table row at its Row index. F1 resets each listed line number and closes the
 * form with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using pumaSistem;

using DevExpress.XtraEditors.Repository;
using DevExpress.Data;

namespace zalbeVo
{
    public class frmParametreler : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// One row per parameter plus its option rows; Tip and Veri are typed object so each row
        /// carries its own kind of value.
        /// </summary>
        DataTable ParametreTablosu;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gctParametreler;
        private DevExpress.XtraGrid.Views.Grid.GridView grvParametreler;
        private DevExpress.XtraGrid.Columns.GridColumn grcPrmModulBaslik;
        private DevExpress.XtraGrid.Columns.GridColumn grcPrmBaslik;
        private DevExpress.XtraGrid.Columns.GridColumn grcPrmVeri;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritPrmMetin;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritPrmSayi;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritPrmTamSayi;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit ridPrmTarih;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit ridTarihSaat;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit ritSaat;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ricListe;

        void ParametreTablosu_Doldur()
        {
            ParametreTablosu.Clear();

            PrmUI Prm = new PrmUI(VTS.Baglanti());
            Prm.DoldurUI();

            // Both members are read once before the loop and written into every parameter row.
            string ValueMember = Prm.ValueMember;
            string DisplayMember = Prm.DisplayMember;

            while (!Prm.EOF)
	        {
                DataRow NewRow = ParametreTablosu.NewRow();

                NewRow["ModulBaslik"] = Prm.ModulBaslik;
                NewRow["Satir"] = Prm.SatirNo;
                NewRow["Baslik"] = Prm.Baslik;
                NewRow["Tip"] = Prm.Tip;
                NewRow["KiyasTip"] = Prm.KiyasTip;
                NewRow["ValueMember"] = ValueMember;
                NewRow["DisplayMember"] = DisplayMember;
                // Binary parameters store their value by comparison type: Degisken as the integer
                // Veri, FormulDegiskenli as the double VeriD, and any other as true when Veri is
                // nonzero. Every other type stores Veri as returned.
                switch (Prm.Tip)
                {
                    case pumaSistem.CFGUIVeriTipi.Ikili:
                        switch (Prm.KiyasTip)
                        {
                            case pumaSistem.CFGUIKiyasTipi.Degisken:
                                NewRow["Veri"] = Prm.Integer("Veri");
                                break;
                            case pumaSistem.CFGUIKiyasTipi.FormulDegiskenli:
                                NewRow["Veri"] = Prm.Double("VeriD");
                                break;
                            default:
                                NewRow["Veri"] = Prm.Double("Veri") != 0;
                                break;
                        }
                        break;
                    default:
                        NewRow["Veri"] = Prm.Value("Veri");
                        break;
                }
                ParametreTablosu.Rows.Add(NewRow);

                // Options are read as metin1, metin2 and so on until the first empty text. Each
                // adds a row under the same Satir with Baslik '-', the text as Veri and the
                // matching value i as ValueMember. With metin1 and metin2 set and metin3 empty,
                // two rows follow the parameter.
                if ((Prm.Tip==pumaSistem.CFGUIVeriTipi.Liste) && (Prm.KiyasTip==pumaSistem.CFGUIKiyasTipi.Degisken))
                {
                    for (int i = 1; ; i++)
                    {
                        if (Prm.String("metin" + Convert.ToString(i)).Length == 0)
                            break;

                        // Option rows leave ModulBaslik, Tip and KiyasTip unset.
                        NewRow = ParametreTablosu.NewRow();

                        NewRow["Satir"] = Prm.SatirNo;
                        NewRow["Baslik"] = "-";
                        NewRow["Veri"] = Prm.Value("metin" + Convert.ToString(i));
                        NewRow["ValueMember"] = Prm.Value("value" + Convert.ToString(i));

                        ParametreTablosu.Rows.Add(NewRow);
                    }
                }
                // MoveNext comes after the option rows, so they sit directly below their
                // parameter.
                Prm.MoveNext();
	        }
        }

        public frmParametreler()
        {
            InitializeComponent();
            grcPrmModulBaslik.Caption = VTM.Lng.Get("frmParametreler:grcPrmModulBaslik.Caption");
            grcPrmBaslik.Caption = VTM.Lng.Get("frmParametreler:grcPrmBaslik.Caption");
            grcPrmVeri.Caption = VTM.Lng.Get("frmParametreler:grcPrmVeri.Caption");
            XTMsg.Lng(this);

            ParametreTablosu = new DataTable();
            ParametreTablosu.Columns.Add("ModulBaslik", typeof(string));
            ParametreTablosu.Columns.Add("Satir", typeof(int));
            ParametreTablosu.Columns.Add("Baslik", typeof(string));
            ParametreTablosu.Columns.Add("Tip", typeof(object));
            // KiyasTip is typed as the enum, while CustomRowCellEdit still converts it through
            // Convert.ToInt32 before comparing.
            ParametreTablosu.Columns.Add("KiyasTip", typeof(pumaSistem.CFGUIKiyasTipi));
            ParametreTablosu.Columns.Add("ValueMember", typeof(string));
            ParametreTablosu.Columns.Add("DisplayMember", typeof(string));
            ParametreTablosu.Columns.Add("Veri", typeof(object));

            // The table is filled before binding, so the grid opens with every parameter loaded.
            ParametreTablosu_Doldur();

            gctParametreler.DataSource = ParametreTablosu;

            XXtraGrid.KayitDevam(grvParametreler);

            XtraGridInstantStyle.AltToplamlar(grvParametreler, new int[] { 2, 0, 3, 0, 0 }, XtraGridAltToplam.HepsindeGoster);
        }

        private void grvParametreler_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Every change reloads PrmUI and writes back all parameters, not only the edited cell.
            PrmUI Prm = new PrmUI(VTS.Baglanti());
            Prm.DoldurUI();
            while (!Prm.EOF)
            {
                // Prm.Row is used as an index into ParametreTablosu.Rows, so each write depends on
                // that index matching the position of the parameter's row in the table.
                switch (Prm.Tip)
                {
                    case pumaSistem.CFGUIVeriTipi.Ikili:
                        switch (Prm.KiyasTip)
                        {
                            case pumaSistem.CFGUIKiyasTipi.Degisken:
                                // A binary Degisken value is turned into a boolean. That same
                                // value is written under Veri plus the ValueMember of each
                                // following row whose Baslik is '-', stopping at the first other
                                // row or the end of the table.
                                if (Convert.ToBoolean(ParametreTablosu.Rows[Prm.Row]["Veri"]))
                                {
                                    for (int i = 1; Prm.Row + i < ParametreTablosu.Rows.Count && ParametreTablosu.Rows[Prm.Row + i]["Baslik"].ToString().Equals("-"); i++)
                                        Prm.Updated("Veri" + ParametreTablosu.Rows[Prm.Row + i]["ValueMember"].ToString(), true);
                                }
                                else
                                {
                                    for (int i = 1; Prm.Row + i < ParametreTablosu.Rows.Count && ParametreTablosu.Rows[Prm.Row + i]["Baslik"].ToString().Equals("-"); i++)
                                        Prm.Updated("Veri" + ParametreTablosu.Rows[Prm.Row + i]["ValueMember"].ToString(), false);
                                }
                                break;
                            case pumaSistem.CFGUIKiyasTipi.FormulDegiskenli:
                                // Formula comparisons write back into VeriD, the field Doldur read
                                // them from.
                                Prm.Updated("VeriD", ParametreTablosu.Rows[Prm.Row]["Veri"]);
                                break;
                            default:
                                Prm.Updated("Veri", ParametreTablosu.Rows[Prm.Row]["Veri"]);
                                break;
                        }
                        break;
                    case pumaSistem.CFGUIVeriTipi.Sayi:
                    case pumaSistem.CFGUIVeriTipi.TamSayi:
                    case pumaSistem.CFGUIVeriTipi.Tarih:
                    case pumaSistem.CFGUIVeriTipi.Saat:
                    case pumaSistem.CFGUIVeriTipi.TarihSaat:
                    case pumaSistem.CFGUIVeriTipi.Metin:
                    // The other listed types write the row's Veri unchanged under Veri; a type not
                    // named here is not written.
                    case pumaSistem.CFGUIVeriTipi.Liste:
                        Prm.Updated("Veri", ParametreTablosu.Rows[Prm.Row]["Veri"]);
                        break;
                }
                Prm.MoveNext();
            }
        }

        private void grvParametreler_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 first commits any open cell edit, then passes each row's Satir to Reset from the
            // last row to the first, and closes the form with OK.
            if (e.KeyCode == Keys.F1)
            {
                grvParametreler.CloseEditor();

                PrmUI Prm = new PrmUI(VTS.Baglanti());
                Prm.DoldurUI();

                for (int i = grvParametreler.RowCount - 1; i >= 0; --i)
                    Prm.Reset((int)grvParametreler.GetRowCellValue(i, "Satir"));

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Chooses the editor for each Veri cell from the row's Tip; binary rows and rows with no
        /// Tip, such as the "-" option rows, keep the column's default editor, but a binary row
        /// compared by formula holds its VeriD number and is edited as a number.
        /// </summary>
        private void grvParametreler_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (e.Column.FieldName != "Veri")
                return;
            if (!(grvParametreler.GetRowCellValue(e.RowHandle, "Tip") is pumaSistem.CFGUIVeriTipi))
                return;
            if ((pumaSistem.CFGUIVeriTipi)grvParametreler.GetRowCellValue(e.RowHandle, "Tip") == pumaSistem.CFGUIVeriTipi.Ikili)
            {
                if ((pumaSistem.CFGUIKiyasTipi)Convert.ToInt32(grvParametreler.GetRowCellValue(e.RowHandle, "KiyasTip")) == pumaSistem.CFGUIKiyasTipi.FormulDegiskenli)
                    e.RepositoryItem = ritPrmSayi;
                return;
            }

            switch ((pumaSistem.CFGUIVeriTipi)grvParametreler.GetRowCellValue(e.RowHandle, "Tip"))
            {
                case pumaSistem.CFGUIVeriTipi.Metin:
                    e.RepositoryItem = ritPrmMetin;
                    break;
                case pumaSistem.CFGUIVeriTipi.Sayi:
                    e.RepositoryItem = ritPrmSayi;
                    break;
                case pumaSistem.CFGUIVeriTipi.TamSayi:
                    e.RepositoryItem = ritPrmTamSayi;
                    break;
                case pumaSistem.CFGUIVeriTipi.Tarih:
                    e.RepositoryItem = ridPrmTarih;
                    break;
                case pumaSistem.CFGUIVeriTipi.Saat:
                    e.RepositoryItem = ritSaat;
                    break;
                case pumaSistem.CFGUIVeriTipi.TarihSaat:
                    e.RepositoryItem = ridTarihSaat;
                    break;
                case pumaSistem.CFGUIVeriTipi.Liste:
                    e.RepositoryItem = ricListe;
                    // The shared combo is cleared and refilled each time a list cell's editor is
                    // chosen, from the option rows with the same Satir and Baslik '-'. With Satir
                    // 12 the filter reads (Satir=12) AND (Baslik = '-').
                    int Satir = Convert.ToInt32(grvParametreler.GetRowCellValue(e.RowHandle, "Satir"));
                    DataRow[] Satirlar=((DataTable)gctParametreler.DataSource).Select("(Satir=" + Satir + ") AND (Baslik = '-')");
                    ricListe.Items.Clear();
                    for (int i = 0; i < Satirlar.Length; i++)
                        ricListe.Items.Add(Satirlar[i]["Veri"]);
                    break;
                default:
                    // A Tip value outside the listed cases gets the plain text editor.
                    e.RepositoryItem = ritPrmMetin;
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the grid grouped by ModulBaslik with a read-only Parametre column and registers
        /// the value editors CustomRowCellEdit chooses from. These include a numeric n2, a numeric
        /// d, a g-formatted date and time, and a combo that accepts only listed items. It wires
        /// CellValueChanged, KeyDown and CustomRowCellEdit.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gctParametreler = new DevExpress.XtraGrid.GridControl();
            this.grvParametreler = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grcPrmModulBaslik = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcPrmBaslik = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grcPrmVeri = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ritPrmMetin = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritPrmSayi = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritPrmTamSayi = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ridPrmTarih = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.ridTarihSaat = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.ritSaat = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.ricListe = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.SuspendLayout();

            this.ritPrmMetin.Name = "ritPrmMetin";

            this.ritPrmSayi.Name = "ritPrmSayi";
            this.ritPrmSayi.Mask.EditMask = "n2";
            this.ritPrmSayi.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;

            this.ritPrmTamSayi.Name = "ritPrmTamSayi";
            this.ritPrmTamSayi.Mask.EditMask = "d";
            this.ritPrmTamSayi.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;

            this.ridPrmTarih.Name = "ridPrmTarih";

            this.ridTarihSaat.Name = "ridTarihSaat";
            this.ridTarihSaat.DisplayFormat.FormatString = "g";
            this.ridTarihSaat.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ridTarihSaat.EditFormat.FormatString = "g";
            this.ridTarihSaat.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.ridTarihSaat.Mask.EditMask = "g";

            this.ritSaat.Name = "ritSaat";

            this.ricListe.Name = "ricListe";
            this.ricListe.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            this.grcPrmModulBaslik.Caption = "Modül";
            this.grcPrmModulBaslik.FieldName = "ModulBaslik";
            this.grcPrmModulBaslik.Name = "grcPrmModulBaslik";
            this.grcPrmModulBaslik.GroupIndex = 0;
            this.grcPrmModulBaslik.Visible = true;
            this.grcPrmModulBaslik.VisibleIndex = 0;

            this.grcPrmBaslik.Caption = "Parametre";
            this.grcPrmBaslik.FieldName = "Baslik";
            this.grcPrmBaslik.Name = "grcPrmBaslik";
            this.grcPrmBaslik.OptionsColumn.AllowEdit = false;
            this.grcPrmBaslik.Visible = true;
            this.grcPrmBaslik.VisibleIndex = 1;

            this.grcPrmVeri.Caption = "Değer";
            this.grcPrmVeri.FieldName = "Veri";
            this.grcPrmVeri.Name = "grcPrmVeri";
            this.grcPrmVeri.Visible = true;
            this.grcPrmVeri.VisibleIndex = 2;

            this.grvParametreler.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.grcPrmModulBaslik, this.grcPrmBaslik, this.grcPrmVeri });
            this.grvParametreler.GridControl = this.gctParametreler;
            this.grvParametreler.Name = "grvParametreler";
            this.grvParametreler.OptionsView.ShowGroupPanel = false;
            this.grvParametreler.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grvParametreler_CellValueChanged);
            this.grvParametreler.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grvParametreler_KeyDown);
            this.grvParametreler.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.grvParametreler_CustomRowCellEdit);

            this.gctParametreler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctParametreler.MainView = this.grvParametreler;
            this.gctParametreler.Name = "gctParametreler";
            this.gctParametreler.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.ritPrmMetin, this.ritPrmSayi, this.ritPrmTamSayi, this.ridPrmTarih, this.ridTarihSaat, this.ritSaat, this.ricListe });
            this.gctParametreler.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grvParametreler });

            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.gctParametreler);
            this.Name = "frmParametreler";
            this.Text = "Parametreler";
            this.ResumeLayout(false);
        }
    }
}
