/*
 * Keeps a total row at the bottom of the F3 order grid's DataView, sorts that grid when a column
 * header is clicked, and disposes the form's components. DataViewAddOrderSumF3 first removes any
 * old total row, then adds a new one when more than one row remains. The header handler sorts by
 * AutoID before the clicked column, and the total row's AutoID of 100000 keeps it after rows with
 * a smaller or empty AutoID.
 */
using System;
using System.Windows.Forms;
using UtilSendMessage;
using SYSCommon;
using CydeMex;
using QuoteProtocol;
using System.Data;
using QuoteTradeView.Library;
using System.Net.Sockets;
using OwnDrawControl.Zenvovel.Control;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;

namespace QuoteTradeView
{
    public partial class MainForm : Form
    {
        private DataView DataViewAddOrderSumF3(DataView dataView)
        {
            // When the total row is last, only that row is removed; otherwise every row is scanned
            // for it.
            if (dataView.Count > 1 && dataView[dataView.Count - 1].Row["CommodityName"].ToString() == ReaderResourceObject.TOTAL)
            {
                dataView.AllowDelete = true;
                dataView.Delete(dataView.Count - 1);
            }
            else
            {
                for (int jj = 0; jj < dataView.Count; jj++)
                {
                    if (dataView[jj].Row["CommodityName"].ToString() == ReaderResourceObject.TOTAL)
                    {
                        dataView.AllowDelete = true;
                        dataView.Delete(jj);
                    }
                }
            }
            // The label uses Count - 1 because AddNew has already added the total row to the view,
            // so three order rows give a label formatted with 3.
            if (dataView.Count > 1)
            {
                dataView.AllowNew = true;
                long qty = 0;
                double margin = 0;
                double fee = 0;
                if (!dataView.Table.Columns.Contains("AutoID"))
                {
                    dataView.Table.Columns.Add(new System.Data.DataColumn("AutoID", typeof(int)));
                }
                for (int idx = 0; idx < dataView.Count; idx++)
                {
                    // The casts need Quantity stored as long and both frozen columns stored as
                    // double, or they throw.
                    qty += (long)dataView[idx].Row["Quantity"];
                    margin += (double)dataView[idx].Row["FrozenMargin"];
                    fee += (double)dataView[idx].Row["FrozenFee"];
                }
                string strSum = ReaderResourceObject.TOTALNUM;
                var rowView = dataView.AddNew();
                rowView["CommodityName"] = ReaderResourceObject.TOTAL;
                rowView["BuySellText"] = string.Format(strSum, dataView.Count - 1);
                rowView["Quantity"] = qty;
                rowView["FrozenMargin"] = margin;
                rowView["FrozenFee"] = fee;
                rowView["AutoID"] = 100000;
                dataView.Table.Columns["AutoID"].ColumnMapping = System.Data.MappingType.Hidden;
            }
            return dataView;
        }
        private void dgvOrderF3_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.dgvOrderF3.DataSource == null) return;
            if (e.ColumnIndex < 0) return;
            DataView dataView = (System.Data.DataView)dgvOrderF3.DataSource;
            try
            {
                // When this sort fails, the catch sorts by the clicked column alone.
                dataView.Sort = " AutoID ASC, " + dgvOrderF3.Columns[e.ColumnIndex].Name.ToString() + initSort;
            }
            catch (Exception)
            {
                dataView.Sort = " " + dgvOrderF3.Columns[e.ColumnIndex].Name.ToString() + initSort;
            }
            finally
            {
                // This runs on both paths, so each click flips the direction used by the next
                // click.
                if (initSort==" ASC ")
                { initSort=" Desc "; }
                else { initSort=" ASC "; }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
