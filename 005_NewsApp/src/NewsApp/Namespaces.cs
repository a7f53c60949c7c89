// Namespaces that files name in a using directive and that hold no types of their own.
namespace NewsApp.Common { }
namespace NewsApp.Localization { }
namespace NewsApp.Models { }
namespace NewsApp.Models.Api { }
namespace NewsApp.Models.ApiImpl { }
namespace NewsApp.Models.Requests { }
namespace NewsApp.ModelAdapters { }
namespace NewsApp.Pages { }
namespace NewsApp.Services.IApi { }
namespace NewsApp.Services.Model.Request { }
namespace NewsApp.Services.Utils { }
namespace NewsApp.Utils { }
namespace NewsApp.ViewModels.Common { }
namespace NewsApp.ViewModels.InformationViewModel { }
namespace NewsApp.ViewModels.Start { }
namespace NewsApp.Views { }
