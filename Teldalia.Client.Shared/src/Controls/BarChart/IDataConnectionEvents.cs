/*
 * Lists the callbacks a chart implements to follow a data connection. They cover updates,
 * deletions and additions by index, selected-row changes, reset and binding completion, plus
 * SetData with an untyped chart and an untyped connection. Having no access modifier, the
 * interface is internal to its assembly.
 */
using System;

using DevExpress.XtraEditors;
using DevExpress.XtraCharts;

namespace Teldalia.Client.Shared.Controls.BarChart
{
    interface IDataConnectionEvents
    {
        void DataSource_ItemUpdated(int nRowIndex, int nColIndex);
        void DataSource_ItemDeleted(int nItemIndex);
        void DataSource_ItemAdded(int nItemIndex);
        void DataSource_SelectedRowChanged(int nPosition);
        void DataSource_ResetItems();
        void DataSource_DataBoundCompleted();
        void SetData(Object chart, Object dataConnection);
    }
}
