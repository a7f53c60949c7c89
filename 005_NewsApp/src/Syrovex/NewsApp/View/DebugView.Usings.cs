using Syrovex.NewsApp.Model;
using Syrovex.NewsApp.Services;
using Syrovex.NewsApp.View.EPage;
using Syrovex.NewsApp.ViewModel;
using Microsoft.Maui.Storage;
using MobileServices;
using System.Security.Cryptography.X509Certificates;

namespace Syrovex.NewsApp.View;

public partial class CDebugView : CBaseView<CDebugViewModel>
{

}
