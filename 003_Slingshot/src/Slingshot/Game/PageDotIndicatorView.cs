/*
 * A list of page dots, one entry per slot page. addPage creates a dot and appends it once the dot
 * has initialized. changePage sets the previous dot inactive and the current one active. The list
 * and its optional container stay hidden until there are at least two dots.
 */
using Slingshot.Display;
using System;

namespace Slingshot.Game
{
  public class PageDotIndicatorView : UIListView
  {
    public DisplayElement container;

    public void addPage(Action onAdded = null)
    {
      PageDotsView pageDotsView = DisplayElementUtils.createView<PageDotsView>("dot");
      pageDotsView.setup("dot");
      // The dot and the onAdded callback travel through args to addToListview.
      pageDotsView.callWhenInitialized(new View.CallWhenInitializedDelegate(this.addToListview), pageDotsView, onAdded);
    }

    private void addToListview(params object[] args)
    {
      PageDotsView pageDotsView = args[0] as PageDotsView;
      Action onAdded = (Action) args[1];
      this.addEntry(pageDotsView, -1, onAdded);
      // For example, after the first dot Count is 1 and the list is hidden. The second dot makes
      // it visible.
      this.element.visible = this.entries.Count > 1;
      if (this.container != null)
        this.container.visible = this.element.visible;
    }

    public void changePage(int previousPage, int currentPage)
    {
      // If either index is past the end of entries, nothing is toggled.
      if (this.entries == null || this.entries.Count <= currentPage || this.entries.Count <= previousPage)
        return;
      PageDotsView pageDotsView1 = this.entries[previousPage] as PageDotsView;
      PageDotsView pageDotsView2 = this.entries[currentPage] as PageDotsView;
      if (pageDotsView1 != null)
        pageDotsView1.toggle(false);
      if (pageDotsView2 == null)
        return;
      pageDotsView2.toggle(true);
    }
  }
}
