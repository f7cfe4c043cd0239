namespace Brarovo.Common.Localization
{
    /// <summary>Base of the enum classes whose names are localized through a resource id.</summary>
    public abstract class LocalizableName<T>
    {
        public abstract string NameResId { get; }
    }
}
