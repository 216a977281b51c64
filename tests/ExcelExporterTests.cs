using System;
using System.Windows.Forms;
using Xunit;
using static ORManager.Tests.Ui;

namespace ORManager.Tests
{
    // The Excel exporter's repository choice (its export needs Windows' ACE OLE DB provider, which Mono lacks).
    public class ExcelExporterTests
    {
        [Fact]
        public void CancellingTheFileChooserKeepsTheRepository() => Run(() =>
        {
            var exporter = new Web_Sniffer.ExcelExporter("//a", "//html[1]//a[1]", "", "repository.xls");
            // The handler is private, so it is invoked by reflection. FileName is left null, so
            // the file dialog it opens is cancelled.
            exporter.GetType().GetMethod("btnSelectFile_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(exporter, new object[] { exporter, EventArgs.Empty });
            Assert.Equal("repository.xls", exporter.FileRepository);
            Assert.Equal("repository.xls", Field<TextBox>(exporter, "txtRepository").Text);
        });
    }
}
