// Stand-in for the back-office host (not rebuilt here): one entry of a plug-in's settings.
namespace Brarovo.Common.Plugins
{
    public abstract class Setting
    {
        public string Key { get; set; }

        public string LabelText { get; set; }

        public bool IsReadonly { get; set; }
    }
}
