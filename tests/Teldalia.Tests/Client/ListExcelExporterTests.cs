using System.IO;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Teldalia.Client.Shared.Export.List;
using Xunit;

namespace Teldalia.Tests.Client
{
    public class ListExcelExporterTests
    {
        [Fact]
        public void SavedListOpensAgainWithItsHeaderAndRows()
        {
            string path = Path.Combine(Path.GetTempPath(), "teldalia-list-" + Path.GetRandomFileName() + ".xls");
            using (TreeList list = new TreeList())
            {
                list.Columns.Add(new TreeListColumn { Caption = "Device", FieldName = "Device", VisibleIndex = 0 });
                list.Columns.Add(new TreeListColumn { Caption = "Address", FieldName = "Address", VisibleIndex = 1 });
                TreeListNode encoder = list.AppendNode(new object[] { "Encoder 1", "127.0.0.1" }, null);
                list.AppendNode(new object[] { "Camera 1", "127.0.0.1:554" }, encoder);
                list.AppendNode(new object[] { "Encoder 2", "127.0.0.2" }, null);

                ListExcelExporter.Save(list, path, "Devices");
            }
            try
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    ISheet sheet = new HSSFWorkbook(stream).GetSheet("Devices");
                    string[][] expected =
                    {
                        new[] { "Device", "Address" },
                        new[] { "Encoder 1", "127.0.0.1" },
                        new[] { "Camera 1", "127.0.0.1:554" },
                        new[] { "Encoder 2", "127.0.0.2" },
                    };
                    Assert.Equal(expected.Length - 1, sheet.LastRowNum);
                    for (int r = 0; r < expected.Length; r++)
                        for (int c = 0; c < 2; c++)
                            Assert.Equal(expected[r][c], sheet.GetRow(r).GetCell(c).StringCellValue);
                    Assert.True(sheet.GetRow(0).GetCell(0).CellStyle.GetFont(sheet.Workbook).IsBold);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
