using Syrovex.NewsApp.Controls;
using Syrovex.NewsApp.Converter;
using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Util;
using Syrovex.NewsApp.ViewModel;

namespace Syrovex.NewsApp.View;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CVideoView : CBaseView<CVideoViewModel>
{
#if __ANDROID__ || __IOS__
    private readonly bool m_bAutoRotate;
#endif

    #region Construction

    /// <summary>
    /// Default constructor
    /// </summary>
    public CVideoView()
        : base()
    {
        InitializeComponent();

        BindingContext = new CVideoViewModel(this);
        
        Title = "VIDEO";

#if __ANDROID__ || __IOS__
        m_bAutoRotate = true;
#endif
    }

#if __ANDROID__ || __IOS__
    public CVideoView(CVideo video, bool autoRotate = true) : this()
    {
        m_bAutoRotate = autoRotate;
    }
#endif

    #endregion
}
