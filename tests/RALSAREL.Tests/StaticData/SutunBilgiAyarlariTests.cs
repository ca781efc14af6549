/*
 * Saves per-user column lists as XML with fun_sutun_bilgi_insert_update, keyed by a view name such
 * as Form.view. The first test reads them through BuildData and SutunGetir. The second loads two
 * grids whose views share the name gridView1 on forms with different names. Each test switches
 * RalsarelSession's user id and restores the previous one in finally.
 */
using DevExpress.XtraGrid.Columns;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Common.StaticData.Session;
using RALSAREL.Presentation.Controls.Components;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RALSAREL.Tests.StaticData
{
    public class SutunBilgiAyarlariTests
    {
        [Fact]
        public void AColumnListOnceReadIsKeptWhenAnotherViewIsLookedUp()
        {
            TestSupport.ConnectDatabase();
            int previousUser = RalsarelSession.UserId;
            // User 2907 is distinct from 2908 in the other test, so the two saved layouts stay
            // apart.
            RalsarelSession.SetUserId(2907);
            try
            {
                TestSupport.Execute("select fun_sutun_bilgi_insert_update(2907, @p0)",
                    "<View><ViewName Adi=\"F.Liste\"><Sutun>urun_adi</Sutun><Sutun>stok_miktari</Sutun></ViewName></View>");
                SutunBilgiAyarlari.BuildData();

                var liste = SutunBilgiAyarlari.SutunGetir("F.Liste");
                // The miss on an unknown view returns null. It comes between reading F.Liste and
                // checking it, so the list already returned must survive the later lookup.
                Assert.Null(SutunBilgiAyarlari.SutunGetir("F.Baska"));
                Assert.Equal(new[] { "urun_adi", "stok_miktari" }, liste);
            }
            finally
            {
                RalsarelSession.SetUserId(previousUser);
            }
        }

        /// <summary>A form holding a grid whose view has the default name gridView1, loaded with its saved columns.</summary>
        static string[] ShownColumns(string formName)
        {
            // Both columns start visible. After loading, the saved list decides which of them keep
            // a VisibleIndex of 0 or more.
            var view = new RalsarelGridView { Name = "gridView1" };
            view.Columns.AddRange(new[] { new GridColumn { Name = "colA", Visible = true }, new GridColumn { Name = "colB", Visible = true } });
            var grid = new RalsarelGridControl { MainView = view };
            var form = new Form { Name = formName };
            form.Controls.Add(grid);
            form.ActiveControl = grid;
            // The form is never shown, so OnLoad is invoked by reflection, with the grid as
            // sender, to load the saved columns.
            typeof(RalsarelGridControl).GetMethod("OnLoad", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { grid, EventArgs.Empty });
            // Hidden columns have a negative VisibleIndex. The result lists the shown columns in
            // their column order, for example colA alone for FormA.
            return view.Columns.Where(c => c.VisibleIndex >= 0).Select(c => c.Name).ToArray();
        }

        [Fact]
        public void GridsWithTheSameViewNameOnTwoFormsKeepTheirOwnColumns()
        {
            TestSupport.ConnectDatabase();
            int previousUser = RalsarelSession.UserId;
            RalsarelSession.SetUserId(2908);
            try
            {
                TestSupport.Execute("select fun_sutun_bilgi_insert_update(2908, @p0)",
                    "<View><ViewName Adi=\"FormA.gridView1\"><Sutun>colA</Sutun></ViewName><ViewName Adi=\"FormB.gridView1\"><Sutun>colB</Sutun></ViewName></View>");

                // Both views are named gridView1, yet FormA gets colA and FormB gets colB. This
                // holds only if the form's name is part of the lookup key.
                Assert.Equal(new[] { "colA" }, ShownColumns("FormA"));
                Assert.Equal(new[] { "colB" }, ShownColumns("FormB"));
            }
            finally
            {
                RalsarelSession.SetUserId(previousUser);
            }
        }
    }
}
