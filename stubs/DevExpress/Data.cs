// Stand-in for DevExpress.Data (not served): selection events and the filter criteria types that
// grid views pass around; filtering itself is done by the DataGridView stand-in.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.Data
{
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, -1) { }
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Data.Filtering
{
    public enum FilterCondition { Default, Contains, StartsWith, Like, Equals }

    /// <summary>A filter expression; '&amp;' joins two with AND and drops a null side.</summary>
    public class CriteriaOperator
    {
        public CriteriaOperator(string text) { Text = text; }
        public string Text { get; }
        public static CriteriaOperator operator &(CriteriaOperator a, CriteriaOperator b)
        {
            if (ReferenceEquals(a, null)) return b;
            if (ReferenceEquals(b, null)) return a;
            return new CriteriaOperator("(" + a.Text + ") And (" + b.Text + ")");
        }
        public override string ToString() => Text;
    }
}

namespace DevExpress.Data.Helpers
{
    using DevExpress.Data.Filtering;

    public class FindSearchParserResults
    {
        public FindSearchParserResults(string text, ICollection<string> columns) { Text = text; Columns = columns; }
        public string Text { get; }
        public ICollection<string> Columns { get; }
        public void AppendColumnFieldPrefixes() { }
    }

    public class FindSearchParser
    {
        /// <summary>
        /// The search text is kept whole and unparsed, whereas the DevExpress parser splits it into
        /// separate search terms.
        /// </summary>
        public FindSearchParserResults Parse(string text, ICollection<string> columns) => new FindSearchParserResults(text, columns);
    }

    public static class DxFtsContainsHelperAlt
    {
        public static CriteriaOperator Create(FindSearchParserResults results, FilterCondition condition, bool isServerMode)
        {
            if (results == null || string.IsNullOrEmpty(results.Text)) return null;
            var parts = new List<string>();
            foreach (var c in results.Columns) parts.Add("Contains([" + c + "], '" + results.Text.Replace("'", "''") + "')");
            return new CriteriaOperator(string.Join(" Or ", parts));
        }
    }
}
