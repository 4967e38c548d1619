// Stand-in for Prism.Core (not served here): commands, BindableBase, container abstractions and modules,
// written from the app's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Prism.Ioc;

namespace Prism.Commands
{
    public class DelegateCommand : ICommand
    {
        private readonly Action _execute;

        /// <summary>
        /// Unlike Prism, which throws ArgumentNullException for a null delegate, this constructor
        /// takes null without a check, so the fault only surfaces when Execute runs.
        /// </summary>
        public DelegateCommand(Action execute) => _execute = execute;

        /// <summary>
        /// Handlers added here are dropped, so bound controls never hear of a change; Prism keeps
        /// them and raises them from RaiseCanExecuteChanged.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public void Execute() => _execute();

        bool ICommand.CanExecute(object parameter) => true;

        void ICommand.Execute(object parameter) => Execute();
    }

    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> _execute;

        public DelegateCommand(Action<T> execute) => _execute = execute;

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public void Execute(T parameter) => _execute(parameter);

        bool ICommand.CanExecute(object parameter) => true;

        /// <summary>
        /// A parameter that is not a T runs the action with default(T) here, where Prism's cast of
        /// the parameter throws InvalidCastException.
        /// </summary>
        void ICommand.Execute(object parameter) => Execute(parameter is T value ? value : default);
    }
}

namespace Prism.Mvvm
{
    public abstract class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value))
            {
                return false;
            }
            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}

namespace Prism.Ioc
{
    public interface IContainerRegistry
    {
        void Register(Type from, Type to, string name = null);

        void RegisterSingleton(Type from, Type to);

        void RegisterInstance(Type type, object instance);
    }

    public interface IContainerProvider
    {
        object Resolve(Type type);

        /// <summary>Resolves with the given instances standing in for dependencies of their types.</summary>
        object Resolve(Type type, params (Type Type, object Instance)[] parameters);

        object Resolve(Type type, string name);
    }

    public interface IContainerExtension : IContainerRegistry, IContainerProvider
    {
    }

    public static class ContainerExtensions
    {
        public static T Resolve<T>(this IContainerProvider provider) => (T)provider.Resolve(typeof(T));

        public static void Register<TFrom, TTo>(this IContainerRegistry registry, string name = null) where TTo : TFrom =>
            registry.Register(typeof(TFrom), typeof(TTo), name);

        public static void RegisterSingleton<TFrom, TTo>(this IContainerRegistry registry) where TTo : TFrom =>
            registry.RegisterSingleton(typeof(TFrom), typeof(TTo));

        public static void RegisterInstance<T>(this IContainerRegistry registry, T instance) =>
            registry.RegisterInstance(typeof(T), instance);
    }
}

namespace Prism.Modularity
{
    public interface IModule
    {
        void RegisterTypes(IContainerRegistry containerRegistry);

        void OnInitialized(IContainerProvider containerProvider);
    }

    public enum InitializationMode
    {
        WhenAvailable,
        OnDemand
    }

    public class ModuleInfo
    {
        public Type ModuleType { get; set; }

        public string ModuleName { get; set; }

        public InitializationMode InitializationMode { get; set; }

        internal bool IsLoaded { get; set; }
    }

    public interface IModuleCatalog
    {
        IEnumerable<ModuleInfo> Modules { get; }

        IModuleCatalog AddModule(ModuleInfo moduleInfo);
    }

    public class ModuleCatalog : IModuleCatalog
    {
        private readonly List<ModuleInfo> _modules = new List<ModuleInfo>();

        public IEnumerable<ModuleInfo> Modules => _modules;

        public IModuleCatalog AddModule(ModuleInfo moduleInfo)
        {
            moduleInfo.ModuleName ??= moduleInfo.ModuleType.Name;
            _modules.Add(moduleInfo);
            return this;
        }
    }

    public class LoadModuleCompletedEventArgs : EventArgs
    {
        public LoadModuleCompletedEventArgs(ModuleInfo moduleInfo) => ModuleInfo = moduleInfo;

        public ModuleInfo ModuleInfo { get; }
    }

    public interface IModuleManager
    {
        event EventHandler<LoadModuleCompletedEventArgs> LoadModuleCompleted;

        void LoadModule(string moduleName);
    }

    /// <summary>
    /// Loads each module once: creates it from the container, runs RegisterTypes then OnInitialized,
    /// then raises LoadModuleCompleted.
    /// </summary>
    public class ModuleManager : IModuleManager
    {
        private readonly IModuleCatalog _catalog;
        private readonly IContainerExtension _container;

        public ModuleManager(IModuleCatalog catalog, IContainerExtension container)
        {
            _catalog = catalog;
            _container = container;
        }

        public event EventHandler<LoadModuleCompletedEventArgs> LoadModuleCompleted;

        public void Run()
        {
            foreach (var info in _catalog.Modules.Where(m => m.InitializationMode == InitializationMode.WhenAvailable).ToList())
            {
                Load(info);
            }
        }

        /// <summary>
        /// An unknown module name throws ArgumentException in this stub, where Prism throws
        /// ModuleNotFoundException.
        /// </summary>
        public void LoadModule(string moduleName) =>
            Load(_catalog.Modules.SingleOrDefault(m => m.ModuleName == moduleName)
                ?? throw new ArgumentException($"Module '{moduleName}' is not in the module catalog.", nameof(moduleName)));

        private void Load(ModuleInfo info)
        {
            if (info.IsLoaded)
            {
                return;
            }
            info.IsLoaded = true;
            var module = (IModule)_container.Resolve(info.ModuleType);
            module.RegisterTypes(_container);
            module.OnInitialized(_container);
            LoadModuleCompleted?.Invoke(this, new LoadModuleCompletedEventArgs(info));
        }
    }
}

namespace Prism.Events
{
    /// <summary>Only named by the app's usings; no caller uses events.</summary>
    public interface IEventAggregator
    {
    }
}
