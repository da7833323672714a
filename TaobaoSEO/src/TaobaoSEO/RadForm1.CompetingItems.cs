/*
 * Fills three grids on the form from item lists it holds: a filtered attribute view built from
 * NewListingItems, a list of ItemList entries with zero sales, and groups of items that compete
 * with each other. Grouping starts in skbFX_Click, which calls StartGroupingAnalysis to check two
 * thresholds and pass them to RunGroupingWorker on a background thread. The worker walks ItemList
 * and narrows candidate groups by time gap, then sales gap, then category. It sends each accepted
 * group to AddGroupRows through Invoke. GroupCounter is shared between runs: it is reset before
 * each run and raised once per group to label the rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using HtmlAgilityPack;
using Telerik.WinControls.UI;
using userLib;
using YingLuo.Common;

namespace TaobaoSEO
{
  public partial class RadForm1 : RadForm
  {
    /// <summary>
    /// Rebuilds AttributeCheckGrid from NewListingItems, keeping an item only if it passes all
    /// three combo-box filters. Choosing "不限" in a combo turns that filter off. Nothing is rebuilt
    /// while the sync button shows "正在同步".
    /// </summary>
    private void skbCKSX_Click(object sender, EventArgs e)
    {
      if (this.SyncButton.Text == "正在同步")
      {
        MessageBox.Show("正在同步数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
      else
      {
        this.AttributeCheckGrid.Rows.Clear();
        int count = this.NewListingItems.Count;
        int index = 0;
        while (index < count)
        {
          try
          {
            bool flag1 = this.ListingStatusComboBox.Text == "不限" || this.ListingStatusComboBox.Text == this.NewListingItems[index].FTJ;
            // This filter asks whether SXWZ is blank, not what it holds: an empty SXWZ matches "是"
            // and any other value matches "否".
            bool flag2 = this.PositionComboBox.Text == "不限" || this.PositionComboBox.Text == (this.NewListingItems[index].SXWZ == "" ? "是" : "否");
            bool flag3 = this.ValidityComboBox.Text == "不限" || this.ValidityComboBox.Text == this.NewListingItems[index].YXQ;
            // All three flags are already computed, so the mixed & and && come down to a plain AND
            // of the three.
            if (flag1 & flag2 && flag3)
            {
              // The grid grows by one row and the new row's index is rowCount. Items that fail the
              // filters add no row, so the numbers in column 0 (rowCount + 1) have no gaps.
              int rowCount = this.AttributeCheckGrid.RowCount;
              this.AttributeCheckGrid.RowCount = rowCount + 1;
              if (File.Exists(this.ImageFolder + this.NewListingItems[index].bbID + ".jpg"))
              {
                this.AttributeCheckGrid.Rows[rowCount].Cells[1].Value = PictureFromFile(this.ImageFolder + this.NewListingItems[index].bbID + ".jpg");
              }
              this.AttributeCheckGrid.Rows[rowCount].Cells[0].Value = rowCount + 1;
              this.AttributeCheckGrid.Rows[rowCount].Cells[2].Value = this.NewListingItems[index].bbName;
              this.AttributeCheckGrid.Rows[rowCount].Cells[7].Value = this.NewListingItems[index].bbID;
              this.AttributeCheckGrid.Rows[rowCount].Cells[3].Value = this.NewListingItems[index].FTJ;
              // Column 4 is filled only when the shop type DPLX equals "商城". For other shop types
              // that column stays empty.
              if (this.ShopInfo.DPLX == "商城")
                this.AttributeCheckGrid.Rows[rowCount].Cells[4].Value = this.NewListingItems[index].SXWZ;
              this.AttributeCheckGrid.Rows[rowCount].Cells[5].Value = this.NewListingItems[index].YXQ;
              this.AttributeCheckGrid.Rows[rowCount].Cells[6].Value = this.NewListingItems[index].SYSJ;
            }
          }
          catch
          {
          }
          // An exception on one item is swallowed and the loop moves on. Any cells already written
          // to that item's row stay as they are.
          ++index;
        }
      }
    }

    /// <summary>
    /// Lists ItemList entries whose SaleNum is exactly the string "0" in dgv_ling and moves
    /// ItemProgressBar one step per item. Images are looked up under the application base directory
    /// plus UserSession.DataFolder, not under ImageFolder.
    /// </summary>
    private void LoadZeroSaleItems()
    {
      this.ItemProgressBar.Value1 = 0;
      this.dgv_ling.Rows.Clear();
      int index = 0;
      while (index < this.ItemList.Count)
      {
        this.ItemProgressBar.Value1 = index + 1;
        try
        {
          if (this.ItemList[index].SaleNum == "0")
          {
            int rowCount = this.dgv_ling.RowCount;
            this.dgv_ling.RowCount = rowCount + 1;
            this.dgv_ling.Rows[rowCount].Cells[0].Value = rowCount + 1;
            string path = AppDomain.CurrentDomain.BaseDirectory + UserSession.DataFolder + "\\image\\";
            if (File.Exists(path + this.ItemList[index].BBId + ".jpg"))
            {
              this.dgv_ling.Rows[rowCount].Cells[1].Value = PictureFromFile(path + this.ItemList[index].BBId + ".jpg");
            }
            this.dgv_ling.Rows[rowCount].Cells[2].Value = this.ItemList[index].BBId;
            this.dgv_ling.Rows[rowCount].Cells[3].Value = this.ItemList[index].BBName;
            this.dgv_ling.Rows[rowCount].Cells[4].Value = this.ItemList[index].url;
          }
        }
        catch
        {
        }
        ++index;
      }
      // When no item matched, one placeholder row with "无数据" in columns 0 and 3 is added.
      if (this.dgv_ling.RowCount == 0)
      {
        this.dgv_ling.RowCount = this.dgv_ling.RowCount + 1;
        this.dgv_ling.Rows[0].Cells[0].Value = "无数据";
        this.dgv_ling.Rows[0].Cells[3].Value = "无数据";
      }
    }

    private void NoOpPlaceholder()
    {
    }

    /// <summary>
    /// Reads the time gap (txtSJ) and the sales gap (txtXL) as absolute integers, so an input of
    /// "-30" becomes 30. If either comes out as 0, a message is shown and no work starts.
    /// </summary>
    private void StartGroupingAnalysis()
    {
      this.GroupedItemGrid.Rows.Clear();
      this.GroupCounter = 0;
      int integer1 = Math.Abs(ConvertHelper.GetInteger(this.txtSJ.Text.Trim()));
      int integer2 = Math.Abs(ConvertHelper.GetInteger(this.txtXL.Text.Trim()));
      if (integer1 == 0)
      {
        MessageBox.Show("下架相距时间输入错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      else if (integer2 == 0)
      {
        MessageBox.Show("销量差值输入错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      else
      {
        SearchThresholds thresholds = new SearchThresholds();
        thresholds.o2 = integer1;
        thresholds.o3 = integer2;
        // The scan runs off the UI thread. IsBackground means the process can exit without waiting
        // for it.
        Thread thread = new Thread(new ParameterizedThreadStart(this.RunGroupingWorker));
        thread.IsBackground = true;
        thread.Start(thresholds);
      }
    }

    /// <summary>
    /// Each item at index1 with nonzero sales anchors a candidate group. Following nonzero-sales
    /// items are added until the first one whose time difference from the anchor reaches o2; the
    /// loop stops there rather than skipping that item. The list is then cut to items within o3
    /// sales of the anchor, and then to items in the anchor's category.
    /// </summary>
    private void RunGroupingWorker(object state)
    {
      SearchThresholds thresholds = (SearchThresholds) state;
      int count = this.ItemList.Count;
      try
      {
        HtmlNode htmlNode = null;
        // Categories come from a per-data-folder XML file, parsed with HtmlAgilityPack. If the
        // file is missing, fails to load, or SkipCategoryCache is set, htmlNode stays null and the
        // SSLM values already on the items are compared instead.
        if (File.Exists(UserSession.ShopFolderRoot + UserSession.DataFolder + "\\" + UserSession.DataFolder + "_类目.xml") && !this.SkipCategoryCache)
        {
          try
          {
            HtmlAgilityPack.HtmlDocument htmlDocument = new HtmlAgilityPack.HtmlDocument();
            htmlDocument.Load(UserSession.ShopFolderRoot + UserSession.DataFolder + "\\" + UserSession.DataFolder + "_类目.xml", Encoding.UTF8);
            htmlNode = htmlDocument.DocumentNode;
          }
          catch
          {
          }
        }
        RadForm1.ProgressUpdater progress = new RadForm1.ProgressUpdater(this.UpdateItemProgress);
        this.Invoke(progress, new object[] { 0 });
        List<ItemInfo> lastGroup = new List<ItemInfo>();
        int index1 = 0;
        // The outer loop ends at count - 1, because the last item has no later items to group
        // with.
        while (index1 < count - 1)
        {
          this.Invoke(progress, new object[] { index1 + 1 });
          if (this.ItemList[index1].SaleNum != "0")
          {
            List<ItemInfo> list = new List<ItemInfo>();
            list.Add(this.ItemList[index1]);
            for (int index2 = index1 + 1; index2 < count; ++index2)
            {
              if (!(this.ItemList[index2].SaleNum == "0"))
              {
                // For example, with o2 = 60, SYdate values "1天2小时30分" and "1天1小时40分" give 1590 -
                // 1540 = 50 minutes. That is below 60, so the second item joins the group.
                if (this.GetSyncTimeDifference(this.ItemList[index1], this.ItemList[index2]) >= thresholds.o2)
                  break;
                list.Add(this.ItemList[index2]);
              }
            }
            int count1 = list.Count;
            List<ItemInfo> closeSales = new List<ItemInfo>();
            int index3 = 0;
            while (index3 < count1)
            {
              // The anchor compared with itself gives 0, which is below o3 since o3 is at least 1.
              // So closeSales always starts with the anchor, and closeSales[0] exists.
              if (this.GetSalesDifference(list[0], list[index3]) < thresholds.o3)
                closeSales.Add(list[index3]);
              ++index3;
            }
            int count2 = closeSales.Count;
            List<ItemInfo> sameCategory = new List<ItemInfo>();
            // The category is the "div" attribute of the input element whose id equals BBId. An
            // item with no matching input is still accepted and is given the anchor's category.
            if (htmlNode != null && htmlNode.SelectNodes("//input[@id='" + closeSales[0].BBId + "']") != null)
            {
              try
              {
                closeSales[0].SSLM = htmlNode.SelectNodes("//input[@id='" + closeSales[0].BBId + "']")[0].Attributes["div"].Value;
                int index4 = 0;
                while (index4 < count2)
                {
                  HtmlNodeCollection htmlNodeCollection = htmlNode.SelectNodes("//input[@id='" + closeSales[index4].BBId + "']");
                  if (htmlNodeCollection == null || closeSales[0].SSLM == htmlNodeCollection[0].Attributes["div"].Value)
                  {
                    closeSales[index4].SSLM = closeSales[0].SSLM;
                    sameCategory.Add(closeSales[index4]);
                  }
                  ++index4;
                }
              }
              catch
              {
              }
            }
            else
            {
              int index4 = 0;
              while (index4 < count2)
              {
                if (closeSales[0].SSLM == closeSales[index4].SSLM)
                  sameCategory.Add(closeSales[index4]);
                ++index4;
              }
            }
            // known counts how many members of this group were already in the last group shown.
            int known = 0;
            int index5 = 0;
            while (index5 < sameCategory.Count)
            {
              if (lastGroup.Contains(sameCategory[index5]))
                ++known;
              ++index5;
            }
            // A group is shown only if it has at least 3 members and is either larger than the
            // last shown group or contains an item that group lacked. A group that is only a
            // subset of the previous one is dropped.
            if (lastGroup.Count < sameCategory.Count || known != sameCategory.Count)
            {
              if (sameCategory.Count >= 3)
              {
                this.Invoke(new RadForm1.AddGroupRowsDelegate(this.AddGroupRows), new object[] { sameCategory });
                lastGroup = sameCategory;
              }
            }
          }
          ++index1;
        }
      }
      catch
      {
      }
      // Runs after the scan finishes or an exception ends it silently, and makes skbFX visible on
      // the UI thread.
      this.Invoke(new RadForm1.CollapseHandler(this.ShowFxButton));
    }

    private void ShowFxButton()
    {
      this.skbFX.Visible = true;
    }

    /// <summary>
    /// Must run on the UI thread; the worker calls it through Invoke. A one-item list is ignored.
    /// Every row of a group gets the label "分组" plus the current GroupCounter in column 0, and
    /// radButton3_Click groups the grid by that label.
    /// </summary>
    private void AddGroupRows(List<ItemInfo> bbx)
    {
      if (bbx.Count == 1)
        return;
      try
      {
        this.GroupCounter = this.GroupCounter + 1;
        int index = 0;
        while (index < bbx.Count)
        {
          int rowCount = this.GroupedItemGrid.RowCount;
          this.GroupedItemGrid.RowCount = rowCount + 1;
          this.GroupedItemGrid.Rows[rowCount].Cells[0].Value = "分组" + this.GroupCounter;
          if (File.Exists(this.ImageFolder + bbx[index].BBId + ".jpg"))
          {
            this.GroupedItemGrid.Rows[rowCount].Cells[1].Value = PictureFromFile(this.ImageFolder + bbx[index].BBId + ".jpg");
          }
          this.GroupedItemGrid.Rows[rowCount].Cells[2].Value = bbx[index].BBName;
          this.GroupedItemGrid.Rows[rowCount].Cells[5].Value = bbx[index].BBId;
          this.GroupedItemGrid.Rows[rowCount].Cells[3].Value = bbx[index].SaleNum;
          this.GroupedItemGrid.Rows[rowCount].Cells[4].Value = bbx[index].SYdate;
          ++index;
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Turns SYdate ("days 天 hours 小时 minutes 分") into minutes and returns first minus second. For
    /// example, "2天3小时15分" becomes "2 3 15", which is 2*1440 + 3*60 + 15 = 3075. The result can be
    /// negative, and a negative value is always below o2. Any failure, such as fewer than three
    /// parts, returns 0.
    /// </summary>
    private int GetSyncTimeDifference(ItemInfo first, ItemInfo second)
    {
      try
      {
        string[] strArray = first.SYdate.Replace("天", " ").Replace("小时", " ").Replace("分", "").Split(new string[1]
        {
          " "
        }, StringSplitOptions.None);
        string[] source = second.SYdate.Replace("天", " ").Replace("小时", " ").Replace("分", "").Split(new string[1]
        {
          " "
        }, StringSplitOptions.None);
        int integer1 = ConvertHelper.GetInteger(strArray[0]);
        int integer2 = ConvertHelper.GetInteger(strArray[1]);
        int integer3 = ConvertHelper.GetInteger(strArray[2]);
        int num1 = integer1 * 24 * 60 + integer2 * 60 + integer3;
        int integer4 = ConvertHelper.GetInteger(source[0]);
        int integer5 = ConvertHelper.GetInteger(source[1]);
        int integer6 = ConvertHelper.GetInteger(source[2]);
        int num2 = integer4 * 24 * 60 + integer5 * 60 + integer6;
        return num1 - num2;
      }
      catch
      {
        return 0;
      }
    }

    /// <summary>
    /// Absolute difference between the two items' sales numbers as integers, so the order of the
    /// arguments does not matter.
    /// </summary>
    private int GetSalesDifference(ItemInfo first, ItemInfo second) => Math.Abs(ConvertHelper.GetInteger(first.SaleNum) - ConvertHelper.GetInteger(second.SaleNum));

    private void skbFX_Click(object sender, EventArgs e)
    {
      if (this.SyncButton.Text == "正在同步")
      {
        MessageBox.Show("正在同步数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
      else
      {
        // Resets the group label counter and removes any grouping that radButton3_Click applied
        // before a new run starts.
        this.GroupCounter = 0;
        this.GroupedItemGrid.MasterGridViewTemplate.GroupByExpressions.Clear();
        this.StartGroupingAnalysis();
      }
    }

    /// <summary>
    /// Toggles grouping of GroupedItemGrid. If any group-by expression exists, all are removed;
    /// otherwise one expression grouping by column1 is added. BeginUpdate and EndUpdate wrap each
    /// change so the grid refreshes only once.
    /// </summary>
    private void radButton3_Click(object sender, EventArgs e)
    {
      if (this.GroupedItemGrid.MasterGridViewTemplate.GroupByExpressions.Count != 0)
      {
        this.GroupedItemGrid.GridElement.BeginUpdate();
        this.GroupedItemGrid.MasterGridViewTemplate.GroupByExpressions.Clear();
        this.GroupedItemGrid.GridElement.EndUpdate();
      }
      else
      {
        this.GroupedItemGrid.GridElement.BeginUpdate();
        GridGroupByExpression groupByExpression = new GridGroupByExpression();
        groupByExpression.Expression = "column1 as 内部竞争宝贝 format \"{0}: {1}\" Group By column1";
        this.GroupedItemGrid.MasterGridViewTemplate.GroupByExpressions.Add(groupByExpression);
        this.GroupedItemGrid.GridElement.EndUpdate();
      }
    }
  }
}
