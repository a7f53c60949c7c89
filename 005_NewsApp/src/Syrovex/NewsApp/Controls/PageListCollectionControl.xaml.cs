/*
 * Lays out one preview tile per page list in a fixed grid inside a scrolling view: two columns
 * when the last allocated size is taller than wide, four otherwise. UpdateContent clears the
 * layout, builds a bound IssuePreviewControl for each page list, and queues its placement and
 * insertion on the main thread. Later size allocations go through RecalcLayout, which moves the
 * existing tiles without rebuilding them. Every tile position and size is a fraction of the
 * available width, so rows grow with the width and keep the tile aspect ratio. The last allocated
 * width and height are kept in fields and decide the orientation for every placement.
 */
using CarouselView.Maui;
using Syrovex.NewsApp.Api;
using Syrovex.NewsApp.Converter;
using Microsoft.Maui.ApplicationModel;
using System.Windows.Input;
using System.Windows;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;

namespace Syrovex.NewsApp.Controls;

public partial class PageListCollectionControl : ScrollView
{
    /// <summary>
    /// Column counts and fractions of the available width. In portrait each tile is (1 - 0.09) / 2
    /// = 0.455 of the width, leaving 0.03 on the left, between the columns and on the right; in
    /// landscape, five margins of 0.03 make up the 0.15 total.
    /// </summary>
    private const int c_nNbPagesPerRowPortrait = 2;
    private const int c_nNbPagesPerRowLandscape = 4;
    private const double c_dblMargin = 0.03;
    /// <summary>
    /// Tile height divided by tile width.
    /// </summary>
    private const double c_dblPageAspectRatio = 1.9;
    private const double c_dblTotalMarginPortrait = 0.09;
    private const double c_dblTotalMarginLandscape = 0.15;

    public static readonly BindableProperty PageListsProperty = BindableProperty.Create(nameof(PageLists), typeof(List<IPageList>), typeof(PageListCollectionControl), new List<IPageList>(), BindingMode.OneWay, null, OnPageListsChanged);
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(IssuePreviewControl), default, BindingMode.TwoWay);
    public static readonly BindableProperty PermanentCommandProperty = BindableProperty.Create(nameof(PermanentCommand), typeof(ICommand), typeof(PageListCollectionControl), default, BindingMode.TwoWay);
    public static readonly BindableProperty SelectCommandProperty = BindableProperty.Create(nameof(SelectCommand), typeof(ICommand), typeof(PageListCollectionControl), default, BindingMode.TwoWay);
    /// <summary>
    /// Read only when a preview is built, so a change takes effect at the next UpdateContent.
    /// </summary>
    public bool IsDownloadedIndicatorVisible { get; set; } = false;

    /// <summary>
    /// Last size passed to RecalcLayout. Both start at zero, so previews placed before the first
    /// size allocation use the four-column landscape grid, since the height isn't greater than the
    /// width.
    /// </summary>
    private double m_dblWidth;
    private double m_dblHeight;
    /// <summary>
    /// Lets one recalculation at a time walk the children. It covers only the scheduling, since the
    /// bounds are applied later on the main thread.
    /// </summary>
    private System.Threading.Semaphore m_oSemaphore = new System.Threading.Semaphore(1, 1);
    /// <summary>
    /// One converter instance shared by the thumbnail bindings of every preview.
    /// </summary>
    private CImageSourceConverter m_cnvImageSource = new CImageSourceConverter();

    public PageListCollectionControl()
    {
        InitializeComponent();
        m_cnvImageSource.ReturnLoadingImage = false;
    }

    /// <summary>
    /// Rebuilds the preview controls from the page lists
    /// </summary>
    public void UpdateContent()
    {
        // Clear runs on the calling thread, while the new previews are added later through the
        // main-thread queue in UpdateControlLayout.
        m_ctrlLayout.Clear();

        int nIndex = 0;
        
        foreach (IPageList oPageList in this.PageLists)
        {
            Microsoft.Maui.Controls.View ctrl = GetControl(oPageList);
            // The index fixes the grid cell; passing true makes the queued action also insert the
            // preview into the layout.
            UpdateControlLayout(ctrl, nIndex, m_ctrlLayout.Width, m_ctrlLayout.Height, true);
            nIndex++;
        }
    }

    private Microsoft.Maui.Controls.View GetControl(IPageList oPageList)
    {
        IssuePreviewControl oCtrlPreview = new IssuePreviewControl();
        // Binding paths name properties of the page list, which becomes the binding context
        // further down.
        oCtrlPreview.SetBinding(IssuePreviewControl.IsPermanentProperty, "Permanent");
        oCtrlPreview.SetBinding(IssuePreviewControl.IsSelectionEnabledProperty, "Enabled");
        oCtrlPreview.SetBinding(IssuePreviewControl.IsSelectedProperty, "Checked");
        oCtrlPreview.SetBinding(IssuePreviewControl.ThumbnailSourceProperty, "ThumbPath", converter: m_cnvImageSource);
        oCtrlPreview.SetBinding(IssuePreviewControl.IssueNameProperty, "Name");
        oCtrlPreview.IsIssueNameVisible = true;
        oCtrlPreview.SetBinding(IssuePreviewControl.DateProperty, "Date");
        oCtrlPreview.SetBinding(IssuePreviewControl.SizeProperty, "Size");
        oCtrlPreview.FixHeaderFontSize = Device.GetNamedSize(NamedSize.Small, new Label());
        // The downloaded state is bound only while the indicator flag is set at build time.
        if (IsDownloadedIndicatorVisible)
        {
            oCtrlPreview.SetBinding(IssuePreviewControl.IsDownloadedProperty, "Downloaded");
        }
        
        // Supplements also get an accessibility label and bindings for read access and the message
        // shown without access.
        if (oPageList is ISupplement)
        {
            oCtrlPreview.PageListAccessibilityLabel = Syrovex.NewsApp.Resources.Strings.SupplementAccessibilityLabel;
            oCtrlPreview.SetBinding(IssuePreviewControl.MayReadProperty, "HasAccess");
            oCtrlPreview.SetBinding(IssuePreviewControl.NoAccessMessageProperty, "NoAccessMessage");
        }

        oCtrlPreview.BindingContext = oPageList;
        
        // Commands are copied at build time, so commands assigned afterwards reach only previews
        // built by a later UpdateContent. Each command gets the page list itself as its parameter.
        oCtrlPreview.PermanentCommand = PermanentCommand;
        oCtrlPreview.PermanentCommandParameter = oCtrlPreview.BindingContext;
        oCtrlPreview.Command = Command;
        oCtrlPreview.CommandParameter = oCtrlPreview.BindingContext;
        oCtrlPreview.SelectCommand = SelectCommand;
        oCtrlPreview.SelectCommandParameter = oCtrlPreview.BindingContext;
        oCtrlPreview.InnerLayoutHorizontalOptions = Microsoft.Maui.Controls.LayoutOptions.Fill;
        oCtrlPreview.InnerLayoutVerticalOptions = Microsoft.Maui.Controls.LayoutOptions.Start;
        
        return oCtrlPreview;
    }

    /// <summary>
    /// Recalculates the control layout according to window size
    /// </summary>
    private void RecalcLayout(double dblWidth, double dblHeight)
    {
        if (m_ctrlLayout == null)
        {
            return;
        }
        // Repeated sizes are skipped. The fields are updated before placement because
        // UpdateControlLayout reads them to choose the orientation.
        if (dblWidth != m_dblWidth || dblHeight != m_dblHeight)
        {
            m_dblWidth = dblWidth;
            m_dblHeight = dblHeight;
            m_oSemaphore.WaitOne();
            try
            {
                // If the inner layout already covers more than half the allocated size in both
                // directions, its own size is used instead; an allocation of 800 x 600 with a
                // layout of 780 x 1200 places the tiles against 780.
                if (m_ctrlLayout.Width > dblWidth / 2 && m_ctrlLayout.Height > dblHeight / 2)
                {
                    dblWidth = m_ctrlLayout.Width;
                    dblHeight = m_ctrlLayout.Height;
                }

                // Moves the existing children in their current order without adding them again.
                for (int nIndex = 0; nIndex < m_ctrlLayout.Count; nIndex++)
                {
                    UpdateControlLayout((Microsoft.Maui.Controls.View)m_ctrlLayout[nIndex], nIndex, dblWidth, dblHeight, false);
                }
            }
            catch (Exception ex)
            {
                Util.CNewsTool.WriteLine(ex.ToString(), false, "RecalcLayout");
            }
            finally
            {
                m_oSemaphore.Release();
            }
        }
    }

    /// <summary>
    /// Updates an issue preview control's layout
    /// </summary>
    private void UpdateControlLayout(Microsoft.Maui.Controls.View oControl, int nIndex, double dblWidth, double dblHeight, bool bAddControl)
    {
        bool bIsPortraitMode = m_dblHeight > m_dblWidth;
        // X, Y, width and height are all multiplied by the width, so the height argument doesn't
        // enter the rectangle. In portrait with width 400, index 3 is column 1, row 1: X = 400 *
        // 0.515 = 206, Y = 400 * 0.9245 = 369.8, size 182 x 345.8.
        var oLayoutBounds = new Rect(dblWidth * GetXConstraint(nIndex, bIsPortraitMode), dblWidth * GetYConstraint(nIndex, bIsPortraitMode), dblWidth * GetWidthConstraint(bIsPortraitMode), dblWidth * GetHeightConstraint(bIsPortraitMode));

        // Layout changes are made on the main thread. The rectangle is computed before queuing, so
        // the action applies the values of this call.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            try
            {
                AbsoluteLayout.SetLayoutFlags(oControl, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(oControl, oLayoutBounds);
                if (bAddControl)
                {
                    m_ctrlLayout.Add(oControl);
                }
            }
            catch (Exception ex)
            {
                Util.CNewsTool.WriteLine(ex.ToString(), false, "UpdateControlLayout");
            }
        });
    }

    private double GetXConstraint(int nIndex, bool bPortrait)
    {
        int nPerRow = GetPagesPerRow(bPortrait);
        int nCol = nIndex % nPerRow;
        // Column 1 in portrait: 0.03 + 1 * (0.455 + 0.03) = 0.515, so its right edge lands at
        // 0.97.
        return c_dblMargin + nCol * (GetWidthConstraint(bPortrait) + c_dblMargin);
    }

    private double GetYConstraint(int nIndex, bool bPortrait)
    {
        double dblHeight = GetHeightConstraint(bPortrait);
        int nPerRow = GetPagesPerRow(bPortrait);
        // Integer division gives the row; in landscape, index 5 is row 1 at 0.03 + 0.40375 + 0.03
        // = 0.46375.
        int nRow = nIndex / nPerRow;
        return c_dblMargin + nRow * (dblHeight + c_dblMargin);
    }

    private double GetWidthConstraint(bool bPortrait)
    {
        return (1 - GetTotalMargin(bPortrait)) / (bPortrait ? c_nNbPagesPerRowPortrait : c_nNbPagesPerRowLandscape);
    }

    private double GetHeightConstraint(bool bPortrait)
    {
        // Landscape: 0.2125 * 1.9 = 0.40375 of the width.
        return GetWidthConstraint(bPortrait) * c_dblPageAspectRatio;
    }

    private int GetPagesPerRow(bool bPortrait)
    {
        return bPortrait ? c_nNbPagesPerRowPortrait : c_nNbPagesPerRowLandscape;
    }

    private double GetTotalMargin(bool bPortrait)
    {
        return bPortrait ? c_dblTotalMarginPortrait : c_dblTotalMarginLandscape;
    }

    /// <summary>
    /// Gets or sets the page lists
    /// </summary>
    public List<IPageList> PageLists
    {
        // The items are read only when UpdateContent enumerates them.
        get => (List<IPageList>)GetValue(PageListsProperty);
        set => SetValue(PageListsProperty, value);
    }

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public ICommand PermanentCommand
    {
        get => (ICommand)GetValue(PermanentCommandProperty);
        set => SetValue(PermanentCommandProperty, value);
    }

    public ICommand SelectCommand
    {
        get => (ICommand)GetValue(SelectCommandProperty);
        set => SetValue(SelectCommandProperty, value);
    }

    private static void OnPageListsChanged(BindableObject oBindable, object oOldValue, object oNewValue)
    {
        if (oBindable is PageListCollectionControl oCtrl)
        {
        }
    }

    /// <summary>
    /// Handles device change
    /// </summary>
    protected override void OnSizeAllocated(double dblWidth, double dblHeight)
    {
        // Every new allocation reaches RecalcLayout, which ignores a size equal to the last one.
        base.OnSizeAllocated(dblWidth, dblHeight);
        RecalcLayout(dblWidth, dblHeight);
    }
}
