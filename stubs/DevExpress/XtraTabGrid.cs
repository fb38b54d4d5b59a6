// Stand-in for DevExpress XtraTab and XtraGrid: plain tab pages, and the grid members the language code
// reads (no screen shows a grid).
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl { }

    public class XtraTabPage : TabPage { }
}

namespace DevExpress.XtraGrid
{
    public class GridControl : Control
    {
        public List<ColumnView> Views { get; } = new List<ColumnView>();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnView
    {
        public List<GridColumn> Columns { get; } = new List<GridColumn>();
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public string Name { get; set; }
        public string Caption { get; set; }
    }
}
