/*
 * A dialog for entering a money count. The grid edits the DataTable of a ParaSayim, the two labels
 * show its coin and banknote totals, and Uygula saves it. Para describes one denomination by a
 * code in hundredths of the unit.
 */
using System;
using System.Data;
using System.Windows.Forms;
using pumaSistem.App;

namespace zalbeVo
{
  public partial class frmParaSayim : DevExpress.XtraEditors.XtraForm
  {
    public long m_lngID;
    public ParaSayim m_objPS;
    public DataTable m_datPS;

    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.PanelControl pnlListe;
    private DevExpress.XtraGrid.GridControl gctListe;
    private DevExpress.XtraGrid.Views.Grid.GridView grvListe;
    private DevExpress.XtraEditors.PanelControl pnlAlt;
    private DevExpress.XtraEditors.SimpleButton cmdKapat;
    private DevExpress.XtraEditors.SimpleButton cmdUygula;
    private DevExpress.XtraEditors.LabelControl lblBanknot;
    private DevExpress.XtraEditors.LabelControl lblMadeni;
    private DevExpress.XtraGrid.Columns.GridColumn grcPara;
    private DevExpress.XtraGrid.Columns.GridColumn grcSayim;
    private DevExpress.XtraGrid.Columns.GridColumn grcTutar;

    public ParaSayim ParaSayim
    {
      get { return this.m_objPS; }
    }

    /// <summary>
    /// Shows an existing count. m_lngID stays 0 until Uygula copies the saved ID.
    /// </summary>
    public frmParaSayim(string baslik, ParaSayim ps)
    {
      InitializeComponent();

      m_objPS = ps;
      m_datPS = m_objPS.SayimDataTable();

      lblMadeni.Text = m_objPS.Deger_Madeni().ToString("###,##0.00");
      lblBanknot.Text = m_objPS.Deger_Banknot().ToString("###,##0.00");
      this.Text = baslik;

      gctListe.DataSource = m_datPS;
      grvListe.BestFitColumns();
    }

    /// <summary>
    /// Banknotes only gives "BN" and coins only gives "MD"; both, or neither, give "BM".
    /// </summary>
    public frmParaSayim(string baslik, long id, bool banknot, bool madeni)
    {
      InitializeComponent();

      string strTip;

      m_lngID = id;
      if (banknot == true && madeni == false)
        strTip = "BN";
      else if (banknot == false && madeni == true)
        strTip = "MD";
      else
        strTip = "BM";

      this.Text = baslik;

      m_objPS = new ParaSayim(m_lngID, strTip);
      m_datPS = m_objPS.SayimDataTable();

      lblMadeni.Text = m_objPS.Deger_Madeni().ToString("###,##0.00");
      lblBanknot.Text = m_objPS.Deger_Banknot().ToString("###,##0.00");

      gctListe.DataSource = m_datPS;
      grvListe.BestFitColumns();
    }

    /// <summary>
    /// Totals are re-read from m_objPS after each edit and shown with digit grouping and two
    /// decimals.
    /// </summary>
    private void grvListe_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
    {
      lblMadeni.Text = m_objPS.Deger_Madeni().ToString("###,##0.00");
      lblBanknot.Text = m_objPS.Deger_Banknot().ToString("###,##0.00");
    }

    /// <summary>Keeps the count and closes with OK.</summary>
    private void cmdUygula_Click(object sender, EventArgs e)
    {
      // CloseEditor commits a value still open in a cell, so Kaydet sees it.
      grvListe.CloseEditor();
      m_objPS.Kaydet();
      m_lngID = m_objPS.ID;
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    /// <summary>
    /// Closes without saving, so the dialog result is not OK.
    /// </summary>
    private void cmdKapat_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Kod is the face value in hundredths: 250 means 2.5 units, which Deger returns.
  /// </summary>
  public class Para
  {
    public long Kod;

    public Para(int kod)
    {
      this.Kod = kod;
    }

    public double Deger()
    {
      return Kod / 100.0;
    }

    public bool Madeni()
    {
      // Codes from 1 up to the first banknote are coins.
      return Kod >= 1 && Kod < 200;
    }

    /// <summary>
    /// A code of 0 or below is neither a coin nor a banknote.
    /// </summary>
    public bool Banknot()
    {
      return Kod >= 200;
    }

    /// <summary>
    /// From 100 up, integer division shows whole units, so 250 reads "2" plus birim and drops the
    /// half. Below 100 the code itself is shown with altbirim.
    /// </summary>
    public string Yazi(string birim, string altbirim)
    {
      string para;

      if (Kod >= 100)
        para = String.Format("{0} {1}", Kod / 100, birim);
      else
        para = String.Format("{0} {1}", Kod, altbirim);

      return para;
    }
  }
}
