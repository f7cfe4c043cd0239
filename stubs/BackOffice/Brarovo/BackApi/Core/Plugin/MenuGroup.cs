// Stand-in for the back-office host (not rebuilt here): a plug-in's group in the navigation menu.
namespace Brarovo.BackApi.Core.Plugin
{
    public class MenuGroup
    {
        public MenuGroup(string name, BaseMenuItem[] items, string id)
        {
            Name = name;
            Items = items;
            Id = id;
        }

        public string Name { get; }

        public BaseMenuItem[] Items { get; }

        public string Id { get; }
    }
}
