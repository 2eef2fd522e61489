/*
 * Holds one shared, mutable table from item name to definition, which SetDefaults copies from; it
 * starts with two entries, and callers may add more.
 */
using System.Collections.Generic;

namespace Terraria
{
    public static class Config
    {
        public static ItemDefs itemDefs = new ItemDefs();
    }
    public class ItemDefs
    {
        public Dictionary<string, Item> byName = new Dictionary<string, Item>
        {
            ["Unloaded Item"] = new Item { name = "Unloaded Item", type = 1, maxStack = 99 },
            ["Angel Statue"] = new Item { name = "Angel Statue", type = 2, maxStack = 99 },
        };
    }
}
