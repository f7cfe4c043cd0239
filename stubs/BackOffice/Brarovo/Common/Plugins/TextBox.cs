// Stand-in for the back-office host (not rebuilt here): a text entry of a plug-in's settings.
namespace Brarovo.Common.Plugins
{
    public class TextBox : Setting
    {
        public string Value { get; set; }
    }
}
