using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Providers;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Creator;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.UI.Models;

namespace PrideZa.DetailSharedSettings.UI.ViewModels
{
    /// <summary>
    /// The settings form of one design code: the code's settings as the user sees them (the
    /// user's file over the factory defaults) in a property grid laid out by the code's resource.
    /// The grid is made by a copy of the application's grid creator, so the resource stays out of
    /// the grids made elsewhere.
    /// </summary>
    public abstract class DetailSettingsFormViewModel<TRoot>
        where TRoot : DetailProjectSettingsRootBase, IRoot, new()
    {
        protected DetailSettingsFormViewModel(ISettings<TRoot> settings, SettingsPropertyGridResource<TRoot> resource, IPropertyGridCreator creator)
        {
            Settings = settings.Fetch(root => root);
            IPropertyGridCreator formCreator = creator.Copy();
            formCreator.Add(resource);
            Grid = formCreator.Create();
            Grid.SetObjects(Settings);
        }

        /// <summary>The settings the form edits.</summary>
        public TRoot Settings { get; }

        /// <summary>The grid that shows and edits <see cref="Settings"/>.</summary>
        public IPropertyGrid Grid { get; }
    }

    public sealed class DetailCANSettingsFormViewModel : DetailSettingsFormViewModel<DetailCAN>
    {
        public DetailCANSettingsFormViewModel(
            [UseProviders(typeof(WindowsUserProvider), typeof(DetailCANFactoryProvider))] ISettings<DetailCAN> settings,
            SettingsPropertyGridResource<DetailCAN> resource,
            IPropertyGridCreator creator)
            : base(settings, resource, creator)
        {
        }
    }

    public sealed class DetailAASHTOSettingsFormViewModel : DetailSettingsFormViewModel<DetailAASHTO>
    {
        public DetailAASHTOSettingsFormViewModel(
            [UseProviders(typeof(WindowsUserProvider), typeof(DetailAASHTOFactoryProvider))] ISettings<DetailAASHTO> settings,
            SettingsPropertyGridResource<DetailAASHTO> resource,
            IPropertyGridCreator creator)
            : base(settings, resource, creator)
        {
        }
    }

    public sealed class DetailACISettingsFormViewModel : DetailSettingsFormViewModel<DetailACI>
    {
        public DetailACISettingsFormViewModel(
            [UseProviders(typeof(WindowsUserProvider), typeof(DetailACIFactoryProvider))] ISettings<DetailACI> settings,
            SettingsPropertyGridResource<DetailACI> resource,
            IPropertyGridCreator creator)
            : base(settings, resource, creator)
        {
        }
    }

    public sealed class DetailAUSSettingsFormViewModel : DetailSettingsFormViewModel<DetailAUS>
    {
        public DetailAUSSettingsFormViewModel(
            [UseProviders(typeof(WindowsUserProvider), typeof(DetailAUSFactoryProvider))] ISettings<DetailAUS> settings,
            SettingsPropertyGridResource<DetailAUS> resource,
            IPropertyGridCreator creator)
            : base(settings, resource, creator)
        {
        }
    }

    public sealed class DetailENSettingsFormViewModel : DetailSettingsFormViewModel<DetailEN>
    {
        public DetailENSettingsFormViewModel(
            [UseProviders(typeof(WindowsUserProvider), typeof(DetailENFactoryProvider))] ISettings<DetailEN> settings,
            SettingsPropertyGridResource<DetailEN> resource,
            IPropertyGridCreator creator)
            : base(settings, resource, creator)
        {
        }
    }
}
