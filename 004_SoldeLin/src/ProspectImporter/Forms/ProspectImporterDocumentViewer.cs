using CommissionMapping.Classes;
using CustomControls;

namespace SoldeLin.ProspectImporter.Forms
{
    /// <summary>
    /// Shows the rows of the file being imported, as read.
    /// </summary>
    public partial class ProspectImporterDocumentViewer : FMCForm
    {
        public ProspectImporterDocumentViewer(ExcelWorkbook workbook)
        {
            InitializeComponent();
            dataGridView1.DataSource = workbook.ExcelTable;
        }
    }
}
