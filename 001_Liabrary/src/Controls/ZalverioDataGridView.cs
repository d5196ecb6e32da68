using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Liabrary
{
    public class ZalverioDataGridView : DataGridView
    {
        public ZalverioDataGridView() { }
        public ZalverioDataGridView(IContainer container) : this() { container?.Add(this); }

        public List<string> Fields_TO_Display { get; set; } = new List<string>();
        public List<string> Fields_TO_SubDisplay { get; set; } = new List<string>();
        public List<string> Fields_TO_Update { get; set; } = new List<string>();
        public List<object> SubParameters { get; set; } = new List<object>();
        public string Method_For_List { get; set; } = "";
        public string Method_For_SubList { get; set; } = "";
        public int SelectionList_Width { get; set; }
        public int ColumnToSkip { get; set; } = -1;
        public bool FooterTotal { get; set; }
        public bool TabOnEnterKey { get; set; }
        // Name of the rate column a new row takes its rate from; SetGridFromXML sets it.
        public string m_DefRateAppName = "";

        public void UpdateFooterTotalNew(string[] aColumns)
        {
            BaseClass.UpdateFooterTotalNew(this, aColumns);
        }
    }

    // The add/less (charges) grid that BaseClass.CreateAddLessGrid puts on a screen.
    public class AddLessGridView : ZalverioDataGridView
    {
        public AddLessGridView() { }
        public AddLessGridView(IContainer container) : base(container) { }
    }

    public class AarkDataGridView : ZalverioDataGridView
    {
        public AarkDataGridView() { }
        public AarkDataGridView(IContainer container) : base(container) { }
    }

    public class ZalverioTextBoxColumn : DataGridViewTextBoxColumn
    {
        public bool AllowNegative { get; set; }
        public enumDataType DataType { get; set; }
        public string DisplayFormat { get; set; } = "";
        public bool SumThisColumn { get; set; }
        public bool Mendatory { get; set; }
        public bool TabStop { get; set; } = true;
    }

    public class AarkTextBoxColumn : ZalverioTextBoxColumn { }

    public class ZalverioComboColumn : DataGridViewComboBoxColumn
    {
        public List<string> SQLQuery { get; set; } = new List<string>();
        public enumDatabase Database { get; set; }
        public string DispMember { get; set; } = "";
        public string ValMember { get; set; } = "";
        public string EntityName { get; set; } = "";
        public string Filter { get; set; } = "";
        public string FormName_WithDll { get; set; } = "";
        public bool TabStop { get; set; } = true;
        public bool Mendatory { get; set; }
        // True while the column's lookup list is open.
        public bool OpenList { get; set; }
    }

    public class AarkComboColumn : ZalverioComboColumn { }

    public class ZalverioMaskTextBoxColumn : DataGridViewTextBoxColumn
    {
        public enumDataType DataType { get; set; }
        public string DisplayFormat { get; set; } = "";
        public bool SumThisColumn { get; set; }
        public bool Mendatory { get; set; }
        public bool TabStop { get; set; } = true;
    }

    public class AarkMaskTextBoxColumn : ZalverioMaskTextBoxColumn { }
}
