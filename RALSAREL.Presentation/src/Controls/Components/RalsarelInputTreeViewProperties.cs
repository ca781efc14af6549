/*
 * Plain settings holder for a tree-style input: it names the key, parent, display and value
 * fields, the root value, a column caption and whether all nodes start expanded.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using RALSAREL.Presentation.Controls.BaseControls;

namespace RALSAREL.Presentation.Controls.Components
{
    public class RalsarelInputTreeViewProperties
    {
        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }
        public string DisplayMember { get; set; }
        public string RootValue { get; set; }
        public string ValueMember { get; set; }
        public string ColumnCaption { get; set; }
        public bool ExpandAll { get; set; }  

    }

   
    
}
