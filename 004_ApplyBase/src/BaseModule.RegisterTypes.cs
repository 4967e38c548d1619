using Apply.Base.ViewModels;
using Apply.Base.Views;
using AutoMapper;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Prism.Ioc;

namespace Apply.Base
{
    public partial class BaseModule
    {
        public void RegisterTypes(IContainerRegistry containerRegistry)
        {
            RegisterPlugins(containerRegistry);
            RegisterWrappers(containerRegistry);
            RegisterServices(containerRegistry);
            RegisterViews(containerRegistry);

            // One mapper built from every AutoMapper profile of this assembly.
            containerRegistry.RegisterInstance<IMapper>(new Mapper(new MapperConfiguration(c => c.AddMaps(typeof(BaseModule)))));
            containerRegistry.RegisterInstance<IMedia>(CrossMedia.Current);
            // Popup pages need no registration of their own: Prism's navigation service puts them on the popup stack.
            containerRegistry.RegisterForNavigation<MainMasterDetailView, MainMasterDetailViewModel>();
        }
    }
}
